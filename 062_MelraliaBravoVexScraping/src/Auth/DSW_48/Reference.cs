#pragma warning disable 1591

namespace Melralia.BravoVex.Scraping.Auth.DSW_48 {
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.3752.0")]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class BizBoxLoginCompletedEventArgs : global::System.ComponentModel.AsyncCompletedEventArgs {
        /// <summary>
        /// The constructor stores this reference as passed, so slot 0 of the caller's array is what
        /// Result later casts; nothing here reads any other slot.
        /// </summary>
        private object[] results;
        
        /// <summary>
        /// Internal, so only code inside this assembly can create one. The exception and cancelled
        /// flag go straight to the base, which exposes them as Error and Cancelled.
        /// </summary>
        internal BizBoxLoginCompletedEventArgs(object[] results, global::System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public global::System.Data.DataSet Result {
            get {
                // If the call was cancelled this throws InvalidOperationException, and if Error is
                // set it throws TargetInvocationException wrapping that error, so the cast below
                // runs only after a successful completion.
                this.RaiseExceptionIfNecessary();
                // Slot 0 must exist and hold a DataSet or null. A null element gives a null
                // Result, and any other type throws InvalidCastException.
                return ((global::System.Data.DataSet)(this.results[0]));
            }
        }
    }
    
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.3752.0")]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class BizBoxALoginCompletedEventArgs : global::System.ComponentModel.AsyncCompletedEventArgs {
        /// <summary>
        /// Same single-slot layout as the class above: only index 0 is ever read back.
        /// </summary>
        private object[] results;
        
        /// <summary>
        /// Passes error, cancellation and user state up unchanged and keeps the result array by
        /// reference.
        /// </summary>
        internal BizBoxALoginCompletedEventArgs(object[] results, global::System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public global::System.Data.DataSet Result {
            get {
                // Guard call: a cancelled or failed completion never reaches the cast on the next
                // line.
                this.RaiseExceptionIfNecessary();
                // An empty array throws IndexOutOfRangeException here, and a non-DataSet element
                // throws InvalidCastException.
                return ((global::System.Data.DataSet)(this.results[0]));
            }
        }
    }
    
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.3752.0")]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class CertificationCompletedEventArgs : global::System.ComponentModel.AsyncCompletedEventArgs {
        /// <summary>
        /// Raw return values for this completion. Result treats element 0 as the whole answer.
        /// </summary>
        private object[] results;
        
        /// <summary>
        /// The userState given here comes back through the base UserState property, which lets a
        /// handler match this completion to the call that started it.
        /// </summary>
        internal CertificationCompletedEventArgs(object[] results, global::System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public global::System.Data.DataSet Result {
            get {
                // Checks Cancelled before Error, so a completion that is both cancelled and
                // faulted surfaces as InvalidOperationException.
                this.RaiseExceptionIfNecessary();
                // Casts without a type check, so the stored element decides between a DataSet,
                // null, or an InvalidCastException.
                return ((global::System.Data.DataSet)(this.results[0]));
            }
        }
    }
    
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.3752.0")]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class UpdateFileListCompletedEventArgs : global::System.ComponentModel.AsyncCompletedEventArgs {
        /// <summary>
        /// Reference to the return array. Replacing its element 0 after construction changes what
        /// Result returns.
        /// </summary>
        private object[] results;
        
        /// <summary>
        /// Only the results array is new here; everything else is base-class state.
        /// </summary>
        internal UpdateFileListCompletedEventArgs(object[] results, global::System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public global::System.Data.DataSet Result {
            get {
                // Reading Result after a failure rethrows the failure wrapped, so handlers that
                // only log should read Error instead.
                this.RaiseExceptionIfNecessary();
                return ((global::System.Data.DataSet)(this.results[0]));
            }
        }
    }
    
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.3752.0")]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class ScrapingModuleListQueryCompletedEventArgs : global::System.ComponentModel.AsyncCompletedEventArgs {
        /// <summary>
        /// Same storage rule as the other classes: one array, and only its first slot matters.
        /// </summary>
        private object[] results;
        
        /// <summary>
        /// Accepts a null exception and a false cancelled flag for a normal completion, which
        /// leaves Result readable.
        /// </summary>
        internal ScrapingModuleListQueryCompletedEventArgs(object[] results, global::System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public global::System.Data.DataSet Result {
            get {
                // Reading Result on a cancelled completion throws InvalidOperationException, even
                // when the array holds a value.
                this.RaiseExceptionIfNecessary();
                return ((global::System.Data.DataSet)(this.results[0]));
            }
        }
    }
    
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.3752.0")]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class SelectQueryCompletedEventArgs : global::System.ComponentModel.AsyncCompletedEventArgs {
        /// <summary>
        /// Kept for the getter below. No other member touches it.
        /// </summary>
        private object[] results;
        
        /// <summary>
        /// Error, Cancelled and UserState come from the base constructor arguments.
        /// </summary>
        internal SelectQueryCompletedEventArgs(object[] results, global::System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public global::System.Data.DataSet Result {
            get {
                this.RaiseExceptionIfNecessary();
                // Element 0 is returned typed as DataSet, so the caller needs no cast of its own.
                return ((global::System.Data.DataSet)(this.results[0]));
            }
        }
    }
    
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.3752.0")]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class EncCertificationCompletedEventArgs : global::System.ComponentModel.AsyncCompletedEventArgs {
        /// <summary>
        /// Return values for this completion. Result reads only index 0.
        /// </summary>
        private object[] results;
        
        /// <summary>
        /// Both the exception and the results are stored. When an exception is present, Result
        /// throws rather than returning the array content.
        /// </summary>
        internal EncCertificationCompletedEventArgs(object[] results, global::System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public global::System.Data.DataSet Result {
            get {
                // Each read of Result repeats this check, so a faulted instance throws every time
                // it is read.
                this.RaiseExceptionIfNecessary();
                return ((global::System.Data.DataSet)(this.results[0]));
            }
        }
    }
    
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.3752.0")]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class EncUpdateFileListCompletedEventArgs : global::System.ComponentModel.AsyncCompletedEventArgs {
        /// <summary>
        /// One reference, assigned once in the constructor and never reassigned afterwards.
        /// </summary>
        private object[] results;
        
        /// <summary>
        /// Internal like its siblings; callers outside the assembly only receive instances.
        /// </summary>
        internal EncUpdateFileListCompletedEventArgs(object[] results, global::System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public global::System.Data.DataSet Result {
            get {
                this.RaiseExceptionIfNecessary();
                // If the array holds null at index 0, this returns null instead of throwing.
                return ((global::System.Data.DataSet)(this.results[0]));
            }
        }
    }
    
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.3752.0")]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class EncScrapingModuleListQueryCompletedEventArgs : global::System.ComponentModel.AsyncCompletedEventArgs {
        /// <summary>
        /// Holds whatever array the creator passed in, null included. A null array makes Result
        /// throw NullReferenceException once the guard passes.
        /// </summary>
        private object[] results;
        
        /// <summary>
        /// Same four-argument pattern as every other completion class here.
        /// </summary>
        internal EncScrapingModuleListQueryCompletedEventArgs(object[] results, global::System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public global::System.Data.DataSet Result {
            get {
                // The base check runs before any array access, so a failed call reports its own
                // error rather than an indexing error.
                this.RaiseExceptionIfNecessary();
                return ((global::System.Data.DataSet)(this.results[0]));
            }
        }
    }
    
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.3752.0")]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class EncSelectQueryCompletedEventArgs : global::System.ComponentModel.AsyncCompletedEventArgs {
        /// <summary>
        /// Single field. Result reads its first slot.
        /// </summary>
        private object[] results;
        
        /// <summary>
        /// The base class records the exception, the cancel flag and the user state.
        /// </summary>
        internal EncSelectQueryCompletedEventArgs(object[] results, global::System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public global::System.Data.DataSet Result {
            get {
                this.RaiseExceptionIfNecessary();
                // Only the first element is used. Index 0 is cast straight to DataSet.
                return ((global::System.Data.DataSet)(this.results[0]));
            }
        }
    }
    
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.3752.0")]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class SetupAuthorizationCompletedEventArgs : global::System.ComponentModel.AsyncCompletedEventArgs {
        /// <summary>
        /// Stores the completion's return values. Only position 0 is exposed.
        /// </summary>
        private object[] results;
        
        /// <summary>
        /// Builds the args object for this completion, with the outcome flags going to the base.
        /// </summary>
        internal SetupAuthorizationCompletedEventArgs(object[] results, global::System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public global::System.Data.DataSet Result {
            get {
                // The guard comes first: cancellation gives InvalidOperationException, and a
                // stored error gives TargetInvocationException.
                this.RaiseExceptionIfNecessary();
                return ((global::System.Data.DataSet)(this.results[0]));
            }
        }
    }
    
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.3752.0")]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class UploadStartCompletedEventArgs : global::System.ComponentModel.AsyncCompletedEventArgs {
        /// <summary>
        /// Array as supplied at construction, not copied.
        /// </summary>
        private object[] results;
        
        /// <summary>
        /// Internal constructor, so instances come only from inside this assembly.
        /// </summary>
        internal UploadStartCompletedEventArgs(object[] results, global::System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public global::System.Data.DataSet Result {
            get {
                // Each read of Result checks the stored outcome before it touches the array.
                this.RaiseExceptionIfNecessary();
                return ((global::System.Data.DataSet)(this.results[0]));
            }
        }
    }
    
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.3752.0")]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class UploadStateCompletedEventArgs : global::System.ComponentModel.AsyncCompletedEventArgs {
        /// <summary>
        /// Return-value array. Result reads its first element only.
        /// </summary>
        private object[] results;
        
        /// <summary>
        /// No validation is done on the array here. Problems show up only when Result is read.
        /// </summary>
        internal UploadStateCompletedEventArgs(object[] results, global::System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public global::System.Data.DataSet Result {
            get {
                // Returns nothing on failure or cancellation and throws instead.
                this.RaiseExceptionIfNecessary();
                return ((global::System.Data.DataSet)(this.results[0]));
            }
        }
    }
    
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.3752.0")]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class UploadCancelAllCompletedEventArgs : global::System.ComponentModel.AsyncCompletedEventArgs {
        /// <summary>
        /// Same layout: index 0 carries the DataSet.
        /// </summary>
        private object[] results;
        
        /// <summary>
        /// Hands the outcome fields to the base and keeps the results.
        /// </summary>
        internal UploadCancelAllCompletedEventArgs(object[] results, global::System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public global::System.Data.DataSet Result {
            get {
                this.RaiseExceptionIfNecessary();
                // The cast fails with InvalidCastException when element 0 is not a DataSet.
                return ((global::System.Data.DataSet)(this.results[0]));
            }
        }
    }
    
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.3752.0")]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class UploadCancelFileCompletedEventArgs : global::System.ComponentModel.AsyncCompletedEventArgs {
        /// <summary>
        /// Holds the return values. Result only ever reads the first one.
        /// </summary>
        private object[] results;
        
        /// <summary>
        /// Same constructor shape as the rest, with the arguments in the same order.
        /// </summary>
        internal UploadCancelFileCompletedEventArgs(object[] results, global::System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public global::System.Data.DataSet Result {
            get {
                // Throws for a cancelled or faulted completion before any array access.
                this.RaiseExceptionIfNecessary();
                return ((global::System.Data.DataSet)(this.results[0]));
            }
        }
    }
    
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.3752.0")]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class UploadEndCompletedEventArgs : global::System.ComponentModel.AsyncCompletedEventArgs {
        /// <summary>
        /// Last of the sixteen classes, and it keeps the same single-element contract.
        /// </summary>
        private object[] results;
        
        /// <summary>
        /// The exception, cancelled flag and user state reach the base unchanged.
        /// </summary>
        internal UploadEndCompletedEventArgs(object[] results, global::System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public global::System.Data.DataSet Result {
            get {
                // As in every class here, Result throws on a cancelled or faulted completion.
                this.RaiseExceptionIfNecessary();
                // For a successful completion, the DataSet in slot 0 is returned directly, or null
                // if that slot is null.
                return ((global::System.Data.DataSet)(this.results[0]));
            }
        }
    }
}

#pragma warning restore 1591
