namespace EvtaTra
{
	/// <summary>
	/// Statistics tab of a project: its computed schedule and progress fields and the number of
	/// items of each type it holds.
	/// </summary>
	public class UserControlStatisticsProject : UserControlScreenStatistics
	{
		private static readonly string[] fieldNames = { "Status", "Percent Completed", "On Schedule", "Start Date", "End Date",
			"Actual Start Date", "Actual End Date", "Duration", "Required Effort", "Assigned To (List)" };
		private static readonly EntityType[] counted = { EntityType.Project, EntityType.Task, EntityType.Issue, EntityType.Document,
			EntityType.Note, EntityType.Event, EntityType.Contact };

		protected override void AddFigures(DataSetOnProject.EntitiesRow e)
		{
			foreach (string fieldName in fieldNames)
			{
				AddFigure(fieldName, Util.GetDisplayValue(e, FormWorkspace.getString(fieldName)));
			}
			foreach (EntityType t in counted)
			{
				AddFigure(FormWorkspace.getString("Number of " + t + "s"), Util.CountEntities(e, t));
			}
		}
	}
}
