namespace TelriNia.PowerMailChimp.SL.Types
{
    using System;
    using System.Collections.Generic;

    /// <summary>
    /// Contains multiple MailChimp types used in the API.
    /// </summary>
    public static class List
    {
        /// <summary>
        /// Represents a list of objects.
        /// </summary>
        /// <typeparam name="T">The type of objects to list.</typeparam>
        public class MCList<T> : List<T>
        {
            /// <summary>
            /// The parameterless constructor lets a serializer build the list and then fill it with
            /// Add calls.
            /// </summary>
            public MCList() { }
        }
        /// <summary>
        /// Represents a dictionary of key/value pairs.
        /// </summary>
        public class MCDict<T> : Dictionary<string, T>
        {
            /// <summary>
            /// Keys are always strings here; use the two-parameter MCDict when the key type has to
            /// vary.
            /// </summary>
            public MCDict() { }
        }
        /// <summary>
        /// Same name as the one-parameter MCDict but a separate generic type, so both can be
        /// declared side by side.
        /// </summary>
        public class MCDict<K, T> : Dictionary<K, T>
        {
            public MCDict() { }
        }
        /// <summary>
        /// Represents a null value of a specified type (NOT inhertiting from Nullable).
        /// </summary>
        /// <typeparam name="T">The type of value to try to load.</typeparam>
        public struct MCNull<T>
        {
            /// <summary>
            /// Both fields start at their defaults, so a new MCNull reads as HasValue false with
            /// Value equal to default(T), for example 0 for int.
            /// </summary>
            private bool hasValue;
            private T value;
            /// <summary>
            /// HasValue is set independently of Value, so code that fills Value must also set
            /// HasValue to true, or readers will treat the value as absent.
            /// </summary>
            public bool HasValue { get { return this.hasValue; } set { this.hasValue = value; } }
            public T Value { get { return this.value; } set { this.value = value; } }
        }
        /// <summary>
        /// Represents the information containing a list of emails in the MailChimp API.
        /// </summary>
        public sealed class MemberInfo
        {
            /// <summary>
            /// Every field is set only through the constructor or the setters, and none is checked
            /// for null, so any of them can be null on a result.
            /// </summary>
            private MCList<MemberInfoDataItem> data;
            /// <summary>
            /// The json containing the information of a list of emails.
            /// </summary>
            public MCList<MemberInfoDataItem> Data { get { return this.data; } set { this.data = value; } }
            /// <summary>
            /// As a struct, MCNull is copied whenever this property is read, so changing HasValue
            /// or Value on the result of the getter does not change this field.
            /// </summary>
            private MCNull<int> errors;
            /// <summary>
            /// The amount of errors returned from the call.
            /// </summary>
            public MCNull<int> Errors { get { return this.errors; } set { this.errors = value; } }
            private MCList<EmailError> errorsData;
            public MCList<EmailError> ErrorsData { get { return this.errorsData; } set { this.errorsData = value; } }
            private MCNull<int> success;
            public MCNull<int> Success { get { return this.success; } set { this.success = value; } }
            /// <summary>
            /// A single message that stands apart from the per-address entries kept in ErrorsData.
            /// </summary>
            private string error;
            public string Error { get { return this.error; } set { this.error = value; } }
            /// <summary>
            /// Initializes a new instance of the MemberInfo class.
            /// </summary>
            /// <param name="success">Success value.</param>
            /// <param name="errors">The amount of errors during recieved during the call.</param>
            /// <param name="data">The data containing the list of emails.</param>
            public MemberInfo(List.MCNull<int> success, List.MCNull<int> errors, List.MCList<List.MemberInfoDataItem> data, 
                List.MCList<List.EmailError> errorsData, string error)
            {
                // Each argument is stored as given; an empty list stays empty and a null stays
                // null.
                this.Success = success;
                this.Errors = errors;
                this.Data = data;
                this.ErrorsData = errorsData;
                this.Error = error;
            }
        }
        /// <summary>
        /// Represents the information about the geographical description of the email owner.
        /// </summary>
        public sealed class Geo
        {
            private string cC;
            /// <summary>
            /// The CC value.
            /// </summary>
            public string CC { get { return this.cC; } set { this.cC = value; } }
            private int dstOff;
            /// <summary>
            /// The daylight savings time offset.
            /// </summary>
            public int DstOff { get { return this.dstOff; } set { this.dstOff = value; } }
            private int gmtOff;
            /// <summary>
            /// The greenwich meridian time offset.
            /// </summary>
            public int GmtOff { get { return this.gmtOff; } set { this.gmtOff = value; } }
            /// <summary>
            /// The name is spelled Latitudel, and the constructor parameter matches it, so any
            /// rename must cover both.
            /// </summary>
            private double latitudel;
            /// <summary>
            /// The latitude value.
            /// </summary>
            public double Latitudel { get { return this.latitudel; } set { this.latitudel = value; } }
            private double longitude;
            /// <summary>
            /// The geographical longitude value.
            /// </summary>
            public double Longitude { get { return this.longitude; } set { this.longitude = value; } }
            private string region;
            /// <summary>
            /// The region.
            /// </summary>
            public string Region { get { return this.region; } set { this.region = value; } }
            private string timezone;
            /// <summary>
            /// The geologically region timezone.
            /// </summary>
            public string Timezone { get { return this.timezone; } set { this.timezone = value; } }
            /// <summary>
            /// Intializes a new instance of the Geo class.
            /// </summary>
            /// <param name="latitudel">The geographical latitude value of the address.</param>
            /// <param name="longitude">The geographical longitude value of the address.</param>
            public Geo(double latitudel, double longitude, int gmtOff, int dstOff, string timezone, string cC, string region)
            {
                // The parameter order (latitude, longitude, gmtOff, dstOff, timezone, cC, region)
                // is not the same as the field order, so match callers by name, not by position.
                this.Latitudel = latitudel;
                this.Longitude = longitude;
                this.GmtOff = gmtOff;
                this.DstOff = dstOff;
                this.Timezone = timezone;
                this.CC = cC;
                this.Region = region;
            }
        }
        /// <summary>
        /// Represents client information fro the email owner.
        /// </summary>
        public sealed class Client
        {
            private string iconUrl;
            public string IconUrl { get { return this.iconUrl; } set { this.iconUrl = value; } }
            private string name;
            public string Name { get { return this.name; } set { this.name = value; } }
            /// <summary>
            /// Initializes a new instance of the Client class.
            /// </summary>
            public Client(string name, string iconUrl)
            {
                this.Name = name;
                this.IconUrl = iconUrl;
            }
        }
        /// <summary>
        /// Pairs an address with the error message for that address; ErrorsData on MemberInfo holds
        /// these.
        /// </summary>
        public sealed class EmailError
        {
            private string email;
            public string Email { get { return this.email; } set { this.email = value; } }
            private string error;
            public string Error { get { return this.error; } set { this.error = value; } }

            public EmailError(string email, string error)
            {
                this.Email = email;
                this.Error = error;
            }
        }
        /// <summary>
        /// Represents data for a static segment the email was within.
        /// </summary>
        public sealed class MemberStaticSegment
        {
            /// <summary>
            /// Added is kept as the raw string, so nothing here parses it as a date.
            /// </summary>
            private string added;
            public string Added { get { return this.added; } set { this.added = value; } }
            private int iD;
            public int ID { get { return this.iD; } set { this.iD = value; } }
            private string name;
            public string Name { get { return this.name; } set { this.name = value; } }
            /// <summary>
            /// Initializes a new instance of the MemberStaticSegment class.
            /// </summary>
            public MemberStaticSegment(int iD, string name, string added)
            {
                this.ID = iD;
                this.Name = name;
                this.Added = added;
            }
        }
        /// <summary>
        /// Represents the EmailType in the MemberInfoDataItem.
        /// </summary>
        public enum EmailType
        {
            /// <summary>
            /// No explicit values are given, so Html is 0, Text is 1 and Mobile is 2, and a default
            /// EmailType is Html; keep this order if the numbers are stored.
            /// </summary>
            Html,
            Text,
            Mobile
        }
        /// <summary>
        /// Represents the different reasons for unsubscribing from a mailing list.
        /// </summary>
        public enum UnsubscribeReason
        {
            /// <summary>
            /// Values count up from 0 in this order, so adding or moving a member changes the
            /// numbers of the members that follow it.
            /// </summary>
            Normal,
            NoSignup,
            Inappropriate,
            Spam,
            Other
        }
        public class Grouping
        {
            /// <summary>
            /// ID and Name are public fields rather than properties; each constructor sets only the
            /// ones it takes, so the other stays at 0 or null.
            /// </summary>
            public int ID;
            public string Name;
            /// <summary>
            /// No constructor sets groups, so Groups stays null until it is assigned.
            /// </summary>
            private string[] groups;

            /// <summary>
            /// The class has no parameterless constructor, so a serializer has to go through one of
            /// these constructors to create it.
            /// </summary>
            public Grouping(int id)
            {
                this.ID = id;
            }

            public Grouping(string name)
            {
                this.Name = name;
            }

            public Grouping(int id, string name)
            {
                this.ID = id;
                this.Name = name;
            }

            public string[] Groups { get { return this.groups; } set { this.groups = value; } }
        }
        /// <summary>
        /// Merge values sit in the dictionary itself as string pairs, and groupings are kept in
        /// their own property beside them.
        /// </summary>
        public class Merges : List.MCDict<string>
        {
            private List.MCList<List.Grouping> groupings;
            public List.MCList<List.Grouping> Groupings { get { return this.groupings; } set { this.groupings = value; } }
            public Merges() { }
        }
        public sealed class MemberInfoDataItem
        {
            private List.MCList<List.Client> clients;
            private string email;
            private List.EmailType emailType;
            private List.Geo geo;
            private string id;
            /// <summary>
            /// MCDateTime is a struct, so an unset value holds default(DateTime) and not null.
            /// </summary>
            private List.MCDateTime infoChanged;
            private string iP_Opt;
            private string iP_Signup;
            private string language;
            /// <summary>
            /// Maps strings to strings; this class places no limits on the keys or values.
            /// </summary>
            private List.MCDict<string, string> lists;
            private int memberRating;
            private List.Merges merges;
            private List.MCList<List.MemberStaticSegment> staticSegments;
            private string status;
            private List.MCDateTime timestamp;
            private int webID;
            public List.MCList<List.Client> Clients { get { return this.clients; } set { this.clients = value; } }
            public string Email { get { return this.email; } set { this.email = value; } }
            public List.EmailType EmailType { get { return this.emailType; } set { this.emailType = value; } }
            public List.Geo Geo { get { return this.geo; } set { this.geo = value; } }
            public string ID { get { return this.id; } set { this.id = value; } }
            public List.MCDateTime InfoChanged { get { return this.infoChanged; } set { this.infoChanged = value; } }
            public string IP_Opt { get { return this.iP_Opt; } set { this.iP_Opt = value; } }
            public string IP_Signup { get { return this.iP_Signup; } set { this.iP_Signup = value; } }
            public string Language { get { return this.language; } set { this.language = value; } }
            public List.MCDict<string, string> Lists { get { return this.lists; } set { this.lists = value; } }
            public int MemberRating { get { return this.memberRating; } set { this.memberRating = value; } }
            public List.Merges Merges { get { return this.merges; } set { this.merges = value; } }
            public List.MCList<List.MemberStaticSegment> StaticSegments { get { return this.staticSegments; } set { this.staticSegments = value; } }
            public string Status { get { return this.status; } set { this.status = value; } }
            public List.MCDateTime Timestamp { get { return this.timestamp; } set { this.timestamp = value; } }
            public int WebID { get { return this.webID; } set { this.webID = value; } }
            /// <summary>
            /// Initializes a new instance of the MemberInfoDataItem class.
            /// </summary>
            public MemberInfoDataItem(string email, string iD, List.EmailType emailType, string iP_Opt, string iP_Signup, int memberRating, List.MCDateTime infoChanged, int webID,
                string language, List.Merges merges, string status, List.MCDateTime timestamp, List.MCDict<string, string> lists, List.Geo geo, List.MCList<List.Client> clients, List.MCList<List.MemberStaticSegment> staticSegments)
            {
                // Every argument is stored without checks, so null strings, lists and Geo are all
                // accepted.
                this.Email = email;
                this.ID = iD;
                this.EmailType = emailType;
                this.IP_Opt = iP_Opt;
                this.IP_Signup = iP_Signup;
                this.MemberRating = memberRating;
                this.InfoChanged = infoChanged;
                this.WebID = webID;
                this.Language = language;
                this.Merges = merges;
                this.Status = status;
                this.Timestamp = timestamp;
                this.Lists = lists;
                this.Geo = geo;
                this.Clients = clients;
                this.StaticSegments = staticSegments;
            }
        }
        /// <summary>
        /// Wraps a DateTime in a struct, so a value that is never set holds DateTime.MinValue.
        /// </summary>
        public struct MCDateTime
        {
            public DateTime Value;
        }
    }
}
