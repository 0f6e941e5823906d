// Plain stand-in for the host's user and role service, which is not rebuilt here. It holds no users of
// its own: a test or the example fills its map of roles to users through SetUsersInRole.
using System;
using System.Collections.Generic;

namespace Telerik.Security
{
    public class UserManager
    {
        private readonly Dictionary<string, string[]> roles = new Dictionary<string, string[]>();

        public static UserManager Default { get; } = new UserManager();

        public void SetUsersInRole(string role, params string[] users)
        {
            roles[role] = users;
        }

        public string[] GetUsersInRole(string role)
        {
            string[] users;
            return roles.TryGetValue(role, out users) ? users : new string[0];
        }

        /// <summary>The stand-in gives no role unrestricted rights.</summary>
        public string[] GetUnrestrictedRoles()
        {
            return new string[0];
        }
    }
}
