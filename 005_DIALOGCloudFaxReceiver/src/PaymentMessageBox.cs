using System.Windows.Forms;

namespace DIALOG.CloudFaxReceiver
{
    public partial class PaymentMessageBox : Melralia.BravoVex.SmartA.ExpansionPack.Forms.SmartADialog
    {
        /// <summary>
        /// One API 유틸리티 클래스
        /// </summary>
        public Melralia.BravoVex.SmartA.ExpansionPack.SmartFax.OneShotAPI OneShotAPI { get; set; }

        /// <summary>
        /// 생성자
        /// </summary>
        public PaymentMessageBox(Melralia.BravoVex.SmartA.ExpansionPack.SmartFax.OneShotAPI osa)
        {
            InitializeComponent();
            // This must be set for the charge button to work.
            OneShotAPI = osa;
        }

        /// <summary>
        /// 포인트 충전하기 버튼을 클릭했을때 발생합니다.
        /// </summary>
        private void btnOK_Click(object sender, Melralia.Framework.Windows.Interfaces.DzMouseEventArgs e)
        {
            // Neither button sets DialogResult, so closing with Close() yields Cancel for both and
            // the caller cannot tell them apart.
            OneShotAPI.ShowFaxPointChargeWebPage();
            this.Close();
        }

        /// <summary>
        /// 닫기 버튼을 클릭했을때 발생합니다.
        /// </summary>
        private void btnCancel_Click(object sender, Melralia.Framework.Windows.Interfaces.DzMouseEventArgs e)
        {
            this.Close();
        } 
    }
}
