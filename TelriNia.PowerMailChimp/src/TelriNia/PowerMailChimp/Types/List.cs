/*
 * Plain data holders nested in a static List class, covering member lookups, interest groupings,
 * unsubscribes, batch results and webhooks. The types nest into each other: MemberInfo holds
 * MemberInfoDataItem records, and each record refers to Geo, Client, Merges and
 * MemberStaticSegment objects. EmailError and BatchError each describe the failure for one
 * address. Every constructor copies its arguments straight into fields or properties, with no
 * checks. Nullable and MCNull members let a value be left unset rather than forced to a default.
 */
using System.Collections.Generic;

namespace TelriNia.PowerMailChimp.Types
{
    public static class List
    {
        /// <summary>
        /// No values are given, so Html, Text and Mobile get 0, 1 and 2, and default(EmailType) is
        /// Html.
        /// </summary>
        public enum EmailType
        {
            Html,
            Text,
            Mobile
        }

        /// <summary>
        /// Each constructor sets only what it is given: Grouping("x") leaves ID at 0, and
        /// Grouping(5) leaves Name null. No constructor sets Groups, so it stays null until
        /// assigned.
        /// </summary>
        public class Grouping
        {
            public int ID;
            public string Name;

            public Grouping(int id)
            {
                ID = id;
            }
            public Grouping(string name)
            {
                Name = name;
            }
            public Grouping(int id, string name)
            {
                ID = id;
                Name = name;
            }


            public string[] Groups { get; set; }

        }


        /// <summary>
        /// Adds a Groupings list to the base MCDict&lt;string&gt;; the parameterless constructor
        /// leaves Groupings null.
        /// </summary>
        public class Merges : MCDict<string>
        {
            public Merges()
            { }

            public MCList<Grouping> Groupings { get; set; }

        }

        /// <summary>
        /// Success and Errors are counts wrapped in MCNull. Data holds one record per member found,
        /// and ErrorsData holds one EmailError per address that failed.
        /// </summary>
        public sealed class MemberInfo
        {
            public MemberInfo(MCNull<int> success, MCNull<int> errors, MCList<MemberInfoDataItem> data, MCList<EmailError> errorsData)
            {
                Success = success;
                Errors = errors;
                Data = data;
                ErrorsData = errorsData;
            }

            public MCList<MemberInfoDataItem> Data { get; set; }
            //error count
            public MCNull<int> Errors { get; set; }
            public MCList<EmailError> ErrorsData { get; set; }
            public MCNull<int> Success { get; set; }
        }

        public sealed class Geo
        {
            /// <summary>
            /// Arguments are stored as given; latitude goes to Latitudel, and the two offsets stay
            /// whole ints.
            /// </summary>
            public Geo(double latitudel, double longitude, int gmtOff, int dstOff, string timezone, string cC, string region)
            {
                Latitudel = latitudel;
                Longitude = longitude;
                GmtOff = gmtOff;
                DstOff = dstOff;
                Timezone = timezone;
                CC = cC;
                Region = region;
            }

            public string CC { get; set; }
            public int DstOff { get; set; }
            public int GmtOff { get; set; }
            public double Latitudel { get; set; }
            public double Longitude { get; set; }
            public string Region { get; set; }
            public string Timezone { get; set; }
        }

        public sealed class Client
        {
            public Client(string name, string iconUrl)
            {
                Name = name;
                IconUrl = iconUrl;

            }

            public string IconUrl { get; set; }
            public string Name { get; set; }
        }

        public sealed class EmailError
        {
            /// <summary>
            /// Pairs an address with the error text reported for it.
            /// </summary>
            public EmailError (string email, string error)
            {
                Email = email;
                Error = error;

            }

            public string Email { get; set; }
            public string Error { get; set; }
        }

        public sealed class MemberStaticSegment
        {
            public string Added { get; set; }
            public int ID { get; set; }
            public string Name { get; set; }

            /// <summary>
            /// Added is kept as the raw string and is never parsed into a date.
            /// </summary>
            public MemberStaticSegment(int iD, string name, string added)
            {
                ID = iD;
                Name = name;
                Added = added;
            }
        }

        public sealed class MemberInfoDataItem
        {
            public MCList<Client> Clients { get; set; }
            public string Email { get; set; }
            public List.EmailType EmailType { get; set; }
            public Geo Geo { get; set; }
            public string ID { get; set; }
            public MCDateTime InfoChanged { get; set; }
            public string IP_Opt { get; set; }
            public string IP_Signup { get; set; }
            public string Language { get; set; }
            public MCDict<string, string> Lists { get; set; }
            public int MemberRating { get; set; }
            public Merges Merges { get; set; }
            public MCList<MemberStaticSegment> StaticSegments { get; set; }
            public string Status { get; set; }
            public MCDateTime Timestamp { get; set; }
            public int WebID { get; set; }
            /// <summary>
            /// The parameter order differs from the property order, so positional callers must
            /// follow this signature: email, iD, emailType, then the two IP values, memberRating
            /// and onward. Swapping the two IP strings or the two MCDateTime values compiles but
            /// stores the wrong data.
            /// </summary>
            public MemberInfoDataItem(string email, string iD, EmailType emailType, string iP_Opt, string iP_Signup, int memberRating, MCDateTime infoChanged, int webID, string language, Merges merges, string status, MCDateTime timestamp, MCDict<string, string> lists, Geo geo, MCList<Client> clients, MCList<MemberStaticSegment> staticSegments)
            {
                Email = email;
                ID = iD;
                EmailType = emailType;
                IP_Opt = iP_Opt;
                IP_Signup = iP_Signup;
                MemberRating = memberRating;
                InfoChanged = infoChanged;
                WebID = webID;
                Language = language;
                Merges = merges;
                Status = status;
                Timestamp = timestamp;
                Lists = lists;
                Geo = geo;
                Clients = clients;
                StaticSegments = staticSegments;
            }


        }


        public class UnsubscribeOptions
        {
            /// <summary>
            /// All three flags start null, so none of them is sent as a value.
            /// </summary>
            public UnsubscribeOptions()
            {  }

            public UnsubscribeOptions(bool? deleteMember, bool? sendGoodby, bool? sendNotify)
            {
                DeleteMember = deleteMember;
                SendGoodby = sendGoodby;
                SendNotify = sendNotify;
            }

            /// <summary>
            /// SendNotify stays null here.
            /// </summary>
            public UnsubscribeOptions(bool? deleteMember, bool? sendGoodby)
            {
                DeleteMember = deleteMember;
                SendGoodby = sendGoodby;
            }
            /// <summary>
            /// Only SendGoodby is set: UnsubscribeOptions(true) gives SendGoodby true, while
            /// DeleteMember and SendNotify stay null.
            /// </summary>
            public UnsubscribeOptions(bool? sendGoodby)
            {
                SendGoodby = sendGoodby;
            }

            public bool? DeleteMember { get; set; }
            public bool? SendGoodby { get; set; }
            public bool? SendNotify { get; set; }
        }

        public sealed class BatchUnsubscribe
        {
            /// <summary>
            /// The arguments come in success-then-error order; ErrorCount is meant to match the
            /// number of entries in Errors, but nothing here checks that.
            /// </summary>
            public BatchUnsubscribe(int successCount, int errorCount, MCList<BatchError> errors)
            {
                ErrorCount = errorCount;
                Errors = errors;
                SuccessCount = successCount;
            }

            public int ErrorCount { get; set; }
            public MCList<BatchError> Errors { get; set; }
            public int SuccessCount { get; set; }
        }

        public sealed class BatchError
        {
            /// <summary>
            /// Leaves Code at 0 and Email and Message null, so the properties can be filled in one
            /// at a time.
            /// </summary>
            public BatchError() { }
            public BatchError(int code,string message, string email)
            {
                Code=code;
                Message=message ;
                Email=email ;
            }
            
            public int Code { get; set; }
            public string Email { get; set; }
            public string Message { get; set; }
        }

        public class WebhookActions
        {
            /// <summary>
            /// One bool sets all five flags, and single flags can be changed afterwards: new
            /// WebhookActions(false) followed by Subscribe = true turns on only subscribe events.
            /// </summary>
            public WebhookActions(bool AllActions)
            {
                Cleaned = AllActions;
                Profile = AllActions;
                Subscribe = AllActions;
                Unsubscribe = AllActions;
                Upemail = AllActions;
            }

            public bool Cleaned { get; set; }
            public bool Profile { get; set; }
            public bool Subscribe { get; set; }
            public bool Unsubscribe { get; set; }
            public bool Upemail { get; set; }
        }

        public class WebhookSources
        {
            /// <summary>
            /// Works the same way for the three source flags: true turns on Admin, Api and User
            /// together.
            /// </summary>
            public WebhookSources(bool AllSources)
            {
                Admin= AllSources;
                Api = AllSources;
                User = AllSources ;
            }
            public bool Admin { get; set; }
            public bool Api { get; set; }
            public bool User { get; set; }
        }

        public sealed class Webhook
        {
            /// <summary>
            /// Bundles the callback URL with the action and source filters; none of the three is
            /// checked for null.
            /// </summary>
            public Webhook(string url, WebhookActions actions, WebhookSources sources)
            {
                Url = url;
                Actions = actions;
                Sources = sources;
            }

            public WebhookActions Actions { get; set; }
            public WebhookSources Sources { get; set; }
            public string Url { get; set; }

        }

    }
}
