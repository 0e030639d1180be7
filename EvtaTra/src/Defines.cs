using System;
using System.Windows.Forms;

using DataSetTorleLio = EvtaTra.DataSetOnProject;
namespace EvtaTra
{
    #region Public Delegates
    /// <summary>
    /// Gets the entity from a master container which holds the child containers.
    /// </summary>
    /// <param name="state">Current master container.</param>
    /// <returns>Current child container from current master container.</returns>
    public delegate DataSetTorleLio.EntitiesRow GetEntityIteration(
        Object state);
    #endregion Public Delegates
 
    #region Public Enumerations
    /// <summary>
    /// Specifies the controller mode to initialize for the forest and tree views.
    /// </summary>
    public enum EntityMode
    {
        /// <summary>
        /// Initializes forest and tree wih the entities hierarchically arranged.
        /// </summary>
        Hierarchy,

        /// <summary>
        /// Initializes forest and trees grouped by entity type.
        /// </summary>
        Favorites
    }

    /// <summary>
    /// Defines invoker action types.
    /// </summary>
    public enum ActionType
    {
        /// <summary>
        /// Marker, value 0 is same as 'None', 'All' or 'Any'.
        /// </summary>
        MinValue = 0,
        /// <summary>
        /// Marker, value 0 is same as 'All' or 'Any'.
        /// </summary>
        Any = 0,
        /// <summary>
        /// Marker, value 0 is same as 'Any'.
        /// </summary>
        None = 0,
        /// <summary>
        /// Marker, value 0 is same as 'Any'.
        /// </summary>
        All = 0,
        /// <summary>
        /// Real actions start at 1 because value 0 is shared by MinValue, Any, None and All. Those
        /// four are one value, so a switch can carry only one of them as a case label, and ToString
        /// on 0 may print any of the four names. Values run in groups of three (addition, removal,
        /// update) for entities 1 to 3, relations 4 to 6, permissions 7 to 9 and user permissions
        /// 10 to 12.
        /// </summary>
        EntityAddition = 1,
        EntityRemoval = 2,
        EntityUpdate = 3,
        RelationAddition = 4,
        RelationRemoval = 5,
        RelationUpdate = 6,
        PermissionAddition = 7,
        PermissionRemoval = 8,
        PermissionUpdate = 9,
        UserPermissionAddition = 10,
        UserPermissionRemoval = 11,
        UserPermissionUpdate = 12,
        TextMessage = 13,
        /// <summary>
        /// MaxValue equals Reminder, so a loop from MinValue + 1 to MaxValue inclusive visits all
        /// fourteen actions. A new action needs MaxValue raised with it, or such loops skip it.
        /// </summary>
        Reminder = 14,
        /// <summary>
        /// Marker.
        /// </summary>
        MaxValue = 14
    }

    /// <summary>
    /// Defines available entity types.
    /// </summary>
    public enum EntityType
    {
        /// <summary>
        /// Marker, value 0 is same as 'None', 'All' or 'Any'.
        /// </summary>
        MinValue = 0,
        /// <summary>
        /// Marker, value 0 is same as 'All' or 'Any'.
        /// </summary>
        Any = 0,
        /// <summary>
        /// Marker, value 0 is same as 'Any'.
        /// </summary>
        None = 0,
        /// <summary>
        /// Marker, value 0 is same as 'Any'.
        /// </summary>
        All = 0,
        /// <summary>
        /// Represents an account entity.
        /// </summary>
        Account = 1,
        /// <summary>
        /// Represents a user group entity.
        /// </summary>
        UserGroup = 2,
        /// <summary>
        /// Represents a user entity.
        /// </summary>
        User = 3,
        /// <summary>
        /// Represents a company entity.
        /// </summary>
        Company = 4,
        /// <summary>
        /// Represents a project entity.
        /// </summary>
        Project = 5,
        /// <summary>
        /// Represents a task entity.
        /// </summary>
        Task = 6,
        /// <summary>
        /// Represents a task verision entity.
        /// </summary>
        TaskVersion = 7,
        /// <summary>
        /// Represents a document entity.
        /// </summary>
        Document = 8,
        /// <summary>
        /// Represents a document version entity.
        /// </summary>
        DocumentVersion = 9,
        /// <summary>
        /// Represents a note entity.
        /// </summary>
        Note = 10,
        /// <summary>
        /// Represents an issue entity.
        /// </summary>
        Issue = 11,
        /// <summary>
        /// Represents an issue verion entity.
        /// </summary>
        IssueVersion = 12,
        /// <summary>
        /// Represents a contact entity.
        /// </summary>
        Contact = 13,
        /// <summary>
        /// Represents an event entity.
        /// </summary>
        Event = 14,
        /// <summary>
        /// Represents a holiday entity.
        /// </summary>
        Holiday = 15,
        /// <summary>
        /// Represents a folder entity.
        /// </summary>
        Folder = 16,
        /// <summary>
        /// Marker.
        /// </summary>
        MaxValue = 16,
    }
    #endregion Public Enumerations
}
