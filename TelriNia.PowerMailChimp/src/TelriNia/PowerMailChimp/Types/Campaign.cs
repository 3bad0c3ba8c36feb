/*
 * Declares the data shapes for campaigns as nested types under one static class: filter and option
 * objects, content variants, and result objects for listings, reports and statistics. No type here
 * runs logic. Constructors only copy their arguments into members, so anything not passed in keeps
 * its default: null, zero, false or the first enum member. Most result types pair an int Total
 * with a Data collection and nest item types such as per-address rows or per-timezone figures.
 * Filter, Options and TypeOptions use nullable members so an unset value can be told apart from an
 * explicit false or zero.
 */
using System;
using System.Collections.Generic;
using TelriNia.PowerMailChimp.Types;

namespace TelriNia.PowerMailChimp.Types
{
    /// <summary>
    /// Acts only as a grouping container and can't be instantiated. Its nested types find each
    /// other by short name, so inside it Type and Status mean the enums below.
    /// </summary>
    public static class Campaign
    {
        /// <summary>
        /// Of the types in this file, only Filter is marked Serializable. It has no constructor and
        /// only public fields, so unset arrays and strings stay null and Exact stays false.
        /// SendtimeStart and SendtimeEnd are nullable, so either end of the time window can be left
        /// open on its own.
        /// </summary>
        [Serializable]
        public class Filter
        {
            public string CampaignID;
            public bool Exact;
            public int[] FolderID;
            public string FromEmail;
            public string FromName;
            public string[] ListID;
            public DateTime? SendtimeEnd;
            public DateTime? SendtimeStart;
            public string Status;
            public string Subject;
            public int[] TemplateID;
            public string Title;
            /// <summary>
            /// Type[] binds to the nested Campaign.Type enum, not System.Type, because lookup finds
            /// the enclosing class's nested type before the namespace brought in by using System.
            /// If that enum were renamed or removed, this would still compile as System.Type[].
            /// </summary>
            public Type[] Type;
        }

        public sealed class Campaigns
        {
            /// <summary>
            /// Total is stored as given and never compared with Data's count, so code reading these
            /// should not assume Total equals the number of items in Data.
            /// </summary>
            public Campaigns(int total, MCList<CampaignsDataItem> data)
            {
                Total = total;
                Data = data;
            }

            public MCList<CampaignsDataItem> Data { get; set; }

            public int Total { get; set; }
        }

        public sealed class CampaignsDataItem
        {
            public CampaignsDataItem(string iD, Status status, string title, MCDateTime sendTime)
            {
                ID = iD;
                Status = status;
                Title = title;
                SendTime = sendTime;
            }

            public string ID { get; set; }

            /// <summary>
            /// The property and its type share the name Status. The compiler picks the type or the
            /// member by context, so no qualification is needed here.
            /// </summary>
            public Status Status { get; set; }

            public string Title { get; set; }

            public MCDateTime SendTime { get; set; }

            /// <summary>
            /// Not a constructor parameter, so it stays null until assigned after construction.
            /// </summary>
            public SegmentOptions SegmentOpts { get; set; }
        }

        /// <summary>
        /// Members take the implicit values 0 to 4 in declaration order, so inserting or reordering
        /// members renumbers existing ones. A default Status reads Sent.
        /// </summary>
        public enum Status
        {
            Sent,
            Save,
            Paused,
            Schedule,
            Sending
        }

        /// <summary>
        /// Regular is value 0, so a default or zeroed Type reads Regular.
        /// </summary>
        public enum Type
        {
            Regular,
            PlainText,
            ABSplit,
            RSS,
            Inspection,
            Trans,
            Auto
        }

        /// <summary>
        /// All three flags start false. Options.Tracking stays null unless an instance is assigned.
        /// </summary>
        public class Tracking
        {
            public bool HtmlClicks { get; set; }
            public bool Opens { get; set; }
            public bool TextClicks { get; set; }
        }

        /// <summary>
        /// Only the five constructor arguments are set at creation. The bool? members start as null
        /// rather than false, which keeps "not set" distinct from "off". The int IDs start at 0 and
        /// have no such distinction.
        /// </summary>
        public class Options
        {
            public Dictionary<string, string> Analytics;
            public bool? Authenticate;
            public bool? AutoFooter;
            public bool? AutoTweet;
            public int BaseTemplateID;
            public bool? Ecomm360;
            public int FolderID;
            public int GalleryTemplateID;
            public bool? GenerateText;
            public bool? InlineCss;
            public int TemplateID;
            public bool? Timewarp;
            public string Title;
            public Tracking Tracking;
            public bool? FacebookComments;
            public MCList<string> FacebookPost;

            /// <summary>
            /// No argument is checked, so null or empty strings are stored as they are.
            /// </summary>
            public Options(string listID, string subject, string fromEmail, string fromName, string toName)
            {
                ListID = listID;
                Subject = subject;
                FromEmail = fromEmail;
                FromName = fromName;
                ToName = toName;
            }

            public string FromEmail { get; set; }

            public string FromName { get; set; }

            public string ListID { get; set; }

            public string Subject { get; set; }

            public string ToName { get; set; }
        }

        /// <summary>
        /// Subject is value 0, so the non-nullable TypeOptions.SplitTest reads Subject until it is
        /// set.
        /// </summary>
        public enum SegmentOption
        {
            Subject,
            FromName,
            Schedule
        }

        public class SegmentCondition
        {
            /// <summary>
            /// Leaves Extra null. Neither constructor sets ValueList.
            /// </summary>
            public SegmentCondition(string field, string op, string value)
            {
                Field = field;
                Op = op;
                Value = value;
            }

            public SegmentCondition(string field, string op, string value, string extra)
            {
                Field = field;
                Op = op;
                Value = value;
                Extra = extra;
            }

            /// <summary>
            /// Extra, Field and Op are public fields, while Value and ValueList are properties.
            /// Reflection that reads only properties, or only fields, therefore sees different
            /// subsets of one condition.
            /// </summary>
            public string Extra;
            public string Field;
            public string Op;

            public string Value { get; set; }

            /// <summary>
            /// Stays null unless assigned. Nothing here stops Value and ValueList from both being
            /// set at once.
            /// </summary>
            public MCList<string> ValueList { get; set; }
        }

        /// <summary>
        /// AND is value 0 and so is the default.
        /// </summary>
        public enum Match
        {
            AND,
            OR
        }

        public sealed class SegmentOptions
        {
            /// <summary>
            /// Stores the caller's list reference without copying it, so later adds or removes
            /// through that list show up in Conditions.
            /// </summary>
            public SegmentOptions(Match match, List<SegmentCondition> conditions)
            {
                Match = match;
                Conditions = conditions;
            }

            public List<SegmentCondition> Conditions { get; set; }

            public Match Match { get; set; }
        }

        public enum ScheduleType
        {
            Daily,
            Weekly,
            Monthly
        }

        public enum OffsetDir
        {
            Before,
            After
        }

        public enum OffsetUnits
        {
            Day,
            Week,
            Month,
            Year
        }

        public enum EventType
        {
            Signup,
            Date,
            Annual
        }

        public enum PickWinnersOption
        {
            Opens,
            Clicks,
            Manual
        }

        /// <summary>
        /// Only public fields, with no constructor. OffsetDir, OffsetUnits, PickWinner and
        /// SplitTest are non-nullable enums that start at their first members (Before, Day, Opens,
        /// Subject), and OffsetTime starts at 0, so these always hold a value even when a campaign
        /// type doesn't use them. Event, Schedule, SplitSize, WaitTime and WaitUnits are nullable
        /// and start as null.
        /// </summary>
        public class TypeOptions
        {
            public EventType? Event;
            public string EventDatemerge;
            public string FromEmailA;
            public string FromEmailB;
            public string FromNameA;
            public string FromNameB;
            public OffsetDir OffsetDir;
            public int OffsetTime;
            public OffsetUnits OffsetUnits;
            public PickWinnersOption PickWinner;
            public ScheduleType? Schedule;
            /// <summary>
            /// The schedule hour, month day and weekday are plain strings. Nothing here parses them
            /// or checks their range.
            /// </summary>
            public string ScheduleHour;
            public string ScheduleMonthday;
            public string ScheduleWeekday;
            public int? SplitSize;
            public SegmentOption SplitTest;
            public string SubjectA;
            public string SubjectB;
            public string Url;
            public int? WaitTime;
            public int? WaitUnits;
        }

        public enum ArchiveType
        {
            Zip,
            TarGZ,
            TarBZ2,
            Tar,
            Tgz,
            Tbz
        }

        /// <summary>
        /// Groups the content variants. Each derives from Base and so carries a Text property.
        /// </summary>
        public static class Content
        {
            public class Base
            {
                public string Text { get; set; }
            }

            public class Html : Base
            {
                public string HTML;

                public string Url;
                /// <summary>
                /// The new modifier hides Base.Text, and each property has its own storage. After
                /// Html h = new Html { Text = "a" }, ((Base)h).Text is still null. Which value you
                /// get depends on the static type of the reference used.
                /// </summary>
                public new string Text { get; set; }
            }

            public class Archive : Base
            {
                public string ARCHIVE;
                /// <summary>
                /// The field is named after its type. ArchiveType? binds to Campaign.ArchiveType,
                /// and null means no format was chosen. Zip is value 0, so a non-null default reads
                /// Zip.
                /// </summary>
                public ArchiveType? ArchiveType;
            }

            /// <summary>
            /// Besides its five section properties, Template inherits Text from Base without hiding
            /// it.
            /// </summary>
            public class Template : Base
            {
                public string Footer { get; set; }

                public string Header { get; set; }

                public string HeaderImage { get; set; }

                public string Main { get; set; }

                public string SideColumn { get; set; }
            }
        }

        /// <summary>
        /// Groups the report result types. Each wrapper stores Total and its collection exactly as
        /// passed in.
        /// </summary>
        public static class ReportData
        {
            /// <summary>
            /// Open is value 0 and so is the default.
            /// </summary>
            public enum ActionType
            {
                Open,
                Click
            }

            public sealed class OpenedAIM
            {
                public OpenedAIM(int total, MCList<OpensData> data)
                {
                    Total = total;
                    Data = data;
                }

                public MCList<OpensData> Data { get; set; }

                public int Total { get; set; }
            }

            public sealed class OpensData
            {
                public OpensData(string email, int openCount)
                {
                    Email = email;
                    OpenCount = openCount;
                }

                public string Email { get; set; }

                public int OpenCount { get; set; }
            }

            /// <summary>
            /// Unlike OpenedAIM, whose rows carry an address and a count, Data here holds bare
            /// strings with no per-item counts.
            /// </summary>
            public sealed class NotOpenedAIM
            {
                public NotOpenedAIM(int total, MCList<string> data)
                {
                    Total = total;
                    Data = data;
                }

                public MCList<string> Data { get; set; }

                public int Total { get; set; }
            }

            public sealed class ClickDetailAIM
            {
                public ClickDetailAIM(int total, MCList<ClickDetail> data)
                {
                    Total = total;
                    Data = data;
                }

                public MCList<ClickDetail> Data { get; set; }

                public int Total { get; set; }
            }

            public sealed class ClickDetail
            {
                public ClickDetail(string email, int clicks)
                {
                    Email = email;
                    Clicks = clicks;
                }

                public int Clicks { get; set; }

                public string Email { get; set; }
            }

            public sealed class EmailStatsAIMAll
            {
                /// <summary>
                /// Data maps a string key to a list of EmailAction entries. Total is kept
                /// separately and isn't derived from the map's size.
                /// </summary>
                public EmailStatsAIMAll(int total, MCDict<string, MCList<EmailAction>> data)
                {
                    Total = total;
                    Data = data;
                }

                public MCDict<string, MCList<EmailAction>> Data { get; set; }

                public int Total { get; set; }
            }

            public sealed class EmailAction
            {
                /// <summary>
                /// Url and IP are stored as given whatever Action is. Nothing ties a Url to the
                /// Click action.
                /// </summary>
                public EmailAction(ActionType action, MCDateTime timestamp, string url, string iP)
                {
                    Action = action;
                    Timestamp = timestamp;
                    Url = url;
                    IP = iP;
                }

                public ActionType Action { get; set; }

                public string IP { get; set; }

                public MCDateTime Timestamp { get; set; }

                public string Url { get; set; }
            }
        }

        /// <summary>
        /// Groups the statistics result types. All of them are sealed and filled only through their
        /// constructors or setters.
        /// </summary>
        public static class Stats
        {
            /// <summary>
            /// Sent is value 0, so a default SendStatus reads Sent.
            /// </summary>
            public enum SendStatus
            {
                Sent,
                Hard,
                Soft
            }

            public sealed class AbuseReportData
            {
                /// <summary>
                /// Unlike the other wrappers, the collection is named AbuseReport, the same as its
                /// item type, rather than Data.
                /// </summary>
                public AbuseReportData(int total, MCList<AbuseReport> abuseReport)
                {
                    Total = total;
                    AbuseReport = abuseReport;
                }

                public int Total { get; set; }

                public MCList<AbuseReport> AbuseReport { get; set; }
            }

            public sealed class AbuseReport
            {
                public AbuseReport(MCDateTime date, string email, string type)
                {
                    Date = date;
                    Email = email;
                    Type = type;
                }

                public MCDateTime Date { get; set; }

                public string Email { get; set; }

                public string Type { get; set; }
            }

            public sealed class Members
            {
                public Members(int total, MCList<MembersDataItem> data)
                {
                    Total = total;
                    Data = data;
                }

                public MCList<MembersDataItem> Data { get; set; }

                public int Total { get; set; }
            }

            public sealed class MembersDataItem
            {
                public MembersDataItem(string email, SendStatus status, string absplitGroup, string timezoneGroup)
                {
                    Email = email;
                    Status = status;
                    AbsplitGroup = absplitGroup;
                    TimezoneGroup = timezoneGroup;
                }

                public string AbsplitGroup { get; set; }

                public string Email { get; set; }

                public SendStatus Status { get; set; }

                public string TimezoneGroup { get; set; }
            }

            public sealed class TimezoneStats
            {
                /// <summary>
                /// The parameter order (opens, lastOpen, uniqueOpens, clicks, lastClick,
                /// uniqueClicks, bounces, total, sent) differs from the assignment order below.
                /// Positional callers must follow the parameter order. Because seven of the
                /// parameters are ints, swapping two of them still compiles and stores the numbers
                /// under the wrong names.
                /// </summary>
                public TimezoneStats(int opens, MCDateTime lastOpen, int uniqueOpens, int clicks, MCDateTime lastClick,
                    int uniqueClicks, int bounces, int total, int sent)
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

                public int Bounces { get; set; }

                public int Clicks { get; set; }

                public MCDateTime LastClick { get; set; }

                public MCDateTime LastOpen { get; set; }

                public int Opens { get; set; }

                public int Sent { get; set; }

                public int Total { get; set; }

                public int UniqueClicks { get; set; }

                public int UniqueOpens { get; set; }
            }

            public sealed class Absplit
            {
                /// <summary>
                /// Takes twelve ints in A/B pairs: bounces, forwards, abuse reports, unsubscribes,
                /// recipients who clicked, then forward opens. Swapping any two still compiles, so
                /// named arguments are the safer way to call it.
                /// </summary>
                public Absplit(int bouncesA, int bouncesB, int forwardsA, int forwardsB, int abuseReportsA,
                    int abuseReportsB, int unsubsA, int unsubsB, int recipientsClickA, int recipientsClickB,
                    int forwardsOpensA, int forwardsOpensB)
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

                public int AbuseReportsA { get; set; }

                public int AbuseReportsB { get; set; }

                public int BouncesA { get; set; }

                public int BouncesB { get; set; }

                public int ForwardsA { get; set; }

                public int ForwardsB { get; set; }

                public int ForwardsOpensA { get; set; }

                public int ForwardsOpensB { get; set; }

                public int RecipientsClickA { get; set; }

                public int RecipientsClickB { get; set; }

                public int UnsubsA { get; set; }

                public int UnsubsB { get; set; }
            }

            public sealed class PCStats
            {
                /// <summary>
                /// Takes seventeen arguments in a fixed order, mostly ints, with MCDateTime values
                /// for the last open and last click in between. Absplit and Timewarp are stored as
                /// references, so changes made later through the passed objects show up here.
                /// </summary>
                public PCStats(int syntaxErrors, int hardBounces, int softBounces, int unsubscribes, int abuseReports,
                    int forwards, int forwardsOpens, int opens, MCDateTime lastOpen, int uniqueOpens, int clicks,
                    int uniqueClicks, int uniqueWhoClicked, MCDateTime lastClick, int emailsSent, Absplit absplit,
                    MCDict<int, TimezoneStats> timewarp)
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
                }

                public Absplit Absplit { get; set; }

                public int AbuseReports { get; set; }

                public int Clicks { get; set; }

                public int EmailsSent { get; set; }

                public int Forwards { get; set; }

                public int ForwardsOpens { get; set; }

                public int HardBounces { get; set; }

                public MCDateTime LastClick { get; set; }

                public MCDateTime LastOpen { get; set; }

                public int Opens { get; set; }

                public int SoftBounces { get; set; }

                public int SyntaxErrors { get; set; }

                /// <summary>
                /// Keyed by int, with one TimezoneStats per key. Nothing here checks that its
                /// figures sum to the campaign totals.
                /// </summary>
                public MCDict<int, TimezoneStats> Timewarp { get; set; }

                public int UniqueClicks { get; set; }

                public int UniqueOpens { get; set; }

                public int UniqueWhoClicked { get; set; }

                public int Unsubscribes { get; set; }
            }

            public sealed class Unsubscribes
            {
                public Unsubscribes(int total, MCList<UnsubscribesDataItem> data)
                {
                    Total = total;
                    Data = data;
                }

                public MCList<UnsubscribesDataItem> Data { get; set; }

                public int Total { get; set; }
            }

            public sealed class UnsubscribesDataItem
            {
                /// <summary>
                /// The reason is held in MCNull&lt;UnsubscribeReason&gt; rather than a plain value.
                /// Email and Description are stored as given.
                /// </summary>
                public UnsubscribesDataItem(string email, MCNull<UnsubscribeReason> reason, string description)
                {
                    Email = email;
                    Reason = reason;
                    Description = description;
                }

                public string Description { get; set; }

                public string Email { get; set; }

                public MCNull<UnsubscribeReason> Reason { get; set; }
            }

            public sealed class BounceMessages
            {
                public BounceMessages(int total, MCList<BounceMessage> data)
                {
                    Total = total;
                    Data = data;
                }

                public MCList<BounceMessage> Data { get; set; }

                public int Total { get; set; }
            }

            public sealed class BounceMessage
            {
                public BounceMessage(MCDateTime date, string email, string message)
                {
                    Date = date;
                    Email = email;
                    Message = message;
                }

                public MCDateTime Date { get; set; }

                public string Email { get; set; }

                public string Message { get; set; }
            }

            public sealed class ClickStats
            {
                /// <summary>
                /// Clicks and Unique are stored independently. Nothing checks that Unique does not
                /// exceed Clicks.
                /// </summary>
                public ClickStats(int clicks, int unique)
                {
                    Clicks = clicks;
                    Unique = unique;
                }

                public int Clicks { get; set; }

                public int Unique { get; set; }
            }
        }
    }
}
