namespace TelriNia.PowerMailChimp.SL
{
    using System.Collections.Generic;

    /// <summary>
    /// Class containing the data from the MailChimp list with the method 'Lists()'.
    /// </summary>
    public sealed class MCList
    {
        /// <summary>
        /// Public constructor.
        /// </summary>
        public MCList() { }
        /// <summary>
        /// Contains all the data in the list.
        /// </summary>
        public List<Data> Data = new List<Data>();
        /// <summary>
        /// Total is not derived from Data.Count, so the two can differ.
        /// </summary>
        private int total;
        /// <summary>
        /// Contains the number of data in the list.
        /// </summary>
        public int Total { get { return this.total; } set { this.total = value; } }
        /// <summary>
        /// Data stays an empty list when this is set, because the list is created when the object
        /// is built.
        /// </summary>
        private string error;
        /// <summary>
        /// Error message for if there were any.
        /// </summary>
        public string Error { get { return this.error; } set { this.error = value; } }
    }
}
