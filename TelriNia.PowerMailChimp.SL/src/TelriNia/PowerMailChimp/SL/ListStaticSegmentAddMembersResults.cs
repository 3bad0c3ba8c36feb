/*
 * Pairs an integer Success value with a list of per-member error records for a static segment
 * add-members call.
 */
using System.Collections.Generic;

namespace TelriNia.PowerMailChimp.SL
{
   public sealed class ListStaticSegmentAddMembersResults
   {
      public ListStaticSegmentAddMembersResults(List<ListStaticSegmentAddMembersError> errors, int success)
      {
         this.Errors = errors;
         this.Success = success;
      }

      /// <summary>
      /// Errors stays null, not an empty list, until it is assigned.
      /// </summary>
      public ListStaticSegmentAddMembersResults() {}

      public List<ListStaticSegmentAddMembersError> Errors
      {
         get;
         set;
      }

      public int Success
      {
         get;
         set;
      }
   }
}
