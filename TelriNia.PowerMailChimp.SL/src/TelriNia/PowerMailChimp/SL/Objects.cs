/*
 * Plain data holders for list details with statistics, batch subscription results, interest
 * groupings and groups, merge variable options and results, and template type filters. They carry
 * no logic beyond assigning constructor arguments to properties. The parameterless constructors of
 * Data and Template_Types_Options set starting values; the other parameterless constructors leave
 * every member at its default, so list properties stay null.
 */
using System.Collections.Generic;
namespace TelriNia.PowerMailChimp.SL
{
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
        /// <summary>
        /// Stats is a public field, not a property, so code that reflects only over properties will
        /// not find it.
        /// </summary>
        public List<TelriNia.PowerMailChimp.SL.Stats> Stats;

        public Data()
        {
            // Starting with an empty list lets callers add entries without a null check, though
            // the field can still be set to null later.
            Stats = new List<TelriNia.PowerMailChimp.SL.Stats>();
        }
    }

    public sealed class Stats
    {
        public int Member_count { get; set; }
        public int Unsubscribe_count { get; set; }
        public int Cleaned_count { get; set; }
        public int Member_count_since_send { get; set; }
        public int Unsubscribe_count_since_send { get; set; }
        public int Cleaned_count_since_send { get; set; }
        public int Campaign_count { get; set; }
        public int Grouping_count { get; set; }
        public int Group_count { get; set; }
        public int Merge_var_count { get; set; }
        public int Avg_sub_rate { get; set; }
        public int Avg_unsub_rate { get; set; }
        public int Target_sub_rate { get; set; }
        public int Open_rate { get; set; }
        public int Click_rate { get; set; }
    }

    public sealed class BatchSubscribe
    {
        public int AddCount { get; set; }
        public int ErrorCount { get; set; }    
        /// <summary>
        /// Nothing keeps ErrorCount equal to Errors.Count; both are stored exactly as given.
        /// </summary>
        public List<BatchError> Errors { get; set; }
        public int UpdateCount { get; set; }

        /// <summary>
        /// The parameter order puts updateCount before errors, unlike the property order. The
        /// errors list is stored by reference, so later changes to the caller's list show through
        /// here.
        /// </summary>
        public BatchSubscribe(int addCount, int errorCount, int updateCount, List<BatchError> errors)
        {
            AddCount = addCount;
            ErrorCount = errorCount;
            UpdateCount = updateCount;
            Errors = errors;
        }

        public BatchSubscribe()
        { }
    }

    public sealed class BatchError
    {
        public string Email { get; set; }
        public int Code { get; set; }
        public string Message { get; set; }
    }

    public sealed class InterestGrouping
    {
        public int DisplayOrder { get; set; }
        public GroupingType FormField { get; set; }
        public List<InterestGroup> Groups { get; set; }
        public int ID { get; set; }
        public string Name { get; set; }

        /// <summary>
        /// The arguments arrive as id, name, formField, displayOrder, groups and are assigned to
        /// the matching properties. The groups list is kept by reference, not copied.
        /// </summary>
        public InterestGrouping(int iD, string name, GroupingType formField, int displayOrder, List<InterestGroup> groups)
        {
            DisplayOrder = displayOrder;
            FormField = formField;
            Groups = groups;
            ID = iD;
            Name = name;
        }

        public InterestGrouping()
        { }
    }

    public sealed class InterestGroup
    {
        public int Bit { get; set; }
        public int DisplayOrder { get; set; }
        public string Name { get; set; }
        public int Subscribers { get; set; }

        /// <summary>
        /// Name is the second parameter but only the third assignment. Positional callers must
        /// follow the parameter list, not the property order.
        /// </summary>
        public InterestGroup(int bit, string name, int displayOrder, int subscribers)
        {
            Bit = bit;
            DisplayOrder = displayOrder;
            Name = name;
            Subscribers = subscribers;
        }

        public InterestGroup()
        { }
    }

    public sealed class MergeVar_Options
    {
        public List<string> Choices { get; set; }
        public string Default_Value { get; set; }
        public Field_Type Field_Type { get; set; }
        public bool Public { get; set; }
        public bool Req { get; set; }
        public bool Show { get; set; }
        public string NewTag { get; set; }
        public string NewName { get; set; }

        /// <summary>
        /// NewTag and NewName have no constructor parameter and stay null unless set afterwards.
        /// The @ prefix lets the C# keyword public serve as a parameter name.
        /// </summary>
        public MergeVar_Options(Field_Type field_type, bool req, bool @public, bool show, string default_value, List<string> choices)
        {
            Field_Type = field_type;
            Req = req;
            Public = @public;
            Show = show;
            Default_Value = default_value;
            Choices = choices;
        }

        public MergeVar_Options(){}
    }

    public sealed class ListMergeVarsResults
    {
        public List<string> Choices { get; set; }
        public string DefaultValue { get; set; }
        /// <summary>
        /// Field_Type here is a plain string, while MergeVar_Options uses the Field_Type type.
        /// </summary>
        public string Field_Type { get; set; }
        public bool IsPublic { get; set; }
        public string Name { get; set; }
        public int Order { get; set; }
        public bool Req { get; set; }
        public bool Show { get; set; }
        public int Size { get; set; }
        public string Tag { get; set; }

        public ListMergeVarsResults(List<string> choices, string defaultValue, string field_type, bool isPublic, string name, int order, bool req, bool show, int size, string tag)
        {
            Choices = choices;
            DefaultValue = defaultValue;
            Field_Type = field_type;
            IsPublic = isPublic;
            Name = name;
            Order = order;
            Req = req;
            Show = show;
            Size = size;
            Tag = tag;
        }

        public ListMergeVarsResults()
        {}
    }

    public sealed class Template_Types_Options
    {
        public bool User { get; set; }
        public bool Gallery { get; set; }
        public bool Base { get; set; }

        /// <summary>
        /// The @ prefix lets the keyword base serve as a parameter name; all three flags must be
        /// given explicitly.
        /// </summary>
        public Template_Types_Options(bool user, bool gallery, bool @base)
        {
            User = user;
            Gallery = gallery;
            Base = @base;
        }

        /// <summary>
        /// By default only User is true, so only that one kind is selected; for example, new
        /// Template_Types_Options() gives User true, Gallery false, Base false.
        /// </summary>
        public Template_Types_Options()
        {
            User = true;
            Gallery = false;
            Base = false;
        }
    }
}
