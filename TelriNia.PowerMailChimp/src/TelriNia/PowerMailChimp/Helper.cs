/*
 * Nests an account-details record inside Helper. The constructor fills all five values at once,
 * and each value stays publicly settable afterwards.
 */
namespace TelriNia.PowerMailChimp
{
    public class Helper
    {
        public sealed class AccountDetails
        {
            /// <summary>
            /// The parameter order differs from the assignment order, so callers must pass userID
            /// and username first, then the two flags, then timezone.
            /// </summary>
            public AccountDetails(string userID, string username, bool isApproved, bool isTrial, string timezone)
            {
                IsApproved = isApproved;
                IsTrial = isTrial;
                Timezone = timezone;
                UserID = userID;
                Username = username;
            }

            public bool IsApproved
            {
                get;
                set;
            }

            public bool IsTrial
            {
                get;
                set;
            }

            public string Timezone
            {
                get;
                set;
            }

            public string UserID
            {
                get;
                set;
            }

            public string Username
            {
                get;
                set;
            }
        }
    }
}
