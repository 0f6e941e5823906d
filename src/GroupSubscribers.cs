/*
 * Typed query over GroupSubscriber records, adding nothing to the base Query.
 */
using Nolics.ORMapper.Base;


namespace Telerik.Notifications.Data
{
	public class GroupSubscribers : Query<GroupSubscriber>
	{
		public GroupSubscribers()
		{
		}
	}
}
