/*
 * Wraps a single template type string.
 */
namespace TelriNia.PowerMailChimp.SL
{
   public sealed class Template_Info_Types_Options
   {
      public Template_Info_Types_Options(string type)
      {
         this.Type = type;
      }

      /// <summary>
      /// Without an argument, Type becomes "user"; the other constructor stores any string, null
      /// included.
      /// </summary>
      public Template_Info_Types_Options()
      {
         this.Type = "user";
      }

      public string Type
      {
         get;
         set;
      }
   }
}
