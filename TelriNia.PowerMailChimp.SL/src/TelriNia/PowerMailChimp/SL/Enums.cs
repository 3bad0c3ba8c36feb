/*
 * Enumerations for campaign statuses, email formats, merge field types and interest grouping
 * types; for each member, ToString returns its exact name, including the lowercase ones.
 */
using Newtonsoft.Json;

namespace TelriNia.PowerMailChimp.SL
{
    public enum Campaign_Status
    {
        sent,
        save,
        paused,
        schedule,
        sending
    }

    public enum EmailType
    {
        Html,
        Text,
        Mobile
    }

    public enum Field_Type
    {
        NotSpecified,
        email,
        text,
        number,
        radio,
        dropdown,
        date,
        address,
        phone,
        url,
        imageurl
    }

    public enum GroupingType
    {
        Checkboxes,
        Radio,
        Dropdown,
        Hidden
    }
}
