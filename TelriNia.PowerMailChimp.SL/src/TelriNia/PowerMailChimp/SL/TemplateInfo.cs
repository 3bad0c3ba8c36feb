/*
 * Holds a template's source, preview, string-keyed default content and section names; the two
 * collections start empty, while Source, Preview and Error start null.
 */
using System.Collections.Generic;

namespace TelriNia.PowerMailChimp.SL
{
   public sealed class TemplateInfo
   {
      public TemplateInfo() {}

      public string Source
      {
         get;
         set;
      }

      public string Preview
      {
         get;
         set;
      }

      public Dictionary<string, string> DefaultContent = new Dictionary<string, string>();
      public List<string> Sections = new List<string>();
      public string Error
      {
         get;
         set;
      }
   }
}
