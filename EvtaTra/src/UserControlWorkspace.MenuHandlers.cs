/*
 * Handles clicks on the workspace's View, account, file, find, options and help menu items, and
 * drives the search box and the startup timer. Nearly every handler first runs the matching
 * submenu Popup routine, which recomputes each item's Enabled, Down or Checked state from the
 * selection, permissions and the main view. The handler then returns if its own item is disabled,
 * so the check holds even when the click arrives without the menu having been opened. The real
 * work is passed to the main view, the Util helpers or a modal dialog owned by the parent form.
 * The viewPopup and optionsPopup flags are set while a Popup routine writes item state, and the
 * toggle handlers return while they are set.
 */
using System;
using System.Windows.Forms;
using System.Diagnostics;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraTreeList;
using Printing = DevExpress.XtraPrinting;
using DevComponents.DotNetBar;

using DataSetTorleLio = EvtaTra.DataSetOnProject;
namespace EvtaTra
{
	public partial class UserControlWorkspace : System.Windows.Forms.UserControl
	{
		#region View

		/// <summary>
		/// Refreshes the View menu first so Enabled and Down mirror the main view's own toolbar. If
		/// All Items is already down, the main view already shows it and nothing changes; otherwise
		/// the type is switched to EntityType.MinValue.
		/// </summary>
		private void barButtonItemAllItems_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
		{
            barSubItemView_Popup(this, null);

            if (!barButtonItemAllItems.Enabled)
                return;

            if (barButtonItemAllItems.Down)
                return;

            userControlMainView.SelectedEntityType = EntityType.MinValue;
		}

		/// <summary>
		/// Grid and Tree choose which of the main view's two table controls is current. A click on
		/// the one already down does nothing.
		/// </summary>
		private void barButtonItemGrid_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
		{
            barSubItemView_Popup(this, null);

            if (!barButtonItemGrid.Enabled)
                return;

            if (barButtonItemGrid.Down)
                return;

            userControlMainView.CurrentView = userControlMainView.userControlTable;			
        }

		private void barButtonItemTree_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
		{
            barSubItemView_Popup(this, null);

            if (!barButtonItemTree.Enabled)
                return;

            if (barButtonItemTree.Down)
                return;            

            userControlMainView.CurrentView = userControlMainView.userControlTreeTable;			
        }

		/// <summary>
		/// Returns while barSubItemView_Popup is itself writing Down, so syncing the menu never
		/// flips the setting.
		/// </summary>
		private void barButtonItemMyItems_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
		{
            if (viewPopup)
                return;

            barSubItemView_Popup(this, null);
         
            if (!barButtonItemMyItems.Enabled)
                return;

            // After the popup, Down equals the main view's current MyItems, so negating it toggles
            // the setting: false becomes true and true becomes false.
            userControlMainView.MyItems = !barButtonItemMyItems.Down;
		}

		#endregion view

		#region settings

		/// <summary>
		/// Account items re-run barSubItemAccount_Popup so the administrator and Manager permission
		/// checks are made at click time.
		/// </summary>
		private void barButtonItemSubscription_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
		{
            barSubItemAccount_Popup(this, null);
            
            if (!barButtonItemSubscription.Enabled)
                return;

            EditSubscription editSubscription = new EditSubscription();
            editSubscription.ShowDialog(ParentForm);
        }

        private void barButtonItemSettings_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            barSubItemAccount_Popup(this, null);

            if (!barButtonItemSettings.Enabled)
                return;

            // Opens the editor on the account row with null next, previous and create-new
            // delegates, unlike the entity editors opened from the File menu.
            Util.Edit(ParentForm, Util.Account, null, null, null, false, null);
        }

		private void barButtonItemMyProfile_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
		{
            barSubItemAccount_Popup(this, null);

            if (!barButtonItemMyProfile.Enabled)
                return;

            Util.Edit(ParentForm, Util.CurrentUserEntity, null, null, null, false, null);
        }

		#endregion settings

        #region files

		private void barButtonItemAssignTo_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            barSubItemFile_Popup(this, null);

            if (!barButtonItemAssignTo.Enabled)
                return;

            // Only an OK result applies the grant. The chosen identity's row is looked up by ID,
            // and the same permission type and level flags are added to every entity in
            // SelectedEntities. That list follows focus: the tree selection when the left pane is
            // active, otherwise the main view's.
            GrantPermission grantPermission = new GrantPermission();
            if (grantPermission.ShowDialog(ParentForm) == DialogResult.OK)
            {	
                DataSetTorleLio.IdentitiesRow identity = Util.Data.Identities.FindByIDEntity(grantPermission.Identity.ID);
                foreach (DataSetTorleLio.EntitiesRow entity in SelectedEntities)
                    Util.AddPermission(entity, identity, grantPermission.PermissionType, grantPermission.PermissionLevelFlags, null);
            }
        }

		private void barButtonItemAddVersion_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            barSubItemFile_Popup(this, null);

            if (!barButtonItemAddVersion.Enabled)
                return;

            bool Initiated;
            // CreateDocumentVersion reports through Initiated whether a version was started. Only
            // then is the new row opened in the editor, with true as the New handlers pass for
            // freshly created rows.
            DataSetTorleLio.EntitiesRow version = Util.CreateDocumentVersion(SelectedEntity, out Initiated);
            if (Initiated)
                Util.Edit(ParentForm, version, GetNext, GetPrevious, CreateNew, true, version);
        }

        private void barButtonItemDownload_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            barSubItemFile_Popup(this, null);

            if (!barButtonItemDownload.Enabled)
                return;

            Util.Download(SelectedEntities);
        }

        private void barButtonItemPrint_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
		{
            barSubItemFile_Popup(this, null);
            
            if (!barButtonItemPrint.Enabled)
                return;
            
            // At most one cast succeeds. A grid view prints its gridControl, a tree-table view
            // prints its treeList, and any other current view prints nothing.
            UserControlTable userControlTable = userControlMainView.CurrentView as UserControlTable;
            UserControlTreeTable userControlTreeTable = userControlMainView.CurrentView as UserControlTreeTable;

            if (userControlTable != null)
                Util.Print(userControlTable.gridControl);
            else if (userControlTreeTable != null)
                Util.Print(userControlTreeTable.treeList);
		}

        private void barButtonItemImport_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            barSubItemFile_Popup(this, null);
            
            if (!barButtonItemImport.Enabled)
                return;

            // Imports into the main view's master entity as its selected type. The File popup
            // allows this only when Util.toImport is zero and new entities of that type are
            // allowed there.
            Util.Import(
                userControlMainView.MasterEntity, userControlMainView.SelectedEntityType);
        }

		private void barButtonItemExport_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            barSubItemFile_Popup(this, null);

            if (!barButtonItemExport.Enabled)
                return;
            
            // Always exports the table view's gridView, whichever view is currently shown.
            Util.Export(userControlMainView.userControlTable.gridView);
		}

		private void barButtonItemCalendarView_DownChanged(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            barSubItemView_Popup(this, null);

            if (!barButtonItemCalendaristicView.Enabled)
                return;

            // After the popup, Down is true when any of the week, work-week, month or day modes is
            // active. The calendar is therefore displayed only when none of them already is.
            if (!barButtonItemCalendaristicView.Down)
                userControlMainView.DisplayCalendarView();
        }

        #endregion

        #region find

        private void barButtonItemApplyFilter_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            barSubItemView_Popup(this, null);

            if (!barButtonItemApplyFilter.Enabled)
                return;

            userControlMainView.ApplyFilter();
        }

		#endregion find

		#region administration

		private void barButtonItemUsers_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
		{
            barSubItemAccount_Popup(this, null);

            if (!barButtonItemUsers.Enabled)
                return;

            Users users = new Users();
			users.ShowDialog(ParentForm);
		}

		#endregion administration

		#region options

		private void barCheckItemEmailNotifications_CheckedChanged(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
		{
            // Skipped while barSubItemOptions_Popup is writing Checked, so syncing the menu never
            // stores a value.
            if (optionsPopup)
                return;

            barSubItemOptions_Popup(this, null);
                    
            if (!barCheckItemEmailNotifications.Enabled)
                return;

            // After the popup, Checked reflects the stored value, so this toggles it. A stored
            // "E-mail" is cleared to DBNull, and anything else becomes "E-mail".
            Util.SetDisplayValue(Util.CurrentUserEntity, FormWorkspace.getString("Email Notification"),
				barCheckItemEmailNotifications.Checked ? DBNull.Value : (object)"E-mail");
        }

        private void barCheckItemEmailNotificationsFavoritesOnly_CheckedChanged(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
		{
            if (optionsPopup)
                return;

            barSubItemOptions_Popup(this, null);

            if (!barCheckItemEmailNotificationsFavoritesOnly.Enabled)
                return;
            
			// Same toggle for the favorites-only flag, stored as a bool: checked stores false and
			// unchecked stores true.
			Util.SetDisplayValue(Util.CurrentUserEntity, FormWorkspace.getString("Limit Notifications to Favorites"),
				!barCheckItemEmailNotificationsFavoritesOnly.Checked);
		}

        private void barButtonItemUpdateByEmail_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
		{
            barSubItemOptions_Popup(this, null);

            if (!barButtonItemUpdateByEmail.Enabled)
                return;
            
            // Configures e-mail updates for the current user. The popup enables this item only
            // when a current user entity exists.
            UpdateByEmailConfiguration updateByEmailConfiguration = new UpdateByEmailConfiguration();
			updateByEmailConfiguration.Entity = Util.CurrentUserEntity;
			updateByEmailConfiguration.ShowDialog(this);
		}

		#endregion options

		#region help

		private void barButtonItemContents_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
		{
            // Opens Help/<culture>/oneStep.chm beside the executable through the shell. An empty
            // culture name, as the invariant culture has, falls back to en-US.
            string culture = System.Globalization.CultureInfo.CurrentCulture.Name;
            bool CultureRetried = false;

            while (true)
            {
                if (culture == null || culture.Length == 0)
                    culture = "en-US";

                try
                {
                    ProcessStartInfo processStartInfo = new ProcessStartInfo(string.Format(System.Globalization.CultureInfo.InvariantCulture, 
                        System.IO.Path.GetDirectoryName(Application.ExecutablePath) + @"/Help/{0}/oneStep.chm", culture));
                    processStartInfo.UseShellExecute = true;

                    Process process = new Process();
                    process.StartInfo = processStartInfo;
                    process.Start();
                }
                catch
                {
                    // A failed start is retried exactly once with en-US. For example, de-DE fails,
                    // en-US is tried, and if that also fails the warning is shown. An en-US first
                    // attempt is still retried once.
                    if (CultureRetried == false)
                    {
                        CultureRetried = true;
                        culture = null; // retry with "en-US"
                        continue;
                    }

                    MessageBox.Show(this, FormWorkspace.getString("HelpUnavailable"), this.ParentForm.Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }

                // Reached after a successful start or after the warning, ending the loop.
                break;
            }
		}

		private void barButtonItemAbout_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
		{
			About about = new About();
			about.ShowDialog(ParentForm);
		}

		#endregion help

        /// <summary>
        /// Debounces typing. Each change restarts the timer, so several quick keystrokes lead to
        /// one search once the timer's interval passes with no further change.
        /// </summary>
        private void textEditSearch_EditValueChanged(object sender, System.EventArgs e)
        {
            timerSearch.Stop();
            timerSearch.Start();
        }

        private void timerSearch_Tick(object sender, System.EventArgs e)
        {
            timerSearch.Stop();
            // Stops first so each pause in typing yields a single search, then hands the text to
            // the main view.
            userControlMainView.Search = (string)textEditSearch.EditValue;
        }

        private void userControlMainView_CurrentViewChanged(object sender, System.EventArgs e)
        {
            // Clears the search text whenever the table view is not the current one.
            if (userControlMainView.CurrentView as UserControlTable == null)
                textEditSearch.EditValue = string.Empty;
        }

        private void timerShowAll_Tick(object sender, EventArgs e)
        {
            // Polls until the favorites tree has a selected entity. Only then is the timer
            // stopped, the All Items tab selected and the main view synced.
            if (userControlTreeFavorites.SelectedEntityID == Guid.Empty)
                return;

            timerShowAll.Stop();
            tabControlHierarchy.SelectedTab = tabItemAllItems;
            // Passing this as sender makes the handler fall back to userControlTreeAllItems.
            userControlTreeAllItems_SelectedEntityChanged(this, null);
        }

        private void barButtonItemRefresh_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            userControlMainView.RefreshData();
        }

        /// <summary>
        /// The main view's new master entity becomes the selection of the tree on the selected tab,
        /// as the SelectedEntity setter chooses.
        /// </summary>
        private void userControlMainView_MasterEntityChanged(DataSetTorleLio.EntitiesRow e)
        {
            this.SelectedEntity = e;
        }
    }
}
