/*
 * Holds the settings for one field: its column, fixed or maximum size, data and field type,
 * characters to ignore or allow, padding and whether it may be null. Two values are derived rather
 * than stored: a zero-based column number and a pattern built from the ignored characters.
 */
namespace Melralia.BravoVex.SmartA.ExpansionPack
{
	public class FieldInfo
	{
		private int? column;

		private string pattern;

		private string columnIndex;

		private FieldType fieldType;

		private int? fixSize;

		private int? maxSize;

		private DataType dataType;

		private string ignoreChars;

		private string allowChars;

		private PadType pad;

		private bool isNullable;

		public string ColumnIndex
		{
			get
			{
				return this.columnIndex;
			}
			set
			{
				this.columnIndex = value;
			}
		}

		public FieldType FieldType
		{
			get
			{
				return this.fieldType;
			}
			set
			{
				this.fieldType = value;
			}
		}

		public int? FixSize
		{
			get
			{
				return this.fixSize;
			}
			set
			{
				this.fixSize = value;
			}
		}

		public int? MaxSize
		{
			get
			{
				return this.maxSize;
			}
			set
			{
				this.maxSize = value;
			}
		}

		public DataType DataType
		{
			get
			{
				return this.dataType;
			}
			set
			{
				this.dataType = value;
			}
		}

		public string IgnoreChars
		{
			get
			{
				return this.ignoreChars;
			}
			set
			{
				this.ignoreChars = value;
			}
		}

		public string AllowChars
		{
			get
			{
				return this.allowChars;
			}
			set
			{
				this.allowChars = value;
			}
		}

		public PadType Pad
		{
			get
			{
				return this.pad;
			}
			set
			{
				this.pad = value;
			}
		}

		public bool IsNullable
		{
			get
			{
				return this.isNullable;
			}
			set
			{
				this.isNullable = value;
			}
		}

		public int Column
		{
			get
			{
				// With no numeric column set, only the first letter of ColumnIndex counts, as an
				// offset from 'A': "A" gives 0 and "C" gives 2. An empty or null ColumnIndex
				// throws here.
				if (!this.column.HasValue)
				{
					return (int)this.ColumnIndex[0] - 65;
				}
				return this.column.Value;
			}
		}

		public string Pattern
		{
			get
			{
				// This check runs before the stored pattern is used, so an empty IgnoreChars
				// always yields an empty pattern. A null IgnoreChars throws.
				if (this.IgnoreChars.Length == 0)
				{
					return "";
				}
				if (this.pattern != null)
				{
					return this.pattern;
				}
				// Joins each ignored character with '|', so "-/" becomes "-|/".
				System.Text.StringBuilder stringBuilder = new System.Text.StringBuilder();
				char[] charArray = this.IgnoreChars.ToCharArray();
				for (int i = 0; i < charArray.Length; i++)
				{
					char value = charArray[i];
					stringBuilder.Append(value);
					stringBuilder.Append('|');
				}
				// Drops the final '|'. IgnoreChars is non-empty here, so there is always one to
				// remove.
				stringBuilder.Remove(stringBuilder.Length - 1, 1);
				return stringBuilder.ToString();
			}
		}
	}
}
