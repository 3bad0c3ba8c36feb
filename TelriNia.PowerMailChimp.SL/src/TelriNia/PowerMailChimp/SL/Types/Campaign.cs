using System;
using System.Collections.Generic;

namespace TelriNia.PowerMailChimp.SL.Types
{
    /// <summary>
    /// Static container that groups the campaign option, content, statistics and report types with
    /// their enums and helpers.
    /// </summary>
    public static class Campaign
    {
        #region " Local Classes/Structs "

        /// <summary>
        /// One result page of a campaign list: Total is the count reported for the whole list,
        /// which can be larger than Data when the list is paged.
        /// </summary>
        public sealed class Campaigns
        {
            public Campaigns(int total, MCList<CampaignsDataItem> data, string error)
            {
                Total = total;
                Data = data;
                // Error holds the message returned by the service in place of data; check it
                // before trusting Total or Data.
                Error = error;
            }

            public MCList<CampaignsDataItem> Data {get;set;}
            public int Total {get;set;}

            // error
            public string Error {get;set;}
        }

        /// <summary>
        /// One row of a campaign list; SendTime is a struct, so it always holds a value even for
        /// unsent campaigns.
        /// </summary>
        public sealed class CampaignsDataItem
        {
            public CampaignsDataItem(string iD, Status status, string title, MCDateTime sendTime)
            {
                ID = iD;
                Status = status;
                Title = title;
                SendTime = sendTime;
            }

            public string ID {get;set;}
            public Status Status {get;set;}
            public string Title {get;set;}
            public MCDateTime SendTime {get;set;}
        }

        /// <summary>
        /// All three flags start as false, so each tracking option that should be on has to be set
        /// on purpose.
        /// </summary>
        public class Tracking
        {
            public Tracking(){}
            public bool HtmlClicks {get;set;}
            public bool Opens {get;set;}
            public bool TextClicks {get;set;}
        }
        public class Options
        {
            /// <summary>
            /// Takes only the required settings; the optional fields below keep their defaults of
            /// false, zero or null.
            /// </summary>
            public Options(string listID, string subject, string fromEmail, string fromName, string toName)
            {
                ListID = listID;
                Subject = subject;
                FromEmail = fromEmail;
                FromName = fromName;
                ToName = toName;
            }

            // Required
            public string FromEmail {get; set;}
            public string FromName {get; set;}
            public string ListID {get; set;}
            public string Subject {get; set;}
            public string ToName {get; set;}

            // Optional
            /// <summary>When using campaignCreate with the ecommerce360add-on installed, users can pass along extra data to have it recorded along with the campaign's information.
            /// For example: "utm_source" =&gt; "CampaignSource", "utm_medium" =&gt; "pirate"</summary>
            public Dictionary<string, string> Analytics;

            /// <summary>if your account has authentication enabled for this campaign</summary>
            public bool Authenticate;

            /// <summary>pass true to automatically generate the footer for this campaign, using your company name, address, etc. By default, this will put a "manage your subscription / unsubscribe" message at the bottom of the campaign. Additionally, setting this to true will put a small footer at the bottom of your campaign noting it was created with MailChimp's Email Campaign System. You can disable this by upgrading your MailChimp account type. Setting this to true here will let you manage subscriptions for this campaign, and more importantly, create a link to unsubscribe. You must have a link to unsubscribe in your campaigns.</summary>
            public bool AutoFooter;

            /// <summary>if we should automatically tweet a link to this campaign when it is sent </summary>
            public bool AutoTweet;

            /// <summary>The ID of the template to base this campaign on - defaults to using the base classic template if not specified along with gallery/template ids. Tip: when updating a campaign's template, you can pass 'null' to reset it back to the account's default base template</summary>
            public int BaseTemplateID;

            /// <summary>pass true to track eCommerce date with Google Analytics for this campaign</summary>
            public bool Ecomm360;

            /// <summary>If you want to file this campaign in a folder, use the folder_id returned to you from campaignFolders().</summary>
            public int FolderID;

            /// <summary>The ID of the gallery template to use - defaults to using the basic gallery template if not specified. Tip: when updating a campaign's template, you can pass 'null' to reset it back to the account's default base template</summary>
            public int GalleryTemplateID;

            /// <summary>if true, have MailChimp automatically convert your HTML content into a basic text version (mutually exclusive with creating a separate campaign/sendType for plain-text support)</summary>
            public bool GenerateText;

            /// <summary>If true, then the template's CSS will be automatically converted to inline styles to increase support with some email clients.</summary>
            public bool InlineCss;

            /// <summary>The ID of one of your custom templates to base this campaign on - defaults to using the base classic template (blank by default) if not specified along with gallery/base ids.Tip: when updating a campaign's template, you can pass 'null' to reset it back to the account's default base template</summary>
            public int TemplateID;

            /// <summary>pass true to enable Timewarp for this campaign (mutually exclusive with Absplit)</summary>
            public bool Timewarp;

            /// <summary>an internal title for this campaign - if omitted, the subject will be used</summary>
            public string Title;

            /// <summary>associative array of the different tracking options for a campaign: opens (defaults to true), html_clicks (default true), and text_clicks (default false)</summary>
            public Tracking Tracking;
        }

        /// <summary>
        /// Each kind of campaign content derives from Base, which carries the plain-text version.
        /// </summary>
        public static class Content
        {
            /// <summary>
            /// Text is the plain-text body shared by all content kinds.
            /// </summary>
            public class Base
            {
                public Base() { }
                public string Text {get; set;}
            }

            public class Archive : Base
            {
                public Archive() { }

                          /// <summary>
                          /// ARCHIVE holds the archive content itself, while ArchiveType says how
                          /// it is packed; the two are set together.
                          /// </summary>
                          public string ARCHIVE;
                public ArchiveType ArchiveType;
            }

            public class Html : Base
            {
                public Html() { }

                public string HTML;
                /// <summary>
                /// This Text hides Base.Text rather than overriding it, so code holding an Html as
                /// a Base reads and writes a different property than code holding it as Html.
                /// </summary>
                public string Text { get; set; }
                public string Url;
            }

            public class Template : Base
            {
                public Template() { }

                public string Footer { get; set; }
                public string Header { get; set; }
                public string HeaderImage { get; set; }
                public string Main { get; set; }
                public string SideColumn { get; set; }
            }
        }

        /// <summary>
        /// One rule inside a segment: Field is compared to Values using Op.
        /// </summary>
        public class SegmentCondition
        {
            public string Extra;
            public string Field;
            public string Op;
            /// <summary>
            /// Starts as an empty list, but both constructors replace it with the caller's list, so
            /// Values is null whenever null is passed in.
            /// </summary>
            public List<string> Values = new List<string>();

            /// <summary>
            /// Tells whether Values is meant as a set of several values or as one value.
            /// </summary>
            public bool ValueIsArray {get; set;}
            /// <summary>
            /// Leaves Extra null; use the other overload when the condition needs an extra
            /// argument.
            /// </summary>
            public SegmentCondition(string field, string op, List<string> values, bool valueIsArray)
            {
                Field = field;
                Op = op;
                Values = values;
                ValueIsArray = valueIsArray;
            }

            /// <summary>
            /// Same as the overload above, and also sets Extra.
            /// </summary>
            public SegmentCondition(string field, string op, List<string> values, string extra, bool valueIsArray)
            {
                Field = field;
                Op = op;
                Values = values;
                ValueIsArray = valueIsArray;
                Extra = extra;
            }
        }

        /// <summary>
        /// Combines the conditions using Match, either all of them or any of them.
        /// </summary>
        public sealed class SegmentOptions
        {
            /// <summary>
            /// Keeps the caller's list as given; later changes to that list also change these
            /// options.
            /// </summary>
            public SegmentOptions(Match match, List<SegmentCondition> conditions)
            {
                Match = match;
                Conditions = conditions;
            }

            // This is the actual criteria.
            public List<SegmentCondition> Conditions { get; set; }

            // This identifies what sort of criteria is being counted
            // "and" means all conditions have to match together to
            // be counted in the segment, "or" means only one condition
            // needs to match for a campaign to be counted.
            public Match Match { get; set; }
        }

        /// <summary>
        /// Settings for a campaign of one of the special types; a field is only read when the type
        /// or schedule it belongs to is chosen.
        /// </summary>
        public class TypeOptions
        {
            public TypeOptions() {}

            // Required if Schedule is Date or Annual
            public EventType Event;

            // pick the size of the total recipients for ab_split
            public int SplitSize;
            /// <summary>
            /// Picks which field differs between the A and B versions in a split test.
            /// </summary>
            public SegmentOption SplitTest;
            /// <summary>When using an ABSplit campaigns, this is the first subject line you want to try.</summary>
            public string SubjectA;
            /// <summary>When using an ABSplit campaigns, this is the second subject line you want to try.</summary>
            public string SubjectB;
            // Required if ABSplit is true
            public string FromEmailA;
            /// <summary>When using an ABSplit campaigns, this is the second from email address you want to try. This parameter defaults to replicate the first From Email Address if you don’t specify it.</summary>
            public string FromEmailB;
            /// <summary>When using an ABSplit campaigns, this is the first from name you want to try.</summary>
            public string FromNameA;
            /// <summary>This parameter is only used when using an ABSplit campaign. This is the second from name you want to try. This parameter will default to replicate the first From Name if you don’t specify it.</summary>
            public string FromNameB;
            
            // Required if Schedule is Date or Annual
            public string EventDatemerge;
            
            /// <summary>
            /// Together with OffsetUnits and OffsetTime this sets how far before or after the merge
            /// date a mail goes out, for example After, Day and 3 means three days later.
            /// </summary>
            public OffsetDir OffsetDir;
            public OffsetUnits OffsetUnits;
            public int OffsetTime;
            /// <summary>
            /// Chooses how the split test winner is picked: by opens, by clicks, or by hand.
            /// </summary>
            public PickWinnersOption PickWinner;

            /// <summary>
            /// Only Daily, Weekly and Monthly exist here; the Date, Annual and Autoresponder cases
            /// named above are set through Event.
            /// </summary>
            public ScheduleType Schedule;
            /// <summary>A campaigns that will be sent every daily will use this parameter to choose an hour of the day (0-11) for delivery. Times are always in EST</summary>
            public string ScheduleHour;
            /// <summary>This is a weekly parameter. It should be a number from 0-6 representing the day to send a schedule type of Weekly.</summary>
            public string ScheduleWeekday;
            /// <summary>This is a monthly parameter. It should be a number from 1-28 representing the day to send a schedule of type Monthly.</summary>
            public string ScheduleMonthday;

            // Required if Schedule is Autoresponder
            /// <summary>for AR campaigns, the wait time before sending.</summary>
            public int WaitTime;
            /// <summary>for AR campaigns, the wait units for the wait_time - hours, days, etc.</summary>
            public int WaitUnits;

            /// <summary>
            /// Used by campaign types that draw their content from an address, such as RSS.
            /// </summary>
            public string Url;
        }
        #endregion

        #region " MC Objects "

        /// <summary>
        /// Types returned by the statistics calls.
        /// </summary>
        public static class Stats
        {
            /// <summary>
            /// One page of a campaign's recipients; Error holds the service message in place of
            /// data.
            /// </summary>
            public sealed class Members
            {
                public Members(int total, MCList<MembersDataItem> data, string error)
                {
                    Total = total;
                    Data = data;
                    Error = error;
                }

                public MCList<MembersDataItem> Data {get;set;}
                public int Total {get;set;}

                // error
                public string Error {get;set;}
            }

            /// <summary>
            /// One recipient's delivery result; AbsplitGroup and TimezoneGroup name the split test
            /// or time zone batch the mail went out in.
            /// </summary>
            public sealed class MembersDataItem
            {
                public MembersDataItem(string email, SendStatus status, string absplitGroup, string timezoneGroup)
                {
                    Email = email;
                    Status = status;
                    AbsplitGroup = absplitGroup;
                    TimezoneGroup = timezoneGroup;
                }

                public string AbsplitGroup {get;set;}
                public string Email {get;set;}
                public SendStatus Status {get;set;}
                public string TimezoneGroup {get;set;}
            }

            /// <summary>
            /// Counts for one time zone in a Timewarp campaign.
            /// </summary>
            public sealed class TimezoneStats
            {
                public TimezoneStats(int opens, MCDateTime lastOpen, int uniqueOpens, int clicks, MCDateTime lastClick, int uniqueClicks, int bounces, int total, int sent)
                {
                    Bounces = bounces;
                    Clicks = clicks;
                    LastClick = lastClick;
                    LastOpen = lastOpen;
                    Opens = opens;
                    Sent = sent;
                    Total = total;
                    UniqueClicks = uniqueClicks;
                    UniqueOpens = uniqueOpens;
                }

                public int Bounces {get;set;}
                public int Clicks {get;set;}
                public MCDateTime LastClick {get;set;}
                public MCDateTime LastOpen {get;set;}
                public int Opens {get;set;}
                public int Sent {get;set;}
                public int Total {get;set;}
                public int UniqueClicks {get;set;}
                public int UniqueOpens {get;set;}
            }

            /// <summary>
            /// Figures for the two halves of a split test, each count kept once for A and once for
            /// B.
            /// </summary>
            public sealed class Absplit
            {
                public Absplit(int bouncesA, int bouncesB, int forwardsA, int forwardsB, int abuseReportsA, int abuseReportsB, int unsubsA, int unsubsB, int recipientsClickA, int recipientsClickB, int forwardsOpensA, int forwardsOpensB)
                {
                    AbuseReportsA = abuseReportsA; 
                    AbuseReportsB = abuseReportsB; 
                    BouncesA = bouncesA; 
                    BouncesB = bouncesB; 
                    ForwardsA = forwardsA; 
                    ForwardsB = forwardsB;
                    ForwardsOpensA = forwardsOpensA;
                    ForwardsOpensB = forwardsOpensB;
                    RecipientsClickA = recipientsClickA;
                    RecipientsClickB = recipientsClickB;
                    UnsubsA = unsubsA; 
                    UnsubsB = unsubsB;
                }

                public int AbuseReportsA {get;set;}
                public int AbuseReportsB {get;set;}
                public int BouncesA {get;set;}
                public int BouncesB {get;set;}
                public int ForwardsA {get;set;}
                public int ForwardsB {get;set;}
                public int ForwardsOpensA {get;set;}
                public int ForwardsOpensB {get;set;}
                public int RecipientsClickA {get;set;}
                public int RecipientsClickB {get;set;}
                public int UnsubsA {get;set;}
                public int UnsubsB {get;set;}
            }

            /// <summary>
            /// Summary figures for one campaign; Timewarp maps each time zone key to its counts,
            /// and Absplit is only meaningful for split test campaigns.
            /// </summary>
            public sealed class PCStats
            {
                /// <summary>
                /// Takes every figure at once; Error carries the service message in place of data.
                /// </summary>
                public PCStats(int syntaxErrors, int hardBounces, int softBounces, int unsubscribes, int abuseReports, int forwards, int forwardsOpens, int opens, MCDateTime lastOpen, int uniqueOpens, int clicks, int uniqueClicks, int uniqueWhoClicked, MCDateTime lastClick, int emailsSent, Absplit absplit, MCDict<int,TimezoneStats> timewarp, string error)
                {
                    Absplit = absplit;
                    AbuseReports = abuseReports;
                    Clicks = clicks;
                    EmailsSent = emailsSent;
                    Forwards = forwards;
                    ForwardsOpens = forwardsOpens;
                    HardBounces = hardBounces;
                    LastClick = lastClick;
                    LastOpen = lastOpen;
                    Opens = opens;
                    SoftBounces = softBounces;
                    SyntaxErrors = syntaxErrors;
                    Timewarp = timewarp;
                    UniqueClicks = uniqueClicks;
                    UniqueOpens = uniqueOpens;
                    UniqueWhoClicked = uniqueWhoClicked;
                    Unsubscribes = unsubscribes;
                    Error = error;
                }

                public Absplit Absplit {get;set;}
                public int AbuseReports {get;set;}
                public int Clicks {get;set;}
                public int EmailsSent {get;set;}
                public int Forwards {get;set;}
                public int ForwardsOpens {get;set;}
                public int HardBounces {get;set;}
                public MCDateTime LastClick {get;set;}
                public MCDateTime LastOpen {get;set;}
                public int Opens {get;set;}
                public int SoftBounces {get;set;}
                public int SyntaxErrors {get;set;}
                public MCDict<int,TimezoneStats> Timewarp {get;set;}
                public int UniqueClicks {get;set;}
                public int UniqueOpens {get;set;}
                public int UniqueWhoClicked {get;set;}
                public int Unsubscribes {get;set;}

                // error
                public string Error {get;set;}
            }

            /// <summary>
            /// One page of unsubscribes; Total can be larger than Data when paged.
            /// </summary>
            public sealed class Unsubscribes
            {
                public Unsubscribes(int total, MCList<UnsubscribesDataItem> data)
                {
                    Total = total;
                    Data = data;
                }

                public MCList<UnsubscribesDataItem> Data {get;set;}
                public int Total {get;set;}
            }

            public sealed class UnsubscribesDataItem
            {
                /// <summary>
                /// Reason has HasValue false when no reason was given.
                /// </summary>
                public UnsubscribesDataItem(string email, MCNull<List.UnsubscribeReason> reason, string description)
                {
                    Email = email;
                    Reason = reason;
                    Description = description;
                }

                public string Description {get;set;}
                public string Email {get;set;}

                public MCNull<List.UnsubscribeReason> Reason {get;set;}
            }

            /// <summary>
            /// One page of bounce messages; Total can be larger than Data when paged.
            /// </summary>
            public sealed class BounceMessages
            {
                public BounceMessages(int total, MCList<BounceMessage> data)
                {
                    Total = total;
                    Data = data;
                }

                public MCList<BounceMessage> Data {get;set;}
                public int Total {get;set;}
            }

            public sealed class BounceMessage
            {
                public BounceMessage(MCDateTime date, string email, string message)
                {
                    Date = date;
                    Email = email;
                    Message = message;
                }

                public MCDateTime Date {get;set;}
                public string Email {get;set;}
                public string Message {get;set;}
            }
            /// <summary>
            /// Delivery outcome per recipient: Sent, or a hard or a soft bounce.
            /// </summary>
            public enum SendStatus
            {
                Sent,
                Hard,
                Soft
            }
        }

        /// <summary>
        /// Types returned by the report calls, each a total plus one page of items.
        /// </summary>
        public static class ReportData
        {
            /// <summary>
            /// Recipients who opened the campaign, each with the number of times they opened it.
            /// </summary>
            public sealed class OpenedAIM
            {
                public OpenedAIM(int total, MCList<OpensData> data)
                {
                    Total = total;
                    Data = data;
                }

                public MCList<OpensData> Data {get;set;}
                public int Total {get;set;}
            }
            public sealed class OpensData { 
                public OpensData(string email, int openCount)
                {
                    Email = email;
                    OpenCount = openCount;
                }

                public string Email {get;set;}
                public int OpenCount {get;set;}
            }
            /// <summary>
            /// Recipients who did not open; Data holds only their e-mail addresses.
            /// </summary>
            public sealed class NotOpenedAIM
            {
                public NotOpenedAIM(int total, MCList<string> data)
                {
                    Total = total;
                    Data = data;
                }

                public MCList<string> Data {get;set;}
                public int Total {get;set;}
            }
            /// <summary>
            /// Recipients who clicked a link, each with a click count.
            /// </summary>
            public sealed class ClickDetailAIM
            {
                public ClickDetailAIM(int total, MCList<ClickDetail> data)
                {
                    Total = total;
                    Data = data;
                }

                public MCList<ClickDetail> Data {get;set;}
                public int Total {get;set;}
            }
            public sealed class ClickDetail { 
                public ClickDetail(string email, int clicks)
                {
                    Email = email;
                    Clicks = clicks;
                }

                public int Clicks {get;set;}
                public string Email {get;set;}
            }
        }
        #endregion

        #region " Helper classes "
        /// <summary>
        /// An empty subclass of Dictionary that adds no behaviour, so it can be handled as a type
        /// of its own.
        /// </summary>
        public class MCDict<K, T> : Dictionary<K, T>
        { }

        /// <summary>
        /// An empty subclass of List that adds no behaviour, so it can be handled as a type of its
        /// own.
        /// </summary>
        public class MCList<T> : List<T>
        { }

        /// <summary>
        /// Stands in for a value that may be absent; when HasValue is false, Value keeps the
        /// default of T and should not be read as data.
        /// </summary>
        public struct MCNull<T>
        {
            public bool HasValue {get;set;}
            public T Value {get;set;}
        }

        /// <summary>
        /// Wraps DateTime in a struct so date fields get their own type; an unset MCDateTime holds
        /// DateTime.MinValue, not null.
        /// </summary>
        public struct MCDateTime
        {
            public DateTime Value;
        }
        #endregion

        #region " Enums "
        /// <summary>archive type</summary>
        public enum ArchiveType
        {
            /// <summary>zip</summary>
            Zip,

            /// <summary>tarGz (tar.gz, TarGZ, or tgz are all supported)</summary>
            TarGZ,

            /// <summary>tarBZ2 (tar.bz2, TarBZ2, or tbz are all supported)</summary>
            TarBZ2,

            /// <summary>tar</summary>
            Tar,

            /// <summary>tgz (archive type alias for tarGz)</summary>
            Tgz,

            /// <summary>tbz (archive type alias for tarBZ2)</summary>
            Tbz
        }

        /// <summary>event based auto-responders</summary>
        public enum EventType
        {
            /// <summary>send X time after someone signs up</summary>
            Signup,

            /// <summary>send at a specified local time</summary>
            Date,

            /// <summary>send annually on a specified date</summary>
            Annual
        }

        /// <summary>
        /// AND means every condition must hold; OR means any one is enough.
        /// </summary>
        public enum Match
        {
            AND,
            OR
        }

        /// <summary>before or after the date_datemerge</summary>
        public enum OffsetDir
        {
            /// <summary>before the date_datemerge</summary>
            Before,

            /// <summary>after the date_datemerge</summary>
            After
        }

        /// <summary>
        /// Units for OffsetTime.
        /// </summary>
        public enum OffsetUnits
        {
            Day,
            Week,
            Month,
            Year
        }

        /// <summary>how to determine the winning campaign</summary>
        public enum PickWinnersOption
        {
            Opens,
            Clicks,
            Manual
        }

        /// <summary>Schedules for sending regular campaigns. </summary>
        public enum ScheduleType
        {
            /// <summary>((default) expects array mapping of hours to send included – all values within the array should be integers from 0-23. Times EST.</summary>
            Daily,

            /// <summary>expects array mapping of weekdays to send included – all values within the array should be integers from 0-6</summary>
            Weekly,

            /// <summary>expects array mapping of month days to send included – all values within the array should be integers from 1-31</summary>
            Monthly
        }

        /// <summary>field to split on</summary>
        public enum SegmentOption
        {
            Subject,
            FromName,
            Schedule
        }

        /// <summary>Indicates the campaigns status</summary>
        public enum Status
        {
            /// <summary>An 'outside' campaign that has been sent.</summary>
            Sent,

            /// <summary>A campaign that has been saved but not scheduled.</summary>
            Save,

            /// <summary>A Regular campaign that was scheduled and has been paused.</summary>
            Paused,

            /// <summary>A Regular campaign that is scheduled to be delivered at a future time.</summary>
            Schedule,

            /// <summary>A Regular campaign that is currently sending.</summary>
            Sending
        }

        /// <summary>
        /// The type of campaign.
        /// </summary>
        public enum Type
        {
            /// <summary>e a standard campaign you've built using our Email Campaign System www.mailchimp.com source: www.mailchimp.com</summary>
            Regular,

            /// <summary>Plain Text: These were sent as regular plain-text emails.</summary>
            PlainText,

            /// <summary>A/B Split: We do <i>not</i> recommend using this type of campaign, as we're deprecating it in favor of Multivariate Campaigns source: www.mailchimp.com/features/multivariate-campaigns/</summary>
            ABSplit,

            /// <summary>RSS: These were sent as RSS campaigns.</summary>
            RSS,

            /// <summary>Inspection: These were campaigns created for content review by our staff and never delivered to anyone.</summary>
            Inspection,

            /// <summary>Transactional: API and InMail campaigns are listed with this type.</summary>
            Trans,

            /// <summary>Autoresponder: These are campaigns triggered to send based on a certain campaign or list criteria being met source: www.mailchimp.com/features/transactional-email/</summary>
            Auto
        }
        #endregion
    }
}
