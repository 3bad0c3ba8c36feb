/*
 * A dictionary keyed by string that adds nothing beyond a parameterless constructor.
 */
using System.Collections.Generic;

namespace TelriNia.PowerMailChimp.Types
{
    public class MCDict<T> : Dictionary<string, T>
    {
        public MCDict()
        {
        }
    }
}
