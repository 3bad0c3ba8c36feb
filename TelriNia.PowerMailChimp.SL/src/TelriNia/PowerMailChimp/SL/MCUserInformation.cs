/*
 * Holds one person's details as six settable strings, including OType and OID. The full
 * constructor copies its arguments in order; the parameterless one leaves them all null.
 */
namespace TelriNia.PowerMailChimp.SL
{
   public sealed class MCUserInformation
   {
      public MCUserInformation(string firstName, string lastName, string emailAddress, string oType, string oID, string marketingGroups)
      {
         this.FirstName = firstName;
         this.LastName = lastName;
         this.EmailAddress = emailAddress;
         this.OType = oType;
         this.OID = oID;
         this.MarketingGroups = marketingGroups;
      }

      public MCUserInformation() {}

      public string FirstName
      {
         get;
         set;
      }

      public string LastName
      {
         get;
         set;
      }

      public string EmailAddress
      {
         get;
         set;
      }

      public string OType
      {
         get;
         set;
      }

      public string OID
      {
         get;
         set;
      }

      /// <summary>
      /// A single string, not a collection; any splitting is left to callers.
      /// </summary>
      public string MarketingGroups
      {
         get;
         set;
      }
   }
}
