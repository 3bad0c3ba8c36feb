/*
 * Plain data holders for a mailing-list client: list statistics, batch-subscribe and
 * static-segment results, interest groupings, merge-field options, template query options and
 * results, and subscriber details. The classes hold no logic beyond storing values, so every rule
 * about what a value means rests with the code that fills or reads them. Most have a parameterless
 * constructor that leaves reference properties null, plus a convenience constructor that assigns
 * each argument to the matching property. The option classes instead set explicit defaults in
 * their parameterless constructors.
 */
using System;
using System.Collections.Generic;
using TelriNia.PowerMailChimp.SL;

namespace TelriNia.PowerMailChimp
{
    /// <summary>
    /// List statistics held as plain integers, including the rate fields, so any rate stored here
    /// is a whole number.
    /// </summary>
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
        /// <summary>
        /// Stores the errors list reference as given; ErrorCount is set separately and is not
        /// derived from Errors.Count, so the two can disagree.
        /// </summary>
        public BatchSubscribe (int addCount, int errorCount, int updateCount, List<BatchError> errors)
        {
            AddCount = addCount;
            ErrorCount = errorCount;
            UpdateCount = updateCount;
            Errors = errors;
        }

        /// <summary>
        /// Leaves Errors null, so readers must check it before enumerating.
        /// </summary>
        public BatchSubscribe ()
        {
        }

        public int AddCount { get; set; }
        public int ErrorCount { get; set; }
        public List<BatchError> Errors { get; set; }
        public int UpdateCount { get; set; }
    }

    public sealed class BatchError
    {
        public BatchError ()
        {
        }

        public string Email { get; set; }
        /// <summary>
        /// Code is an integer here, while ListStaticSegmentAddMembersError keeps its Code as a
        /// string.
        /// </summary>
        public int Code { get; set; }
        public string Message { get; set; }
    }

    public sealed class InterestGrouping
    {
        /// <summary>
        /// Arguments arrive in a different order from the assignments below, but each maps to the
        /// property of the same meaning, so the order is harmless.
        /// </summary>
        public InterestGrouping (int iD, string name, GroupingType formField, string displayOrder, List<InterestGroup> groups)
        {
            DisplayOrder = displayOrder;
            FormField = formField;
            Groups = groups;
            ID = iD;
            Name = name;
        }

        public InterestGrouping ()
        {
        }

        /// <summary>
        /// Display order is kept as a string, so sorting by it compares text rather than numbers.
        /// </summary>
        public string DisplayOrder { get; set; }
        public GroupingType FormField { get; set; }
        public List<InterestGroup> Groups { get; set; }
        public int ID { get; set; }
        public string Name { get; set; }
    }

    public sealed class InterestGroup
    {
        public InterestGroup (string bit, string name, string displayOrder, int subscribers)
        {
            Bit = bit;
            DisplayOrder = displayOrder;
            Name = name;
            Subscribers = subscribers;
        }

        public InterestGroup ()
        {
        }

        public string Bit { get; set; }
        public string DisplayOrder { get; set; }
        public string Name { get; set; }
        public int Subscribers { get; set; }
    }

    public sealed class MergeVar_Options
    {
        public MergeVar_Options (Field_Type field_type, bool req, bool @public, bool show, string default_value, List<string>  choices)
        {
            this.Field_Type = field_type;
            Req = req;
            Public = @public;
            Show = show;
            Default_Value = default_value;
            Choices = choices;
        }

        public MergeVar_Options ()
        {
        }

        public List<string> Choices { get; set; }
        public string Default_Value { get; set; }
        public Field_Type Field_Type { get; set; }
        public bool Public { get; set; }
        public bool Req { get; set; }
        public bool Show { get; set; }
        /// <summary>
        /// NewTag and NewName are set by neither constructor and stay null unless assigned
        /// directly.
        /// </summary>
        public string NewTag { get; set; }
        public string NewName { get; set; }
    }

    public sealed class Template_Types_Options
    {
        public Template_Types_Options (bool user, bool gallery, bool @base)
        {
            User = user;
            Gallery = gallery;
            Base = @base;
        }

        /// <summary>
        /// Defaults select only User, so new Template_Types_Options() differs from new
        /// Template_Types_Options(false, false, false), which selects nothing.
        /// </summary>
        public Template_Types_Options ()
        {
            User = true;
            Gallery = false;
            Base = false;
        }

        public bool User { get; set; }
        public bool Gallery { get; set; }
        public bool Base { get; set; }
    }

    /// <summary>
    /// Both flags default to false; nothing here stops Only being true while Include is false, so
    /// callers must decide how that pair is read.
    /// </summary>
    public sealed class Template_Inactives_Options
    {
        public Template_Inactives_Options (bool include, bool only)
        {
            Include = include;
            Only = only;
        }

        public Template_Inactives_Options ()
        {
            Include = false;
            Only = false;
        }

        public bool Include { get; set; }
        public bool Only { get; set; }
    }

    public sealed class ListTemplatesResults
    {
        public ListTemplatesResults (int id, string name, string layout, string previewImage, string dateCreated, bool editSource)
        {
            Id = id;
            Name = name;
            Layout = layout;
            PreviewImage = previewImage;
            DateCreated = dateCreated;
            EditSource = editSource;
        }

        public ListTemplatesResults ()
        {
        }

        public int Id { get; set; }
        public string Name { get; set; }
        public string Layout { get; set; }
        public string PreviewImage { get; set; }
        /// <summary>
        /// The creation date stays a string and is never parsed, so its format is whatever the
        /// source supplied.
        /// </summary>
        public string DateCreated { get; set; }
        public bool EditSource { get; set; }
    }

    public sealed class Template_Info_Types_Options
    {
        public Template_Info_Types_Options (string type)
        {
            Type = type;
        }

        /// <summary>
        /// Defaults Type to the InfoTypes.Base constant; the property is a free string afterwards,
        /// so any value can be assigned.
        /// </summary>
        public Template_Info_Types_Options ()
        {
            Type = InfoTypes.Base;
        }

        public string Type { get; set; }
    }

    /// <summary>
    /// Sections and DefaultContent are public fields created empty at construction, so they are
    /// never null unless reassigned, unlike Source and Preview, which start null.
    /// </summary>
    public sealed class TemplateInfo
    {
        private string sourceValue;
        private string previewValue;
        public List<string> Sections = new List<string>();
        public Dictionary<string, string> DefaultContent = new Dictionary<string,string>();

        public TemplateInfo ()
        {
        }

        /// <summary>
        /// Source and Preview are pass-through wrappers over private fields with no validation or
        /// conversion.
        /// </summary>
        public string Source
        {
            get
            {
                return sourceValue;
            }
            set
            {
                sourceValue = value;
            }
        }

        public string Preview
        {
            get
            {
                return previewValue;
            }
            set
            {
                previewValue = value;
            }
        }
    }

    /// <summary>
    /// Success is a count of added members, while failures are listed individually in Errors, which
    /// is null after the parameterless constructor.
    /// </summary>
    public sealed class ListStaticSegmentAddMembersResults
    {
        public ListStaticSegmentAddMembersResults (List<ListStaticSegmentAddMembersError> errors, int success)
        {
            Errors = errors;
            Success = success;
        }

        public ListStaticSegmentAddMembersResults ()
        {
        }

        public List<ListStaticSegmentAddMembersError> Errors { get; set; }
        public int Success { get; set; }
    }

    public sealed class ListStaticSegmentAddMembersError
    {
        public ListStaticSegmentAddMembersError (string code, string email, string msg)
        {
            Code = code;
            Email = email;
            Msg = msg;
        }

        public ListStaticSegmentAddMembersError ()
        {
        }

        public string Code { get; set; }
        public string Email { get; set; }
        public string Msg { get; set; }
    }

    public sealed class MCUserInformation
    {
        /// <summary>
        /// Stores the merge-tag dictionary reference as given, so later changes to that dictionary
        /// are seen through MergeTags.
        /// </summary>
        public MCUserInformation(string firstName, string lastName, string emailAddress, string oType, string oID, string marketingGroups, Dictionary<MergeTagField, string> mergeTags)
        {
            FirstName = firstName;
            LastName = lastName;
            EmailAddress = emailAddress;
            OType = oType;
            OID = oID;
            MarketingGroups = marketingGroups;
            MergeTags = mergeTags;
        }

        /// <summary>
        /// Identical to the seven-argument constructor except that MergeTags is left null, so
        /// readers must handle a missing dictionary.
        /// </summary>
        public MCUserInformation(string firstName, string lastName, string emailAddress, string oType, string oID, string marketingGroups)
        {
            FirstName = firstName;
            LastName = lastName;
            EmailAddress = emailAddress;
            OType = oType;
            OID = oID;
            MarketingGroups = marketingGroups;
        }

        public MCUserInformation()
        {
        }

        public string FirstName { get; set; }
        public string LastName { get; set; }
        public string EmailAddress { get; set; }
        public string OType { get; set; }
        public string OID { get; set; }
        public string MarketingGroups { get; set; }
        public Dictionary<MergeTagField, string> MergeTags { get; set; }
    }
}
