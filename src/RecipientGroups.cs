using System.Data.SqlClient;
using Nolics.ORMapper.Base;

#pragma warning disable 0108	// remove new warnings
namespace Telerik.Notifications.Data
{
    /// <summary>
    /// Query class.
    /// </summary>
    public class RecipientGroups : Query<RecipientGroup>
    {
		/// <summary>
		/// Creates new query object for RecipientGroups.
		/// </summary>
		public RecipientGroups()
        {
        }
    }

}
