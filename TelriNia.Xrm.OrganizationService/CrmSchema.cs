namespace TelriNia.Xrm.OrganizationService
{
	
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
	[System.Runtime.Serialization.DataContractAttribute(Name="OptionSetValue", Namespace="http://schemas.microsoft.com/xrm/2011/Contracts")]
	public class OptionSetValue : object, System.ComponentModel.INotifyPropertyChanged
	{
		
		private int ValueField;
		
		private System.ComponentModel.PropertyChangedEventHandler PropertyChangedField;
		
		public OptionSetValue()
		{
		}

		[System.Runtime.Serialization.DataMemberAttribute()]
		public int Value
		{
			get
			{
				return this.ValueField;
			}
			set
			{
				if ((this.ValueField.Equals(value) != true))
				{
					this.ValueField = value;
					this.RaisePropertyChanged("Value");
				}
			}
		}
		
		public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged
		{
			add
			{
				System.ComponentModel.PropertyChangedEventHandler PropertyChangedEventHandler;
				PropertyChangedEventHandler = this.PropertyChangedField;
				System.ComponentModel.PropertyChangedEventHandler PropertyChangedEventHandler1;
				do
				{
					PropertyChangedEventHandler1 = PropertyChangedEventHandler;
					System.ComponentModel.PropertyChangedEventHandler PropertyChangedEventHandler2 = ((System.ComponentModel.PropertyChangedEventHandler)(System.Delegate.Combine(PropertyChangedEventHandler1, value)));
					PropertyChangedEventHandler = System.Threading.Interlocked.CompareExchange<System.ComponentModel.PropertyChangedEventHandler>(ref this.PropertyChangedField, PropertyChangedEventHandler2, PropertyChangedEventHandler1);
				}
				while ((PropertyChangedEventHandler != PropertyChangedEventHandler1));
			}
			remove
			{
				System.ComponentModel.PropertyChangedEventHandler PropertyChangedEventHandler;
				PropertyChangedEventHandler = this.PropertyChangedField;
				System.ComponentModel.PropertyChangedEventHandler PropertyChangedEventHandler1;
				do
				{
					PropertyChangedEventHandler1 = PropertyChangedEventHandler;
					System.ComponentModel.PropertyChangedEventHandler PropertyChangedEventHandler2 = ((System.ComponentModel.PropertyChangedEventHandler)(System.Delegate.Remove(PropertyChangedEventHandler1, value)));
					PropertyChangedEventHandler = System.Threading.Interlocked.CompareExchange<System.ComponentModel.PropertyChangedEventHandler>(ref this.PropertyChangedField, PropertyChangedEventHandler2, PropertyChangedEventHandler1);
				}
				while ((PropertyChangedEventHandler != PropertyChangedEventHandler1));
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
	
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.Runtime.Serialization.DataContractAttribute(Name="Label", Namespace="http://schemas.microsoft.com/xrm/2011/Contracts")]
	[System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
	public class Label : object, System.ComponentModel.INotifyPropertyChanged
	{
		
		private LocalizedLabelCollection LocalizedLabelsField;
		
		private LocalizedLabel UserLocalizedLabelField;
		
		private System.ComponentModel.PropertyChangedEventHandler PropertyChangedField;
		
		public Label()
		{
            this.LocalizedLabelsField = new LocalizedLabelCollection();
		}

		[System.Runtime.Serialization.DataMemberAttribute()]
		public LocalizedLabelCollection LocalizedLabels
		{
			get
			{
				return this.LocalizedLabelsField;
			}
			set
			{
				if ((object.ReferenceEquals(this.LocalizedLabelsField, value) != true))
				{
					this.LocalizedLabelsField = value;
					this.RaisePropertyChanged("LocalizedLabels");
				}
			}
		}
		
		[System.Runtime.Serialization.DataMemberAttribute()]
		public LocalizedLabel UserLocalizedLabel
		{
			get
			{
				return this.UserLocalizedLabelField;
			}
			set
			{
				if ((object.ReferenceEquals(this.UserLocalizedLabelField, value) != true))
				{
					this.UserLocalizedLabelField = value;
					this.RaisePropertyChanged("UserLocalizedLabel");
				}
			}
		}
		
		public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged
		{
			add
			{
				System.ComponentModel.PropertyChangedEventHandler PropertyChangedEventHandler;
				PropertyChangedEventHandler = this.PropertyChangedField;
				System.ComponentModel.PropertyChangedEventHandler PropertyChangedEventHandler1;
				do
				{
					PropertyChangedEventHandler1 = PropertyChangedEventHandler;
					System.ComponentModel.PropertyChangedEventHandler PropertyChangedEventHandler2 = ((System.ComponentModel.PropertyChangedEventHandler)(System.Delegate.Combine(PropertyChangedEventHandler1, value)));
					PropertyChangedEventHandler = System.Threading.Interlocked.CompareExchange<System.ComponentModel.PropertyChangedEventHandler>(ref this.PropertyChangedField, PropertyChangedEventHandler2, PropertyChangedEventHandler1);
				}
				while ((PropertyChangedEventHandler != PropertyChangedEventHandler1));
			}
			remove
			{
				System.ComponentModel.PropertyChangedEventHandler PropertyChangedEventHandler;
				PropertyChangedEventHandler = this.PropertyChangedField;
				System.ComponentModel.PropertyChangedEventHandler PropertyChangedEventHandler1;
				do
				{
					PropertyChangedEventHandler1 = PropertyChangedEventHandler;
					System.ComponentModel.PropertyChangedEventHandler PropertyChangedEventHandler2 = ((System.ComponentModel.PropertyChangedEventHandler)(System.Delegate.Remove(PropertyChangedEventHandler1, value)));
					PropertyChangedEventHandler = System.Threading.Interlocked.CompareExchange<System.ComponentModel.PropertyChangedEventHandler>(ref this.PropertyChangedField, PropertyChangedEventHandler2, PropertyChangedEventHandler1);
				}
				while ((PropertyChangedEventHandler != PropertyChangedEventHandler1));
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
	
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
	[System.Runtime.Serialization.DataContractAttribute(Name="LocalizedLabel", Namespace="http://schemas.microsoft.com/xrm/2011/Contracts")]
	public class LocalizedLabel : object, System.ComponentModel.INotifyPropertyChanged
	{
		
		private System.Nullable<bool> IsManagedField;
		
		private string LabelField;
		
		private int LanguageCodeField;
		
		private System.ComponentModel.PropertyChangedEventHandler PropertyChangedField;
		
		public LocalizedLabel()
		{
		}

		[System.Runtime.Serialization.DataMemberAttribute()]
		public System.Nullable<bool> IsManaged
		{
			get
			{
				return this.IsManagedField;
			}
			set
			{
				if ((this.IsManagedField.Equals(value) != true))
				{
					this.IsManagedField = value;
					this.RaisePropertyChanged("IsManaged");
				}
			}
		}
		
		[System.Runtime.Serialization.DataMemberAttribute()]
		public string Label
		{
			get
			{
				return this.LabelField;
			}
			set
			{
				if ((object.ReferenceEquals(this.LabelField, value) != true))
				{
					this.LabelField = value;
					this.RaisePropertyChanged("Label");
				}
			}
		}
		
		[System.Runtime.Serialization.DataMemberAttribute()]
		public int LanguageCode
		{
			get
			{
				return this.LanguageCodeField;
			}
			set
			{
				if ((this.LanguageCodeField.Equals(value) != true))
				{
					this.LanguageCodeField = value;
					this.RaisePropertyChanged("LanguageCode");
				}
			}
		}
		
		public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged
		{
			add
			{
				System.ComponentModel.PropertyChangedEventHandler PropertyChangedEventHandler;
				PropertyChangedEventHandler = this.PropertyChangedField;
				System.ComponentModel.PropertyChangedEventHandler PropertyChangedEventHandler1;
				do
				{
					PropertyChangedEventHandler1 = PropertyChangedEventHandler;
					System.ComponentModel.PropertyChangedEventHandler PropertyChangedEventHandler2 = ((System.ComponentModel.PropertyChangedEventHandler)(System.Delegate.Combine(PropertyChangedEventHandler1, value)));
					PropertyChangedEventHandler = System.Threading.Interlocked.CompareExchange<System.ComponentModel.PropertyChangedEventHandler>(ref this.PropertyChangedField, PropertyChangedEventHandler2, PropertyChangedEventHandler1);
				}
				while ((PropertyChangedEventHandler != PropertyChangedEventHandler1));
			}
			remove
			{
				System.ComponentModel.PropertyChangedEventHandler PropertyChangedEventHandler;
				PropertyChangedEventHandler = this.PropertyChangedField;
				System.ComponentModel.PropertyChangedEventHandler PropertyChangedEventHandler1;
				do
				{
					PropertyChangedEventHandler1 = PropertyChangedEventHandler;
					System.ComponentModel.PropertyChangedEventHandler PropertyChangedEventHandler2 = ((System.ComponentModel.PropertyChangedEventHandler)(System.Delegate.Remove(PropertyChangedEventHandler1, value)));
					PropertyChangedEventHandler = System.Threading.Interlocked.CompareExchange<System.ComponentModel.PropertyChangedEventHandler>(ref this.PropertyChangedField, PropertyChangedEventHandler2, PropertyChangedEventHandler1);
				}
				while ((PropertyChangedEventHandler != PropertyChangedEventHandler1));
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
	
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
	[System.Runtime.Serialization.CollectionDataContractAttribute(Name="LocalizedLabelCollection", Namespace="http://schemas.microsoft.com/xrm/2011/Contracts", ItemName="LocalizedLabel")]
	public class LocalizedLabelCollection : System.Collections.ObjectModel.ObservableCollection<LocalizedLabel>
	{
		
		public LocalizedLabelCollection()
		{
		}
	}
	
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
	[System.Runtime.Serialization.DataContractAttribute(Name="ManagedPropertyboolean", Namespace="http://schemas.microsoft.com/xrm/2011/Contracts")]
	[System.Runtime.Serialization.KnownTypeAttribute(typeof(BooleanManagedProperty))]
	public class ManagedPropertyboolean : object, System.ComponentModel.INotifyPropertyChanged
	{
		
		private bool CanBeChangedField;
		
		private string ManagedPropertyLogicalNameField;
		
		private bool ValueField;
		
		private System.ComponentModel.PropertyChangedEventHandler PropertyChangedField;
		
		public ManagedPropertyboolean()
		{
		}

		[System.Runtime.Serialization.DataMemberAttribute()]
		public bool CanBeChanged
		{
			get
			{
				return this.CanBeChangedField;
			}
			set
			{
				if ((this.CanBeChangedField.Equals(value) != true))
				{
					this.CanBeChangedField = value;
					this.RaisePropertyChanged("CanBeChanged");
				}
			}
		}
		
		[System.Runtime.Serialization.DataMemberAttribute()]
		public string ManagedPropertyLogicalName
		{
			get
			{
				return this.ManagedPropertyLogicalNameField;
			}
			set
			{
				if ((object.ReferenceEquals(this.ManagedPropertyLogicalNameField, value) != true))
				{
					this.ManagedPropertyLogicalNameField = value;
					this.RaisePropertyChanged("ManagedPropertyLogicalName");
				}
			}
		}
		
		[System.Runtime.Serialization.DataMemberAttribute()]
		public bool Value
		{
			get
			{
				return this.ValueField;
			}
			set
			{
				if ((this.ValueField.Equals(value) != true))
				{
					this.ValueField = value;
					this.RaisePropertyChanged("Value");
				}
			}
		}
		
		public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged
		{
			add
			{
				System.ComponentModel.PropertyChangedEventHandler PropertyChangedEventHandler;
				PropertyChangedEventHandler = this.PropertyChangedField;
				System.ComponentModel.PropertyChangedEventHandler PropertyChangedEventHandler1;
				do
				{
					PropertyChangedEventHandler1 = PropertyChangedEventHandler;
					System.ComponentModel.PropertyChangedEventHandler PropertyChangedEventHandler2 = ((System.ComponentModel.PropertyChangedEventHandler)(System.Delegate.Combine(PropertyChangedEventHandler1, value)));
					PropertyChangedEventHandler = System.Threading.Interlocked.CompareExchange<System.ComponentModel.PropertyChangedEventHandler>(ref this.PropertyChangedField, PropertyChangedEventHandler2, PropertyChangedEventHandler1);
				}
				while ((PropertyChangedEventHandler != PropertyChangedEventHandler1));
			}
			remove
			{
				System.ComponentModel.PropertyChangedEventHandler PropertyChangedEventHandler;
				PropertyChangedEventHandler = this.PropertyChangedField;
				System.ComponentModel.PropertyChangedEventHandler PropertyChangedEventHandler1;
				do
				{
					PropertyChangedEventHandler1 = PropertyChangedEventHandler;
					System.ComponentModel.PropertyChangedEventHandler PropertyChangedEventHandler2 = ((System.ComponentModel.PropertyChangedEventHandler)(System.Delegate.Remove(PropertyChangedEventHandler1, value)));
					PropertyChangedEventHandler = System.Threading.Interlocked.CompareExchange<System.ComponentModel.PropertyChangedEventHandler>(ref this.PropertyChangedField, PropertyChangedEventHandler2, PropertyChangedEventHandler1);
				}
				while ((PropertyChangedEventHandler != PropertyChangedEventHandler1));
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
	
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
	[System.Runtime.Serialization.DataContractAttribute(Name="BooleanManagedProperty", Namespace="http://schemas.microsoft.com/xrm/2011/Contracts")]
	public class BooleanManagedProperty : ManagedPropertyboolean
	{
		
		public BooleanManagedProperty()
		{
		}
	}
	
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
	[System.Runtime.Serialization.DataContractAttribute(Name="ManagedPropertyAttributeRequiredLevel", Namespace="http://schemas.microsoft.com/xrm/2011/Contracts")]
	[System.Runtime.Serialization.KnownTypeAttribute(typeof(AttributeRequiredLevelManagedProperty))]
	public class ManagedPropertyAttributeRequiredLevel : object, System.ComponentModel.INotifyPropertyChanged
	{
		
		private bool CanBeChangedField;
		
		private string ManagedPropertyLogicalNameField;
		
		private AttributeRequiredLevel ValueField;
		
		private System.ComponentModel.PropertyChangedEventHandler PropertyChangedField;
		
		public ManagedPropertyAttributeRequiredLevel()
		{
		}

		[System.Runtime.Serialization.DataMemberAttribute()]
		public bool CanBeChanged
		{
			get
			{
				return this.CanBeChangedField;
			}
			set
			{
				if ((this.CanBeChangedField.Equals(value) != true))
				{
					this.CanBeChangedField = value;
					this.RaisePropertyChanged("CanBeChanged");
				}
			}
		}
		
		[System.Runtime.Serialization.DataMemberAttribute()]
		public string ManagedPropertyLogicalName
		{
			get
			{
				return this.ManagedPropertyLogicalNameField;
			}
			set
			{
				if ((object.ReferenceEquals(this.ManagedPropertyLogicalNameField, value) != true))
				{
					this.ManagedPropertyLogicalNameField = value;
					this.RaisePropertyChanged("ManagedPropertyLogicalName");
				}
			}
		}
		
		[System.Runtime.Serialization.DataMemberAttribute()]
		public AttributeRequiredLevel Value
		{
			get
			{
				return this.ValueField;
			}
			set
			{
				if ((this.ValueField.Equals(value) != true))
				{
					this.ValueField = value;
					this.RaisePropertyChanged("Value");
				}
			}
		}
		
		public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged
		{
			add
			{
				System.ComponentModel.PropertyChangedEventHandler PropertyChangedEventHandler;
				PropertyChangedEventHandler = this.PropertyChangedField;
				System.ComponentModel.PropertyChangedEventHandler PropertyChangedEventHandler1;
				do
				{
					PropertyChangedEventHandler1 = PropertyChangedEventHandler;
					System.ComponentModel.PropertyChangedEventHandler PropertyChangedEventHandler2 = ((System.ComponentModel.PropertyChangedEventHandler)(System.Delegate.Combine(PropertyChangedEventHandler1, value)));
					PropertyChangedEventHandler = System.Threading.Interlocked.CompareExchange<System.ComponentModel.PropertyChangedEventHandler>(ref this.PropertyChangedField, PropertyChangedEventHandler2, PropertyChangedEventHandler1);
				}
				while ((PropertyChangedEventHandler != PropertyChangedEventHandler1));
			}
			remove
			{
				System.ComponentModel.PropertyChangedEventHandler PropertyChangedEventHandler;
				PropertyChangedEventHandler = this.PropertyChangedField;
				System.ComponentModel.PropertyChangedEventHandler PropertyChangedEventHandler1;
				do
				{
					PropertyChangedEventHandler1 = PropertyChangedEventHandler;
					System.ComponentModel.PropertyChangedEventHandler PropertyChangedEventHandler2 = ((System.ComponentModel.PropertyChangedEventHandler)(System.Delegate.Remove(PropertyChangedEventHandler1, value)));
					PropertyChangedEventHandler = System.Threading.Interlocked.CompareExchange<System.ComponentModel.PropertyChangedEventHandler>(ref this.PropertyChangedField, PropertyChangedEventHandler2, PropertyChangedEventHandler1);
				}
				while ((PropertyChangedEventHandler != PropertyChangedEventHandler1));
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
	
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
	[System.Runtime.Serialization.DataContractAttribute(Name="AttributeRequiredLevelManagedProperty", Namespace="http://schemas.microsoft.com/xrm/2011/Metadata")]
	public class AttributeRequiredLevelManagedProperty : ManagedPropertyAttributeRequiredLevel
	{
		
		public AttributeRequiredLevelManagedProperty()
		{
		}
	}
	
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
	[System.Runtime.Serialization.DataContractAttribute(Name="ColumnSet", Namespace="http://schemas.microsoft.com/xrm/2011/Contracts")]
	public class ColumnSet : object, System.ComponentModel.INotifyPropertyChanged
	{
		
		private bool AllColumnsField;
		
		private System.Collections.ObjectModel.ObservableCollection<string> ColumnsField;
		
		private System.ComponentModel.PropertyChangedEventHandler PropertyChangedField;
		
		public ColumnSet()
		{
            this.ColumnsField = new System.Collections.ObjectModel.ObservableCollection<string>();
		}

		[System.Runtime.Serialization.DataMemberAttribute()]
		public bool AllColumns
		{
			get
			{
				return this.AllColumnsField;
			}
			set
			{
				if ((this.AllColumnsField.Equals(value) != true))
				{
					this.AllColumnsField = value;
					this.RaisePropertyChanged("AllColumns");
				}
			}
		}
		
		[System.Runtime.Serialization.DataMemberAttribute()]
		public System.Collections.ObjectModel.ObservableCollection<string> Columns
		{
			get
			{
				return this.ColumnsField;
			}
			set
			{
				if ((object.ReferenceEquals(this.ColumnsField, value) != true))
				{
					this.ColumnsField = value;
					this.RaisePropertyChanged("Columns");
				}
			}
		}
		
		public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged
		{
			add
			{
				System.ComponentModel.PropertyChangedEventHandler PropertyChangedEventHandler;
				PropertyChangedEventHandler = this.PropertyChangedField;
				System.ComponentModel.PropertyChangedEventHandler PropertyChangedEventHandler1;
				do
				{
					PropertyChangedEventHandler1 = PropertyChangedEventHandler;
					System.ComponentModel.PropertyChangedEventHandler PropertyChangedEventHandler2 = ((System.ComponentModel.PropertyChangedEventHandler)(System.Delegate.Combine(PropertyChangedEventHandler1, value)));
					PropertyChangedEventHandler = System.Threading.Interlocked.CompareExchange<System.ComponentModel.PropertyChangedEventHandler>(ref this.PropertyChangedField, PropertyChangedEventHandler2, PropertyChangedEventHandler1);
				}
				while ((PropertyChangedEventHandler != PropertyChangedEventHandler1));
			}
			remove
			{
				System.ComponentModel.PropertyChangedEventHandler PropertyChangedEventHandler;
				PropertyChangedEventHandler = this.PropertyChangedField;
				System.ComponentModel.PropertyChangedEventHandler PropertyChangedEventHandler1;
				do
				{
					PropertyChangedEventHandler1 = PropertyChangedEventHandler;
					System.ComponentModel.PropertyChangedEventHandler PropertyChangedEventHandler2 = ((System.ComponentModel.PropertyChangedEventHandler)(System.Delegate.Remove(PropertyChangedEventHandler1, value)));
					PropertyChangedEventHandler = System.Threading.Interlocked.CompareExchange<System.ComponentModel.PropertyChangedEventHandler>(ref this.PropertyChangedField, PropertyChangedEventHandler2, PropertyChangedEventHandler1);
				}
				while ((PropertyChangedEventHandler != PropertyChangedEventHandler1));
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
	
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
	[System.Runtime.Serialization.CollectionDataContractAttribute(Name="EntityReferenceCollection", Namespace="http://schemas.microsoft.com/xrm/2011/Contracts", ItemName="EntityReference")]
	public class EntityReferenceCollection : System.Collections.ObjectModel.ObservableCollection<EntityReference>
	{
		
		public EntityReferenceCollection()
		{
		}
	}
	
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
	[System.Runtime.Serialization.DataContractAttribute(Name="QueryBase", Namespace="http://schemas.microsoft.com/xrm/2011/Contracts")]
	[System.Runtime.Serialization.KnownTypeAttribute(typeof(FetchExpression))]
	[System.Runtime.Serialization.KnownTypeAttribute(typeof(QueryByAttribute))]
	[System.Runtime.Serialization.KnownTypeAttribute(typeof(QueryExpression))]
	public class QueryBase : object, System.ComponentModel.INotifyPropertyChanged
	{
		
		private System.ComponentModel.PropertyChangedEventHandler PropertyChangedField;
		
		public QueryBase()
		{
		}
		
		public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged
		{
			add
			{
				System.ComponentModel.PropertyChangedEventHandler PropertyChangedEventHandler;
				PropertyChangedEventHandler = this.PropertyChangedField;
				System.ComponentModel.PropertyChangedEventHandler PropertyChangedEventHandler1;
				do
				{
					PropertyChangedEventHandler1 = PropertyChangedEventHandler;
					System.ComponentModel.PropertyChangedEventHandler PropertyChangedEventHandler2 = ((System.ComponentModel.PropertyChangedEventHandler)(System.Delegate.Combine(PropertyChangedEventHandler1, value)));
					PropertyChangedEventHandler = System.Threading.Interlocked.CompareExchange<System.ComponentModel.PropertyChangedEventHandler>(ref this.PropertyChangedField, PropertyChangedEventHandler2, PropertyChangedEventHandler1);
				}
				while ((PropertyChangedEventHandler != PropertyChangedEventHandler1));
			}
			remove
			{
				System.ComponentModel.PropertyChangedEventHandler PropertyChangedEventHandler;
				PropertyChangedEventHandler = this.PropertyChangedField;
				System.ComponentModel.PropertyChangedEventHandler PropertyChangedEventHandler1;
				do
				{
					PropertyChangedEventHandler1 = PropertyChangedEventHandler;
					System.ComponentModel.PropertyChangedEventHandler PropertyChangedEventHandler2 = ((System.ComponentModel.PropertyChangedEventHandler)(System.Delegate.Remove(PropertyChangedEventHandler1, value)));
					PropertyChangedEventHandler = System.Threading.Interlocked.CompareExchange<System.ComponentModel.PropertyChangedEventHandler>(ref this.PropertyChangedField, PropertyChangedEventHandler2, PropertyChangedEventHandler1);
				}
				while ((PropertyChangedEventHandler != PropertyChangedEventHandler1));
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
