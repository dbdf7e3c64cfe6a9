/*
 * Form configuration item that adds five free string slots, Data1 to Data5. Each is serialized as
 * an XML attribute and stays null until set.
 */
namespace Melralia.Fuzzy.Windows.Interface {

	[System.Serializable]
	public sealed class DzFormItem : DzConfigurationItem {

		#region serialize 에서 사용할 일반 목적의 attribute
		[System.Xml.Serialization.XmlAttribute]
		public string Data1;
		[System.Xml.Serialization.XmlAttribute]
		public string Data2;
		[System.Xml.Serialization.XmlAttribute]
		public string Data3;
		[System.Xml.Serialization.XmlAttribute]
		public string Data4;
		[System.Xml.Serialization.XmlAttribute]
		public string Data5;
		#endregion
	}
}
