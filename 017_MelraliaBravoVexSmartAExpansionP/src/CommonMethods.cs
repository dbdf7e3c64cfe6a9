using System.Windows.Forms;
using Melralia.BravoVex.SmartA.ExpansionPack.Forms;

namespace Melralia.BravoVex.SmartA.ExpansionPack
{
    /// <summary>이 판의 데이터베이스 종류</summary>
    public enum DatabaseType
    {
        SDB,
    }

    /// <summary>
    /// 화면들이 함께 쓰는 도우미.
    /// </summary>
    public static class CommonMethods
    {
        /// <summary>이 판(Smart A - SDB 버전)의 데이터베이스 종류</summary>
        public static DatabaseType DatabaseType
        {
            get { return DatabaseType.SDB; }
        }

        /// <summary>
        /// 개발자 확인 창(Ctrl+Shift+O): 포커스된 화면의 WorkspaceContext를 속성 창에 보여줍니다.
        /// </summary>
        public static void TesterFormShow()
        {
            using (Form form = new Form())
            {
                form.Text = "Tester - FocusedWorkspaceContext";
                form.Width = 480;
                form.Height = 560;
                form.StartPosition = FormStartPosition.CenterScreen;
                PropertyGrid grid = new PropertyGrid { Dock = DockStyle.Fill, SelectedObject = SmartAForm.FocusedWorkspaceContext };
                form.Controls.Add(grid);
                form.ShowDialog();
            }
        }
    }
}
