/*
 * Event data naming the entity that became focused and the grid row showing it. Both are set once
 * in the constructor and only read afterwards.
 */
using System;
using System.Data;

namespace EvtaTra
{
	public class FocusedEntityChangedEventArgs : EventArgs
	{
		private DataSetOnProject.EntitiesRow entity;
		private DataRow gridRow;

		public FocusedEntityChangedEventArgs(DataSetOnProject.EntitiesRow entity, DataRow gridRow)
		{
			this.entity = entity;
			this.gridRow = gridRow;
		}

		public DataSetOnProject.EntitiesRow Entity
		{
			get
			{
				return entity;
			}
		}

		public DataRow GridRow
		{
			get
			{
				return gridRow;
			}
		}
	}
}
