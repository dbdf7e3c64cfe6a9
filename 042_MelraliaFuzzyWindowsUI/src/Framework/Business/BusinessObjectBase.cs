using System;
using System.Collections.Generic;
using System.ComponentModel;
using Melralia.Interface.Business;
using Melralia.Interface.Business.Logic;
using Melralia.Interface.Business.View;

namespace Melralia.Framework.Business.Impl.View
{
    /// <summary>
    /// 화면 없는 업무 객체의 바탕: 작업공간 정보, 입력값, 자기 업무 모음.
    /// </summary>
    public class BusinessObjectBase : Component, IBusinessItem, IBusinessItemContainer, IWorkspaceContextContainer
    {
        private readonly Dictionary<string, object> inputs = new Dictionary<string, object>();
        private BusinessItemContainer container;

        public IWorkspaceContext WorkspaceContext { get; set; }
        public IBusinessItem ParentBusinessItem { get; set; }
        public string ID { get; set; }

        private BusinessItemContainer Container
        {
            get { return container ?? (container = new BusinessItemContainer(this)); }
        }

        public IDictionary<string, object> BusinessObjects { get { return Container.BusinessObjects; } }
        public IDictionary<string, IBusinessCodeHelp> BusinessCodeHelps { get { return Container.BusinessCodeHelps; } }
        public IDictionary<string, ILogic> BusinessLogics { get { return Container.BusinessLogics; } }

        public IDictionary<string, object> Inputs
        {
            get { return inputs; }
        }

        /// <summary>
        /// 입력값을 받아 업무 객체에 요청한다(OnRequest).
        /// </summary>
        public void Request(IDictionary<string, object> values)
        {
            if (values != null)
                foreach (KeyValuePair<string, object> pair in values) inputs[pair.Key] = pair.Value;
            OnRequest();
        }

        protected virtual void OnRequest()
        {
        }
    }
}
