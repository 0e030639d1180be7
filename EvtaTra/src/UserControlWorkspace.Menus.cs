/*
 * Keeps the workspace menu bar in step with the selection and the main view, and carries out the
 * File, Edit and View menu commands. Selection is read through properties that route by focus and
 * tab: when the left tab control is active they ask the Favorites or Hierarchy tree, chosen by the
 * selected tab, otherwise the main view. Each submenu's Popup handler recomputes Enabled,
 * Visibility, Down or Checked from those properties, Util permission checks and the main view's
 * own toolbar buttons. Every click handler calls that Popup first and returns if its item is
 * disabled. Startup is tracked by counting child init events up to four, after which Core is
 * enabled and the tree selection is shown.
 */
namespace EvtaTra {
    /// <summary>
    /// Contains all controls
    /// </summary>
    public partial class UserControlWorkspace : System.Windows.Forms.UserControl {
        /// <summary>
        /// Closes the form that hosts this control.
        /// </summary>
        private void barButtonItemClose_ItemClick(object sender, 
                DevExpress.XtraBars.ItemClickEventArgs e) {
            //Close
            ParentForm.Close();
        }

        private void barSubItemOptions_Popup(object sender, System.EventArgs e) {
            // Set while item state is written, so the CheckedChanged handlers return instead of
            // saving these programmatic values. It is cleared again at the end of the method.
            optionsPopup = true;
            //Automatic account login
            barCheckItemAutomaticLogin.Enabled = FormWorkspace
                .getOption("Remember", false);
            // Automatic login is offered only when the Remember option is set. It shows checked
            // only when it is both offered and stored as on.
            barCheckItemAutomaticLogin.Checked = barCheckItemAutomaticLogin
                .Enabled && FormWorkspace.getOption("AutomaticLogin", false);
            //Notifications agent
            barCheckItemNotificationsAgent.Checked =
                FormWorkspace.getOption("Notifications Agent", false, false);
            //Email notifications
            barCheckItemEmailNotifications.Enabled = 
                    Util.CurrentUserEntity != null;
            object emailNotification = Util.GetDisplayValue(
                       Util.CurrentUserEntity, FormWorkspace.getString(
                           "Email Notification"));
            // Checked only when the stored value's text is exactly "E-mail". Null or DBNull leave
            // it unchecked, matching what barCheckItemEmailNotifications_CheckedChanged writes.
            barCheckItemEmailNotifications.Checked =
                emailNotification != null &&
                emailNotification != System.DBNull.Value &&
                emailNotification.ToString() == "E-mail";
            //Limit to favorites
            barCheckItemEmailNotificationsFavoritesOnly.Enabled =
                    Util.CurrentUserEntity != null;
            object limitToFavorites = Util.GetDisplayValue(
                       Util.CurrentUserEntity, FormWorkspace.getString(
                           "Limit Notifications to Favorites"));
            // Null or DBNull mean unchecked; otherwise the stored value is unboxed as a bool.
            barCheckItemEmailNotificationsFavoritesOnly.Checked =
                limitToFavorites != null && limitToFavorites != 
                System.DBNull.Value && (bool) limitToFavorites;
            //Update by e-mail
            barButtonItemUpdateByEmail.Enabled =
                    Util.CurrentUserEntity != null;
            optionsPopup = false;
        }

        private void barCheckItemAutomaticLogin_CheckedChanged(object sender, 
                DevExpress.XtraBars.ItemClickEventArgs e) {
            // Persists the option only for user clicks, then shows the ChangesAppliedNextOpen
            // message.
            if (optionsPopup) return;
            //Save
            FormWorkspace.setOption("AutomaticLogin", 
                barCheckItemAutomaticLogin.Checked);
            System.Windows.Forms.MessageBox.Show(this, FormWorkspace
                .getString("ChangesAppliedNextOpen"), ParentForm.Text, 
                System.Windows.Forms.MessageBoxButtons.OK, System
                .Windows.Forms.MessageBoxIcon.Asterisk);
        }

        private void barCheckItemNotificationsAgent_CheckedChanged(object sender,
                DevExpress.XtraBars.ItemClickEventArgs e) {
            // Same pattern for the notifications agent option: ignored during popup sync,
            // otherwise saved and followed by the same message.
            if (optionsPopup) return;
            //Save
            FormWorkspace.setOption("Notifications Agent",
                barCheckItemNotificationsAgent.Checked);
            System.Windows.Forms.MessageBox.Show(this, FormWorkspace
                .getString("ChangesAppliedNextOpen"), ParentForm.Text,
                System.Windows.Forms.MessageBoxButtons.OK, System
                .Windows.Forms.MessageBoxIcon.Asterisk);
        }

        private void barButtonItemNotifications_ItemClick(object sender, 
                DevExpress.XtraBars.ItemClickEventArgs e) {
            // A notifications window already referenced by FormWorkspace.formNotifications is
            // reused: it is shown, restored from minimized and focused.
            if (FormWorkspace.formNotifications != null) {
                FormWorkspace.formNotifications.Show();
                FormWorkspace.formNotifications.WindowState = 
                    System.Windows.Forms.FormWindowState.Normal;
                FormWorkspace.formNotifications.Focus();
                return;
            }
            //Show Notifications form not showing/docked
            if (formNotifications == null)
				formNotifications = new FormNotifications();
            // Otherwise this control's own formNotifications is created once on first use and
            // reused by later clicks.
            formNotifications.Show();
            formNotifications.WindowState = 
                System.Windows.Forms.FormWindowState.Normal;
            formNotifications.Focus();
        }

        private void timerStatusReady_Tick(object sender, System.EventArgs e) {
            //Disable timer after use to avoid being fired later again
            timerStatusReady.Stop();
            // The timer is stopped before the Ready status is shown, so each Start produces one
            // status update.
            Util.ShowStatus(FormWorkspace.getString("Ready"), false);
        }

        /// <summary>
        /// Synchorizes barManager menu's to avoid shortcut's occured twice
        /// </summary>
        public void SynchronizeMenus() {
            //Main view
            userControlMainView.SynchronizeMenus();
            //Hierarchy tree
            userControlTreeAllItems.SynchronizeMenus();
            //Favorites tree
            if (userControlTreeFavorites != null)
                userControlTreeFavorites.SynchronizeMenus();
        }

        /// <summary>
        /// Restores User Control bar menu
        /// </summary>
        public void RestoreBarManager() {
            // Restores this control's barManager before the main view's bars, the reverse of
            // SaveBarManager's order.
            barManager.RestoreFromRegistry();
            userControlMainView.RestoreBarManager();
        }

        /// <summary>
        /// Saves User Control bar menu
        /// </summary>
        public void SaveBarManager() {
            // Saves the main view's bars first, then this control's barManager.
            userControlMainView.SaveBarManager();
            barManager.SaveToRegistry();
        }

        /// <summary>
        /// Gets if all child controls have fully initialized
        /// </summary>
        public static bool InitCompletedAll { 
            get {
                // Static, so it reads initCount on the workspace control reached through
                // FormWorkspace.formWorkspace. Four is the number of child init events counted in
                // userControlTree_InitCompleted.
                return FormWorkspace.formWorkspace.
                    userControlWorkspace.initCount >= 4;
            }
        }

        private void userControlTree_InitCompleted(object sender, 
                System.EventArgs e) {
            //Wait for child controls to fully initialize
            if (InvokeRequired) {
                // Init events may arrive off the UI thread. The call is re-posted to the UI thread
                // with the same arguments so initCount, Core and the timers are touched only
                // there.
                Invoke(new System.EventHandler(userControlTree_InitCompleted), 
                    new System.Object[] { sender, e});
                return;
            }
            //Each control's initialization completed: 
            //Hierarchy tree, Favorites tree, Calendar, Main Grid
            initCount++;
            // The test is >= rather than ==, so every event after the fourth runs this block
            // again: Core enabling, starting timerShowAll and clearing the subscription flag.
            if (initCount >= 4) {
                //Not for a closed window (Core is the next one's), and once the main view has
                //loaded (else the window's start timer starts Core then)
                if (!IsDisposed && userControlMainView.Loaded)
                    Util.Core.Enabled = true;
                //Show
                timerShowAll.Start();
                // The Subscription.openEditSubscription flag is only cleared here once all four
                // children are initialized.
                if (Subscription.openEditSubscription) {
                    Subscription.openEditSubscription = false;
                }
            }
        }

        private void userControlTreeAllItems_SelectedEntityChanged(object sender, 
                System.EventArgs e) {
            //Synchronizes Main View with selected container,
            //such as Company, Project or Task,
            //for the Hierarchy tree only
            UserControlTree tree = sender as UserControlTree;
            // A sender that is not a tree, such as this control or null, falls back to the
            // hierarchy tree.
            if (tree == null) tree = userControlTreeAllItems;
            System.Guid id = tree.SelectedEntityID;
            // Guid.Empty means nothing is selected, and the main view keeps its previous master.
            // Otherwise both the single ID and the full ID selection are passed on.
            if (id != System.Guid.Empty) {
                userControlMainView.MasterEntityID = id; //Show its children
                userControlMainView.MasterEntityIDs = tree.SelectedEntityIDs;
            }
        }

        private void tabControlHierarchy_SelectedTabChanged(object sender, 
                DevComponents.DotNetBar.TabStripTabChangedEventArgs e) {
            //Synchronizes Main View with selected container,
            //such as Company, Project or Task,
            //for the Hierarchy tree only
            userControlTreeAllItems_SelectedEntityChanged(
                e.NewTab.AttachedControl.Controls[0] 
                as UserControlTree, null);
        }

        private bool IsHierarchy { // Is hierarchy tab
            get {
                // True when the All Items tab is selected; any other tab is treated as the
                // favorites tab by the properties below.
                return tabControlHierarchy.SelectedTab == tabItemAllItems;
            }
        }

        private bool IsTree { // Is tree tab
            get {
                // True only when the tab control itself is the active control, so focus in the
                // main view makes every focus-dependent property read from the main view.
                return ActiveControl == tabControlHierarchy;
            }
        }

        /// <summary>
        /// Gets the displayed selected Entity of the
        /// activated tree in the left workspace pane (Favorites or Hierarchy)
        /// or main grid in the right pane if
        /// no active tree
        /// </summary>
        public DataSetOnProject.EntitiesRow SelectedEntity {
            get {
                // Routes by focus, then by tab: the focused favorites tree, the focused hierarchy
                // tree, or else the main view.
                if (IsTree) {
                    if (!IsHierarchy) {
                        return userControlTreeFavorites.SelectedEntity;
                    } else {
                        return userControlTreeAllItems.SelectedEntity;
                    }
                } else {
                    return userControlMainView.SelectedEntity;
                }
            }
            set {
                // The setter ignores focus and never writes to the main view. It selects in
                // whichever tree's tab is selected.
                if (IsHierarchy) {
                    userControlTreeAllItems.SelectedEntity = value;
                } else {
                    userControlTreeFavorites.SelectedEntity = value;
                }
            }
        }

        /// <summary>
        /// Gets the displayed selected Entity of the
        /// activated tree (Favorites or Hierarchy) in the left workspace pane
        /// </summary>
        public DataSetOnProject.EntitiesRow SelectedEntityTree {
            get {
                // Ignores focus and always reads the tree of the selected tab, even while the main
                // view is active. The New and Edit commands use this.
                if (!IsHierarchy) {
                    return userControlTreeFavorites.SelectedEntity;
                } else {
                    return userControlTreeAllItems.SelectedEntity;
                }
            }
        }

        /// <summary>
        /// Gets the displayed selected Entity's parent of the
        /// activated tree in the left workspace pane (Favorites or Hierarchy)
        /// or main grid in the right pane if
        /// no active tree
        /// </summary>
        public DataSetOnProject.EntitiesRow SelectedEntityParent {
            get {
                if (IsTree) {
                    if (!IsHierarchy) {
                        return userControlTreeFavorites.SelectedEntityParent;
                    } else {
                        return userControlTreeAllItems.SelectedEntityParent;
                    }
                } else {
                    // With no focused tree, the parent is the main view's master entity, the
                    // container whose children it shows.
                    return userControlMainView.MasterEntity;
                }
            }
        }

        /// <summary>
        /// Gets the displayed selected Entities of the
        /// activated tree in the left workspace pane (Favorites or Hierarchy)
        /// </summary>
        public System.Collections.ArrayList SelectedEntitiesTree {
            get {
                if (!IsHierarchy) {
                    return userControlTreeFavorites.SelectedEntities;
                } else {
                    return userControlTreeAllItems.SelectedEntities;
                }
            }
        }

        /// <summary>
        /// Gets the displayed selected Entities of the
        /// activated tree in the left workspace pane (Favorites or Hierarchy)
        /// or main grid in the right pane if
        /// no active tree
        /// </summary>
        public System.Collections.ArrayList SelectedEntities {
            get {
                if (IsTree) {
                    if (!IsHierarchy) {
                        return userControlTreeFavorites.SelectedEntities;
                    } else {
                        return userControlTreeAllItems.SelectedEntities;
                    }
                } else {
                    // Same routing as SelectedEntity, but returns the whole selection list that
                    // Copy, Delete, Cut, Download and Assign work on.
                    return userControlMainView.SelectedEntities;
                }
            }
        }

        /// <summary>
        /// Gets the next Entity to the displayed selected Entity in the
        /// activated tree in the left workspace pane (Favorites or Hierarchy) 
        /// or next Entity to the first selected Entity in the main grid in 
        /// the right pane if no active tree
        /// </summary>
        public GetEntityIteration GetNext {
            get {
                // The navigation delegates come from the same source as SelectedEntity, so an
                // editor opened from a pane steps through that pane's items.
                if (IsTree) {
                    if (!IsHierarchy) {
                        return userControlTreeFavorites.GetNext;
                    } else {
                        return userControlTreeAllItems.GetNext;
                    }
                } else {
                    return userControlMainView.GetNext;
                }
            }
        }

        /// <summary>
        /// Gets the previous Entity to the displayed selected Entity in the
        /// activated tree in the left workspace pane (Favorites or Hierarchy) 
        /// or previous Entity to the first selected Entity in the main grid in 
        /// the right pane if no active tree
        /// </summary>
        public GetEntityIteration GetPrevious {
            get {
                if (IsTree) {
                    if (!IsHierarchy) {
                        return userControlTreeFavorites.GetPrevious;
                    } else {
                        return userControlTreeAllItems.GetPrevious;
                    }
                } else {
                    return userControlMainView.GetPrevious;
                }
            }
        }

        /// <summary>
        /// Gets the next newly created Entity of the same type of the
        /// displayed selected Entity in the activated tree in the left 
        /// workspace pane (Favorites or Hierarchy)
        /// or next Entity to the first selected Entity in the main grid in 
        /// the right pane if no active tree
        /// </summary>
        public GetEntityIteration CreateNew {
            get {
                if (IsTree) {
                    if (!IsHierarchy) {
                        return userControlTreeFavorites.CreateNew;
                    } else {
                        return userControlTreeAllItems.CreateNew;
                    }
                } else {
                    // Create-new also follows focus: a tree supplies its own delegate, and without
                    // a focused tree the main view supplies it.
                    return userControlMainView.CreateNew;
                }
            }
        }

        /// <summary>
        /// Recomputes the File menu. New and Edit need exactly one selection in the selected tab's
        /// tree, even while the main grid has focus, plus Util permission for that entity and type;
        /// Rename also needs the hierarchy tab. Assign and Download use the focus-dependent
        /// SelectedEntities. Print is always enabled while the main view has focus, but inside a
        /// tree it needs one readable selection. Import needs Util.toImport to be zero and
        /// permission to add the main view's selected type under its master; Export is always
        /// enabled.
        /// </summary>
        private void barSubItemFile_Popup(object sender, 
                System.EventArgs e) {
            //New folder
            barButtonItemNewFolder.Enabled = SelectedEntitiesTree.Count == 1 &&
                Util.AllowNew(SelectedEntityTree, EntityType.Folder);
            //New company
            barButtonItemNewCompany.Enabled = SelectedEntitiesTree.Count == 1 && 
                Util.AllowNew(SelectedEntityTree, EntityType.Company);
            //New project
            barButtonItemNewProject.Enabled = SelectedEntitiesTree.Count == 1 && 
                Util.AllowNew(SelectedEntityTree, EntityType.Project);
            //New task
            barButtonItemNewTask.Enabled = SelectedEntitiesTree.Count == 1 && 
                Util.AllowNew(SelectedEntityTree, EntityType.Task);
            //New document
            barButtonItemNewDocument.Enabled = SelectedEntitiesTree.Count == 1 && 
                Util.AllowNew(SelectedEntityTree, EntityType.Document);
            //New note
            barButtonItemNewNote.Enabled = SelectedEntitiesTree.Count == 1 && 
                Util.AllowNew(SelectedEntityTree, EntityType.Note);
            //New issue
            barButtonItemNewIssue.Enabled = SelectedEntitiesTree.Count == 1 && 
                Util.AllowNew(SelectedEntityTree, EntityType.Issue);
            //New contact
            barButtonItemNewContact.Enabled = SelectedEntitiesTree.Count == 1 &&
                Util.AllowNew(SelectedEntityTree, EntityType.Contact);
            //New event
            barButtonItemNewEvent.Enabled = SelectedEntitiesTree.Count == 1 && 
                Util.AllowNew(SelectedEntityTree, EntityType.Event);
            //Edit
            barButtonItemEdit.Enabled = SelectedEntitiesTree.Count == 1 && 
                Util.AllowEdit(SelectedEntityTree);
            //Rename
            barButtonItemRename.Enabled = IsHierarchy ? 
                SelectedEntitiesTree.Count == 1 && 
                Util.AllowEdit(SelectedEntityTree) : false;
            //Assign
            barButtonItemAssignTo.Enabled = Util.AllowManage(SelectedEntities);
            //Favorite
            barButtonItemFavorite.Enabled = Util.AllowFavorite(SelectedEntitiesTree);
            // Favorite and Remove favorite are computed separately and hidden, not just disabled,
            // when not allowed, so each appears only where it applies.
            barButtonItemFavorite.Visibility = Util.AllowFavorite(SelectedEntitiesTree) ?
                DevExpress.XtraBars.BarItemVisibility.Always :
                DevExpress.XtraBars.BarItemVisibility.Never;
            //Remove favorite
            barButtonItemRemoveFavorite.Enabled = Util.AllowRemoveFavorite(SelectedEntitiesTree);
            barButtonItemRemoveFavorite.Visibility = Util.AllowRemoveFavorite(SelectedEntitiesTree) ?
                DevExpress.XtraBars.BarItemVisibility.Always :
                DevExpress.XtraBars.BarItemVisibility.Never;
            //Add version
            barButtonItemAddVersion.Enabled = SelectedEntities.Count == 1 &&
                Util.AllowAddVersion(SelectedEntity);
            // Add version needs exactly one focus-dependent selection and is hidden otherwise.
            barButtonItemAddVersion.Visibility = SelectedEntities.Count == 1 &&
                Util.AllowAddVersion(SelectedEntity) ?
                DevExpress.XtraBars.BarItemVisibility.Always :
                DevExpress.XtraBars.BarItemVisibility.Never;
            //Download
            barButtonItemDownload.Enabled = Util.AllowDownload(SelectedEntities);
            // Download is hidden whenever Util.AllowDownload rejects the current selection.
            barButtonItemDownload.Visibility = Util.AllowDownload(SelectedEntities) ?
                DevExpress.XtraBars.BarItemVisibility.Always :
                DevExpress.XtraBars.BarItemVisibility.Never;
            //Print
            barButtonItemPrint.Enabled = !IsTree ||
                (SelectedEntities.Count == 1 && //only enable for readable in tree
                Util.AllowRead(SelectedEntity));
            //Import
            barButtonItemImport.Enabled = Util.toImport == 0 &&
                Util.AllowNew(userControlMainView.MasterEntity, 
                userControlMainView.SelectedEntityType);
            //Export
            barButtonItemExport.Enabled = true;
        }

        /// <summary>
        /// Recomputes the Edit menu from the focus-dependent selection. Cut is allowed in the
        /// focused hierarchy tree or the main view, but not in the favorites tree, and needs at
        /// least one selection; Copy needs any selection. Paste in a tree needs the hierarchy tab
        /// and one selected target. With the main view focused, the target checked is its master
        /// entity.
        /// </summary>
        private void barSubItemEdit_Popup(object sender, System.EventArgs e) {
            //Undo
            barButtonItemUndo.Enabled = Util.CanUndo();
            //Delete
            barButtonItemDelete.Enabled = Util.AllowRemove(SelectedEntities);
            // Remove link is offered only in the focused hierarchy tree.
            barButtonItemRemoveLink.Enabled = IsTree && IsHierarchy ? 
                Util.AllowRemoveLink(SelectedEntities) : false;
            //Cut
            barButtonItemCut.Enabled = ((IsTree && IsHierarchy) || 
                !IsTree) && Util.AllowRemove(SelectedEntities) && 
                SelectedEntities.Count > 0;
            //Copy
            barButtonItemCopy.Enabled = SelectedEntities.Count > 0;
            //Paste
            barButtonItemPaste.Enabled = IsTree ? IsHierarchy && 
                SelectedEntities.Count == 1 && Util.AllowPaste(SelectedEntity) :
                Util.AllowPaste(userControlMainView.MasterEntity);
            // Paste link likewise needs the focused hierarchy tree and exactly one target.
            barButtonItemPasteLink.Enabled = IsTree && IsHierarchy && 
                SelectedEntities.Count == 1 && Util.AllowPasteLink(SelectedEntity);
        }

        /// <summary>
        /// Mirrors the main view's own toolbar into the View menu. Each type item copies Down from
        /// the matching large button, and Grid and Tree copy Enabled and Down. The calendar item
        /// takes Enabled from the week button and is down when any of the week, work-week, month or
        /// day buttons is.
        /// </summary>
        private void barSubItemView_Popup(object sender, System.EventArgs e) {
            //Control down status
            barButtonItemCompanies.Down =
                userControlMainView.barLargeButtonItemCompanies.Down;
            barButtonItemProjects.Down =
                userControlMainView.barLargeButtonItemProjects.Down;
            barButtonItemTasks.Down =
                userControlMainView.barLargeButtonItemTasks.Down;
            barButtonItemDocuments.Down =
                userControlMainView.barLargeButtonItemDocuments.Down;
            barButtonItemNotes.Down =
                userControlMainView.barLargeButtonItemNotes.Down;
            barButtonItemIssues.Down =
                userControlMainView.barLargeButtonItemIssues.Down;
            barButtonItemContacts.Down =
                userControlMainView.barLargeButtonItemContacts.Down;
            barButtonItemCalendar.Down =
                userControlMainView.barLargeButtonItemCalendar.Down;
            barButtonItemAllItems.Down =
                userControlMainView.barLargeButtonItemAllItems.Down;
            barButtonItemGrid.Enabled =
                    userControlMainView.barButtonItemGrid.Enabled;
            barButtonItemGrid.Down =
                userControlMainView.barButtonItemGrid.Down;
            barButtonItemTree.Enabled =
                    userControlMainView.barButtonItemTree.Enabled;
            barButtonItemTree.Down = 
                userControlMainView.barButtonItemTree.Down;
            barButtonItemCalendaristicView.Enabled =
                    userControlMainView.barButtonItemWeek.Enabled;
            barButtonItemCalendaristicView.Down =            
                userControlMainView.barButtonItemWeek.Down ||
                userControlMainView.barButtonItemWorkWeek.Down ||
                userControlMainView.barButtonItemMonth.Down ||
                userControlMainView.barButtonItemDay.Down;
            barButtonItemMyItems.Enabled =
                    userControlMainView.barButtonItemMyItems.Enabled;
            barButtonItemApplyFilter.Enabled =
                    userControlMainView.barButtonItemApplyFilter.Enabled;            
            //No action on down change
            bool oldViewPopup = viewPopup;
            // Down is written for MyItems and ApplyFilter with viewPopup set, so
            // barButtonItemMyItems_ItemClick returns instead of toggling. The old value is
            // restored rather than cleared, so a nested call leaves the caller's flag as it was.
            viewPopup = true;
            barButtonItemMyItems.Down =
                userControlMainView.MyItems;
            barButtonItemApplyFilter.Down =
                userControlMainView.barButtonItemApplyFilter.Down;
            viewPopup = oldViewPopup;
        }

        /// <summary>
        /// Subscription is enabled only for the administrator user. Settings and Users need Manager
        /// permission on the account, and My Profile needs only a current user.
        /// </summary>
        private void barSubItemAccount_Popup(object sender, System.EventArgs e) {
            //Subscription
            barButtonItemSubscription.Enabled = Util.Account != null &&
                Util.CurrentUserEntity != null && 
                Util.CurrentUserEntity == Util.Administrator;
            //Settings
            barButtonItemSettings.Enabled = Util.Account != null && 
                Util.CurrentUserEntity != null && 
                Util.HasPermission(Util.Account, PermissionType.Manager);
            //Users
            barButtonItemUsers.Enabled = Util.Account != null &&
                Util.CurrentUserEntity != null && 
                Util.HasPermission(Util.Account, PermissionType.Manager);
            //My Profile
            barButtonItemMyProfile.Enabled = Util.CurrentUserEntity != null;
        }

        private void barButtonItemNewFolder_ItemClick(object sender,
                DevExpress.XtraBars.ItemClickEventArgs e) {
            //New folder
            barSubItemFile_Popup(this, null); //Ensure up to date enabled
            if (!barButtonItemNewFolder.Enabled) return;
            // Each New handler refreshes the File menu and creates an entity of its type under the
            // selected tree entity. It then opens that entity in the editor with true and the new
            // row as the last arguments, plus the focus-dependent navigation delegates.
            DataSetOnProject.EntitiesRow entity = Util.CreateEntity(
                SelectedEntityTree, EntityType.Folder);
            Util.Edit(ParentForm, entity, GetNext,
                      GetPrevious, CreateNew, true, entity);
        }

        private void barButtonItemNewCompany_ItemClick(object sender,
                DevExpress.XtraBars.ItemClickEventArgs e) {
            //New company
            barSubItemFile_Popup(this, null); //Ensure up to date enabled
            if (!barButtonItemNewCompany.Enabled) return;
            DataSetOnProject.EntitiesRow entity = Util.CreateEntity(
                SelectedEntityTree, EntityType.Company);
            Util.Edit(ParentForm, entity, GetNext, 
                      GetPrevious, CreateNew, true, entity);
        }

        private void barButtonItemNewProject_ItemClick(object sender,
                DevExpress.XtraBars.ItemClickEventArgs e) {
            //New project
            barSubItemFile_Popup(this, null); //Ensure up to date enabled
            if (!barButtonItemNewProject.Enabled) return;
            DataSetOnProject.EntitiesRow entity = Util.CreateEntity(
                SelectedEntityTree, EntityType.Project);
            Util.Edit(ParentForm, entity, GetNext, 
                      GetPrevious, CreateNew, true, entity);
        }

        private void barButtonItemNewTask_ItemClick(object sender,
                DevExpress.XtraBars.ItemClickEventArgs e) {
            //New task
            barSubItemFile_Popup(this, null); //Ensure up to date enabled
            if (!barButtonItemNewTask.Enabled) return;
            DataSetOnProject.EntitiesRow entity = Util.CreateEntity(
                SelectedEntityTree, EntityType.Task);
            Util.Edit(ParentForm, entity, GetNext, 
                      GetPrevious, CreateNew, true, entity);
        }

        private void barButtonItemNewDocument_ItemClick(object sender,
                DevExpress.XtraBars.ItemClickEventArgs e) {
            //New document
            barSubItemFile_Popup(this, null); //Ensure up to date enabled
            if (!barButtonItemNewDocument.Enabled) return;
            bool dialogResultOK;
            // Documents go through CreateDocuments, which reports through dialogResultOK whether
            // its dialog was confirmed; the editor opens only then.
            DataSetOnProject.EntitiesRow entity = Util.CreateDocuments(
                SelectedEntityTree, out dialogResultOK);
            if (dialogResultOK) {
                Util.Edit(ParentForm, entity, GetNext, 
                          GetPrevious, CreateNew, true, entity);
            }
        }

        private void barButtonItemNewNote_ItemClick(object sender,
                DevExpress.XtraBars.ItemClickEventArgs e) {
            //New note
            barSubItemFile_Popup(this, null); //Ensure up to date enabled
            if (!barButtonItemNewNote.Enabled) return;
            DataSetOnProject.EntitiesRow entity = Util.CreateEntity(
                SelectedEntityTree, EntityType.Note);
            Util.Edit(ParentForm, entity, GetNext, 
                      GetPrevious, CreateNew, true, entity);
        }

        private void barButtonItemNewIssue_ItemClick(object sender,
                DevExpress.XtraBars.ItemClickEventArgs e) {
            //New issue
            barSubItemFile_Popup(this, null); //Ensure up to date enabled
            if (!barButtonItemNewIssue.Enabled) return;
            DataSetOnProject.EntitiesRow entity = Util.CreateEntity(
                SelectedEntityTree, EntityType.Issue);
            Util.Edit(ParentForm, entity, GetNext, 
                      GetPrevious, CreateNew, true, entity);
        }

        private void barButtonItemNewContact_ItemClick(object sender,
                DevExpress.XtraBars.ItemClickEventArgs e) {
            //New contact
            barSubItemFile_Popup(this, null); //Ensure up to date enabled
            if (!barButtonItemNewContact.Enabled) return;
            DataSetOnProject.EntitiesRow entity = Util.CreateEntity(
                SelectedEntityTree, EntityType.Contact);
            Util.Edit(ParentForm, entity, GetNext, 
                      GetPrevious, CreateNew, true, entity);
        }

        private void barButtonItemNewEvent_ItemClick(object sender,
                DevExpress.XtraBars.ItemClickEventArgs e) {
            //New event
            barSubItemFile_Popup(this, null); //Ensure up to date enabled
            if (!barButtonItemNewEvent.Enabled) return;
            // Same New pattern for events: the row is created under the tree selection and opened
            // at once in the editor.
            DataSetOnProject.EntitiesRow entity = Util.CreateEntity(
                SelectedEntityTree, EntityType.Event);
            Util.Edit(ParentForm, entity, GetNext, 
                      GetPrevious, CreateNew, true, entity);
        }

        private void barButtonItemEdit_ItemClick(object sender,
                    DevExpress.XtraBars.ItemClickEventArgs e) {
            //Edit
            barSubItemFile_Popup(this, null); //Ensure up to date enabled
            if (!barButtonItemEdit.Enabled) return;
            // Edits the tree selection with false as the flag, and passes SelectedEntity
            // separately as the last argument. The two can differ while the main view has focus.
            Util.Edit(ParentForm, SelectedEntityTree, GetNext, 
                      GetPrevious, CreateNew, false, SelectedEntity);
        }

        private void barButtonItemRename_ItemClick(object sender,
                    DevExpress.XtraBars.ItemClickEventArgs e) {
            //Rename
            barSubItemFile_Popup(this, null); //Ensure up to date enabled
            if (!barButtonItemRename.Enabled) return;
            // Renaming is done in place by the hierarchy tree, and the menu enables it only on
            // that tab.
            userControlTreeAllItems.Rename();
        }

        private void barButtonItemFavorite_ItemClick(object sender,
                    DevExpress.XtraBars.ItemClickEventArgs e) {
            //Favorite
            barSubItemFile_Popup(this, null); //Ensure up to date enabled
            if (!barButtonItemFavorite.Enabled) return;
            Util.AddFavorites(SelectedEntities);
        }

        private void barButtonItemRemoveFavorite_ItemClick(object sender,
                    DevExpress.XtraBars.ItemClickEventArgs e) {
            //Remove favorite
            barSubItemFile_Popup(this, null); //Ensure up to date enabled
            if (!barButtonItemRemoveFavorite.Enabled) return;
            Util.RemoveFavorites(SelectedEntities);
        }

        private void barButtonItemUndo_ItemClick(object sender,
                DevExpress.XtraBars.ItemClickEventArgs e) {
            //Undo
            barSubItemEdit_Popup(this, null); //Ensure up to date enabled
            if (!barButtonItemUndo.Enabled) return;
            // Runs only after the refreshed menu confirms Util.CanUndo, so a shortcut press with
            // nothing to undo does nothing.
            Util.Undo();
        }

        private void barButtonItemDelete_ItemClick(object sender,
                DevExpress.XtraBars.ItemClickEventArgs e) {
            //Delete
            barSubItemEdit_Popup(this, null); //Ensure up to date enabled
            if (!barButtonItemDelete.Enabled) return;
            Util.DeleteEntities(SelectedEntities);
        }

        private void barButtonItemRemoveLink_ItemClick(object sender,
                    DevExpress.XtraBars.ItemClickEventArgs e) {
            //Remove Link
            barSubItemEdit_Popup(this, null); //Ensure up to date enabled
            if (!barButtonItemRemoveLink.Enabled) return;
            // Remove link passes the displayed parent as well as the selection, unlike Delete,
            // which receives only the selection.
            Util.RemoveEntities(SelectedEntityParent, SelectedEntities);
        }

        private void barButtonItemCut_ItemClick(object sender,
                DevExpress.XtraBars.ItemClickEventArgs e) {
            //Cut
            barSubItemEdit_Popup(this, null); //Ensure up to date enabled
            if (!barButtonItemCut.Enabled) return;
            // Cut also receives the parent the selection is taken from: the tree parent, or the
            // main view's master.
            Util.Cut(SelectedEntityParent, SelectedEntities);
        }

        private void barButtonItemCopy_ItemClick(object sender,
                DevExpress.XtraBars.ItemClickEventArgs e) {
            //Copy
            barSubItemEdit_Popup(this, null); //Ensure up to date enabled
            if (!barButtonItemCopy.Enabled) return;
            // Copy takes the focus-dependent selection; the Edit popup enables it for any
            // non-empty selection.
            Util.Copy(SelectedEntities);
        }

        private void barButtonItemPaste_ItemClick(object sender,
                DevExpress.XtraBars.ItemClickEventArgs e) {
            //Paste
            barSubItemEdit_Popup(this, null); //Ensure up to date enabled
            if (!barButtonItemPaste.Enabled) return;
            Util.Paste(SelectedEntity);
        }

        private void barButtonItemPasteLink_ItemClick(object sender, 
                    DevExpress.XtraBars.ItemClickEventArgs e) {
            //Paste Link
            barSubItemEdit_Popup(this, null); //Ensure up to date enabled
            if (!barButtonItemPasteLink.Enabled) return;
            Util.PasteLink(SelectedEntity);
        }

        private void barButtonItemCompanies_ItemClick(object sender, 
                    DevExpress.XtraBars.ItemClickEventArgs e) {
            //Companies
            barSubItemView_Popup(this, null); //Ensure up to date enabled
            if (!barButtonItemCompanies.Enabled) return;
            // Down is false only when this type is not already shown, so a click on the current
            // type's item does nothing. For example, while Companies is shown a click on Companies
            // is ignored, and a click on Projects switches to Project.
            if (barButtonItemCompanies.Down == false) { //Down==false to true only
                userControlMainView.SelectedEntityType = EntityType.Company;
            }
        }

        private void barButtonItemProjects_ItemClick(object sender, 
                    DevExpress.XtraBars.ItemClickEventArgs e) {
            //Projects
            barSubItemView_Popup(this, null); //Ensure up to date enabled
            if (!barButtonItemProjects.Enabled) return;
            if (barButtonItemProjects.Down == false) { //Down==false to true only
                userControlMainView.SelectedEntityType = EntityType.Project;
            }
        }

        private void barButtonItemTasks_ItemClick(object sender, 
                    DevExpress.XtraBars.ItemClickEventArgs e) {
            //Tasks
            barSubItemView_Popup(this, null); //Ensure up to date enabled
            if (!barButtonItemTasks.Enabled) return;
            if (barButtonItemTasks.Down == false) { //Down==false to true only
                userControlMainView.SelectedEntityType = EntityType.Task;
            }
        }

        private void barButtonItemDocuments_ItemClick(object sender, 
                    DevExpress.XtraBars.ItemClickEventArgs e) {
            //Documents
            barSubItemView_Popup(this, null); //Ensure up to date enabled
            if (!barButtonItemDocuments.Enabled) return;
            if (barButtonItemDocuments.Down == false) { //Down==false to true only
                userControlMainView.SelectedEntityType = EntityType.Document;
            }
        }

        private void barButtonItemNotes_ItemClick(object sender, 
                    DevExpress.XtraBars.ItemClickEventArgs e) {
            //Notes
            barSubItemView_Popup(this, null); //Ensure up to date enabled
            if (!barButtonItemNotes.Enabled) return;
            if (barButtonItemNotes.Down == false) { //Down==false to true only
                userControlMainView.SelectedEntityType = EntityType.Note;
            }
        }

        private void barButtonItemIssues_ItemClick(object sender, 
                    DevExpress.XtraBars.ItemClickEventArgs e) {
            //Issues
            barSubItemView_Popup(this, null); //Ensure up to date enabled
            if (!barButtonItemIssues.Enabled) return;
            if (barButtonItemIssues.Down == false) { //Down==false to true only
                userControlMainView.SelectedEntityType = EntityType.Issue;
            }
        }

        private void barButtonItemContacts_ItemClick(object sender, 
                    DevExpress.XtraBars.ItemClickEventArgs e) {
            //Contacts
            barSubItemView_Popup(this, null); //Ensure up to date enabled
            if (!barButtonItemContacts.Enabled) return;
            if (barButtonItemContacts.Down == false) { //Down==false to true only
                userControlMainView.SelectedEntityType = EntityType.Contact;
            }
        }

        private void barButtonItemCalendar_ItemClick(object sender, 
                    DevExpress.XtraBars.ItemClickEventArgs e) {
            //Calendar
            barSubItemView_Popup(this, null); //Ensure up to date enabled
            if (!barButtonItemCalendar.Enabled) return;
            if (barButtonItemCalendar.Down == false) { //Down==false to true only
                // The Calendar item selects the Event type in the main view.
                userControlMainView.SelectedEntityType = EntityType.Event;
            }
        }
    }
}
