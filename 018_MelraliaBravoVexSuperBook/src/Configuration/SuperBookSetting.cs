/*
 * Holds business forms read from and written to an XML file through the base serializer, with
 * lookup by ID.
 */
using System;
using System.Text;
using System.Xml.Serialization;

namespace Melralia.BravoVex.SuperBook.Configuration
{
	public class SuperBookSetting : XmlSerializeBase
	{
		[XmlElement(ElementName = "BusinessForm")]
		public System.Collections.ObjectModel.Collection<BusinessForm> BusinessForms = new System.Collections.ObjectModel.Collection<BusinessForm>();

		public static SuperBookSetting Read(String strFileName)
		{
			XmlSerializeBase setting = new SuperBookSetting();
			setting.FileName = strFileName;
			// Passed by ref, so the base may swap the instance; the cast assumes a
			// SuperBookSetting comes back.
			BaseRead(ref setting, Encoding.GetEncoding("utf-8"));
			return (SuperBookSetting)setting;
		}

		public bool CotainsKey(string key)
		{

			foreach (BusinessForm item in this.BusinessForms)
			{
				if (item.ID == key)
					return true;
			}
			return false;
		}

		public BusinessForm this[string key]
		{
			get
			{
				// Returns the first form with a matching ID, or null if none matches; later
				// duplicates are never reached.
				foreach (BusinessForm item in this.BusinessForms)
				{
					if (item.ID == key)
						return item;
				}
				return null;
			}
		}

		public void Save()
		{
			BaseWrite(this);
		}
	}

}
