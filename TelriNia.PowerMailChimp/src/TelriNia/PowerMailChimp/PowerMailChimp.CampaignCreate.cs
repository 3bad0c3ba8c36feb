#region Usings

using System;
using System.Collections.Generic;
using System.Linq;
using TelriNia.PowerMailChimp.Types;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using Newtonsoft.Json.Linq;
using Newtonsoft.Json.Serialization;
using static TelriNia.PowerMailChimp.Types.Campaign;
using static TelriNia.PowerMailChimp.Types.Campaign.Content;

#endregion

namespace TelriNia.PowerMailChimp
{
    public partial class PowerMailChimp
    {
        # region "Campaign Functions"

        #region "LORRETOR Campaignd - Campaign Create"

        /// <summary>
        /// Create a new campaign
        /// </summary>
        /// <param name="CampaignType">Type</param>
        /// <param name="Options">Options</param>
        /// <param name="Content">Content</param>
        /// <param name="SegmentOpts">Segment Options - Optional</param>
        /// <param name="TypeOpts">Type Options - Optional</param>
        public string CampaignCreate(Types.Campaign.Type CampaignType, Options Options, Types.Campaign.Content.Base Content,
            SegmentOptions SegmentOpts, TypeOptions TypeOpts)
        {
            // Every key goes through Dictionary.Add, so adding the same key twice throws
            // ArgumentException; each branch below must add a key at most once.
            Dictionary<string, string> thisData = new System.Collections.Generic.Dictionary<string, string>();

            thisData.Add("type", CampaignType.ToString().ToLower());

            //Add Selected Options
            if (Options.FacebookPost != null)
            {
                if (Options.FacebookPost.Count > 0)
                {
                    //Iterate through FB Post parameters
                    int i = 0;
                    foreach (string s in Options.FacebookPost)
                    {
                        // Posts are keyed by position from zero, so a list of two values gives
                        // options[fb_0] and options[fb_1].
                        thisData.Add("options[fb_" + i + "]", s);
                        i += 1;
                    }

                    // The comments flag is sent only when at least one post entry exists, and it
                    // defaults to "false" when FacebookComments is null.
                    thisData.Add("options[fb_comments]", Options.FacebookComments.HasValue
                        ? Options.FacebookComments.Value.ToString().ToLower()
                        : "false");
                }
            }

            // List ID
            thisData.Add("options[list_id]", Options.ListID);

            // Subject
            thisData.Add("options[subject]", Options.Subject);

            // From Email
            thisData.Add("options[from_email]", Options.FromEmail);

            // From Name
            thisData.Add("options[from_name]", Options.FromName);

            // To Name
            thisData.Add("options[to_name]", Options.ToName);

            // Templae ID - Optional
            if (Options.TemplateID != 0) thisData.Add("options[template_id]", Options.TemplateID.ToString());

            // Gallery Template ID - Optional
            if (Options.GalleryTemplateID != 0) thisData.Add("options[gallery_template_id]", Options.GalleryTemplateID.ToString());

            // Base Template ID - Optional
            if (Options.BaseTemplateID != 0) thisData.Add("options[base_template_id]", Options.BaseTemplateID.ToString());

            // Folder ID - Optional
            if (Options.FolderID != 0) thisData.Add("options[folder_id]", Options.FolderID.ToString());

            // Tracking
            if (Options.Tracking != null)
            {
                var t = Options.Tracking;

                thisData.Add("options[tracking][opens]", t.Opens.ToString().ToLower());
                thisData.Add("options[tracking][html_clicks]", t.HtmlClicks.ToString().ToLower());
                thisData.Add("options[tracking][text_clicks]", t.TextClicks.ToString().ToLower());

            } else
            {
                // Default tracking values.
                thisData.Add("options[tracking][opens]", "true");
                // Without a Tracking object, text_clicks is left out of the request entirely, not
                // sent as false.
                thisData.Add("options[tracking][html_clicks]", "false");
            }


            // Title - Optional
            if (!string.IsNullOrWhiteSpace(Options.Title)) thisData.Add("options[title]", Options.Title.Trim());

            // Authenticate - True / false
            thisData.Add("options[authenticate]", !Options.Authenticate.HasValue ? "false" : Options.Authenticate.ToString().ToLower());

            // With Analytics null, no analytics fields are sent.
            var analytics = Options.Analytics;
            if (analytics != null)
            {
                // Analytics - Array of Google Analytics sources
                int i = 0;
                foreach (KeyValuePair<string, string> param in analytics)
                {
                    // Each dictionary entry gets its own index, so two entries {a:x, b:y} give
                    // options[analytics][0][a] and options[analytics][1][b].
                    thisData.Add("options[analytics][" + i + "][" + param.Key + "]", param.Value);
                    i += 1;
                }
            }

            // AutoFooter is sent only when set, unlike the flags below, which are sent as "false"
            // when null.
            if (Options.AutoFooter.HasValue) thisData.Add("options[auto_footer]", Options.AutoFooter.ToString().ToLower());

            // Inline CSS - Optional - true / false
            thisData.Add("options[inline_css]", !Options.InlineCss.HasValue ? "false" : Options.InlineCss.ToString().ToLower());

            // Generate Text - Optional - true / false
            thisData.Add("options[generate_text]", !Options.GenerateText.HasValue ? "false" : Options.GenerateText.ToString().ToLower());

            // Auto Tweet - true / false
            thisData.Add("options[auto_tweet]", !Options.AutoTweet.HasValue ? "false" : Options.AutoTweet.ToString().ToLower());

            // Timewarp - true / false
            thisData.Add("options[timewarp]", !Options.Timewarp.HasValue ? "false" : Options.Timewarp.ToString().ToLower());

            // Ecomm360 - Optional - true / false
            if (Options.Ecomm360.HasValue) thisData.Add("options[ecomm360]", Options.Ecomm360.ToString().ToLower());

            // Content
            string contentType = string.Empty;

            // The exact runtime type is matched, so a subclass of Base, Archive, Html or Template
            // adds no content fields.
            if (Content.GetType() == typeof(Base))
            {
                // Content : Text
                thisData.Add("content[text]", Content.Text);
            } else if (Content.GetType() == typeof(Archive))
            {
                // Content : Archive
                var c = (Archive) Content;

                // Content - Archive - Required - Max length 16MB
                if (!string.IsNullOrWhiteSpace(c.ARCHIVE)) thisData.Add("content[archive][content]", c.ARCHIVE);

                // Content - Archive - Type - Optional - Enumeration
                if (c.ArchiveType.HasValue) thisData.Add("content[archive][type]", c.ArchiveType.ToString());

            } else if (Content.GetType() == typeof(Html))
            {
                // Content : HTML
                var c = (Html) Content;

                // Content - HTML - Required - max length 16MB
                if (!string.IsNullOrWhiteSpace(c.HTML)) thisData.Add("content[html]", c.HTML);

                // Content - URL - Optional - address to pull content from URL
                if (!string.IsNullOrWhiteSpace(c.Url)) thisData.Add("content[url]", c.Url);

                // Content - Text - Optional
                if (!string.IsNullOrWhiteSpace(c.Text)) thisData.Add("content[text]", c.Text);

            } else if (Content.GetType() == typeof(Template))
            {
                // Content : Template
                var c = (Template) Content;

                // Content - Template - Main - Optional - Default Content Section
                if (!string.IsNullOrWhiteSpace(c.Main)) thisData.Add("content[sections][main]", c.Main);

                // Content - Template - Header - Optional
                if (!string.IsNullOrWhiteSpace(c.Header)) thisData.Add("content[sections][header]", c.Header);

                // Content - Template - Footer - Optional
                if (!string.IsNullOrWhiteSpace(c.Footer)) thisData.Add("content[sections][footer]", c.Footer);

                // Content - Template - Header Image - Optional
                if (!string.IsNullOrWhiteSpace(c.HeaderImage)) thisData.Add("content[sections][header_image]", c.HeaderImage);

                // Content - Template - Side Column - Optional 
                if (!string.IsNullOrWhiteSpace(c.SideColumn)) thisData.Add("content[sections][sidecolumn]", c.SideColumn);
            }

            // Segment Opts - Optional
            if (SegmentOpts != null)
            {
                // Any Match value other than all is sent as "any".
                thisData.Add("segment_opts[match]", SegmentOpts.Match == Match.AND ? "all" : "any");

                int count = 0;
                // With Conditions null or empty, only the match rule is sent and no conditions are
                // added.
                if (SegmentOpts.Conditions != null)
                    foreach (SegmentCondition s in SegmentOpts.Conditions)
                    {
                        // The field name is "merge" plus the given Field, so a Field of "1" is
                        // sent as "merge1".
                        thisData.Add("segment_opts[conditions][" + count + "][field]", "merge" + s.Field); //<* The merge var to apply the segmentation logic on. Example: FNAME
                        thisData.Add("segment_opts[conditions][" + count + "][op]", s.Op); // <* One of "eq", "ne", "gt", "lt", "like", or "nlike"
                        thisData.Add("segment_opts[conditions][" + count + "][value]", s.Value); // <* The value passed to the operator in the context of the field.

                        // Extra is added only when it holds non-whitespace text; Field, Op and
                        // Value are always added, even when null.
                        if (!string.IsNullOrWhiteSpace(s.Extra))
                            thisData.Add("segment_opts[conditions][" + count + "][extra]", s.Extra);
                        // The counter keeps the condition indexes contiguous from zero.
                        count += 1;
                    }
            }


            // Type Options - Optional
            if (TypeOpts != null)
            {

                //URL
                thisData.Add("type_opts[url]", TypeOpts.Url);

                //Schedule? - Boolean
                thisData.Add("type_opts[schedule]", !TypeOpts.Schedule.HasValue ? "false" : TypeOpts.Schedule.ToString().ToLower());

                //Schedule Hour
                thisData.Add("type_opts[schedule_hour]", string.IsNullOrWhiteSpace(TypeOpts.ScheduleHour) ? "0" : TypeOpts.ScheduleHour);

                //Schedule Weekday
                thisData.Add("type_opts[schedule_weekday]", string.IsNullOrWhiteSpace(TypeOpts.ScheduleWeekday) ? "" : TypeOpts.ScheduleWeekday);

                //Schedule Schedule MonthDay
                thisData.Add("type_opts[schedule_monthday]", string.IsNullOrWhiteSpace(TypeOpts.ScheduleMonthday) ? "" : TypeOpts.ScheduleMonthday);

                //Split Test?
                thisData.Add("type_opts[split_test]", TypeOpts.SplitTest.ToString().ToLower());

                //Pick Winner?
                thisData.Add("type_opts[pick_winner]", TypeOpts.PickWinner.ToString().ToLower());

                //Wait units
                thisData.Add("type_opts[wait_units]", TypeOpts.WaitUnits != null ? TypeOpts.WaitUnits.Value.ToString() : "60");

                //Split Size
                thisData.Add("type_opts[split_size]", TypeOpts.SplitSize != null ? TypeOpts.SplitSize.Value.ToString() : "25");

                // When the campaign is a Split Testing campaign, an additional set of parameters is required:
                if (TypeOpts.SplitTest == SegmentOption.FromName)
                {

                    // Both A/B variants are sent as given; if either is null, it is passed through
                    // to SendMethodRequest as null.
                    thisData.Add("type_opts[from_name_a]", TypeOpts.FromNameA);
                    thisData.Add("type_opts[from_name_b]", TypeOpts.FromNameB);

                    thisData.Add("type_opts[from_email_a]", TypeOpts.FromEmailA);

                    thisData.Add("type_opts[from_email_b]", TypeOpts.FromEmailB);
                }

                // The subject pair is sent when the split test is on the subject.
                if (TypeOpts.SplitTest == SegmentOption.Subject)
                {

                    thisData.Add("type_opts[subject_a]", TypeOpts.SubjectA);

                    thisData.Add("type_opts[subject_b]", TypeOpts.SubjectB);

                }

                // Offset and event options
                thisData.Add("type_opts[offset-units]", TypeOpts.OffsetUnits.ToString().ToLower());

                // Zero or a negative offset time is left out, while the offset units and direction
                // are always sent.
                if (TypeOpts.OffsetTime > 0)
                    thisData.Add("type_opts[offset-time]",  TypeOpts.OffsetTime.ToString());

                thisData.Add("type_opts[offset-dir]", TypeOpts.OffsetDir.ToString().ToLower());

                // When Event is null the request still names aff_signup, but the check below reads
                // Event itself, so a null Event takes the optional date-merge path.
                thisData.Add("type_opts[event]", TypeOpts.Event != null ? TypeOpts.Event.Value.ToString() : "aff_signup");

                // For aff_signup and agg_signup the date-merge field is always sent, so
                // EventDatemerge must be non-null here or ToLower throws NullReferenceException.
                if(TypeOpts.Event.HasValue && (TypeOpts.Event.Value.ToString() == "aff_signup" || TypeOpts.Event.Value.ToString() == "agg_signup"))
                {

                    thisData.Add("type_opts[event-datemerge]", TypeOpts.EventDatemerge.ToLower());

                }
                else
                {
                    if (!string.IsNullOrWhiteSpace(TypeOpts.EventDatemerge))
                        thisData.Add("type_opts[event-datemerge]", TypeOpts.EventDatemerge.ToLower());

                }
            }
            // The raw JSON reply is returned unchanged when no error is found.
            string lorretorJson = SendMethodRequest("/campaigns/create", thisData);

            // This check matches "error" anywhere in the reply, including inside a successful
            // campaign's own text, and JObject.Parse then expects a top-level object with an
            // "error" token.
            if (lorretorJson.Contains("error"))
                throw new Exception(JObject.Parse(lorretorJson).SelectToken("error").ToString());

            return lorretorJson;
        }

        /// <summary>
        /// Create a new campaign
        /// </summary>
        /// <param name="CampaignType">Type</param>
        /// <param name="Options">Options</param>
        /// <param name="Content">Content</param>
        /// <param name="SegmentOpts">Segment Options - Optional</param>
        public string CampaignCreate(Types.Campaign.Type CampaignType, Options Options, Types.Campaign.Content.Base Content,
            SegmentOptions SegmentOpts)
        {
            // This overload passes no type options, so no type_opts fields are sent.
            return CampaignCreate(CampaignType, Options, Content, SegmentOpts, null);
        }

        /// <summary>
        /// Create a new campaign
        /// </summary>
        /// <param name="CampaignType">Type</param>
        /// <param name="Options">Options</param>
        /// <param name="Content">Content</param>
        public string CampaignCreate(Types.Campaign.Type CampaignType, Options Options, Types.Campaign.Content.Base Content)
        {
            // With both segment and type options null, only the type, options and content fields
            // are sent.
            return CampaignCreate(CampaignType, Options, Content, null, null);
        }


        #endregion



        #endregion
    }
}
