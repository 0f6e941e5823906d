/*
 * Keeps named string variables per application in the store. Writes create or update the variable,
 * and reads default to an empty string. Calls on one provider instance are serialized by locking
 * that instance. GetFirstAdmin picks the first user of the first unrestricted role that has any
 * users.
 */
using System;
using System.IO;
using System.Security.Principal;
using Telerik.Notifications.Data.Resources;
using Telerik.Notifications.Data.Mailing;

namespace Telerik.Notifications.Data
{
    public partial class DefaultProvider
    {
        public override void SetVariable(string name, string value)
        {
            lock (this)
            {
                Nolics.ORMapper.Base.Transaction trans = new Nolics.ORMapper.Base.Transaction();
                

                Variable var = new Variable();
                var.Application = app;
                var.Name = name;

                Variable load = (Variable)Nolics.ORMapper.Base.OdbClass.LoadByPrimaryKey(var, odbProvider,
                    Nolics.ORMapper.Base.ObDataCache.Current);

                // For an unknown name, the probe itself is created as the new row and assigned to
                // load, so the value below lands on it. An existing row is joined and updated
                // instead.
                if (load == null)
                    trans.Create(load = var, odbProvider);
                else
                    trans.Join(load);

                load.Value = value;
                trans.Commit();
            }
        }

        public override string GetVariable(string name)
        {
            lock (this)
            {
                Variable var = new Variable();
                var.Application = app;
                var.Name = name;

                Variable load = (Variable)Nolics.ORMapper.Base.OdbClass.LoadByPrimaryKey(var, odbProvider,
                    Nolics.ORMapper.Base.ObDataCache.Current);

                if (load != null)
                    return load.Value;


                // A missing variable reads as an empty string, the same as one stored empty.
                return String.Empty;
            }
        }

        private string GetFirstAdmin()
        {
            foreach (string role in Telerik.Security.UserManager.Default.GetUnrestrictedRoles())
            {
                string[] users = Telerik.Security.UserManager.Default.GetUsersInRole(role);
                if (users.Length > 0)
                {
                    return users[0];
                }
            }
            // If no unrestricted role holds a user, an empty string is returned.
            return String.Empty;
        }
    }
}
