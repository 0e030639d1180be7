namespace EvtaTra
{
	/// <summary>
	/// Asks the workspace to open the subscription dialog once its first load completes.
	/// </summary>
	public class Subscription
	{
		public static bool openEditSubscription;
	}
}
