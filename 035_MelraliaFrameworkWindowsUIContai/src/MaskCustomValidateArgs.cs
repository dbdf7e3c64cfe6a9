using System;
using System.Windows.Forms;
using System.Resources;

namespace Melralia.Framework.Windows.UI.Containers.OneGrid {
    /// <summary>
    /// one grid의 ValueType이 Masked인 경우 유효값인지 확인후, 
    /// </summary>
    public class MaskCustomValidateArgs : System.EventArgs  {
        /// <summary>
        /// When Handled is true, the typed character is ignored. Accepted reports whether the
        /// current value is valid.
        /// </summary>
        private bool handled;   //사용자가 값의 입력을 var여부를 설정. true일 경우 입력이 무시 된다.
        private bool accepted;  //사용자가 현재 입력된 값이 유효한 값인지 여부를 설정
        private int currentIndex;   //현재 InputChar가 있는 번째
	    private char currentCharacter;  //현재 입력된 Char
        private char currentMaskCharacter;  // InputChar에 대항되는 Mask문자

        /// <summary>
        /// Only the three-argument constructor fills the index and the characters. The other
        /// constructors leave them at 0 and '\0'.
        /// </summary>
        public MaskCustomValidateArgs() {
            handled = false;
        }
        public MaskCustomValidateArgs(bool handled, bool accepted) {
            this.handled = handled;
            this.accepted = accepted;
        }
        /// <summary>
        /// Both flags start false, so a handler that sets nothing neither accepts nor swallows the
        /// character.
        /// </summary>
        public MaskCustomValidateArgs(int currentIndex, char currentCharacter, char currentMaskCharacter)  {
            this.currentIndex = currentIndex;
            this.currentCharacter = currentCharacter;
            this.currentMaskCharacter = currentMaskCharacter;
            this.accepted = false;
            this.handled = false;
        }

        #region properties
        public bool Handled {
            get { return this.handled; }
            set { this.handled = value; }
        }

        public bool Accepted {
            get { return this.accepted; }
            set { this.accepted = value; }
        }

        public int CurrentIndex {
            get { return this.currentIndex; }
        }

        public char CurrentCharacter {
            get { return this.currentCharacter; }
        }

        public char CurrentMaskCharacter {
            get { return this.currentMaskCharacter; }
        }
        #endregion
    }
}
