/*
 * Maps a string class id to a new instance of a known dialog or help class. Known ids are full
 * type names, plus one literal id for the batch dialog. Any other id throws an Exception that
 * names this assembly's module and the id. The overload with arguments also sets CommonMethods'
 * shared test flag and workspace context before it returns the interactive dialog.
 */
using DIALOG.CloudFaxReceiver;
using Melralia.Interface.Business;
using Melralia.Interface.Factory;
using System;
using System.Collections.Generic;
using System.Reflection;

namespace Melralia.Factory
{
    public class InstanceFactory : IInstanceCreatable, IInstanceFactory
    {
        public object CreateInstance(string id)
        {
            // Compares with the full type name, so callers must pass the namespace-qualified name.
            if (id == typeof(DIALOG.CloudFaxReceiver.Ch.DamCodeHelp).ToString())
            {
                return new DIALOG.CloudFaxReceiver.Ch.DamCodeHelp();
            }
            else
            {
                throw new Exception("'" + Assembly.GetExecutingAssembly().ManifestModule.ToString() + "' 어셈블리는 '" + id + "' 클래스를 지원하지 않습니다.");
            }
        }

        public object CreateInstance(string id, params object[] args)
        {
            // The cast runs before the id check, so args must hold an IWorkspaceContext first even
            // for the batch id. An empty args array throws.
            IWorkspaceContext context = (IWorkspaceContext)args[0];
            //테스트에 적용
            if (AppDomain.CurrentDomain.FriendlyName == "iFrameworkTestHost.exe")
                CommonMethods.IsTestMode = true;

            if (id == typeof(DIALOG.CloudFaxReceiver.ReceriverDalog).ToString())
            {
                ReceriverDalog dialog = new ReceriverDalog();
                // Only this branch updates the shared context; the batch branch leaves any earlier
                // value in place.
                CommonMethods.WorkspaceContext = context.Clone();
                if (CommonMethods.IsTestMode)
                {
                    // Under the test host the dialog gets an empty Parameters dictionary.
                    dialog.Parameters = new Dictionary<string, object>();
                }
                return dialog;
            }
            else if (id == "DIALOG.CloudFaxReceiver.BatchFax.ReceriverDalog".ToString())
            {
                DIALOG.CloudFaxReceiver.BatchFax.ReceriverDalogBatch dialog = new DIALOG.CloudFaxReceiver.BatchFax.ReceriverDalogBatch();

                return dialog;
            }

            else
            {
                throw new Exception("'" + Assembly.GetExecutingAssembly().ManifestModule.ToString() + "' 어셈블리는 '" + id + "' 클래스를 지원하지 않습니다.");
            }
        }

        public System.Collections.IList GetClassIDList()
        {
            return null;        

        }
    }
}
