using System;
using System.Collections.Generic;

namespace TelriNia.PowerMailChimp.Types
{
    /// <summary>
    /// A generic object of type <see cref="System.Collections.Generic.Dictionary&lt;K, T&gt;">Dictionary</see>
    /// </summary>
    /// <remarks>This class helps to encapsulate specific types defined as <see cref="System.Collections.Generic.Dictionary&lt;K, T&gt;">Dictionary</see></remarks>
    public class MCDict<K, T> : Dictionary<K, T>
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="TelriNia.PowerMailChimp.Types.MCDict`2">MCDict&lt;K,T&gt;</see> class.
        /// </summary>
        public MCDict()
            : base()
        { }
    }
    /// <summary>
    /// A generic object of type <see cref="System.Collections.Generic.List&lt;T&gt;">List</see>
    /// </summary>
    /// <remarks>This class helps to encapsulate specific types defined as <see cref="System.Collections.Generic.List&lt;T&gt;">List</see></remarks>
    public class MCList<T> : List<T>
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="TelriNia.PowerMailChimp.Types.MCList`1">MCList&lt;T&gt;</see> class.
        /// </summary>
        public MCList()
            : base()
        { }
    }
    /// <summary>
    /// A generic object of type <see cref="System.Nullable&lt;T&gt;">Nullable</see>
    /// </summary>
    /// <remarks>This class helps to encapsulate specific types defined as <see cref="System.Nullable&lt;T&gt;">Nullable</see></remarks>
    public struct MCNull<T>
    {
        /// <summary>
        /// As a struct, MCNull is zero-initialized by default: HasValue is false and Value holds
        /// default(T).
        /// </summary>
        bool _hasValue;
        /// <summary>
        /// Unlike Nullable&lt;T&gt;, reading Value never throws when HasValue is false. Both fields
        /// can be set independently, so callers must check HasValue themselves.
        /// </summary>
        T _value;
        /// <summary>
        /// Gets or sets a value indicating whether [has value].
        /// </summary>
        /// <value>
        ///   <c>true</c> if [has value]; otherwise, <c>false</c>.
        /// </value>
        public bool HasValue { get { return _hasValue; } set { _hasValue = value; } }
        /// <summary>
        /// Gets or sets the value.
        /// </summary>
        /// <value>
        /// The value.
        /// </value>
        public T Value { get { return _value; } set { _value = value; } }
    }
    /// <summary>
    /// Wraps a DateTime in a struct, so a value that is never set holds DateTime.MinValue.
    /// </summary>
    public struct MCDateTime
    {
        public DateTime Value;
    }
    /// <summary>
    /// Represents the different reasons for unsubscribing from a mailing list.
    /// </summary>
    public enum UnsubscribeReason
    {
        Normal,
        NoSignup,
        Inappropriate,
        Spam,
        Other
    }
}
