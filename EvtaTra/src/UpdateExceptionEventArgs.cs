/*
 * Pairs an Exception with an ArrayList of changes as event data, set once by the internal
 * constructor and read through getter-only properties.
 */
#region Using Directives

using System;
using System.Collections;

#endregion Using Directives

namespace EvtaTra {
    public sealed class UpdateExceptionEventArgs : EventArgs {
        private ArrayList changes;
        private Exception exception;

        #region Constructors

        internal UpdateExceptionEventArgs(ArrayList changes, Exception exception) {
            this.changes = changes;
            this.exception = exception;
        } 
        #endregion Constructors

        #region Public Properties

        /// <summary>
        /// Returns the same ArrayList instance passed in, so handlers that edit it change the
        /// caller's list.
        /// </summary>
        public ArrayList Changes {
            get { return changes; }
        }

        public Exception Exception {
            get { return exception; }
        } 
        #endregion Public Properties
    }
}
