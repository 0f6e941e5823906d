/*
 * Query type over RecipientRole rows, adding nothing to its base.
 */
using Nolics.ORMapper.Base;

namespace Telerik.Notifications.Data
{
	public class RecipientRoles : Query<RecipientRole>
	{
		public RecipientRoles()
		{
		}
	}
}
