/*
 * Maps one link entry to XML for configuration loading. It extends SpMenu with a grid position
 * that is read and written as the "Position" attribute and defaults to 0.
 */
using System.Xml.Serialization;
using System.Windows.Forms;

using Melralia.Framework.Windows.UI;

namespace Melralia.Fuzzy.Windows.UI.Configure.EAF.Link
{
    /// <summary>
    /// EAF Link
    /// </summary>
    public class SpLink : SpMenu
    {
        #region 속성
        /// <summary>
        /// Grid상의 위치
        /// </summary>
        [XmlAttribute(AttributeName = "Position")]
        public int GridPosition { get { return this._gridPosition; } set { this._gridPosition = value; } }
        #endregion

        #region 변수
        private int _gridPosition = 0;
        #endregion

        /// <summary>
        /// XmlSerializer creates instances through this parameterless constructor during
        /// deserialization.
        /// </summary>
        public SpLink() { }
    }
}
