using System.Windows.Forms;

namespace Melralia.BravoVex.SuperBook.Business.Views
{
    /// <summary>SuperBook 모양의 메시지 상자(SBMessageBoxBase)를 띄웁니다.</summary>
    public static class SBMessageBox
    {
        /// <summary>다음에 띄울 상자들의 시작 위치</summary>
        public static FormStartPosition StartPositon = FormStartPosition.CenterScreen;

        public static DialogResult Show(string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon)
        {
            using (SBMessageBoxBase box = new SBMessageBoxBase())
            {
                box.Message = text;
                box.Text = caption;
                box.Buttons = buttons;
                box.Icons = icon;
                box.StartPosition = StartPositon;
                box.Initialize();
                return box.ShowDialog();
            }
        }
    }
}
