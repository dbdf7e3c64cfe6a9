using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using Melralia.Interface.Business;

namespace Melralia.Framework.Business.Impl.View
{
    /// <summary>
    /// 업무 화면에 놓는 사용자 컨트롤의 바탕. 작업공간과 업무 모음은 ParentBusinessItem(폼)의 것을 쓴다.
    /// </summary>
    public class BusinessUserControlBase : UserControl, IBusinessItem, IWorkspaceContextContainer
    {
        private IWorkspaceContext workspaceContext;
        private IBusinessItemContainer businessItemContainer;

        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public IWorkspaceContext WorkspaceContext
        {
            get { return workspaceContext ?? (ParentBusinessItem != null ? ParentBusinessItem.WorkspaceContext : null); }
            set { workspaceContext = value; }
        }

        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public IBusinessItem ParentBusinessItem { get; set; }

        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public IBusinessItemContainer BusinessItemContainer
        {
            get { return businessItemContainer ?? ParentBusinessItem as IBusinessItemContainer; }
            set { businessItemContainer = value; }
        }

        [Browsable(false)]
        public IDictionary<string, object> BusinessObjects
        {
            get { return BusinessItemContainer != null ? BusinessItemContainer.BusinessObjects : null; }
        }
    }
}
