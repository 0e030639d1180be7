/*
 * Event data carrying the list of selected entities. The constructor keeps the given ArrayList
 * reference, and the property returns that same list.
 */
using System;
using System.Collections;

namespace EvtaTra
{
	public class SelectedEntitiesChangedEventArgs : EventArgs
	{
		private ArrayList selectedEntities;

		public SelectedEntitiesChangedEventArgs(ArrayList selectedEntities)
		{
			this.selectedEntities = selectedEntities;
		}

		public ArrayList SelectedEntities
		{
			get
			{
				return selectedEntities;
			}
		}
	}
}
