/*
 * Pairs two flags, Include and Only, for inactive templates.
 */
namespace TelriNia.PowerMailChimp.SL
{
   public sealed class Template_Inactives_Options
   {
      public Template_Inactives_Options(bool include, bool only)
      {
         this.Include = include;
         this.Only = only;
      }

      /// <summary>
      /// Both flags are set to false, which is what bool properties would already hold.
      /// </summary>
      public Template_Inactives_Options()
      {
         this.Include = false;
         this.Only = false;
      }

      public bool Include
      {
         get;
         set;
      }

      public bool Only
      {
         get;
         set;
      }
   }
}
