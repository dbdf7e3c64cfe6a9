/*
 * Defines XmlSerializer-mapped classes describing a code help. A SydaZaCodeHelpItem carries
 * identifying attributes plus optional TopCombo and BottomCombo elements, each a width and a list
 * of key/value items, and a GridSetting made of a height and a list of column definitions. Each
 * collection serializes as a wrapper element holding ComboItem or Column children.
 */
using System;
using System.Xml.Serialization;
using System.Collections.ObjectModel;
using System.Windows.Forms;

namespace Melralia.Fuzzy.Windows.UI.Configure
{
    [SerializableAttribute]
    public sealed class SydaZaCodeHelpComboItem
    {
        [XmlAttribute("Key")]
        public int Key = 0;

        [XmlAttribute("Value")]        
        public string Value = null;

        /// <summary>
        /// Has no XmlIgnore, so XmlSerializer writes it as a child element, unlike the *String
        /// fields marked ignored.
        /// </summary>
        public string ValueString = null;
    }

    [SerializableAttribute]
    public sealed class SydaZaCodeHelpCombo
    {
        [XmlAttribute("Width")]
        public string Width;

        [XmlArrayItem("ComboItem", typeof(SydaZaCodeHelpComboItem))]
        public Collection<SydaZaCodeHelpComboItem> ComboItems = new Collection<SydaZaCodeHelpComboItem>();
        
    }

    [SerializableAttribute]
    public sealed class SydaZaGridColumn
    {
        [XmlAttribute("Title")]
        public string Title = null;

        /// <summary>
        /// XmlIgnore keeps this field out of serialization in both directions.
        /// </summary>
        [XmlIgnore]
        public string TitleString = null;
        
        [XmlAttribute("BindText")]
        public string BindText = null;

        [XmlIgnore]
        public string BindTextString = null;
        
        [XmlAttribute("Width")]
        public int Width = 0;

        /// <summary>
        /// Serialized by enum name, such as Left, Center or Right; stays Left when the attribute is
        /// absent.
        /// </summary>
        [XmlAttribute("TextAlign")]
        public HorizontalAlignment TextAlign = HorizontalAlignment.Left;

        [XmlAttribute("FormatString")]
        public string FormatString;

        /// <summary>
        /// Defaults to false, so a column is shown unless Hidden="true" is given.
        /// </summary>
        [XmlAttribute("Hidden")]
        public bool Hidden;

        [XmlAttribute("MaskType")]
        public string MaskType;
    }

    [SerializableAttribute]
    public sealed class SydaZaCodeHelpGrid
    {
        [XmlAttribute("Height")]
        public int Height;

        [XmlArrayItem("Column", typeof(SydaZaGridColumn))]
        public Collection<SydaZaGridColumn> Columns = new Collection<SydaZaGridColumn>();
    }

    [SerializableAttribute]
    public sealed class SydaZaCodeHelpItem
    {
        [XmlAttribute("ID")]
        public string ID = null;

        [XmlAttribute("Type")]
        public int Type = 0;

        [XmlAttribute("Name")]
        public string Name = null;

        [XmlAttribute("Title")]
        public string Title = null;

        /// <summary>
        /// Carries no XmlIgnore, so unlike DescriptionString it is serialized as a child element.
        /// </summary>
        public string TitleString = null;

        [XmlAttribute("LogicID")]
        public string LogicID = null;

        [XmlAttribute("MessageResourcesObjectID")]
        public string MessageResourcesObjectID = null;

        [XmlAttribute("Description")]
        public string Description = null;

        [XmlIgnore]
        public string DescriptionString = null;

        [XmlAttribute("Semok")]
        public string Semok = null;

        /// <summary>
        /// Stays null when the element is absent, and XmlSerializer omits the element when the
        /// field is null; the same holds for GridSetting and BottomCombo.
        /// </summary>
        [XmlElement("TopCombo", typeof(SydaZaCodeHelpCombo))]
        public SydaZaCodeHelpCombo TopCombo = null;

        [XmlElement("GridSetting", typeof(SydaZaCodeHelpGrid))]
        public SydaZaCodeHelpGrid GridSetting = null;

        [XmlElement("BottomCombo", typeof(SydaZaCodeHelpCombo))]
        public SydaZaCodeHelpCombo BottomCombo = null;
    }
}
