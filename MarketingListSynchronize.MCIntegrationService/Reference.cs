namespace MarketingListSynchronize.MCIntegrationService {
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://schemas.datacontract.org/2004/07/MailChimpServices", Name="MCIntegrationFaultContract")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    public partial class MCIntegrationFaultContract : object, System.ComponentModel.INotifyPropertyChanged {
        private string FaultTypeField;
        
        private string MessageField;
        
        private System.ComponentModel.PropertyChangedEventHandler propertyChangedHandler;
        
        public MCIntegrationFaultContract() {
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string FaultType {
            get {
                return this.FaultTypeField;
            }
            set {
                if ((object.ReferenceEquals(this.FaultTypeField, value) != true)) {
                    this.FaultTypeField = value;
                    this.RaisePropertyChanged(EmbeddedResources.StringTable.ReadString( 1915));
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Message {
            get {
                return this.MessageField;
            }
            set {
                if ((object.ReferenceEquals(this.MessageField, value) != true)) {
                    this.MessageField = value;
                    this.RaisePropertyChanged(EmbeddedResources.StringTable.ReadString( 1934));
                }
            }
        }
        
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged {
            add {
                System.ComponentModel.PropertyChangedEventHandler current;
                current = propertyChangedHandler;
                System.ComponentModel.PropertyChangedEventHandler expected;
                do {
                    expected = current;
                    System.ComponentModel.PropertyChangedEventHandler combined = ((System.ComponentModel.PropertyChangedEventHandler)(System.Delegate.Combine(expected, value)));
                    current = System.Threading.Interlocked.CompareExchange(ref propertyChangedHandler, combined, expected);
                }
                        while ((object.ReferenceEquals(current, expected) != true));
            }
            remove {
                System.ComponentModel.PropertyChangedEventHandler current;
                current = propertyChangedHandler;
                System.ComponentModel.PropertyChangedEventHandler expected;
                do {
                    expected = current;
                    System.ComponentModel.PropertyChangedEventHandler reduced = ((System.ComponentModel.PropertyChangedEventHandler)(System.Delegate.Remove(expected, value)));
                    current = System.Threading.Interlocked.CompareExchange(ref propertyChangedHandler, reduced, expected);
                }
                        while ((object.ReferenceEquals(current, expected) != true));
            }
        }
        
        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler handler;
            handler = this.propertyChangedHandler;
            if ((handler != null)) {
                handler(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
}

namespace EmbeddedResources {
    internal class StringTable {
        internal static readonly byte[] StringData;

        static StringTable() {
            if (StringData == null)
            {
                byte[] nameBytes = System.Convert.FromBase64String("TWFya2V0aW5nTGlzdFN5bmNocm9uaXplTWFya2V0aW5nTGlzdFN5bmNocm9uaXpl");
                string resName = System.Text.Encoding.UTF8.GetString(nameBytes, 0, nameBytes.Length);
                System.IO.Stream resStream = System.Reflection.Assembly.GetExecutingAssembly ().GetManifestResourceStream (resName);
                // The resource is not in the repository: with no stream, StringData stays null.
                if (resStream != null)
                    StringData = ResourceDecompressor.ReadResourceBytes (resStream);
            }
        }

        internal static string ReadString(int offset) {
            if (StringData == null) return null;
            int len = 0;
            if ((StringData [offset] & 0x80) == 0) {
                len = StringData [offset];
                offset++;
            } else if ((StringData[offset] & 0x40) == 0) {
                len = (StringData[offset] & ~0x80) << 8;
                len |= StringData[offset + 1];
                offset += 2;
            } else {
                len = (StringData [offset] & ~0xc0) << 24;
                len |= StringData [offset + 1] << 16;
                len |= StringData [offset + 2] << 8;
                len |= StringData [offset + 3];
                offset += 4;
            }
            if (len < 1) return string.Empty;
            string ret = System.Text.Encoding.Unicode.GetString (StringData, offset, len);
            return string.Intern(ret);
        }
    }
}

namespace MarketingListSynchronize.MCIntegrationService {
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://schemas.datacontract.org/2004/07/MailChimpServices", Name="DataGridRowMetaData")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    public partial class DataGridRowMetaData : object, System.ComponentModel.INotifyPropertyChanged {
        private string AttributeTypeField;
        
        private string DBMergeTagField;
        
        private string DisplayNameField;
        
        private System.Nullable<System.Guid> EntityGuidField;
        
        private string EntityNameField;
        
        private string MergeTageField;
        
        private string OldMergeTagField;
        
        private int RowNumberField;
        
        private string SchemaNameField;
        
        private System.ComponentModel.PropertyChangedEventHandler propertyChangedHandler;
        
        public DataGridRowMetaData() {
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string AttributeType {
            get {
                return this.AttributeTypeField;
            }
            set {
                if ((object.ReferenceEquals(this.AttributeTypeField, value) != true)) {
                    this.AttributeTypeField = value;
                    this.RaisePropertyChanged(EmbeddedResources.StringTable.ReadString( 1949));
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string DBMergeTag {
            get {
                return this.DBMergeTagField;
            }
            set {
                if ((object.ReferenceEquals(this.DBMergeTagField, value) != true)) {
                    this.DBMergeTagField = value;
                    this.RaisePropertyChanged(EmbeddedResources.StringTable.ReadString( 1976));
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string DisplayName {
            get {
                return this.DisplayNameField;
            }
            set {
                if ((object.ReferenceEquals(this.DisplayNameField, value) != true)) {
                    this.DisplayNameField = value;
                    this.RaisePropertyChanged(EmbeddedResources.StringTable.ReadString( 1997));
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.Guid> EntityGuid {
            get {
                return this.EntityGuidField;
            }
            set {
                if ((this.EntityGuidField.Equals(value) != true)) {
                    this.EntityGuidField = value;
                    this.RaisePropertyChanged(EmbeddedResources.StringTable.ReadString( 2020));
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string EntityName {
            get {
                return this.EntityNameField;
            }
            set {
                if ((object.ReferenceEquals(this.EntityNameField, value) != true)) {
                    this.EntityNameField = value;
                    this.RaisePropertyChanged(EmbeddedResources.StringTable.ReadString( 2041));
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string MergeTage {
            get {
                return this.MergeTageField;
            }
            set {
                if ((object.ReferenceEquals(this.MergeTageField, value) != true)) {
                    this.MergeTageField = value;
                    this.RaisePropertyChanged(EmbeddedResources.StringTable.ReadString( 2062));
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string OldMergeTag {
            get {
                return this.OldMergeTagField;
            }
            set {
                if ((object.ReferenceEquals(this.OldMergeTagField, value) != true)) {
                    this.OldMergeTagField = value;
                    this.RaisePropertyChanged(EmbeddedResources.StringTable.ReadString( 2081));
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int RowNumber {
            get {
                return this.RowNumberField;
            }
            set {
                if ((this.RowNumberField.Equals(value) != true)) {
                    this.RowNumberField = value;
                    this.RaisePropertyChanged(EmbeddedResources.StringTable.ReadString( 2104));
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string SchemaName {
            get {
                return this.SchemaNameField;
            }
            set {
                if ((object.ReferenceEquals(this.SchemaNameField, value) != true)) {
                    this.SchemaNameField = value;
                    this.RaisePropertyChanged(EmbeddedResources.StringTable.ReadString( 2123));
                }
            }
        }

        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged {
            add {
                System.ComponentModel.PropertyChangedEventHandler current;
                current = propertyChangedHandler;
                System.ComponentModel.PropertyChangedEventHandler expected;
                do {
                    expected = current;
                    System.ComponentModel.PropertyChangedEventHandler combined = ((System.ComponentModel.PropertyChangedEventHandler)(System.Delegate.Combine(expected, value)));
                    current = System.Threading.Interlocked.CompareExchange(ref propertyChangedHandler, combined, expected);
                }
                        while ((object.ReferenceEquals(current, expected) != true));
            }
            remove {
                System.ComponentModel.PropertyChangedEventHandler current;
                current = propertyChangedHandler;
                System.ComponentModel.PropertyChangedEventHandler expected;
                do {
                    expected = current;
                    System.ComponentModel.PropertyChangedEventHandler reduced = ((System.ComponentModel.PropertyChangedEventHandler)(System.Delegate.Remove(expected, value)));
                    current = System.Threading.Interlocked.CompareExchange(ref propertyChangedHandler, reduced, expected);
                }
                        while ((object.ReferenceEquals(current, expected) != true));
            }
        }

        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler handler;
            handler = this.propertyChangedHandler;
            if ((handler != null)) {
                handler(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
}

namespace EmbeddedResources {
    internal class ResourceDecompressor {

        internal static byte[] ReadResourceBytes(System.IO.Stream stream) {
            byte flags = (byte)stream.ReadByte ();
            byte[] buf = new byte [stream.Length - 1];
            int bytesRead = stream.Read(buf, 0, buf.Length);
            if ((flags & 4) != 0)
                for (int i = 0; i < buf.Length; i++)
                    buf[i] = (byte)~buf [i];
            return buf;
        }
    }
}

namespace MarketingListSynchronize.MCIntegrationService {
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://schemas.datacontract.org/2004/07/MailChimpServices", Name="CRMGuids")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    public partial class CRMGuids : object, System.ComponentModel.INotifyPropertyChanged {
        private string EntityNameField;
        
        private string FieldNameField;
        
        private System.Guid GuidField;
        
        private string MergeTagField;
        
        private System.ComponentModel.PropertyChangedEventHandler propertyChangedHandler;
        
        public CRMGuids() {
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string EntityName {
            get {
                return this.EntityNameField;
            }
            set {
                if ((object.ReferenceEquals(this.EntityNameField, value) != true)) {
                    this.EntityNameField = value;
                    this.RaisePropertyChanged(EmbeddedResources.StringTable.ReadString( 2041));
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string FieldName {
            get {
                return this.FieldNameField;
            }
            set {
                if ((object.ReferenceEquals(this.FieldNameField, value) != true)) {
                    this.FieldNameField = value;
                    this.RaisePropertyChanged(EmbeddedResources.StringTable.ReadString( 2144));
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Guid Guid {
            get {
                return this.GuidField;
            }
            set {
                if ((this.GuidField.Equals(value) != true)) {
                    this.GuidField = value;
                    this.RaisePropertyChanged(EmbeddedResources.StringTable.ReadString( 2163));
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string MergeTag {
            get {
                return this.MergeTagField;
            }
            set {
                if ((object.ReferenceEquals(this.MergeTagField, value) != true)) {
                    this.MergeTagField = value;
                    this.RaisePropertyChanged(EmbeddedResources.StringTable.ReadString( 2172));
                }
            }
        }
        
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged {
            add {
                System.ComponentModel.PropertyChangedEventHandler current;
                current = propertyChangedHandler;
                System.ComponentModel.PropertyChangedEventHandler expected;
                do {
                    expected = current;
                    System.ComponentModel.PropertyChangedEventHandler combined = ((System.ComponentModel.PropertyChangedEventHandler)(System.Delegate.Combine(expected, value)));
                    current = System.Threading.Interlocked.CompareExchange(ref propertyChangedHandler, combined, expected);
                }
                        while ((object.ReferenceEquals(current, expected) != true));
            }
            remove {
                System.ComponentModel.PropertyChangedEventHandler current;
                current = propertyChangedHandler;
                System.ComponentModel.PropertyChangedEventHandler expected;
                do {
                    expected = current;
                    System.ComponentModel.PropertyChangedEventHandler reduced = ((System.ComponentModel.PropertyChangedEventHandler)(System.Delegate.Remove(expected, value)));
                    current = System.Threading.Interlocked.CompareExchange(ref propertyChangedHandler, reduced, expected);
                }
                        while ((object.ReferenceEquals(current, expected) != true));
            }
        }
        
        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler handler;
            handler = this.propertyChangedHandler;
            if ((handler != null)) {
                handler(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
}

namespace MarketingListSynchronize.MCIntegrationService {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public partial class SynchronizeMarketingListCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        
        public SynchronizeMarketingListCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public MCIntegrationFaultContract mcIntegrationFault {
            get {
                this.RaiseExceptionIfNecessary();
                return ((MCIntegrationFaultContract)(this.results[0]));
            }
        }
        
        public bool Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((bool)(this.results[1]));
            }
        }
    }
}

namespace MarketingListSynchronize.MCIntegrationService {
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public partial class SynchronizeAndSendCampaignCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        
        public SynchronizeAndSendCampaignCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public MCIntegrationFaultContract mcIntegrationFault {
            get {
                this.RaiseExceptionIfNecessary();
                return ((MCIntegrationFaultContract)(this.results[0]));
            }
        }
        
        public bool Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((bool)(this.results[1]));
            }
        }
    }
}

namespace MarketingListSynchronize.MCIntegrationService {
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public partial class SynchronizeAndScheduleCampaignCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        
        public SynchronizeAndScheduleCampaignCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public MCIntegrationFaultContract mcIntegrationFault {
            get {
                this.RaiseExceptionIfNecessary();
                return ((MCIntegrationFaultContract)(this.results[0]));
            }
        }
        
        public bool Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((bool)(this.results[1]));
            }
        }
    }
}

namespace MarketingListSynchronize.MCIntegrationService {
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public partial class SaveMergeVarsInListCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        
        public SaveMergeVarsInListCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public MCIntegrationFaultContract mcIntegrationFault {
            get {
                this.RaiseExceptionIfNecessary();
                return ((MCIntegrationFaultContract)(this.results[0]));
            }
        }
        
        public string ErrorMsg {
            get {
                this.RaiseExceptionIfNecessary();
                return ((string)(this.results[1]));
            }
        }
        
        public bool Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((bool)(this.results[2]));
            }
        }
    }
}

namespace MarketingListSynchronize.MCIntegrationService {
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public partial class CheckCRMConnectionCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        
        public CheckCRMConnectionCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public string ConnectionResult {
            get {
                this.RaiseExceptionIfNecessary();
                return ((string)(this.results[0]));
            }
        }
        
        public bool Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((bool)(this.results[1]));
            }
        }
    }
}
