/*
 * Models one selectable row of a command list: it holds a label, a category, a control name and an
 * optional key combination, paints itself onto a Graphics surface, and raises FuncButtonClick when
 * activated. A host sets DrawRect and HotKeys, updates MouseState, calls PaintButton while
 * painting, and passes pressed keys to FindHotKey or ExcuteMatchHotKey. Every activation, whether
 * from a key match or a direct call, goes through ButtonClick, which checks Enabled and Visible,
 * raises the event and resets the hover state. ReLocateY moves the row relative to the Y recorded
 * when DrawRect was last assigned.
 */
namespace Melralia.Fuzzy.Windows.UI.Forms
{
    using System.Drawing;
    using System.Drawing.Drawing2D;
    using System.Windows.Forms;
    using Melralia.Fuzzy.Windows.Drawing;
    using Melralia.Framework.Windows.Interfaces;

    public class SydaZaCustomToolButton
    {
        /// <summary>
        /// Pointer and availability states of the row. PaintButton only tests for MouseEnter, so
        /// every other value paints the same as the plain, unhovered row.
        /// </summary>
        public enum State
        {
            ButtonEnableFalse,
            MouseEnter,
            MouseLeave,
            MouseDown,
            MouseUp
        }

        private CustomToolButtonCategory _category;
        private bool _enabled;
        private bool _visible;
        private bool _hasDzButton;
        private string _text;
        private string _controlName;
        /// <summary>
        /// Cached shortcut text drawn at the right edge of the row. Once it is non-empty,
        /// GetHotKeysString returns it unchanged instead of rebuilding it from the keys.
        /// </summary>
        private string _keysString;
        private Keys[] _hotKeys;
        private Image function_selectbar_left;
        private Image function_selectbar_pattern;
        private Image function_selectbar_right;
        private Rectangle _drawRect;
        private Rectangle _hotKeysRect;
        private State _mouseState;

        public CustomToolButtonCategory Category
        {
            get { return this._category; }
            set { this._category = value; }
        }

        public State MouseState
        {
            get { return this._mouseState; }
            set { this._mouseState = value; }
        }

        public bool Enabled
        {
            get { return this._enabled; }
            set { this._enabled = value; }
        }

        public bool Visible
        {
            get { return this._visible; }
            set { this._visible = value; }
        }

        public bool HasDzButton
        {
            get { return this._hasDzButton; }
            set { this._hasDzButton = value; }
        }

        public string DisplayName
        {
            get { return this._text; }
            set { this._text = value; }
        }

        public string ControlName
        {
            get { return this._controlName; }
            set { this._controlName = value; }
        }

        public string KeysString
        {
            get { return this._keysString; }
            set { this._keysString = value; }
        }

        /// <summary>
        /// Assigning a rectangle also records its Y as the base for ReLocateY. Moving the row
        /// through ReLocateY writes to the field directly, so that base stays fixed.
        /// </summary>
        public Rectangle DrawRect
        {
            get { return this._drawRect; }
            set
            {
                this._drawRect = value;
                this._firstLocateY = this._drawRect.Y;
            }
        }

        /// <summary>
        /// The setter also fills KeysString. If KeysString already holds text, that text is kept,
        /// because GetHotKeysString returns the cached string first.
        /// </summary>
        public Keys[] HotKeys
        {
            get { return this._hotKeys; }
            set
            {
                this._hotKeys = value;
                this.KeysString = this.GetHotKeysString(value);
            }
        }

        /// <summary>
        /// Defaults make the row enabled, visible and unhovered, with a 229 by 22 drawing area at
        /// the origin and no hotkeys. The three highlight-bar images are fetched once here and
        /// reused on every paint.
        /// </summary>
        public SydaZaCustomToolButton()
        {
            _enabled = true;
            _visible = true;
            _hasDzButton = false;
            _controlName = string.Empty;
            _keysString = string.Empty;
            _hotKeys = null;
            _drawRect = new Rectangle(0, 0, 229, 22);
            _hotKeysRect = new Rectangle(0, 0, 100, 22);
            _mouseState = State.MouseLeave;

            function_selectbar_left = MelraliaGraphics.GetImage(ImageEnum.function_selectbar_left);
            function_selectbar_pattern = MelraliaGraphics.GetImage(ImageEnum.function_selectbar_pattern);
            function_selectbar_right = MelraliaGraphics.GetImage(ImageEnum.function_selectbar_right);
        }

        /// <summary>
        /// Acts only when the row is both enabled and visible. It copies the row's state into the
        /// event arguments, raises FuncButtonClick if anything is subscribed, and sets the state to
        /// MouseLeave so the next paint drops the highlight. It returns true even when no handler
        /// is attached.
        /// </summary>
        public bool ButtonClick()
        {
            if (this._enabled && this._visible)
            {
                SydaZaCustomToolButtonEventArgs e = new SydaZaCustomToolButtonEventArgs();
                e.Enable = this.Enabled;
                e.Visible = this.Visible;
                e.BottonText = this._text;
                e.ResultCategory = this.Category;
                e.ControlName = this.ControlName;
                if (this.FuncButtonClick != null)
                    this.FuncButtonClick(e);
                _mouseState = State.MouseLeave;
                return true;
            }
            return false;
        }

        /// <summary>
        /// Returns an empty string when no hotkeys are set. Otherwise it returns the cached
        /// KeysString, or builds the text when the cache is empty.
        /// </summary>
        public string GetHotKeysString()
        {
            if (_hotKeys == null)
                return string.Empty;

            return GetHotKeysString(this._hotKeys);
        }

        /// <summary>
        /// Builds display text from the key array. ControlKey becomes "Ctrl", D0 to D9 become bare
        /// digits, and any other key uses its enum name, with " + " between entries. For example,
        /// {ControlKey, D1} gives "Ctrl + 1", and {ControlKey, S} gives "Ctrl + S".
        /// </summary>
        private string GetHotKeysString(Keys[] hotKeys)
        {
            if (this._keysString != string.Empty)
                return this._keysString;

            if (hotKeys == null)
                return string.Empty;

            string str = string.Empty;
            for (int i = 0; i < hotKeys.Length; i++)
            {
                if (hotKeys[i] == Keys.ControlKey)
                {
                    str += "Ctrl";
                }
                else if (hotKeys[i] == Keys.D0)     // 숫자인경우 그냥 숫자만 출력
                {
                    str += "0";
                }
                else if (hotKeys[i] == Keys.D1)
                {
                    str += "1";
                }
                else if (hotKeys[i] == Keys.D2)
                {
                    str += "2";
                }
                else if (hotKeys[i] == Keys.D3)
                {
                    str += "3";
                }
                else if (hotKeys[i] == Keys.D4)
                {
                    str += "4";
                }
                else if (hotKeys[i] == Keys.D5)
                {
                    str += "5";
                }
                else if (hotKeys[i] == Keys.D6)
                {
                    str += "6";
                }
                else if (hotKeys[i] == Keys.D7)
                {
                    str += "7";
                }
                else if (hotKeys[i] == Keys.D8)
                {
                    str += "8";
                }
                else if (hotKeys[i] == Keys.D9)
                {
                    str += "9";
                }
                else
                    str += hotKeys[i].ToString();
                 
                if (i != hotKeys.Length - 1) // 마지막에는 더하기기호가 필요없으니 더하기만..
                    str += " + ";      
            }
            return str;
        }

        /// <summary>
        /// Matches only when both arrays have the same length. Each pressed key at index i is
        /// looked for only at index i or later in the stored array. So stored {ControlKey, S}
        /// matches pressed {ControlKey, S}, but pressed {S, ControlKey} fails at i=1, because only
        /// index 1 (S) is searched for ControlKey. On a match, a visible row is clicked, and the
        /// result of ButtonClick, which also requires Enabled, is returned.
        /// </summary>
        public bool ExcuteMatchHotKey(Keys[] hotKeys)
        {
            if (_hotKeys == null)
                return false;

            bool find = false;
            if (_hotKeys.Length != hotKeys.Length)
                return false;

            for (int i = 0; i < hotKeys.Length; i++)
            {
                for (int j = i; j < _hotKeys.Length; j++)
                {
                    if (hotKeys[i] == _hotKeys[j])
                    {
                        find = true;
                        break;
                    }
                }

                if (!find)
                    return false;

                find = false;
            }

            if (Visible)
                return ButtonClick();
            else
                return false;
        }

        /// <summary>
        /// Uses the same length check and forward search as ExcuteMatchHotKey, but does not click.
        /// It reports a match for any visible row, including a disabled one.
        /// </summary>
        public bool FindHotKey(Keys[] hotKeys)
        {
            if (_hotKeys == null)
                return false;

            bool find = false;
            if (_hotKeys.Length != hotKeys.Length)
                return false;

            for (int i = 0; i < hotKeys.Length; i++)
            {
                for (int j = i; j < _hotKeys.Length; j++)
                {
                    if (hotKeys[i] == _hotKeys[j])
                    {
                        find = true;
                        break;
                    }
                }

                if (!find)
                    return false;

                find = false;
            }

            if (Visible)
                return true;
            else
                return false;
        }

        /// <summary>
        /// Four cases: enabled or disabled, each with or without hover. Hover adds the highlight
        /// bar under the text. Enabled rows draw the name in black and the keys in dark grey, and
        /// disabled rows draw both in one light grey.
        /// </summary>
        public void PaintButton(PaintEventArgs e)
        {
            using (Font font = new Font("굴림체", 9, FontStyle.Regular))
            {
                SolidBrush sb;

                if (_enabled)
                {
                    if (_mouseState == State.MouseEnter)
                    {
                        // xp 색을 위해 다운로드 한 이미지를 그려준다..
                        e.Graphics.DrawImage(function_selectbar_left, _drawRect.X, _drawRect.Y);
                        // Tiles the middle image from the end of the left cap up to the start of
                        // the right cap. The right cap is drawn after the tiles, so it covers any
                        // overhang from the last tile.
                        for (int i = function_selectbar_left.Width + _drawRect.X; i < (_drawRect.Width - function_selectbar_right.Width) + _drawRect.X; i += function_selectbar_pattern.Width)
                            e.Graphics.DrawImage(function_selectbar_pattern, i, _drawRect.Y);
                        e.Graphics.DrawImage(function_selectbar_right, _drawRect.Width + _drawRect.X - function_selectbar_right.Width, _drawRect.Y);

                        // 액션명 출력, 검은색.
                        sb = new SolidBrush(System.Drawing.Color.FromArgb(0, 0, 0));
                        using (sb)
                        {
                            e.Graphics.DrawString(DisplayName, font, sb, DrawRect.X + 8, DrawRect.Y + 5);
                        }

                        // 단축키 텍스트 출력, 진회색에 가까운색.
                        sb = new SolidBrush(System.Drawing.Color.FromArgb(69, 75, 85));
                        using (sb)
                        {
                            // The key text is right-aligned using only the rectangle's width, with
                            // X not added. For width 229 and a measured text width of 40, it
                            // starts at x = 229 - 40 + 3 = 192. The label always starts 8 pixels
                            // right of X.
                            e.Graphics.DrawString(KeysString, font, sb, _drawRect.Width - (int)(e.Graphics.MeasureString(KeysString, font).Width) + 3, DrawRect.Y + 5);
                        }
                    }
                    else
                    {
                        // 액션명 출력, 검은색.
                        sb = new SolidBrush(System.Drawing.Color.FromArgb(0, 0, 0));
                        using (sb)
                        {
                            e.Graphics.DrawString(DisplayName, font, sb, DrawRect.X + 8, DrawRect.Y + 5);
                        }

                        // 단축키 텍스트 출력, 진회색에 가까운색.
                        sb = new SolidBrush(System.Drawing.Color.FromArgb(69, 75, 85));
                        using (sb)
                        {
                            e.Graphics.DrawString(KeysString, font, sb, _drawRect.Width - (int)(e.Graphics.MeasureString(KeysString, font).Width) + 3, DrawRect.Y + 5);
                        }
                    }
                }
                else    // _enabled
                {
                    if (_mouseState == State.MouseEnter)
                    {
                        // xp 색을 위해 다운로드 한 이미지를 그려준다..
                        e.Graphics.DrawImage(function_selectbar_left, _drawRect.X, _drawRect.Y);
                        for (int i = function_selectbar_left.Width + _drawRect.X; i < (_drawRect.Width - function_selectbar_right.Width) + _drawRect.X; i += function_selectbar_pattern.Width)
                            e.Graphics.DrawImage(function_selectbar_pattern, i, _drawRect.Y);
                        e.Graphics.DrawImage(function_selectbar_right, _drawRect.Width + _drawRect.X - function_selectbar_right.Width, _drawRect.Y);

                        // 전부 disable임으로 여기는 액션명과 단축키텍스트 모두 회색에 가까운 색으로 같다.
                        sb = new SolidBrush(System.Drawing.Color.FromArgb(140, 146, 157));
                        using (sb)
                        {
                            e.Graphics.DrawString(DisplayName, font, sb, DrawRect.X + 8, DrawRect.Y + 5);
                            e.Graphics.DrawString(KeysString, font, sb, _drawRect.Width - (int)(e.Graphics.MeasureString(KeysString, font).Width) + 3, DrawRect.Y + 5);
                        }
                    }
                    else
                    {
                        // 전부 disable임으로 여기는 액션명과 단축키텍스트 모두 회색에 가까운 색으로 같다.
                        sb = new SolidBrush(System.Drawing.Color.FromArgb(140, 146, 157));
                        using (sb)
                        {
                            e.Graphics.DrawString(DisplayName, font, sb, DrawRect.X + 8, DrawRect.Y + 5);
                            e.Graphics.DrawString(KeysString, font, sb, _drawRect.Width - (int)(e.Graphics.MeasureString(KeysString, font).Width) + 3, DrawRect.Y + 5);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Y of the rectangle as last assigned through DrawRect. It stays 0 until DrawRect is set.
        /// </summary>
        int _firstLocateY;
        /// <summary>
        /// Sets an absolute offset, not a cumulative one. With a recorded Y of 44, ReLocateY(-22)
        /// places the row at 22, and calling it again with -22 still gives 22.
        /// </summary>
        public void ReLocateY(int delta)
        {
            _drawRect.Y = _firstLocateY + delta;
        }

        public event eventDelegate FuncButtonClick;
        public delegate void eventDelegate(SydaZaCustomToolButtonEventArgs s);

        /// <summary>
        /// Forwards a mouse click to ButtonClick and ignores its return value.
        /// </summary>
        private void _dzButton_Click(object sender, DzMouseEventArgs e)
        {
            this.ButtonClick();
        }

        /// <summary>
        /// Only clears the three image fields. It does not call Dispose on the images themselves.
        /// </summary>
        public void Dispose()
        {
            if (function_selectbar_left != null)
                function_selectbar_left = null;
            if (function_selectbar_pattern != null)
                function_selectbar_pattern = null;
            if (function_selectbar_right != null)
                function_selectbar_right = null;
        }
    }
}
