/*
 * A mutable, serializable key/value pair, with an empty constructor for the serializer and a
 * two-argument one for building entries in code.
 */
namespace TelriNia.Xrm.OrganizationService {
    
    /// <summary>
    /// A key and value pair of the proxy's collections (Attributes, Parameters, Results, ...), as the
    /// organization service sends it.
    /// </summary>
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://schemas.datacontract.org/2004/07/System.Collections.Generic", Name="KeyValuePairOf{0}{1}")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public class KeyValuePair<TKey, TValue> {
        
        private TKey keyField;
        
        private TValue valueField;
        
        public KeyValuePair() {
        }
        
        public KeyValuePair(TKey key, TValue value) {
            this.keyField = key;
            this.valueField = value;
        }
        
        /// <summary>
        /// The lower-case member names match the pair elements on the wire. The {0}{1} in the
        /// contract name is filled with the data contract names of TKey and TValue, e.g.
        /// KeyValuePairOfstringanyType for string and object.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute(Name="key")]
        public TKey Key {
            get {
                return this.keyField;
            }
            set {
                this.keyField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Name="value")]
        public TValue Value {
            get {
                return this.valueField;
            }
            set {
                this.valueField = value;
            }
        }
    }
}
