/*
 * Wraps a Windows Forms KeyEventArgs together with the cell identifier, row and column where the
 * key event occurred. The key data and modifier flags are read-only pass-through properties.
 * Handled writes through to the wrapped object, so setting it here changes the same KeyEventArgs
 * the caller holds.
 */
using System.Windows.Forms;

namespace Melralia.Framework.Windows.UI.Containers.OneGrid
{
	public class MelraliaKeyEditEventArgs:MelraliaEventArgs
	{
		private string m_cellId;
		private KeyEventArgs m_keyArgs;
		/// <summary>
		/// The only constructor always overwrites these -1 initial values.
		/// </summary>
		private int m_row = -1, m_col = -1;
		public MelraliaKeyEditEventArgs(string cellId, int row, int col, KeyEventArgs e)
		{
			m_cellId = cellId;
			m_row = row;
			m_col = col;
			m_keyArgs = e;
		}

		/// <summary>
		/// Exposes the raw arguments inside the assembly; if the constructor got a null e, every
		/// key property below throws on access.
		/// </summary>
		internal KeyEventArgs KeyEventArgs
		{
			get
			{
				return m_keyArgs;
			}
		}

		public string CellID
		{
			get 
			{ 
				return m_cellId;
			}
		}
		
		public int Row
		{
			get 
			{ 
				return m_row;
			}
		}
		
		public int Col
		{
			get 
			{ 
				return m_col;
			}
		}

		public bool Alt
		{
			get 
			{ 
				return m_keyArgs.Alt;
			}
		}
		
		public bool Control
		{
			get 
			{ 
				return m_keyArgs.Control;
			}
		}
		
		public bool Shift
		{
			get 
			{ 
				return m_keyArgs.Shift;
			}
		}
		
		public bool Handled
		{
			get 
			{ 
				return m_keyArgs.Handled;
			}
			set 
			{ 
				// Skips the write when the value is unchanged, which gives the same result as
				// writing it.
				if(m_keyArgs.Handled != value)
				{
					m_keyArgs.Handled = value;
				}
			}
		}

		public Keys KeyCode
		{
			get 
			{ 
				return m_keyArgs.KeyCode;
			}
		}
		
		public Keys KeyData
		{
			get 
			{ 
				return m_keyArgs.KeyData;
			}
		}

		public int KeyValue
		{
			get 
			{ 
				return m_keyArgs.KeyValue;
			}
		}

		public Keys Modifiers
		{
			get 
			{ 
				return m_keyArgs.Modifiers;
			}
		}
	}
}
