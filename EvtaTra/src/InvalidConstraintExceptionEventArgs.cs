/*
 * Bundles an InvalidConstraintException with the DataRowAction and DataRow it is paired with, as
 * event data for handlers; the three values are set once by the internal constructor and then only
 * read through getter-only properties.
 */
#region Using Directives

using System;
using System.Data;

#endregion Using Directives

namespace EvtaTra {
    public sealed class InvalidConstraintExceptionEventArgs : EventArgs {
        DataRowAction action;
        DataRow row;
        InvalidConstraintException exception;

        #region Constructors

        /// <summary>
        /// Internal, so only code in this assembly can create these arguments; each value is stored
        /// as given, null included.
        /// </summary>
        internal InvalidConstraintExceptionEventArgs(DataRowAction action, DataRow row, InvalidConstraintException exception) {
            this.action = action;
            this.row = row;
            this.exception = exception;
        } 
        #endregion Constructors

        #region Public Properties

        public DataRowAction Action {
            get { return action; }
        }

        public DataRow Row {
            get { return row; }
        }

        public InvalidConstraintException Exception {
            get { return exception; }
        } 
        #endregion Public Properties
    }
}
