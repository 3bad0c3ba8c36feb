/*
 * Holds a total count beside a list of entries, each with name, sender and subject defaults, a
 * rating and its own Stats list.
 */
using System.Collections.Generic;

namespace TelriNia.PowerMailChimp
{ 
    public sealed class MCList
    {
        public int Total { get; set; }

        /// <summary>
        /// Total is set separately and is not kept in step with this list's count.
        /// </summary>
        public List<Data> Data = new List<Data>();
    }

    public sealed class Data
    {
        public string Id { get; set; }

        public int Web_id { get; set; }

        public string Name { get; set; }

        public string Date_created { get; set; }

        public bool Email_type_option { get; set; }

        public bool Use_awesomebar { get; set; }

        public string Default_from_name { get; set; }

        public string Default_from_email { get; set; }

        public string Default_subject { get; set; }

        public string Default_language { get; set; }

        public decimal List_rating { get; set; }

        public List<Stats> Stats = new List<Stats>();
    }
}
