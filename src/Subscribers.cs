using Nolics.ORMapper.Base;

namespace Telerik.Notifications.Data
{
    #region Class Subscribers
    /// <summary>
	/// A collection of persistent Subscriber objects
	/// </summary>
    public class Subscribers : Query<Subscriber>
     {
        /// <summary>
        /// Parameterless and empty, so all query behaviour comes from Query&lt;Subscriber&gt;.
        /// </summary>
        public Subscribers()
        {
        }
    }

    #endregion
}
