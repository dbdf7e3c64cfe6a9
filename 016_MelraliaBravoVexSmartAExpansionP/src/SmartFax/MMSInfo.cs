/*
 * Holds one message's send settings as a plain data class that XmlSerializer maps to XML. Each
 * property becomes a child element, and the nested MobileSendInfo object serializes as its own
 * element.
 */
using System.Xml.Serialization;

namespace Melralia.BravoVex.SmartA.ExpansionPack.SmartFax
{
	/// <summary>
	/// The root tag is SMSInfo, not the class name, so any XML read or written with this type must
	/// use that tag.
	/// </summary>
	[XmlRoot("SMSInfo")]
	public class MMSInfo
	{
		private MobileSendInfo _mobileSendInfo;

		private string _subject;

		private string _sendTime;

		private string _offerType;

		private string _callbackNo;

		private string _imgFileName;

		[XmlElement("MobileSendInfo")]
		public MobileSendInfo MobileSendInfo
		{
			get { return _mobileSendInfo; }
			set { _mobileSendInfo = value; }
		}

		[XmlElement("Subject")]
		public string Subject
		{
			get { return _subject; }
			set { _subject = value; }
		}

		[XmlElement("SendTime")]
		public string SendTime
		{
			get { return _sendTime; }
			set { _sendTime = value; }
		}

		[XmlElement("OfferType")]
		public string OfferType
		{
			get { return _offerType; }
			set { _offerType = value; }
		}

		[XmlElement("CallbackNo")]
		public string CallbackNo
		{
			get { return _callbackNo; }
			set { _callbackNo = value; }
		}

		[XmlElement("ImgFileName")]
		public string ImgFileName
		{
			get { return _imgFileName; }
			set { _imgFileName = value; }
		}

		public MMSInfo()
		{
			// Created up front so a new instance never starts with a null MobileSendInfo, though
			// the setter can still assign null.
			MobileSendInfo = new MobileSendInfo();
		}
	}
}
