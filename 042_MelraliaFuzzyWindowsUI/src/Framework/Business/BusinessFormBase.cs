using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using Melralia.Interface.Business;
using Melralia.Interface.Business.Logic;
using Melralia.Interface.Business.View;

namespace Melralia.Framework.Business.Impl.View
{
    /// <summary>
    /// 업무 화면의 바탕: 작업공간 정보, 입력값, 업무 객체/코드도움/로직 모음.
    /// </summary>
    public class BusinessFormBase : Form, IBusinessForm, IBusinessItemContainer, IWorkspaceContextContainer
    {
        private IWorkspaceContext workspaceContext;
        private IBusinessItemContainer businessItemContainer;
        private readonly Dictionary<string, object> inputs = new Dictionary<string, object>();
        private readonly Dictionary<string, object> outputs = new Dictionary<string, object>();

        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public IWorkspaceContext WorkspaceContext
        {
            get { return workspaceContext; }
            set { workspaceContext = value; }
        }

        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public IBusinessItem ParentBusinessItem { get; set; }

        /// <summary>
        /// 메뉴(업무) ID.
        /// </summary>
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public string ID { get; set; }

        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public IBusinessItemContainer BusinessItemContainer
        {
            get { return businessItemContainer ?? (businessItemContainer = new BusinessItemContainer(this)); }
            set { businessItemContainer = value; }
        }

        [Browsable(false)]
        public IDictionary<string, object> BusinessObjects
        {
            get { return BusinessItemContainer.BusinessObjects; }
        }

        [Browsable(false)]
        public IDictionary<string, IBusinessCodeHelp> BusinessCodeHelps
        {
            get { return BusinessItemContainer.BusinessCodeHelps; }
        }

        [Browsable(false)]
        public IDictionary<string, ILogic> BusinessLogics
        {
            get { return BusinessItemContainer.BusinessLogics; }
        }

        [Browsable(false)]
        public IDictionary<string, object> Inputs
        {
            get { return inputs; }
        }

        /// <summary>
        /// 화면이 닫힐 때 돌려주는 값(계산기의 "Result" 등).
        /// </summary>
        [Browsable(false)]
        public IDictionary<string, object> Outputs
        {
            get { return outputs; }
        }

        [Browsable(false)]
        public Form SystemForm
        {
            get { return this; }
        }

        /// <summary>
        /// 프로그램이 작업 중 진행 창을 쓰는지.
        /// </summary>
        public static bool UseProgressWindow { get; set; }

        /// <summary>
        /// 입력값을 받아 화면에 요청한다(OnRequest).
        /// </summary>
        public void Request(IDictionary<string, object> values)
        {
            if (values != null)
                foreach (KeyValuePair<string, object> pair in values) inputs[pair.Key] = pair.Value;
            OnRequest();
        }

        /// <summary>
        /// 클라이언트(다른 화면, 셸)가 입력값과 함께 요청할 때.
        /// </summary>
        protected virtual void OnRequest()
        {
        }

        /// <summary>
        /// 작업공간 창에서 떼어 내거나(true) 다시 붙인다.
        /// </summary>
        public virtual void FloatWindow(bool bFloat)
        {
        }
    }
}
