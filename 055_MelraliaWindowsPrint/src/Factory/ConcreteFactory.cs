/*
 * Creates print controllers and owns one DraSettings and one SinglePrintModule, which its
 * properties return on every call. Both controller creators wrap a new QUAMEVEL_HELPER as the
 * IPrintable, and the SuperPlus one also sets the dialog type. StaticCreateFactory calls
 * PreLoadCreateController once, right after construction.
 */
using System.Diagnostics;
using System.Threading;
using Melralia.Windows.Print.Common;
using Melralia.Windows.Print.IPrintModule;
using Melralia.Windows.Print.QUAMEVEL;
using System.ComponentModel;

namespace Melralia.Windows.Print.Factory
{
    class ConcreteFactory : IFactory
    {        
        private DraSettings _DraPrintSetting;
        private SinglePrintModule _SinglePrintModule;

        #region preload Init...
        internal void PreLoadCreateController()
        {
            // At design time the whole warm-up is skipped.
            if (LicenseManager.UsageMode == LicenseUsageMode.Runtime)
            {
                Thread notifyThread = new Thread(() =>
                {
                    Trace.WriteLine("[P.C]jitter start threading...");
                    // The controller is built and disposed at once, and nothing from it is kept.
                    // The caller returns without waiting for this thread.
                    using (PrintController controller = new PrintController())
                    {
                    }
                    Trace.WriteLine("[P.C]jitter end threading...");
                });
                notifyThread.Start();
            }
        }
        #endregion

        public DraSettings DraPrintSetting
        {
            get { return _DraPrintSetting; }
        }

        public SinglePrintModule SinglePrintModule
        {
            get { return _SinglePrintModule; }
        }

        /// <summary>
        /// The settings and module are created only here, so every caller of this factory shares
        /// the same two instances.
        /// </summary>
        internal ConcreteFactory()
        {
            this._DraPrintSetting = new DraSettings();
            this._SinglePrintModule = new SinglePrintModule();
        }

        #region IFactory 멤버

        public IController CreateControllerQUAMEVEL()
        {
            return new PrintController((IPrintable)new QUAMEVEL_HELPER());
        }

        /// <summary>A controller over the same print context that shows the SuperPlus print dialog.</summary>
        public IController CreateControllerSuperPlus()
        {
            IController controller = new PrintController((IPrintable)new QUAMEVEL_HELPER());
            controller.PrintDialogType = PrintDialogType.USE_PRINTDIALOGSUPERPLUS;
            return controller;
        }


        #endregion        
    }
}
