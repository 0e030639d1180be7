/*
 * Defines permission scope levels, where All is an alias for CurrentItemSubitems with value 4.
 */
namespace EvtaTra
{
    #region Enums

    public enum PermissionLevelFlags : int
    {
        None = 0,

        CurrentItem = 1,

        SubItems = 2,

        CurrentItemSubitems = 4,

        All = CurrentItemSubitems
	}

	#endregion
}
