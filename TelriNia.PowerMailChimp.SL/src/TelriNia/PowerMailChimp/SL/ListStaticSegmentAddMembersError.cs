/*
 * Carries one failed entry from a static segment add-members call: its code, email and message, as
 * settable strings.
 */
namespace TelriNia.PowerMailChimp.SL
{
   public sealed class ListStaticSegmentAddMembersError
   {
      public ListStaticSegmentAddMembersError(string code, string email, string msg)
      {
         this.Code = code;
         this.Email = email;
         this.Msg = msg;
      }

      /// <summary>
      /// Leaves all three strings null until they are set.
      /// </summary>
      public ListStaticSegmentAddMembersError() {}

      public string Code
      {
         get;
         set;
      }

      public string Email
      {
         get;
         set;
      }

      public string Msg
      {
         get;
         set;
      }
   }
}
