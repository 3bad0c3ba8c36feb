/*
 * Part of a partial class that exposes one public event per kind of result and keeps the API key,
 * URI scheme, method name, URL arguments and an error-message map as private properties. Both
 * constructors store the key and choose a scheme, then call Initialize as their last step, so the
 * key and scheme are already set when it runs.
 */
using System;
using System.Collections.Generic;
using TelriNia.PowerMailChimp;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media.Animation;
using System.Xml.Serialization;
using Newtonsoft.Json;
using System.Linq.Expressions;
using System.Windows.Resources;

namespace TelriNia.PowerMailChimp.SL
{
    public partial class PowerMailChimp
    {

        #region "Events"
        /// <summary>
        /// Only some of the delegates (PowerMailChimp.ReportsFoldersDelegates.cs) have a matching event in this part of the class.
        /// </summary>
        public event dlgLists evtLists;
        public event dlgList evtList;
        public event dlgFolderList evtFolderList;
        public event dlgTemplatesList evtTemplatesList;
        public event dlgListBatchSubscribe evtListBatchSubscribe;
        public event dlgMergeVarAdded evtMergeVarAdded;
        public event dlgMergeVarAdded_V2 evtMergeVarAdded_V2;
        public event dlgListMergeVars evtListMergeVars;
        public event dlgListInterestGroupingAdd evtListInterestGroupingAdd;
        public event dlgListInterestGroupAdd evtListInterestGroupAdd;
        public event dlgListInterestGroupings evtListInterestGroupings;
        public event dlgListStaticSegmentAdd evtListStaticSegmentAdd;
        public event dlgListStaticSegmentMembersAdd evtListStaticSegmentMembersAdd;
        public event dlgListInterestGroupDel evtListInterestGroupDel;
        public event dlgListTemplates evtListTemplates;
        public event dlgListTemplateInfo evtListTemplateInfo;
        public event dlgGenerateText evtGenerateText;
        public event dlgListCampaigns evtListCampaigns;
        #endregion
        /// <summary>
        /// Set only in the constructors in this part; no other code here changes it.
        /// </summary>
        private string ApiKey { get; set; }
        private string MethodName { get; set; }
        private string UriScheme { get; set; }
        private string URLArguments { get; set; }
        private Dictionary<string, string> ErrorMessage { get; set; }

        /// <summary>
        /// Always uses http as the scheme; use the other constructor to pick one.
        /// </summary>
        public PowerMailChimp(string APIKey)
        {
            this.ApiKey = APIKey;
            this.UriScheme = @"http";
            Initialize();
        }
        public PowerMailChimp(string APIKey, string UriScheme)
        {
            this.ApiKey = APIKey;
            // Null, empty or whitespace-only input falls back to http: "  " gives "http", while
            // "https" is kept unchanged.
            this.UriScheme = !string.IsNullOrWhiteSpace(UriScheme) ? UriScheme : @"http";
            Initialize();
        }
    }
}
