using System.Collections.Generic;

namespace Melralia.SPlus.Dev3.Business.Dialog
{
    /// <summary>
    /// One option entry: a title, a checked state, and optional sub items that behave as radio
    /// buttons or check boxes depending on SubType.
    /// </summary>
    public class OptionItem
    {
        #region inner fields
        bool _defCheck;
        bool _checked;
        string _text;
        SubType _subType;
        List<string> _subText;
        List<bool> _subData;
        bool _isEnabled;
        bool _isVisible;        
        #endregion

        /// <summary>
        /// Sub 아이템 형식
        /// </summary>
        public enum SubType : int
        {
            None = 0,
            /// <summary>
            /// 라디오 형식으로 Sub 아이템 선택을 지원합니다.
            /// </summary>
            Radio = 10,
            /// <summary>
            /// 체크 형식으로 Sub 아이템 선택을 지원합니다.
            /// </summary>
            Check = 20
        }

        #region 공개 메서드
        /// <summary>
        /// 이 옵션아이템의 Sub 값 체크 형식
        /// </summary>
        public SubType Subtype
        {
            get
            {
                return _subType;
            }
        }

        public bool HasSubKeys
        {
            get
            {
                // Items made through Create have no sub data, so this is false for them. It is
                // also false when the sub text array was empty.
                return _subData != null && _subData.Count > 0;
            }
        }

        public static OptionItem Create( string text)
        {
            return new OptionItem(text, false, SubType.None);
        }

        public static OptionItem Create( string text, bool defCheck)
        {
            return new OptionItem(text, defCheck, SubType.None);
        }

        /// <summary>
        /// Each sub item's state comes from the array by position: a null or short array leaves the
        /// remaining entries unchecked, and extra values are ignored.
        /// </summary>
        public static OptionItem CreateSubCheck(string text, bool defCheck, string[] subText, bool[] subCheck)
        {
            OptionItem item = new OptionItem(text, defCheck, SubType.Check);
            item.CreateSubData(subText);
            item.CreateSubDataValue(subCheck);

            return item;
        }

        /// <summary>
        /// Every sub item starts with the same checked state.
        /// </summary>
        public static OptionItem CreateSubCheck(string text, bool defCheck, string[] subText, bool subCheck)
        {
            OptionItem item = new OptionItem(text, defCheck, SubType.Check);
            item.CreateSubData(subText);
            item.CreateSubDataValue(subCheck);
            
            return item;
        }

        /// <summary>
        /// Only the sub item at defRadioIndex starts selected. An index outside the range leaves
        /// none selected.
        /// </summary>
        public static OptionItem CreateSubRadio(string text, bool defCheck, string[] subText, int defRadioIndex)
        {
            OptionItem item = new OptionItem(text, defCheck, SubType.Radio);
            item.CreateSubData(subText);
            item.CreateSubDataValue(defRadioIndex);
            
            return item;
        }

        /// <summary>
        /// The checked state starts at defCheck, and every item starts enabled and visible.
        /// </summary>
        private OptionItem( string text, bool defCheck, SubType subType)
        {
            this._defCheck = defCheck;
            this._checked = defCheck;
            this._text = text;
            this._subType = subType;

            this._isEnabled = true;
            this._isVisible = true;
        }
        #endregion

        /// 
        /// Sub 검색 아이템을 위한 데이터 처리용 메서드
        /// 

        private void CreateSubData(string[] subText)
        {
            // This must run before CreateSubDataValue, because the value list takes its length
            // from _subText. subText must not be null.
            _subText = new List<string>();

            for (int i = 0; i < subText.Length; i++)
                _subText.Add(subText[i]);
        }

        private void CreateSubDataValue(int checkedIndex)
        {
            _subData = new List<bool>();

            // Example: with 3 texts and checkedIndex 1, the values are false, true, false.
            for (int i = 0; i < _subText.Count; i++)
                _subData.Add(i == checkedIndex);
        }

        private void CreateSubDataValue(bool[] isChecked)
        {
            _subData = new List<bool>();

            for (int i = 0; i < _subText.Count; i++)
            {
                // Example: with 3 texts and isChecked {true}, the values are true, false, false.
                _subData.Add((isChecked == null || isChecked.Length <= i) ? false : isChecked[i]);
            }
        }

        private void CreateSubDataValue(bool isChecked)
        {
            _subData = new List<bool>();

            for (int i = 0; i < _subText.Count; i++)
            {
                _subData.Add(isChecked);
            }
        }

        /// <summary>
        /// Sub 아이템을 활성화 하거나 활성화 여부를 반환합니다.
        /// </summary>
        public bool Enabled
        {
            get
            {
                return _isEnabled;
            }
            set
            {
                _isEnabled = value;
            }
        }

        /// <summary>
        /// Sub 아이템 보이거나 숨김을 설정합니다.
        /// </summary>
        public bool Visible
        {
            get
            {
                return _isVisible;
            }
            set
            {
                _isVisible = value;
            }
        }

        /// <summary>
        /// 옵션 아이템의 check 여부를 반환하거나 설정합니다.
        /// </summary>
        public bool Checked
        {
            get
            {
                return _checked;
            }
            set
            {
                _checked = value;
            }
        }

        /// <summary>
        /// 옵션 아이템 제목 문자열을 반환하거나 설정합니다.
        /// </summary>
        public string Text
        {
            get
            {
                return _text;
            }
            set
            {
                _text = value;
            }
        }

        /// <summary>
        /// CheckedRadio 타입일 경우 Sub 체크 항목들의 체크 여부를 반환
        /// </summary>
        public Dictionary<string, bool> SubDataTextValue
        {
            get
            {
                // This is only valid for items that have sub items, because _subText is null
                // otherwise. Duplicate sub texts make Dictionary.Add throw ArgumentException.
                Dictionary<string, bool> data = new Dictionary<string, bool>();

                for (int i = 0; i < this._subText.Count; i++)
                {
                    data.Add(this._subText[i], this._subData[i]);
                }

                return data;
            }
        }

        /// <summary>
        /// CheckedRadio 타입일 경우 Sub 체크 항목 문자열 리스트를 반환
        /// </summary>
        public List<string> SubDataText
        {
            get
            {
                // This returns the item's own list, so changes made by the caller change the item.
                return this._subText;
            }
        }

        /// <summary>
        /// CheckedRadio 타입일 경우 Sub 체크 항목의 체크 여부를 반환
        /// </summary>
        public List<bool> SubDataValue
        {
            get
            {
                // This returns the item's own list, so setting an entry here changes the stored
                // selection.
                return this._subData;
            }
        }

        /// <summary>
        /// CheckedRadio 타입일 경우 Sub 체크 항목 중 체크 항목의 인덱스를 반환(Subtype == <see cref="SubType.Check"/>일 경우 항상 0을 반환)
        /// </summary>
        public int SubDataRadio
        {
            get
            {
                if (this.Subtype == SubType.Radio)
                {
                    // This returns the first selected index. When nothing is selected it also
                    // returns 0, which can't be told apart from the first item being selected.
                    for (int i = 0; i < this._subData.Count; i++)
                    {
                        if (this._subData[i]) return i;
                    }
                }
                return 0;
            }
            set
            {
                if (this.Subtype == SubType.Radio)
                {
                }
            }
        }
    }
}
