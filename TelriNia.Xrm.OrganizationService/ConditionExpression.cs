/*
 * Holds one query condition as a serializable contract that also reports its changes to bindings.
 * Each setter stores a value only when it differs from the current one, then raises
 * PropertyChanged with the property's name. The serializer reads and writes the same three
 * properties under the xrm Contracts namespace.
 */
namespace TelriNia.Xrm.OrganizationService {
    
    /// <summary>
    /// A condition of a FilterExpression: an attribute, an operator and the values it is compared with.
    /// </summary>
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://schemas.microsoft.com/xrm/2011/Contracts", Name="ConditionExpression")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public class ConditionExpression : object, System.ComponentModel.INotifyPropertyChanged {
        
        private string attributeNameField;
        
        private ConditionOperator operatorField;
        
        private System.Collections.ObjectModel.ObservableCollection<object> valuesField;
        
        /// <summary>
        /// Values starts as an empty collection so callers can Add to it at once, as
        /// PowerPackRegistration does; DataContractSerializer does not run this constructor, so a
        /// deserialized instance gets Values from the data instead.
        /// </summary>
        public ConditionExpression() {
            this.valuesField = new System.Collections.ObjectModel.ObservableCollection<object>();
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string AttributeName {
            get {
                return this.attributeNameField;
            }
            set {
                // A reference comparison: assigning an equal string held in a different instance
                // still raises the event.
                if ((object.ReferenceEquals(this.attributeNameField, value) != true)) {
                    this.attributeNameField = value;
                    this.RaisePropertyChanged("AttributeName");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public ConditionOperator Operator {
            get {
                return this.operatorField;
            }
            set {
                // Value equality on the enum, so reassigning the same operator raises nothing.
                if ((this.operatorField.Equals(value) != true)) {
                    this.operatorField = value;
                    this.RaisePropertyChanged("Operator");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Collections.ObjectModel.ObservableCollection<object> Values {
            get {
                return this.valuesField;
            }
            set {
                // Only replacing the collection raises Values; adding to or removing from it sends
                // no notice through this class.
                if ((object.ReferenceEquals(this.valuesField, value) != true)) {
                    this.valuesField = value;
                    this.RaisePropertyChanged("Values");
                }
            }
        }
        
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        protected void RaisePropertyChanged(string propertyName) {
            // The handler is copied to a local first, so a subscriber removed on another thread
            // between the null test and the call cannot leave a null to invoke.
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
}
