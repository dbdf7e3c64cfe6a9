/*
 * Holds the italic flag and the title and content font names, which start as non-italic with 굴림체
 * for both. Clone builds a new instance by assigning the private fields directly in an object
 * initializer, which is allowed because it runs inside the class. Since strings are immutable,
 * changing a font name on one copy never affects the other.
 */
using System;

namespace Melralia.ReportDesigner.Components.Environment
{
    public class FontValues : ICloneable
    {
        #region 멤버변수

        private bool _isItalic;
        private string _titleFontName;
        private string _contentFontName;

        #endregion

        #region 생성자
        /// <summary>
        /// 생성자
        /// </summary>
        public FontValues()
        {
            _isItalic = false;          // 기본값 : 미사용
            _titleFontName = "굴림체";  // 기본값 : 굴림체
            _contentFontName = "굴림체"; // 기본값 : 굴림체
        }

        #endregion

        #region 프로퍼티

        public bool IsItalic
        {
            set { _isItalic = value; }
            get { return _isItalic; }
        }
        public string TitleFontName
        {
            set { _titleFontName = value; }
            get { return _titleFontName; }
        }
        public string ContentFontName
        {
            set { _contentFontName = value; }
            get { return _contentFontName; }
        }

        #endregion

        #region ICloneable 멤버

        /// <summary>
        /// Returns object to satisfy ICloneable, so callers must cast the result back to
        /// FontValues.
        /// </summary>
        public object Clone()
        {
            return new FontValues()
            {
                _isItalic = _isItalic,
                _titleFontName = _titleFontName,
                _contentFontName = _contentFontName
            };
        }

        #endregion
    }
}
