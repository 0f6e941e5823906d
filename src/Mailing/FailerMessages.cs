using Nolics.ORMapper.Base;



namespace Telerik.Notifications.Data.Mailing
{
    //' <summary>
    //' A datasource 'helper' class to execute statements and generate 'FailerMessage' objects
    //' </summary>
	
	
	public class FailerMessages : Query<FailerMessage>
    {
        #region GENERATED DATA LAYER CODE
		
		/// <summary>
		/// Query type for FailerMessage; the parameterless constructor adds nothing to the Query
		/// base.
		/// </summary>
		public FailerMessages()
		{
		}


        #endregion
    }
}
