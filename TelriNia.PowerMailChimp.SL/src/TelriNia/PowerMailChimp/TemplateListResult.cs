/*
 * Holds one template listing: user, gallery and base template lists, a single TempInfo entry and a
 * list of id strings, all as plain settable properties.
 */
using System.Collections.Generic;

namespace TelriNia.PowerMailChimp
{
    public sealed class TemplateListResult
    {
        private List<string> _success_ids;
        /// <summary>
        /// An array of successful addLists.
        /// </summary>
        public List<string> Success_Ids
        {
            get { return _success_ids; }
            set { _success_ids = value; }
        }

        private TemplateListInfo _templateInfo;
        public TemplateListInfo TempInfo { get { return _templateInfo; } set { _templateInfo = value; } }

        /// <summary>
        /// None of these lists is initialized here, so each stays null until assigned.
        /// </summary>
        public List<TemplateListInfo> UserTemplates { get; set; }
        public List<TemplateListInfo> GalleryTemplates { get; set; }
        public List<TemplateListInfo> BaseTemplates { get; set; }
    }
}
