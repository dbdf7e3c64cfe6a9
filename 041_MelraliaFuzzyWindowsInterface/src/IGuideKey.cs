using System.ComponentModel;
using System.Drawing.Design;


namespace Melralia.Fuzzy.Windows.Interface {
    /// <summary>
    /// IGuideKey 인터페이스.
    /// </summary>
    public interface IGuideKey {

        /// <summary>
        /// GuideKey라는 프로퍼티를 정의한다.
        /// </summary>
        [System.ComponentModel.Description("나는 IGuideKey 다.")]
        [Category("GuideKey")]
        object GuideKey {
            get;
            set;
        }

    }
}
