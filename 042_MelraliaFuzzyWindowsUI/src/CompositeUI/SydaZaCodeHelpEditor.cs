using System;
using System.ComponentModel;
using System.Drawing.Design;

namespace Melralia.Fuzzy.Windows.UI.CompositeUI
{
    /// <summary>
    /// 디자이너 속성 창의 코드도움 ID 편집기: ID는 글자로 고치고, 앞뒤 공백은 버린다.
    /// </summary>
    public class SydaZaCodeHelpEditor : UITypeEditor
    {
        public override UITypeEditorEditStyle GetEditStyle(ITypeDescriptorContext context)
        {
            return UITypeEditorEditStyle.None;
        }

        public override object EditValue(ITypeDescriptorContext context, IServiceProvider provider, object value)
        {
            string id = value as string;
            return id == null ? value : id.Trim();
        }
    }
}
