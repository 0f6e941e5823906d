/*
 * Groups queries Group objects and adds no members of its own.
 */
using Nolics.ORMapper.Base;

namespace Telerik.Notifications.Data
{
    public class Groups : Query<Group>
    {        
    }

}
