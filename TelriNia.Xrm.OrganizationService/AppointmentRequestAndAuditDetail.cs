namespace TelriNia.Xrm.OrganizationService
{
    /// <summary>
    /// Filter criteria used to retrieve resource time slots.
    /// </summary>
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://schemas.microsoft.com/crm/2011/Contracts", Name="AppointmentRequest")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public class AppointmentRequest : object, System.ComponentModel.INotifyPropertyChanged {

        private int AnchorOffsetField;

        private System.Collections.ObjectModel.ObservableCollection<TelriNia.Xrm.OrganizationService.AppointmentsToIgnore> AppointmentsToIgnoreField;

        private System.Collections.ObjectModel.ObservableCollection<TelriNia.Xrm.OrganizationService.ConstraintRelation> ConstraintsField;

        private TelriNia.Xrm.OrganizationService.SearchDirection DirectionField;

        private int DurationField;

        private int NumberOfResultsField;

        private System.Collections.ObjectModel.ObservableCollection<TelriNia.Xrm.OrganizationService.ObjectiveRelation> ObjectivesField;

        private int RecurrenceDurationField;

        private int RecurrenceTimeZoneCodeField;

        private System.Collections.ObjectModel.ObservableCollection<TelriNia.Xrm.OrganizationService.RequiredResource> RequiredResourcesField;

        private string SearchRecurrenceRuleField;

        private System.Nullable<System.DateTime> SearchRecurrenceStartField;

        private System.Nullable<System.DateTime> SearchWindowEndField;

        private System.Nullable<System.DateTime> SearchWindowStartField;

        private System.Guid ServiceIdField;

        private System.Collections.ObjectModel.ObservableCollection<System.Guid> SitesField;

        private int UserTimeZoneCodeField;
        
        private System.ComponentModel.PropertyChangedEventHandler PropertyChangedField;

        /// <summary>
        /// Represents the number of minutes to use as an offset from a start date.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int AnchorOffset
        {
            get
            {
                return this.AnchorOffsetField;
            }
            set
            {
                if ((this.AnchorOffsetField.Equals(value) != true))
                {
                    this.AnchorOffsetField = value;
                    this.RaisePropertyChanged("AnchorOffset");
                }
            }
        }

        /// <summary>
        /// Represents a collection of <see cref="T:TelriNia.Xrm.OrganizationService.AppointmentsToIgnore"/> objects. Each object represents a group of appointment IDs and a resource for scheduling appointments.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Collections.ObjectModel.ObservableCollection<TelriNia.Xrm.OrganizationService.AppointmentsToIgnore> AppointmentsToIgnore
        {
            get
            {
                return this.AppointmentsToIgnoreField;
            }
            set
            {
                if ((object.ReferenceEquals(this.AppointmentsToIgnoreField, value) != true))
                {
                    this.AppointmentsToIgnoreField = value;
                    this.RaisePropertyChanged("AppointmentsToIgnore");
                }
            }
        }

        /// <summary>
        /// Represents a collection of <see cref="T:TelriNia.Xrm.OrganizationService.ConstraintRelation"/> objects. Each object represents a constraint, if any, for searching resource times.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Collections.ObjectModel.ObservableCollection<TelriNia.Xrm.OrganizationService.ConstraintRelation> Constraints
        {
            get
            {
                return this.ConstraintsField;
            }
            set
            {
                if ((object.ReferenceEquals(this.ConstraintsField, value) != true))
                {
                    this.ConstraintsField = value;
                    this.RaisePropertyChanged("Constraints");
                }
            }
        }

        /// <summary>
        /// Represents whether the search will proceed from the <see cref="P:TelriNia.Xrm.OrganizationService.AppointmentRequest.SearchWindowStart"/> or <see cref="P:TelriNia.Xrm.OrganizationService.AppointmentRequest.SearchWindowEnd"/> date.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public TelriNia.Xrm.OrganizationService.SearchDirection Direction
        {
            get
            {
                return this.DirectionField;
            }
            set
            {
                if ((this.DirectionField.Equals(value) != true))
                {
                    this.DirectionField = value;
                    this.RaisePropertyChanged("Direction");
                }
            }
        }

        /// <summary>
        /// Represents the duration in minutes of the search candidates.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int Duration
        {
            get
            {
                return this.DurationField;
            }
            set
            {
                if ((this.DurationField.Equals(value) != true))
                {
                    this.DurationField = value;
                    this.RaisePropertyChanged("Duration");
                }
            }
        }

        /// <summary>
        /// Represents the number of schedule result items to return.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int NumberOfResults
        {
            get
            {
                return this.NumberOfResultsField;
            }
            set
            {
                if ((this.NumberOfResultsField.Equals(value) != true))
                {
                    this.NumberOfResultsField = value;
                    this.RaisePropertyChanged("NumberOfResults");
                }
            }
        }

        /// <summary>
        /// Represents a collection of <see cref="T:TelriNia.Xrm.OrganizationService.ObjectiveRelation"/> objects. Each object represents an objective, if any, for searching resource times.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Collections.ObjectModel.ObservableCollection<TelriNia.Xrm.OrganizationService.ObjectiveRelation> Objectives
        {
            get
            {
                return this.ObjectivesField;
            }
            set
            {
                if ((object.ReferenceEquals(this.ObjectivesField, value) != true))
                {
                    this.ObjectivesField = value;
                    this.RaisePropertyChanged("Objectives");
                }
            }
        }

        /// <summary>
        /// Represents the duration in minutes of the recurring appointments.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int RecurrenceDuration
        {
            get
            {
                return this.RecurrenceDurationField;
            }
            set
            {
                if ((this.RecurrenceDurationField.Equals(value) != true))
                {
                    this.RecurrenceDurationField = value;
                    this.RaisePropertyChanged("RecurrenceDuration");
                }
            }
        }

        /// <summary>
        /// Represents the time zone code for the recurring appointments.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int RecurrenceTimeZoneCode
        {
            get
            {
                return this.RecurrenceTimeZoneCodeField;
            }
            set
            {
                if ((this.RecurrenceTimeZoneCodeField.Equals(value) != true))
                {
                    this.RecurrenceTimeZoneCodeField = value;
                    this.RaisePropertyChanged("RecurrenceTimeZoneCode");
                }
            }
        }

        /// <summary>
        /// Represents a collection of <see cref="T:TelriNia.Xrm.OrganizationService.RequiredResource"/> objects. Each object represents a filter based on <b>ResourceSpecId</b> or <b>ResourceId.</b>
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Collections.ObjectModel.ObservableCollection<TelriNia.Xrm.OrganizationService.RequiredResource> RequiredResources
        {
            get
            {
                return this.RequiredResourcesField;
            }
            set
            {
                if ((object.ReferenceEquals(this.RequiredResourcesField, value) != true))
                {
                    this.RequiredResourcesField = value;
                    this.RaisePropertyChanged("RequiredResources");
                }
            }
        }

        /// <summary>
        /// Represents the recurrence pattern.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string SearchRecurrenceRule
        {
            get
            {
                return this.SearchRecurrenceRuleField;
            }
            set
            {
                if ((object.ReferenceEquals(this.SearchRecurrenceRuleField, value) != true))
                {
                    this.SearchRecurrenceRuleField = value;
                    this.RaisePropertyChanged("SearchRecurrenceRule");
                }
            }
        }

        /// <summary>
        /// Represents the date and time the recurrence will begin.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.DateTime> SearchRecurrenceStart
        {
            get
            {
                return this.SearchRecurrenceStartField;
            }
            set
            {
                if ((this.SearchRecurrenceStartField.Equals(value) != true))
                {
                    this.SearchRecurrenceStartField = value;
                    this.RaisePropertyChanged("SearchRecurrenceStart");
                }
            }
        }

        /// <summary>
        /// Represents the date and time by which the search for resource time should stop.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.DateTime> SearchWindowEnd
        {
            get
            {
                return this.SearchWindowEndField;
            }
            set
            {
                if ((this.SearchWindowEndField.Equals(value) != true))
                {
                    this.SearchWindowEndField = value;
                    this.RaisePropertyChanged("SearchWindowEnd");
                }
            }
        }

        /// <summary>
        /// Represents the date and time the search for resource time should start.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.DateTime> SearchWindowStart
        {
            get
            {
                return this.SearchWindowStartField;
            }
            set
            {
                if ((this.SearchWindowStartField.Equals(value) != true))
                {
                    this.SearchWindowStartField = value;
                    this.RaisePropertyChanged("SearchWindowStart");
                }
            }
        }

        /// <summary>
        /// Represents the service the search for a schedule item is restricted to.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Guid ServiceId
        {
            get
            {
                return this.ServiceIdField;
            }
            set
            {
                if ((this.ServiceIdField.Equals(value) != true))
                {
                    this.ServiceIdField = value;
                    this.RaisePropertyChanged("ServiceId");
                }
            }
        }

        /// <summary>
        /// Represents a collection of site IDs if a search is restricted to sites.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Collections.ObjectModel.ObservableCollection<System.Guid> Sites
        {
            get
            {
                return this.SitesField;
            }
            set
            {
                if ((object.ReferenceEquals(this.SitesField, value) != true))
                {
                    this.SitesField = value;
                    this.RaisePropertyChanged("Sites");
                }
            }
        }

        /// <summary>
        /// Represents the user time zone code to determine when resources should be available.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int UserTimeZoneCode
        {
            get
            {
                return this.UserTimeZoneCodeField;
            }
            set
            {
                if ((this.UserTimeZoneCodeField.Equals(value) != true))
                {
                    this.UserTimeZoneCodeField = value;
                    this.RaisePropertyChanged("UserTimeZoneCode");
                }
            }
        }

        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged
        {
            add
            {
                System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChangedField;
                System.ComponentModel.PropertyChangedEventHandler propertyChanged2;
                do
                {
                    propertyChanged2 = propertyChanged;
                    System.ComponentModel.PropertyChangedEventHandler propertyChanged3 = ((System.ComponentModel.PropertyChangedEventHandler)(System.Delegate.Combine(propertyChanged2, value)));
                    propertyChanged = System.Threading.Interlocked.CompareExchange(ref this.PropertyChangedField, propertyChanged3, propertyChanged2);
                }
                while ((propertyChanged != propertyChanged2));
            }
            remove
            {
                System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChangedField;
                System.ComponentModel.PropertyChangedEventHandler propertyChanged2;
                do
                {
                    propertyChanged2 = propertyChanged;
                    System.ComponentModel.PropertyChangedEventHandler propertyChanged3 = ((System.ComponentModel.PropertyChangedEventHandler)(System.Delegate.Remove(propertyChanged2, value)));
                    propertyChanged = System.Threading.Interlocked.CompareExchange(ref this.PropertyChangedField, propertyChanged3, propertyChanged2);
                }
                while ((propertyChanged != propertyChanged2));
            }
        }
        
        protected void RaisePropertyChanged(string propertyName)
        {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChangedField;
            if ((propertyChanged != null))
            {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
        /// <summary>
    /// Defines appointments of a resource to ignore while scheduling.
    /// </summary>
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://schemas.microsoft.com/crm/2011/Contracts", Name="AppointmentsToIgnore")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public class AppointmentsToIgnore : object, System.ComponentModel.INotifyPropertyChanged {

        private System.Collections.ObjectModel.ObservableCollection<System.Guid> AppointmentsField;

        private System.Guid ResourceIdField;
        
        private System.ComponentModel.PropertyChangedEventHandler PropertyChangedField;

        /// <summary>
        /// Represents a collection of appointment IDs.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Collections.ObjectModel.ObservableCollection<System.Guid> Appointments
        {
            get
            {
                return this.AppointmentsField;
            }
            set
            {
                if ((object.ReferenceEquals(this.AppointmentsField, value) != true))
                {
                    this.AppointmentsField = value;
                    this.RaisePropertyChanged("Appointments");
                }
            }
        }
        
        /// <summary>
        /// Represents the ID of a resource.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Guid ResourceId
        {
            get
            {
                return this.ResourceIdField;
            }
            set
            {
                if ((this.ResourceIdField.Equals(value) != true))
                {
                    this.ResourceIdField = value;
                    this.RaisePropertyChanged("ResourceId");
                }
            }
        }

        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged
        {
            add
            {
                System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChangedField;
                System.ComponentModel.PropertyChangedEventHandler propertyChanged2;
                do
                {
                    propertyChanged2 = propertyChanged;
                    System.ComponentModel.PropertyChangedEventHandler propertyChanged3 = ((System.ComponentModel.PropertyChangedEventHandler)(System.Delegate.Combine(propertyChanged2, value)));
                    propertyChanged = System.Threading.Interlocked.CompareExchange(ref this.PropertyChangedField, propertyChanged3, propertyChanged2);
                }
                while ((propertyChanged != propertyChanged2));
            }
            remove
            {
                System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChangedField;
                System.ComponentModel.PropertyChangedEventHandler propertyChanged2;
                do
                {
                    propertyChanged2 = propertyChanged;
                    System.ComponentModel.PropertyChangedEventHandler propertyChanged3 = ((System.ComponentModel.PropertyChangedEventHandler)(System.Delegate.Remove(propertyChanged2, value)));
                    propertyChanged = System.Threading.Interlocked.CompareExchange(ref this.PropertyChangedField, propertyChanged3, propertyChanged2);
                }
                while ((propertyChanged != propertyChanged2));
            }
        }

        /// <summary>
        /// Raises change tracking event.
        /// </summary>
        protected void RaisePropertyChanged(string propertyName)
        {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChangedField;
            if ((propertyChanged != null))
            {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
        /// <summary>
    /// Defines the constraints by which the resource must abide in order to be scheduled.
    /// </summary>
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://schemas.microsoft.com/crm/2011/Contracts", Name="ConstraintRelation")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    public class ConstraintRelation : object, System.ComponentModel.INotifyPropertyChanged {

        private string ConstraintTypeField;

        private string ConstraintsField;

        private System.Guid ObjectIdField;
        
        private System.ComponentModel.PropertyChangedEventHandler PropertyChangedField;
        
        /// <summary>
        /// Represents restrictions on the constraint.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ConstraintType
        {
            get
            {
                return this.ConstraintTypeField;
            }
            set
            {
                if ((object.ReferenceEquals(this.ConstraintTypeField, value) != true))
                {
                    this.ConstraintTypeField = value;
                    this.RaisePropertyChanged("ConstraintType");
                }
            }
        }
        
        /// <summary>
        /// Represents the constraint expression.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Constraints
        {
            get
            {
                return this.ConstraintsField;
            }
            set
            {
                if ((object.ReferenceEquals(this.ConstraintsField, value) != true))
                {
                    this.ConstraintsField = value;
                    this.RaisePropertyChanged("Constraints");
                }
            }
        }
        
        /// <summary>
        /// Represents a unique identifier for an object.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Guid ObjectId
        {
            get
            {
                return this.ObjectIdField;
            }
            set
            {
                if ((this.ObjectIdField.Equals(value) != true))
                {
                    this.ObjectIdField = value;
                    this.RaisePropertyChanged("ObjectId");
                }
            }
        }
        
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged
        {
            add
            {
                System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChangedField;
                System.ComponentModel.PropertyChangedEventHandler propertyChanged2;
                do
                {
                    propertyChanged2 = propertyChanged;
                    System.ComponentModel.PropertyChangedEventHandler propertyChanged3 = ((System.ComponentModel.PropertyChangedEventHandler)(System.Delegate.Combine(propertyChanged2, value)));
                    propertyChanged = System.Threading.Interlocked.CompareExchange(ref this.PropertyChangedField, propertyChanged3, propertyChanged2);
                }
                while ((propertyChanged != propertyChanged2));
            }
            remove
            {
                System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChangedField;
                System.ComponentModel.PropertyChangedEventHandler propertyChanged2;
                do
                {
                    propertyChanged2 = propertyChanged;
                    System.ComponentModel.PropertyChangedEventHandler propertyChanged3 = ((System.ComponentModel.PropertyChangedEventHandler)(System.Delegate.Remove(propertyChanged2, value)));
                    propertyChanged = System.Threading.Interlocked.CompareExchange(ref this.PropertyChangedField, propertyChanged3, propertyChanged2);
                }
                while ((propertyChanged != propertyChanged2));
            }
        }
        
        protected void RaisePropertyChanged(string propertyName)
        {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChangedField;
            if ((propertyChanged != null))
            {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
        /// <summary>
    /// Defines the objectives to be achieved by scheduled resources.
    /// </summary>
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://schemas.microsoft.com/crm/2011/Contracts", Name="ObjectiveRelation")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    public class ObjectiveRelation : object, System.ComponentModel.INotifyPropertyChanged {

        private string ObjectiveExpressionField;

        private System.Guid ResourceSpecIdField;
        
        private System.ComponentModel.PropertyChangedEventHandler PropertyChangedField;
        
        /// <summary>
        /// Represents the objective expression.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ObjectiveExpression
        {
            get
            {
                return this.ObjectiveExpressionField;
            }
            set
            {
                if ((object.ReferenceEquals(this.ObjectiveExpressionField, value) != true))
                {
                    this.ObjectiveExpressionField = value;
                    this.RaisePropertyChanged("ObjectiveExpression");
                }
            }
        }
        
        /// <summary>
        /// Represents the resource specification in the objective.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Guid ResourceSpecId
        {
            get
            {
                return this.ResourceSpecIdField;
            }
            set
            {
                if ((this.ResourceSpecIdField.Equals(value) != true))
                {
                    this.ResourceSpecIdField = value;
                    this.RaisePropertyChanged("ResourceSpecId");
                }
            }
        }
        
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged
        {
            add
            {
                System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChangedField;
                System.ComponentModel.PropertyChangedEventHandler propertyChanged2;
                do
                {
                    propertyChanged2 = propertyChanged;
                    System.ComponentModel.PropertyChangedEventHandler propertyChanged3 = ((System.ComponentModel.PropertyChangedEventHandler)(System.Delegate.Combine(propertyChanged2, value)));
                    propertyChanged = System.Threading.Interlocked.CompareExchange(ref this.PropertyChangedField, propertyChanged3, propertyChanged2);
                }
                while ((propertyChanged != propertyChanged2));
            }
            remove
            {
                System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChangedField;
                System.ComponentModel.PropertyChangedEventHandler propertyChanged2;
                do
                {
                    propertyChanged2 = propertyChanged;
                    System.ComponentModel.PropertyChangedEventHandler propertyChanged3 = ((System.ComponentModel.PropertyChangedEventHandler)(System.Delegate.Remove(propertyChanged2, value)));
                    propertyChanged = System.Threading.Interlocked.CompareExchange(ref this.PropertyChangedField, propertyChanged3, propertyChanged2);
                }
                while ((propertyChanged != propertyChanged2));
            }
        }
        
        protected void RaisePropertyChanged(string propertyName)
        {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChangedField;
            if ((propertyChanged != null))
            {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
        /// <summary>
    /// Defines the required resource for an <see cref="T:TelriNia.Xrm.OrganizationService.AppointmentRequest"/>.
    /// </summary>
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://schemas.microsoft.com/crm/2011/Contracts", Name="RequiredResource")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    public class RequiredResource : object, System.ComponentModel.INotifyPropertyChanged {

        private System.Guid ResourceIdField;

        private System.Guid ResourceSpecIdField;
        
        private System.ComponentModel.PropertyChangedEventHandler PropertyChangedField;
        
        /// <summary>
        /// Represents the ID of a resource.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Guid ResourceId
        {
            get
            {
                return this.ResourceIdField;
            }
            set
            {
                if ((this.ResourceIdField.Equals(value) != true))
                {
                    this.ResourceIdField = value;
                    this.RaisePropertyChanged("ResourceId");
                }
            }
        }
        
        /// <summary>
        /// Represents the ID of a resource specification.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Guid ResourceSpecId
        {
            get
            {
                return this.ResourceSpecIdField;
            }
            set
            {
                if ((this.ResourceSpecIdField.Equals(value) != true))
                {
                    this.ResourceSpecIdField = value;
                    this.RaisePropertyChanged("ResourceSpecId");
                }
            }
        }
        
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged
        {
            add
            {
                System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChangedField;
                System.ComponentModel.PropertyChangedEventHandler propertyChanged2;
                do
                {
                    propertyChanged2 = propertyChanged;
                    System.ComponentModel.PropertyChangedEventHandler propertyChanged3 = ((System.ComponentModel.PropertyChangedEventHandler)(System.Delegate.Combine(propertyChanged2, value)));
                    propertyChanged = System.Threading.Interlocked.CompareExchange(ref this.PropertyChangedField, propertyChanged3, propertyChanged2);
                }
                while ((propertyChanged != propertyChanged2));
            }
            remove
            {
                System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChangedField;
                System.ComponentModel.PropertyChangedEventHandler propertyChanged2;
                do
                {
                    propertyChanged2 = propertyChanged;
                    System.ComponentModel.PropertyChangedEventHandler propertyChanged3 = ((System.ComponentModel.PropertyChangedEventHandler)(System.Delegate.Remove(propertyChanged2, value)));
                    propertyChanged = System.Threading.Interlocked.CompareExchange(ref this.PropertyChangedField, propertyChanged3, propertyChanged2);
                }
                while ((propertyChanged != propertyChanged2));
            }
        }
        
        protected void RaisePropertyChanged(string propertyName)
        {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChangedField;
            if ((propertyChanged != null))
            {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }

        /// <summary>
    /// Represents a base type for audit details.
    /// </summary>
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://schemas.microsoft.com/crm/2011/Contracts", Name="AuditDetail")]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(TelriNia.Xrm.OrganizationService.AttributeAuditDetail))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(TelriNia.Xrm.OrganizationService.RelationshipAuditDetail))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(TelriNia.Xrm.OrganizationService.RolePrivilegeAuditDetail))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(TelriNia.Xrm.OrganizationService.ShareAuditDetail))]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public class AuditDetail : object, System.ComponentModel.INotifyPropertyChanged {

        private TelriNia.Xrm.OrganizationService.Entity AuditRecordField;
        
        private System.ComponentModel.PropertyChangedEventHandler PropertyChangedField;
        
        /// <summary>
        /// Represents an audit record.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public TelriNia.Xrm.OrganizationService.Entity AuditRecord
        {
            get
            {
                return this.AuditRecordField;
            }
            set
            {
                if ((object.ReferenceEquals(this.AuditRecordField, value) != true))
                {
                    this.AuditRecordField = value;
                    this.RaisePropertyChanged("AuditRecord");
                }
            }
        }
        
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged
        {
            add
            {
                System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChangedField;
                System.ComponentModel.PropertyChangedEventHandler propertyChanged2;
                do
                {
                    propertyChanged2 = propertyChanged;
                    System.ComponentModel.PropertyChangedEventHandler propertyChanged3 = ((System.ComponentModel.PropertyChangedEventHandler)(System.Delegate.Combine(propertyChanged2, value)));
                    propertyChanged = System.Threading.Interlocked.CompareExchange(ref this.PropertyChangedField, propertyChanged3, propertyChanged2);
                }
                while ((propertyChanged != propertyChanged2));
            }
            remove
            {
                System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChangedField;
                System.ComponentModel.PropertyChangedEventHandler propertyChanged2;
                do
                {
                    propertyChanged2 = propertyChanged;
                    System.ComponentModel.PropertyChangedEventHandler propertyChanged3 = ((System.ComponentModel.PropertyChangedEventHandler)(System.Delegate.Remove(propertyChanged2, value)));
                    propertyChanged = System.Threading.Interlocked.CompareExchange(ref this.PropertyChangedField, propertyChanged3, propertyChanged2);
                }
                while ((propertyChanged != propertyChanged2));
            }
        }
        
        protected void RaisePropertyChanged(string propertyName)
        {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChangedField;
            if ((propertyChanged != null))
            {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
}
