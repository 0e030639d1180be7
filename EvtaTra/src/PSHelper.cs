/*
 * Declares relation and permission enums whose zero value carries several aliases, plus handler
 * delegates for constraint and update exception events.
 */
using Microsoft.Win32;


namespace EvtaTra
{
	#region enums

	public enum RelationType
	{
		Any = 0,

		Favorite = 1,

		Dependency = 2,

		All = 0,
		None = 0,
		MinValue = 0,
		MaxValue = 2
	}
	public enum PermissionType
	{
		Any = 0,

		/// <summary>
		/// Numeric order runs Reader, Contributor, Manager, so MaxValue equals Manager.
		/// </summary>
		Manager = 3,

		Contributor = 2,

		Reader = 1,

		All = 0,
		None = 0,
		MinValue = 0,
		MaxValue = 3
	}

	#endregion //enums


	public delegate void InvalidConstraintExceptionEventHandler(object sender, InvalidConstraintExceptionEventArgs e);
	public delegate void UpdateExceptionEventHandler(object sender, UpdateExceptionEventArgs e);
}
