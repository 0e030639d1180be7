using System;
using System.Windows.Forms;

namespace EvtaTra
{
	/// <summary>
	/// Statistics tab: a list of figures about the entity. By default the figures are the values
	/// of the type's display columns; subclasses choose their own.
	/// </summary>
	public class UserControlScreenStatistics : System.Windows.Forms.UserControl
	{
		private System.Windows.Forms.ListView listViewFigures;
		private System.Windows.Forms.ColumnHeader columnHeaderFigure;
		private System.Windows.Forms.ColumnHeader columnHeaderValue;
		private System.ComponentModel.Container components = null;

		public UserControlScreenStatistics()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.listViewFigures = new System.Windows.Forms.ListView();
			this.columnHeaderFigure = new System.Windows.Forms.ColumnHeader();
			this.columnHeaderValue = new System.Windows.Forms.ColumnHeader();
			this.SuspendLayout();
			// 
			// listViewFigures
			// 
			this.listViewFigures.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
				this.columnHeaderFigure,
				this.columnHeaderValue});
			this.listViewFigures.Dock = System.Windows.Forms.DockStyle.Fill;
			this.listViewFigures.FullRowSelect = true;
			this.listViewFigures.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
			this.listViewFigures.Location = new System.Drawing.Point(0, 0);
			this.listViewFigures.Name = "listViewFigures";
			this.listViewFigures.Size = new System.Drawing.Size(600, 300);
			this.listViewFigures.TabIndex = 0;
			this.listViewFigures.View = System.Windows.Forms.View.Details;
			// 
			// columnHeaderFigure
			// 
			this.columnHeaderFigure.Text = "Figure";
			this.columnHeaderFigure.Width = 220;
			// 
			// columnHeaderValue
			// 
			this.columnHeaderValue.Text = "Value";
			this.columnHeaderValue.Width = 340;
			// 
			// UserControlScreenStatistics
			// 
			this.Controls.Add(this.listViewFigures);
			this.Name = "UserControlScreenStatistics";
			this.Size = new System.Drawing.Size(600, 300);
			this.ResumeLayout(false);
		}
		#endregion

		public DataSetOnProject.EntitiesRow Entity
		{
			set
			{
				listViewFigures.BeginUpdate();
				listViewFigures.Items.Clear();
				if (Util.okRow(value))
				{
					AddFigures(value);
				}
				listViewFigures.EndUpdate();
			}
		}

		protected virtual void AddFigures(DataSetOnProject.EntitiesRow e)
		{
			foreach (string fieldName in Util.GetDisplayColumns((EntityType)e.IDEntityType))
			{
				AddFigure(fieldName, Util.GetDisplayValue(e, fieldName));
			}
		}

		/// <summary>
		/// Dates show as short dates; null and DBNull show as empty.
		/// </summary>
		protected void AddFigure(string name, object value)
		{
			string text = value == null || value == DBNull.Value ? string.Empty
				: value is System.DateTime ? ((System.DateTime)value).ToShortDateString() : value.ToString();
			listViewFigures.Items.Add(new ListViewItem(new string[] { FormWorkspace.getString(name), text }));
		}
	}
}
