/*
 * Tab configuration item that stores the last tab index as an XML attribute, zero by default.
 */
namespace Melralia.Fuzzy.Windows.Interface {

	[System.Serializable]
	public sealed class DzTabConfigurationItem : DzConfigurationItem {

		//Tab의 last Index입니다.
		private int m_lastIndex = 0;

		#region attribute 값 항목. serializer 에 의해 사용...
		[System.Xml.Serialization.XmlAttribute]
		public int LastIndex {
			get {
				return this.m_lastIndex;
			}
			set {
				this.m_lastIndex = value;
			}
		}
		#endregion
	}
}
