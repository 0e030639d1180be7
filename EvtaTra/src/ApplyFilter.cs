/*
 * Fills three checked lists with the account's entities at construction and keeps each list's
 * entity IDs in its Tag, so a checked index maps back to an ID. The caller writes its current
 * filter through the properties before showing the dialog and reads them back after OK. Every
 * getter turns an empty selection into null. Clear all unchecks every list but leaves the any/all
 * choice as it is.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;

namespace EvtaTra
{
	/// <summary>
	/// Filters the table by projects, companies and resources. A list with nothing checked is no
	/// filter (null); the resources are combined with "or" or "and".
	/// </summary>
	public class ApplyFilter : Form
	{
		private CheckedListBox checkedListBoxProjects;
		private CheckedListBox checkedListBoxCompanies;
		private CheckedListBox checkedListBoxResources;
		private RadioButton radioButtonOr;
		private RadioButton radioButtonAnd;
		private Button buttonClear;
		private Button buttonOK;
		private Button buttonCancel;

		public ApplyFilter()
		{
			InitializeComponent();
			fill(checkedListBoxProjects, EntityType.Project);
			fill(checkedListBoxCompanies, EntityType.Company);
			fill(checkedListBoxResources, EntityType.User, EntityType.UserGroup);
		}

		private void InitializeComponent()
		{
			this.checkedListBoxProjects = new CheckedListBox();
			this.checkedListBoxCompanies = new CheckedListBox();
			this.checkedListBoxResources = new CheckedListBox();
			this.radioButtonOr = new RadioButton();
			this.radioButtonAnd = new RadioButton();
			this.buttonClear = new Button();
			this.buttonOK = new Button();
			this.buttonCancel = new Button();
			this.SuspendLayout();
			addList("Projects:", this.checkedListBoxProjects, 12);
			addList("Companies:", this.checkedListBoxCompanies, 212);
			addList("Resources:", this.checkedListBoxResources, 412);
			this.radioButtonOr.Text = "Any of the checked resources";
			this.radioButtonOr.Checked = true;
			this.radioButtonOr.SetBounds(412, 240, 190, 20);
			this.radioButtonAnd.Text = "All of the checked resources";
			this.radioButtonAnd.SetBounds(412, 262, 190, 20);
			this.buttonClear.Text = "Clear all";
			this.buttonClear.SetBounds(12, 295, 75, 25);
			this.buttonClear.Click += new EventHandler(this.buttonClear_Click);
			this.buttonOK.Text = "OK";
			this.buttonOK.DialogResult = DialogResult.OK;
			this.buttonOK.SetBounds(446, 295, 75, 25);
			this.buttonCancel.Text = "Cancel";
			this.buttonCancel.DialogResult = DialogResult.Cancel;
			this.buttonCancel.SetBounds(527, 295, 75, 25);
			this.Controls.AddRange(new Control[] { this.radioButtonOr, this.radioButtonAnd, this.buttonClear, this.buttonOK, this.buttonCancel });
			this.AcceptButton = this.buttonOK;
			this.CancelButton = this.buttonCancel;
			this.ClientSize = new Size(614, 332);
			this.FormBorderStyle = FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.ShowInTaskbar = false;
			this.StartPosition = FormStartPosition.CenterParent;
			this.Text = "Filter";
			this.ResumeLayout(false);
		}

		private void addList(string text, CheckedListBox list, int left)
		{
			Label label = new Label();
			label.Text = text;
			label.SetBounds(left, 12, 190, 20);
			list.CheckOnClick = true;
			list.SetBounds(left, 35, 190, 200);
			list.TabIndex = this.Controls.Count;
			this.Controls.Add(label);
			this.Controls.Add(list);
		}

		/// <summary>
		/// Lists the account's entities of the types by name; the Tag holds their IDs in list order.
		/// </summary>
		private static void fill(CheckedListBox list, params EntityType[] types)
		{
			ArrayList ids = new ArrayList();
			foreach (EntityType t in types)
			{
				foreach (DataSetOnProject.EntitiesRow er in Util.GetAllChildEntities(Util.Account, t))
				{
					// An entity returned for more than one type is listed only once, which keeps
					// list position and ID position equal; the Contains check makes filling
					// quadratic in the number of entities.
					if (ids.Contains(er.ID)) continue;
					ids.Add(er.ID);
					list.Items.Add(Util.GetDisplayValue(er, Util.FieldName).ToString());
				}
			}
			list.Tag = ids;
		}

		private static ArrayList getChecked(CheckedListBox list)
		{
			ArrayList ids = (ArrayList)list.Tag;
			ArrayList result = new ArrayList();
			// CheckedIndices are list positions, and they match the Tag because fill adds one ID
			// per item; checking items 0 and 2 returns ids[0] and ids[2].
			foreach (int i in list.CheckedIndices)
			{
				result.Add(ids[i]);
			}
			return result.Count > 0 ? result : null;
		}

		private static void setChecked(CheckedListBox list, ArrayList value)
		{
			ArrayList ids = (ArrayList)list.Tag;
			for (int i = 0; i < ids.Count; i++)
			{
				// IDs in value that are not in the list are ignored, and a null value unchecks
				// every item.
				list.SetItemChecked(i, value != null && value.Contains(ids[i]));
			}
		}

		/// <summary>Project IDs (Guid); null: no filter</summary>
		public ArrayList Projects
		{
			get { return getChecked(checkedListBoxProjects); }
			set { setChecked(checkedListBoxProjects, value); }
		}

		/// <summary>Company IDs (Guid); null: no filter</summary>
		public ArrayList Companies
		{
			get { return getChecked(checkedListBoxCompanies); }
			set { setChecked(checkedListBoxCompanies, value); }
		}

		/// <summary>User and group IDs (Guid); null: no filter</summary>
		public ArrayList Resources
		{
			get { return getChecked(checkedListBoxResources); }
			set { setChecked(checkedListBoxResources, value); }
		}

		/// <summary>"or": any of the resources; "and": all of them</summary>
		public string ResourcesOperator
		{
			get { return radioButtonAnd.Checked ? "and" : "or"; }
			set
			{
				// Any value other than "and", null included, selects "or".
				radioButtonAnd.Checked = value == "and";
				radioButtonOr.Checked = value != "and";
			}
		}

		private void buttonClear_Click(object sender, EventArgs e)
		{
			Projects = Companies = Resources = null;
		}
	}
}
