/*
 * Wraps the result array of each asynchronous organization-service call in the event-args type
 * that its Completed event hands out. Each class keeps the array the client passes in. Reading
 * Result first lets the base class rethrow an error or a cancellation, then casts the array's
 * first slot to the call's return type.
 */
namespace TelriNia.Xrm.OrganizationService {
    // The arguments of OrganizationServiceClient's XxxCompleted events: the reply of the XxxAsync call.
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public class CreateCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        /// <summary>
        /// The reply's output values in call order; only index 0, the return value, is ever read.
        /// </summary>
        private object[] results;
        
        public CreateCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public System.Guid Result {
            get {
                // Throws a TargetInvocationException around the stored error, or an
                // InvalidOperationException if the call was cancelled, so a failed call never
                // reaches the cast below.
                this.RaiseExceptionIfNecessary();
                // An unboxing cast: results[0] must hold a Guid, the new record's id, and a null
                // there throws instead of giving an empty Guid.
                return ((System.Guid)(this.results[0]));
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public class RetrieveCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        
        public RetrieveCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public Entity Result {
            get {
                this.RaiseExceptionIfNecessary();
                // A reference cast, so a null in results[0] comes back as a null Entity rather
                // than an exception.
                return ((Entity)(this.results[0]));
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public class ExecuteCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        
        public ExecuteCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public OrganizationResponse Result {
            get {
                this.RaiseExceptionIfNecessary();
                // Here too a null first slot gives a null response, and a reply of another type
                // throws InvalidCastException.
                return ((OrganizationResponse)(this.results[0]));
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public class RetrieveMultipleCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        
        public RetrieveMultipleCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public EntityCollection Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((EntityCollection)(this.results[0]));
            }
        }
    }
}
