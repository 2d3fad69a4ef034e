using System.Collections.Generic;

namespace Bralerio.Shared.DataAccess
{
    /// <summary>
    /// Named parameters of a query or command, such as "@id", with their values.
    /// </summary>
    public class DBParameters : Dictionary<string, object>
    {
    }
}
