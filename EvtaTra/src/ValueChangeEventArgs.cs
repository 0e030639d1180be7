/*
 * Carries a name and a value of any type as event data; both are set once in the constructor and
 * can only be read afterwards through properties.
 */
using System;

namespace EvtaTra
{
    public class ValueChangeEventArgs : EventArgs
    {
        private string uName;
        private Object value;

        /// <summary>
        /// Stores both arguments as given, without checks, so either may be null.
        /// </summary>
        public ValueChangeEventArgs(string uName, Object value)
        {
            this.uName = uName;
            this.value = value;
        }

        public string UName
        {
            get
            {
                return uName;
            }
        }

        public Object Value
        {
            get
            {
                return value;
            }
        }

    }
}
