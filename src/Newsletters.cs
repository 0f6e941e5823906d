using System.Security.Cryptography;
using Nolics.ORMapper.Base;

namespace Telerik.Notifications.Data
{
	/// <summary>
	/// collection defintion for Newsletter
	/// </summary>
	public class Newsletters: Query<Newsletter>
	{
		/// <summary>
		/// creates a new instance.
		/// </summary>
		public Newsletters(): base() { }
	}
}
