using System.Collections.Generic;
using System.Linq;

namespace VIGILClient.Garbenia.API
{
    /// <summary>
    /// Represents information about a Scope, derived from a Keyholder, Customer, Door, Area, or Operator.
    /// </summary>
    public class Scope
    {
        /// <summary>
        /// Display name of the scope.
        /// </summary>
        public string Name { get; set; }
        public string Id { get; set; }
    }

    /// <summary>
    /// Wraps a response holding multiple scopes.
    /// </summary>
    public class GetScopeResponse
    {
        /// <summary>
        /// The list of Scope.
        /// </summary>
        public System.Collections.Generic.IList<Scope> Values { get; set; }
    }
}
