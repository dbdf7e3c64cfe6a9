using System;
using System.Windows.Forms;
using System.Drawing;

using Melralia.ReportDesigner.Components.Environment;
using Melralia.ReportDesigner.Components.Drawing;
using Melralia.ReportDesigner.Components.Controls.Table;

namespace Melralia.ReportDesigner.Components.Controls.CrossTab
{
    /// <summary>
    /// CrossTab Title
    /// </summary>
    public class CrossTabTitleLabel : TableLabel
    {
        #region 구성자
        /// <summary>
        /// Title cells are plain labels that offer script editing, cross-tab editing and the
        /// property window in the context menu.
        /// </summary>
        public CrossTabTitleLabel()
        {
            this.DataType = DataTypes.NomalLabel;
            this.Type = Localization.LocalizationResource.CROSSTABTITLELABEL_TYPE;
            this.ContextMenuType = ContextMenuTypes.CanEditScript | // 스크립트 창 보기
                                ContextMenuTypes.CanCrossTab |      // 교차테이블 변경 기능
                                ContextMenuTypes.CanShowPorperty;   // 속성창 보기
        }

        /// <summary>
        /// 생성자
        /// </summary>
        /// <param name="name">이름</param>
        /// <param name="rect">크기</param>
        /// <param name="parent">상위 개체</param>
        public CrossTabTitleLabel(string name, DzRectangle rect, ComponentsObject parent)
            : this()
        {
            this.Name = name;
            this.Rectangle = rect;
            this.Parent = parent;
        }
        #endregion
        /// <summary>
        /// 컨텐츠를 화면에 그림
        /// </summary>
        /// <param name="e">PaintEventArgs</param>
        public override void Draw(PaintEventArgs e)
        {
            base.Draw(e);
        }

        #region copy
        /// <summary>
        /// <see cref="TableLabel"/>의 복사본 내어줌.
        /// </summary>
        /// <returns>ComponentsObject</returns>
        public override ComponentsObject Clone()
        {
            // The clone is built with the parameterless constructor, so Name, Rectangle and Parent
            // come only from FillTableLabelField.
            CrossTabTitleLabel obj = new CrossTabTitleLabel();

            // _initialing is set on the source, not on the clone, around the copy; it must be
            // reset afterwards or this label stays flagged.
            this._initialing = true;

            // 공통 속성 채우기
            this.FillTableLabelField(obj);
            // IsPrintColumn is copied separately after the shared label fields.
            obj.IsPrintColumn = IsPrintColumn;

            this._initialing = false;

            return obj;
        }
        #endregion
    }
}
