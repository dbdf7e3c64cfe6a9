/*
 * Holds approval box settings in a form XmlSerializer writes, with each string as a DecisionString
 * element and both indexes as attributes that start at -1.
 */
namespace Melralia.Windows.Print.Dialog.Data.PrintInfo
{
    using System.Collections.Generic;
    using System.Xml.Serialization;

    public class SFDecisionInfo
    {
        [XmlArrayItem("DecisionString")]
        public List<string> DecisionItems;
        public int nDecisionSize;
        public bool bLastDecisionRect;
        public bool bPrevApp;
        public int nPrevAppRangeFrom;
        public int nPrevAppRangeTo;
        [XmlAttribute]
        public int nContentIndex = -1;
        [XmlAttribute]
        public int nGroupIndex = -1;

        public SFDecisionInfo()
        {
            this.DecisionItems = new List<string>();
        }

        /// <summary>
        /// True only once both indexes hold something other than -1; excluded from serialization.
        /// </summary>
        [XmlIgnore]
        public bool IsExistData
        {
            get
            {
                return ((this.nContentIndex != -1) && (this.nGroupIndex != -1));
            }
        }
    }
}
