using System;
using System.Linq;

namespace TelriNia.PowerMailChimp
{
    /// <summary>
    /// Plain holder for one template row. TemplateID is an int, but FolderId and DateCreated are
    /// kept as the raw strings.
    /// </summary>
    public sealed class TemplateListInfo
    {
        private int _templateId;
        /// <summary>
        /// Column containing an individual template's unique id.
        /// </summary>
        public int TemplateID { get { return _templateId; } set { _templateId = value; } }

        private string _templateName;
        /// <summary>
        /// Column containing an individual template's name.
        /// </summary>
        public string Name { get { return _templateName; } set { _templateName = value; } }

        private string _templateLayout;
        /// <summary>
        /// Column containing an individual template's layout value.
        /// </summary>
        public string Layout { get { return _templateLayout; } set { _templateLayout = value; } }

        private string _templateCategory;
        /// <summary>
        /// Column containing an individual template's category.
        /// </summary>
        public string Category { get { return _templateCategory; } set { _templateCategory = value; } }

        private string _templatePreviewImage;
        /// <summary>
        /// Column containing an individual template's preview image URL.
        /// </summary>
        public string PreviewImageUrl { get { return _templatePreviewImage; } set { _templatePreviewImage = value; } }

        private string _templateDateCreated;
        /// <summary>
        /// Column containing an individual template's creation date.
        /// </summary>
        public string DateCreated { get { return _templateDateCreated; } set { _templateDateCreated = value; } }

        /// <summary>
        /// Defaults to false until set.
        /// </summary>
        private bool _templateActive;
        /// <summary>
        /// Column containing an individual template's current inactive/active status.
        /// </summary>
        public bool Active { get { return _templateActive; } set { _templateActive = value; } }

        private bool _templateEditSource;
        /// <summary>
        /// Column containing an individual template's current set editSource value.
        /// </summary>
        public bool EditSource { get { return _templateEditSource; } set { _templateEditSource = value; } }

        /// <summary>
        /// Kept as a string, unlike TemplateID and the int FolderId in folder results.
        /// </summary>
        private string _templateFolderId;
        /// <summary>
        /// Column containing an individual template's current folderId value.
        /// </summary>
        public string FolderId { get { return _templateFolderId; } set { _templateFolderId = value;} }
    }

    /// <summary>
    /// Filter options for a template listing. The bool members default to false, matching the
    /// defaults the comments below describe. The string members stay null until set.
    /// </summary>
    public sealed class TemplateFilters
    {
        private string _templateCategory;
        //varchar optional - an optional tag to filter by - when not supplied, no tag-based filtering is done - when supplied, only template matching the tag are returned
        public string Category { get { return _templateCategory; } set { _templateCategory = value; } }

        private string _templateFolderId;
        //varchar optional - filter by template in a specific folder. this handles folders for user-created templates
        public string FolderID { get { return _templateFolderId; } set { _templateFolderId = value; } }

        private bool _templateInclInactive;
        //boolean optional defaults to false - unless otherwise requested, only active templates are returned - set this to true to to get inactive templates
        public bool IncludeInactive { get { return _templateInclInactive; } set { _templateInclInactive = value; } }

        /// <summary>
        /// Setting this to true narrows results to inactive templates, whatever IncludeInactive
        /// says.
        /// </summary>
        private bool _templateInactiveOnly;
        //boolean optional defaults to false - when this is set to true, no other templates will be returned other than ones that are currently inactive - this very specifically prohibits any other type of templates from being returned
        public bool InactiveOnly { get { return _templateInactiveOnly; } set { _templateInactiveOnly = value; } }

        private bool _templateIncludeDragDrop;
        //boolean optional defaults to false - set this to true to include new, drag-and-drop templates
        public bool IncludeDragDrop { get { return _templateIncludeDragDrop; } set { _templateIncludeDragDrop = value; } }
    }

    public static class Folder
    {
        /// <summary>
        /// The lowercased member names are sent as the folder type, so the spelling matters more
        /// than the order.
        /// </summary>
        public enum Type { Campaign, AutoResponder, Template}
    }
}
