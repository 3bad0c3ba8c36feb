/*
 * Describes one template entry as plain settable properties, with an Error string carried
 * alongside the data. The full constructor only copies its seven arguments; the parameterless one
 * leaves the strings null, Id at 0 and EditSource false.
 */
namespace TelriNia.PowerMailChimp.SL
{
   public sealed class ListTemplatesResults
   {
      public ListTemplatesResults(int id, string name, string layout, string previewImage, string dateCreated, bool editSource, string error)
      {
         this.Id = id;
         this.Name = name;
         this.Layout = layout;
         this.PreviewImage = previewImage;
         this.DateCreated = dateCreated;
         this.EditSource = editSource;
         this.Error = error;
      }

      public ListTemplatesResults() {}

      public int Id
      {
         get;
         set;
      }

      public string Name
      {
         get;
         set;
      }

      public string Layout
      {
         get;
         set;
      }

      public string PreviewImage
      {
         get;
         set;
      }

      /// <summary>
      /// Kept as raw text; nothing here parses or checks the date.
      /// </summary>
      public string DateCreated
      {
         get;
         set;
      }

      public bool EditSource
      {
         get;
         set;
      }

      public string Error
      {
         get;
         set;
      }
   }
}
