/*
 * Label used for the value cells of a cross table. The constructor sets its data type, type text
 * and context menu flags; Clone makes a CrossTabValueLabel copy, and Draw adds nothing to
 * TableLabel's drawing.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

using Melralia.ReportDesigner.Components.Environment;
using Melralia.ReportDesigner.Components.Drawing;
using Melralia.ReportDesigner.Components.Controls.Table;
using Melralia.ReportDesigner.Components.Controls.CrossTab;

namespace Melralia.ReportDesigner.Components.Controls.CrossTab
{
    public class CrossTabValueLabel : TableLabel
    {
        #region 구성자
        public CrossTabValueLabel()
        {
            this.DataType = DataTypes.NomalLabel;
            this.Type = Localization.LocalizationResource.COSSTABVALUELABEL_TYPE;
            // Menu flags enable the script editor, the cross table change command and the property
            // window for this label.
            this.ContextMenuType = ContextMenuTypes.CanEditScript | // 스크립트 창 보기
                                ContextMenuTypes.CanCrossTab | // 교차테이블 변경 기능
                                ContextMenuTypes.CanShowPorperty; // 속성창 보기
        }

        /// <summary>
        /// 생성자
        /// </summary>
        /// <param name="name">이름</param>
        /// <param name="rect">크기</param>
        /// <param name="parent">상위 개체</param>
        public CrossTabValueLabel(string name, DzRectangle rect, ComponentsObject parent)
            : this()
        {
            // Chains to the parameterless constructor first, so type and menu settings are in
            // place before name, bounds and parent are set.
            this.Name = name;
            this.Rectangle = rect;
            this.Parent = parent;
        }
        #endregion

        #region copy
        /// <summary>
        /// <see cref="TableLabel"/>의 복사본 내어줌.
        /// </summary>
        /// <returns>ComponentsObject</returns>
        public override ComponentsObject Clone()
        {
            CrossTabValueLabel obj = new CrossTabValueLabel();

            // The flag is raised on this source label, not the copy, while FillTableLabelField
            // fills obj, and lowered afterwards.
            _initialing = true;

            FillTableLabelField(obj);
            // IsPrintColumn is copied separately after the common label fields.
            obj.IsPrintColumn = IsPrintColumn;
            
            _initialing = false;

            return obj;
        }
        #endregion

        /// <summary>
        /// 그림..
        /// </summary>
        /// <param name="e"></param>
        public override void Draw(PaintEventArgs e)
        {
            // Drawing is left entirely to TableLabel.
            base.Draw(e);
        }
    }
}
