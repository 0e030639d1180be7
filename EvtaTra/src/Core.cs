/*
 * Keeps an ADO.NET DataSet in step with a SOAP web service, using background threads and an XML
 * cache in isolated storage. Row events on every table turn each local add, change or delete into
 * a small DataSet that is queued in dataChangesSet, and the row's primary key is recorded in
 * pendingRows. The synchronization thread first loads the cache and starts the get thread. It then
 * sends the queue in batches through a web method found by reflection, and on abort it sends a
 * last time and writes the cache. The get thread calls another reflected web method and copies its
 * rows into the live tables. It skips pending keys and deletes local rows the server no longer
 * returns. While the code edits rows itself, handleDataChanges is false so those edits are not
 * queued again.
 */
using System;
using System.Data;
using System.Threading;
using System.ComponentModel;
using System.Xml;
using System.Timers;
using System.Text;
using System.Reflection;
using System.Collections;
using System.ComponentModel.Design;
using System.ComponentModel.Design.Serialization;
using System.Windows.Forms;
using System.Drawing.Design;
using System.IO.IsolatedStorage;
using System.IO;
using System.Web.Services.Protocols;


namespace EvtaTra {

	public class Core : System.IDisposable {

// Timer interval of intial synchronization
private const int initialSynchronizationInterval = 100;

// Timer interval for each interval portion
private const int intervalGetChanges = 100;

public Core() {
	construct();
}

private void construct() {
	Start();
}

/// <summary>
/// Stopping aborts the synchronization thread, and that thread's abort handler sends the queued
/// changes and writes the cache before it ends.
/// </summary>
public void Dispose() {
	if (Enabled ) 
	{
		Stop();
	}
}

		#region DataSet

		/// <summary>
		/// Event fired when the DataSet property changes
		/// </summary>
		[Description("Event fired when the DataSet property is changed on Component"), Category("Property Changed")]
		public event EventHandler DataSetChanged;

		/// <summary>
		/// Gets or sets a DataSet, which properties and methods are managed by the Core.
		/// </summary>
		[Category("Data"), Description("The managed DataSet")]
		public DataSet DataSet {
			get {
				return this.dataSet;
			}
			set {				
				// Swapping DataSets pauses the threads and moves the four row handlers from the
				// old tables to the new ones. It also replaces the change queue and pending keys,
				// so nothing captured from the old DataSet is sent later.
				if (value != this.dataSet) {
					// Remembers whether the core was running so it can be restarted once the new
					// DataSet is wired up.
					bool w = Enabled;
					if (w)
						Stop();


					if (this.dataSet != null) {
						foreach (DataTable t in dataSet.Tables) {
							t.RowChanging -= new DataRowChangeEventHandler (DataSet_DataChanging);
							t.RowDeleting -= new DataRowChangeEventHandler (DataSet_DataChanging);
							t.RowChanged -= new DataRowChangeEventHandler (DataSet_DataChanged);
							t.RowDeleted -= new DataRowChangeEventHandler (DataSet_DataChanged);
						}
					}

					// Tracking is switched off and the old queue is discarded; changes from the
					// old DataSet that were not sent yet are dropped here.
					handleDataChanges = false;
					pendingRows = null;
					dataChangesSet = null;
					this.dataSet = value;
					// Accepting makes the rows already in the new DataSet the baseline, so a later
					// GetChanges in DataSet_DataChanged does not report them as edits.
					if (this.dataSet != null && this.AutoSynchronizationUpdate) {
						dataSet.AcceptChanges();

					}

					if (DataSetChanged != null)
						DataSetChanged( this, null );

					// init
					// memory "objects"
					dataChangesSet = new ArrayList();
					// Both collections must exist before tracking is turned back on, because
					// DataSet_DataChanging indexes pendingRows and adds to dataChangesSet.
					pendingRows = new Hashtable();
					handleDataChanges = true;

					// setup events
					if (this.dataSet != null) {
						// Only tables present at this moment get handlers; a table added to the
						// DataSet later is not tracked.
						foreach (DataTable t in dataSet.Tables) {
							t.RowChanging += new DataRowChangeEventHandler (DataSet_DataChanging);
							t.RowDeleting += new DataRowChangeEventHandler (DataSet_DataChanging);
							t.RowChanged += new DataRowChangeEventHandler (DataSet_DataChanged);
							t.RowDeleted += new DataRowChangeEventHandler (DataSet_DataChanged);
						}
					}

					if (w)
						Start();

				}
			}
		}
		private System.Data.DataSet dataSet;
		#endregion

		#region Enabled

		/// <summary>
		/// Event fired when the Enabled property changes
		/// </summary>
		[Description("Event fired when the Enabled property is changed on Component"), Category("Property Changed")]
		public event EventHandler EnabledChanged;

		/// <summary>
		/// Gets or sets a boolean value indicating whether the Core is enabled.
		/// </summary>
		[Category("Behavior"), Description("Indicates whether the DataManager is enabled (started)"), DefaultValue(true)]
		public bool Enabled {
			get {
				return this.enabled;
			}
			// Start and Stop set the enabled field themselves, so the setter only chooses between
			// them and raises the event.
			set {
				if (value != this.enabled) {
					if (value)
						Start();
					else
						Stop();
				
					if (EnabledChanged != null)
						EnabledChanged( this, null );

				}
			}
		}
		private bool enabled = true;
		#endregion

		#region CacheEnabled

		/// <summary>
		/// Event fired when the CacheEnabled property changes
		/// </summary>
		[Description("Event fired when the CacheEnabled property is changed on Component"), Category("Property Changed")]
		public event EventHandler CacheEnabledChanged;

		/// <summary>
		/// Gets or sets a boolean value indicating whether the caching is enabled.
		/// </summary>
		[Category("Behavior"), Description("Indicates whether the caching is enabled (started)"), DefaultValue(true)]
		public bool CacheEnabled {
			get {
				return this.cacheEnabled;
			}
			// Read by initialize and save when they run; changing it does not load or write the
			// cache right away.
			set {
				if (value != this.cacheEnabled) {
					this.cacheEnabled = value;

					if (CacheEnabledChanged != null)
						CacheEnabledChanged( this, null );

				}
			}
		}
		private bool cacheEnabled = true;
		#endregion

		#region SynchronizationGetInterval

		/// <summary>
		/// Event fired when the SynchronizationGetInterval property changes
		/// </summary>
		[Description("Event fired when the SynchronizationGetInterval property is changed on Component"), Category("Property Changed")]
		public event EventHandler SynchronizationGetIntervalChanged;

		/// <summary>
		/// Gets or sets the interval (milliseconds) between loads of data from the data source.
		/// </summary>
		[Category("Behavior"), Description("The synchronization get interval (milliseconds)"), DefaultValue(300000)]
		public int SynchronizationGetInterval {
			get {
				return this.synchronizationGetInterval;
			}
			// synchronizationGet reads this again after every load and sleeps it in 200 ms steps,
			// so a new value applies from the next wait.
			set {
				if (value != this.synchronizationGetInterval) {
					this.synchronizationGetInterval = value;

					if (SynchronizationGetIntervalChanged != null)
						SynchronizationGetIntervalChanged( this, null );

				}
			}
		}
		private int synchronizationGetInterval = 300000;

		#endregion

		#region SynchronizationUpdateInterval

		/// <summary>
		/// Event fired when the SynchronizationUpdateInterval property changes
		/// </summary>
		[Description("Event fired when the SynchronizationUpdateInterval property is changed on Component"), Category("Property Changed")]
		public event EventHandler SynchronizationUpdateIntervalChanged;

		/// <summary>
		/// Gets or sets the interval (milliseconds) between updates of changes to the data source.
		/// </summary>
		[Category("Behavior"), Description("The synchronization update interval (milliseconds)"), DefaultValue(30000)]
		public int SynchronizationUpdateInterval {
			get {
				return this.synchronizationUpdateInterval;
			}
			// The synchronization loop reads this before each sleep; a new value applies after the
			// sleep already in progress.
			set {
				if (value != this.synchronizationUpdateInterval) {
					this.synchronizationUpdateInterval = value;

					if (SynchronizationUpdateIntervalChanged != null)
						SynchronizationUpdateIntervalChanged( this, null );

				}
			}
		}
		private int synchronizationUpdateInterval = 30000;
		#endregion

		#region SynchronizeInvoke

		/// <summary>
		/// Event fired when the SynchronizeInvoke property changes
		/// </summary>
		[Description("Event fired when the SynchronizeInvokeChanged property is changed on Component"), Category("Property Changed")]
		public event EventHandler SynchronizeInvokeChanged;

		/// <summary>
		/// Gets or sets the object to use for sycnchronization.
		/// </summary>
		[Browsable(false)]
		public ISynchronizeInvoke SynchronizeInvoke {
			get {
				return this.synchronizeInvoke;
			}
			// When this object reports InvokeRequired, initialize and fillChanges are run on its
			// thread through Invoke, which waits for them. Its public Name property, if any, also
			// goes into the cache file name.
			set {
				if (value != this.synchronizeInvoke) {
					this.synchronizeInvoke = value;

					if (SynchronizeInvokeChanged != null)
						SynchronizeInvokeChanged( this, null );

				}
			}
		}
		private System.ComponentModel.ISynchronizeInvoke synchronizeInvoke;
		#endregion

		#region AutoSynchronizationUpdate

		/// <summary>
		/// Event fired when the AutoSynchronizationUpdate property changes
		/// </summary>
		[Description("Event fired when the AutoSynchronizationUpdate property is changed on Component"), Category("Property Changed")]
		public event EventHandler AutoSynchronizationUpdateChanged;

		/// <summary>
		/// Gets or sets a boolean value indicating whether changes are automatically updated to the data source.
		/// </summary>
		[Category("Behavior"), Description("Indicates whether the DataManager automatically updates data to the data source"), DefaultValue(true)]
		public bool AutoSynchronizationUpdate {
			get {
				return this.autoSynchronizationUpdate;
			}
			set {
				if (value != this.autoSynchronizationUpdate) {
					autoSynchronizationUpdate = value;
					// Turning this on accepts the DataSet's current row states; DataSets already
					// queued in dataChangesSet stay queued.
					if (AutoSynchronizationUpdate && this.DataSet != null) {
						dataSet.AcceptChanges();
					}
					if (AutoSynchronizationUpdateChanged != null)
						AutoSynchronizationUpdateChanged( this, null );

				}
			}
		}
		private bool autoSynchronizationUpdate = true;
		#endregion

		#region AutoSynchronizationGet

		/// <summary>
		/// Event fired when the AutoSynchronizationGet property changes
		/// </summary>
		[Description("Event fired when the AutoSynchronizationGet property is changed on Component"), Category("Property Changed")]
		public event EventHandler AutoSynchronizationGetChanged;

		/// <summary>
		/// Gets or sets a boolean value indicating whether data is automatically loaded from the data source.
		/// </summary>
		[Category("Behavior"), Description("Indicates whether the DataManager automatically updates data to the data source"), DefaultValue(true)]
		public bool AutoSynchronizationGet {
			get {
				return this.autoSynchronizationGet;
			}
			set {
				if (value != this.autoSynchronizationGet) {
					autoSynchronizationGet = value;
					if (AutoSynchronizationGetChanged != null)
						AutoSynchronizationGetChanged( this, null );

				}
			}
		}
		private bool autoSynchronizationGet = true;
		#endregion

		#region Methods

		/// <summary>
		/// Starts this core.
		/// </summary>
		public void Start() {
			// The flag is set before the thread starts, and existing row edits are accepted so the
			// handlers treat them as the baseline.
			if (!Enabled) {
				enabled = true;

				if (dataSet != null)
					dataSet.AcceptChanges();


				// The thread runs synchronization at lowest priority and is not a background
				// thread.
				synchronizationThread = new Thread(new ThreadStart(this.synchronization));
				synchronizationThread.Priority = ThreadPriority.Lowest;
				synchronizationThread.Start();

			}
		}

		/// <summary>
		/// Stops this core.
		/// </summary>
		public void Stop() {
			// Abort raises ThreadAbortException inside synchronization, whose handlers do the
			// final send and save; a ThreadStateException from Abort is ignored.
			if (Enabled) {
				enabled = false;

				if (synchronizationThread != null) {
					try { 
						synchronizationThread.Abort();
					}catch(System.Threading.ThreadStateException) { }
					
					synchronizationThread = null;
				}
			}
		}

		/// <summary>
		/// Looks up a public instance property called Name by reflection and returns "" if there is
		/// none. If the value is not a string, the result is null, and string.Format then inserts
		/// nothing. With DataSetName "Data", owner Name "Main" and user "u1", the cache file is
		/// "Data.Main.u1.xml".
		/// </summary>
		private static string getName(ISynchronizeInvoke obj) {
			PropertyInfo p = obj.GetType().GetProperty("Name", (BindingFlags.GetProperty | BindingFlags.Instance | BindingFlags.Public));
			if (p != null)
				return p.GetValue(obj, null) as string;
			else
				return string.Empty;
		}

		private void initialize() {
			// Invoke blocks until the marshalled call has run on the owner's thread, so this
			// return comes after the cache load.
			if(this.SynchronizeInvoke  != null && this.SynchronizeInvoke.InvokeRequired) 
			{
				this.SynchronizeInvoke.Invoke(new ThreadStart(this.initialize),null);
				return;
			}

			// With caching off, no cache is read and handleDataChanges keeps its current value.
			if (!this.CacheEnabled)	return;

			// Get Storage
			IsolatedStorageFile storeFile = IsolatedStorageFile.GetUserStoreForDomain();

			// wait until initialization is complete
			while (this.DataSet == null || !this.IsInitializationComplete ) 
				Thread.Sleep(initialSynchronizationInterval);



			if (this.DataSet != null) {
				// Holds the DataSet lock, shared with save and updateChanges, for the whole read.
				lock(this.DataSet) {

					// Switched off so rows read from the cache are not queued as edits. On the
					// early returns below it stays false until fillChanges sets it back to true.
					handleDataChanges = false;

					IsolatedStorageFileStream fileStream = null;
					// Waits for FormLogin.isAuthenticated because the file name contains
					// FormLogin.currentUser.
					try {

						while(FormLogin.isAuthenticated==false) Thread.Sleep(initialSynchronizationInterval);
						
						// Read From Storage
						fileStream = new IsolatedStorageFileStream(
							string.Format(System.Globalization.CultureInfo.InvariantCulture, "{0}{1}.{2}.xml",
							DataSet.DataSetName, (this.SynchronizeInvoke == null ? string.Empty : string.Format(System.Globalization.CultureInfo.InvariantCulture, ".{0}", getName(this.SynchronizeInvoke))), FormLogin.currentUser),
							FileMode.Open, FileAccess.Read, storeFile);
	
						// The reader refuses DTDs and has no resolver, so the file cannot pull in
						// external content.
						XmlReaderSettings readerSettings = new XmlReaderSettings();
						readerSettings.DtdProcessing = DtdProcessing.Prohibit;
						readerSettings.XmlResolver = null;
						// With IgnoreSchema the cache only fills the existing schema; tables and
						// columns the DataSet lacks are skipped.
						using (XmlReader reader = XmlReader.Create(fileStream, readerSettings))
							DataSet.ReadXml(reader, System.Data.XmlReadMode.IgnoreSchema);
					}
					catch(IsolatedStorageException) {
						// A missing file, locked store, bad XML or broken constraint ends the
						// cache load without raising an error; rows read before the failure stay.
						return;
					}
					catch(System.IO.IOException) {
						return;
					}
					catch(System.Xml.XmlException) {
						return;
					}
					catch(ConstraintException) {
						return;
					}
					finally
					{
						if (fileStream != null)
							fileStream.Close();
					
					}

					// Accepting turns the cached rows into unchanged rows, so they are not sent to
					// the web service.
					DataSet.AcceptChanges();
					handleDataChanges = true;
				}
			}
		}
		#region SynchronizationUpdate

		/// <summary>
		/// Event fired when the data has been updated to the source
		/// </summary>
		[Description("Event fired when DataSet changes have been updated to the data source"), Category("Data Source Synchronization")]
		public event EventHandler SynchronizationUpdate;

		private void updateChanges() {
			// Without a DataSet there is nothing to send. Otherwise it waits in one-second steps
			// while a row edit is between its two events, FormEditEntity.inFormEdit is set, a load
			// runs on the get thread, or UploadData.WaitingUploadData is above zero.
			if (this.DataSet == null)	return;
			while (getChangesRow != null || FormEditEntity.inFormEdit || (inload && synchronizationGetThread.IsAlive) || UploadData.WaitingUploadData > 0)   Thread.Sleep(1000);
			ArrayList changes = null;

			// The queue is copied and cleared under its own lock so the handlers can keep adding
			// while the web calls run. internalHasChanges keeps HasChanges true until the pending
			// keys are cleared at the end.
			if (dataChangesSet != null && dataChangesSet.Count > 0) {
				lock(dataChangesSet) {
					changes = new ArrayList(dataChangesSet);
					dataChangesSet.Clear();
					internalHasChanges = true;
				}
			}

			if (changes != null) {
				// Sends at most MaxRequestCount DataSets per call. For 120 changes and 50 per
				// call, the ranges are (0,50), (50,50) and (100,20).
				if (changes.Count <= MaxRequestCount) {
					Update(changes);
				}
				else {
					for(int i=0;i<changes.Count;i=i+MaxRequestCount) {
						Update(changes.GetRange(i, (changes.Count-i>MaxRequestCount?MaxRequestCount:changes.Count-i))); 
					}
				}

				// Raised after every batch attempt, including those that reported an
				// UpdateException.
				if(SynchronizationUpdate != null)
					SynchronizationUpdate(this, null);
			}

			// Locks the DataSet and then pendingRows, and drops the pending keys of every table,
			// so fillChanges may overwrite those rows again.
			lock(this.DataSet) {
				lock(pendingRows) {
					pendingRows.Clear();
					internalHasChanges = false;
				}
			}

		}

		#endregion

		#region Save

		/// <summary>
		/// Event fired when the data has been Saved to the disk cache
		/// </summary>
		[Description("Event fired when DataSet has been saved to the local disk cache"), Category("Local Caching")]
		public event EventHandler Save;

		/// <summary>
		/// Writes the whole DataSet to the cache file that initialize reads, using the same name
		/// pattern.
		/// </summary>
		private void save() {
			if (!this.CacheEnabled)	return;
			if (this.DataSet == null)	return;

			// save records to local disk
			IsolatedStorageFile storeFile;
			IsolatedStorageFileStream fileStream = null;

			lock(this.DataSet) {

				// Open Storage
				storeFile = IsolatedStorageFile.GetUserStoreForDomain();
				// Waits for login because the file name contains FormLogin.currentUser.
				// FileMode.Create replaces any earlier file.
				try {
					while(FormLogin.isAuthenticated==false) Thread.Sleep(initialSynchronizationInterval);

					// Create File In Storage
					fileStream = new IsolatedStorageFileStream(
						string.Format(System.Globalization.CultureInfo.InvariantCulture, "{0}{1}.{2}.xml",
						this.DataSet.DataSetName, (this.SynchronizeInvoke == null ? string.Empty : string.Format(System.Globalization.CultureInfo.InvariantCulture, ".{0}", getName(this.SynchronizeInvoke))), FormLogin.currentUser),
						FileMode.Create, FileAccess.Write, storeFile);

					// Monitor locks are re-entrant, so locking the DataSet again on the same
					// thread does not block.
					lock(DataSet)
						DataSet.WriteXml(fileStream);

					// The stream is closed before Save is raised, so handlers see a complete file.
					fileStream.Close();
					if (this.Save != null)
						Save( this, null );
				}
				catch(IsolatedStorageException) {
					// Storage, IO and any other failure end the save silently; Save is not raised
					// then.
					return;
				}
				catch(System.IO.IOException) {
					return;
				}
				catch {
					
				}

				finally
				{
					if (fileStream != null)
						fileStream.Close();
				
				}
			}
		}

		/// <summary>
		/// Turns a primary key into one comparable string: each value is quoted, inner quotes are
		/// doubled and values are joined with ", ". Keys 5 and a"b give "5", "a""b". Two keys match
		/// when their ToString forms match, and a null element throws.
		/// </summary>
		private static string getKeyString(object[] key) {
			StringBuilder sb = new StringBuilder();
			foreach(object k in key) {
				if (sb.Length > 0)
					sb.Append(", ");
				sb.AppendFormat(System.Globalization.CultureInfo.InvariantCulture, "\"{0}\"", k.ToString().Replace("\"", "\"\""));
			}
			return sb.ToString();
		}

		#endregion
		#endregion

		private void DataSet_DataChanging(object sender, DataRowChangeEventArgs e) 
		{

			if (handleDataChanges) 
			{

				// Commit, rollback and other actions are ignored; only adds, changes and deletes
				// are captured.
				if (e.Action == System.Data.DataRowAction.Add || e.Action == System.Data.DataRowAction.Change || e.Action == DataRowAction.Delete) 
				{
					if(this.DataSet != null)
					{
						if (dataChangesSet != null ) 
						{
							// wait a little for the previous change to be completed
							int waits = 0;
							// Gives a capture already in progress up to 20 × 10 ms to finish
							// before blocking on mon.
							int maxWaits = 20;
							while (getChangesRow != null && waits++ < maxWaits)
								Thread.Sleep(10);

							// mon stays held by this thread until DataSet_DataChanged releases it,
							// so only one row capture runs at a time.
							Monitor.Enter(mon);
							// A change refused after this event (a constraint broken) never reaches
							// DataSet_DataChanged. Its hold on mon, taken by this same thread, is
							// given back here, as the next change begins.
							if (getChangesRow != null)
								Monitor.Exit(mon);

							// remember the key of the changed row as pending
							DataRow row = e.Row;
							// pendingRows is keyed by DataTable and holds one key string per
							// captured edit, duplicates included.
							DataTable table = row.Table;
							ArrayList pendingTableRows = pendingRows[table] as ArrayList;
							if (pendingTableRows == null)
								pendingRows[table] = pendingTableRows = new ArrayList();

							// A table without a primary key yields an empty array and the key
							// string "", so all its rows share one pending entry.
							object[] keys = new object[table.PrimaryKey.Length];
							for (int i=0;i<table.PrimaryKey.Length;i++)
								keys[i] = row[table.PrimaryKey[i]];
							pendingTableRows.Add(getKeyString(keys));

							// Hands the row to DataSet_DataChanged. updateChanges, fillChanges and
							// this handler also read it to see that an edit is under way.
							getChangesRow = e.Row;
						}
					}
				}
			}
		}

		private void DataSet_DataChanged(object sender, DataRowChangeEventArgs e) 
		{
			if (handleDataChanges) 
			{
				if (e.Action == DataRowAction.Add || e.Action == DataRowAction.Change || e.Action == DataRowAction.Delete) 
				{
					if(this.DataSet != null)
					{
						// Only proceeds when DataSet_DataChanging stored a row; otherwise mon is
						// not held and must not be released.
						if (getChangesRow != null) 
						{
							DataSet ds = null;

							try 
							{
								// For changes and deletes, GetChanges copies every unaccepted row
								// of the DataSet with constraints off. Because each captured row
								// is accepted below, this is normally just the current row.
								if (e.Action != DataRowAction.Add) 
								{
									bool h = this.DataSet.EnforceConstraints;
									this.DataSet.EnforceConstraints = false;
									ds = this.DataSet.GetChanges();
									this.DataSet.EnforceConstraints = h;
								}
								else
									// Add Rows (GetChanges()) ..."a little GetChanges()"
								{
									// For an add, an empty clone gets a copy of the row's values,
									// so the queued DataSet holds one row in the Added state.
									ds = this.DataSet.Clone();
									ds.EnforceConstraints = false;
									DataRow row = getChangesRow;
									if (row != null) {
										DataTable table = row.Table;
										ds.Tables[table.TableName ].Rows.Add(row.ItemArray); 
									}
								}
							}
							catch { }
							
							// If building the DataSet threw, ds is null and nothing is queued, but
							// mon is still released below.
							if (ds != null) {
								lock(dataChangesSet)
									dataChangesSet.Add(ds);
								
								// Accepting the row keeps it out of the next GetChanges. A deleted
								// row is removed by accepting its whole table, which also accepts
								// any other pending rows there.
								if (getChangesRow != null && getChangesRow.RowState != DataRowState.Detached )
									// Accept Row State (row.acceptChanges()) ..."a little AcceptChanges()"
									if (getChangesRow.RowState == DataRowState.Deleted)
									getChangesRow.Table.AcceptChanges();
								else
									getChangesRow.AcceptChanges();
								}
							

							// Clearing the row and releasing mon must stay paired with the
							// Monitor.Enter in DataSet_DataChanging.
							getChangesRow = null;
							Monitor.Exit(mon);
						}
					}
				}
			}
		}
		/// <summary>
		/// The get thread is a background thread, so it does not keep the process alive.
		/// </summary>
		private void initializeSynchronizationDataChanges() {
			synchronizationGetThread = new Thread(new ThreadStart(this.synchronizationGet));
			synchronizationGetThread.Priority = ThreadPriority.Lowest;
			synchronizationGetThread.IsBackground = true;
			synchronizationGetThread.Start();
		}

		/// <summary>
		/// Aborts the get thread and clears the field; a second call finds null and does nothing.
		/// </summary>
		private void abortSynchronizationDataChanges() {
			if (synchronizationGetThread != null) {
				try { 
					synchronizationGetThread.Abort();
				}catch(System.Threading.ThreadStateException) { }

				synchronizationGetThread = null;
			}
		}

		/// <summary>
		/// Event fired when the data was initially loaded from the local disk cache
		/// </summary>
		[Description("Event fired when data was intially loaded to the DataSet from the local disk cache"), Category("Local Caching")]
		public event EventHandler FirstLoadComplete;

		// Thread for synchronization
		private void synchronization() 
		{
			// Initialize
			initialize();

			// initialize runs before this try, so the cache is loaded before the get thread
			// starts. An abort during initialize ends the thread without the final send and save.
			try {
				initializeSynchronizationDataChanges();

				// FormWorkspace.FirstLoadComplete becomes true only when Util.InitAccount is set.
				FormWorkspace.FirstLoadComplete = Util.InitAccount != null;

				if (this.FirstLoadComplete != null)
					this.FirstLoadComplete(this, null);

				// Repeat until program has shutdown
				while (true) 
				{
					// Each round sleeps the update interval and then sends queued changes if
					// AutoSynchronizationUpdate is on.
					try 
					{
						// Sleep until time for update to take place 
						Thread.Sleep(this.SynchronizationUpdateInterval);

						// if no updates should be made now, loop to sleep again
						if (this.AutoSynchronizationUpdate)
							updateChanges();

					}
					catch(System.Threading.ThreadAbortException) {

						// On abort, queued changes are sent and the cache is written even if
						// AutoSynchronizationUpdate is off. The runtime raises the abort again at
						// the end of this block, so the outer handler runs too.
						updateChanges();

						save();
						abortSynchronizationDataChanges();
						break;
					}

				}
			}
			catch(System.Threading.ThreadAbortException) {
				abortSynchronizationDataChanges();
			}
		}
		/// <summary>
		/// Sends queued changes on the caller's thread and blocks through updateChanges' waits.
		/// </summary>
		public void Update() 
		{
			updateChanges();
		}
		#region SynchronizationGet

		/// <summary>
		/// Event fired when the data has been loaded from the remote data source
		/// </summary>
		[Description("Event fired when data changed were loaded to the DataSet from the data source"), Category("Data Source Synchronization")]
		public event EventHandler SynchronizationGet;

		/// <summary>
		/// A key is pending while an edit to that row is captured but its batch has not finished
		/// sending. Before a DataSet is assigned, nothing is pending.
		/// </summary>
		bool isPending(DataTable table, object[] key) 
		{
			if (pendingRows == null)	return false;
			ArrayList pendingTableRows = pendingRows[table] as ArrayList;

			if (pendingTableRows == null)	return false;


			return pendingTableRows.Contains(getKeyString(key));
		}
		#endregion

		#region InvalidConstraintException

		/// <summary>
		/// Event handler for handling exceptions during a call to Update.
		/// </summary>
		[Category("Data Source Synchronization"),
		Description("Event fired when, while loading data changes to the DataSet from the data source, when the data change results in an InvalidConstraintException")]
		public event InvalidConstraintExceptionEventHandler InvalidConstraintException;
		#endregion

		/// <summary>
		/// Runs one load synchronously, marshalled to SynchronizeInvoke's thread when required.
		/// </summary>
		public void Get()
		{
			fillChanges();
		}

		
		private void fillChanges() {

			if(this.SynchronizeInvoke  != null && this.SynchronizeInvoke.InvokeRequired) 
			{
				this.SynchronizeInvoke.Invoke(new ThreadStart(this.fillChanges),null);
				return;
			}

			if (this.DataSet == null)	return;
		
			while (HasChanges) Thread.Sleep(100);
	
			// Before this, it waits in 100 ms steps until no changes are queued or being sent, so
			// server rows do not overwrite unsent edits. inload tells updateChanges that a load is
			// running.
			inload = true;

			try {

				DataSet ds = null; 

				// The server result is merged into an empty clone, so its rows can be compared
				// with the live tables before anything is changed.
				ds = this.DataSet.Clone();

				Fill(ds);
				bool found=false;
				bool newChanges=false;
				// Passes repeat while some row hit an InvalidConstraintException and another row
				// changed. For example, a child row refused before its parent exists is retried
				// after the parent was added in the same pass.
				do 
				{

					found = false;
					newChanges = false;

					foreach(DataTable model in ds.Tables)
					{
						// Tables the local DataSet does not have are skipped.
						DataTable table = DataSet.Tables[model.TableName];

						if (table != null) 
						{

							ArrayList edittedCollection = new ArrayList();
							foreach(DataRow model_row in model.Rows)
							{
								// Pauses once for 100 ms if a local edit is being captured; it
								// does not wait for that edit to finish.
								if (getChangesRow != null)
									Thread.Sleep(100);

								object[] keys = new object[table.PrimaryKey.Length];
								for (int i=0;i<table.PrimaryKey.Length;i++)
									keys[i] = model_row[table.PrimaryKey[i].ColumnName];

								DataRow row = table.Rows.Find(keys);

								// Rows with a pending key are left as the user changed them, and
								// because they are added to edittedCollection they are not deleted
								// either.
								if (!isPending(table, keys)) {
									if (row != null) 
									{
										// Tracking is off so these writes are not queued. Each
										// differing column is written and accepted at once, and
										// DBNull compares equal to DBNull.
										lock (table) 
										{
											handleDataChanges = false;
											foreach(DataColumn col in table.Columns)
												if (row[col].Equals(model_row[col.ColumnName]) == false)
												{
													try
													{
														// Exceptions other than InvalidConstraintException
														// leave this method through the outer catch and end
														// the load.
														row[col] = model_row[col.ColumnName];

														row.AcceptChanges();

														newChanges = true;
													}
													catch (InvalidConstraintException exception)
													{
														found = true;
														if (InvalidConstraintException != null)
															InvalidConstraintException(this, new InvalidConstraintExceptionEventArgs( DataRowAction.Change, row, exception));
													}
												}

											handleDataChanges = true;
										}
									}
									else 
									{
										// A new row is filled column by column and, if adding
										// succeeds, accepted, so it appears as Unchanged and is
										// never sent back.
										row = table.NewRow();

										foreach(DataColumn col in table.Columns)
												try
												{
													row[col] = model_row[col.ColumnName];

													newChanges = true;
												}
												catch (InvalidConstraintException exception)
												{
													found = true;
													if (InvalidConstraintException != null)
														InvalidConstraintException(this, new InvalidConstraintExceptionEventArgs( DataRowAction.Change, row, exception));
												}	
											
										lock (table) 
										{

											handleDataChanges = false;
											try
											{
												table.Rows.Add(row);
												row.AcceptChanges();
												newChanges = true;
											}
											catch (InvalidConstraintException exception)
											{
												found = true;
												if (InvalidConstraintException != null)
													InvalidConstraintException(this, new InvalidConstraintExceptionEventArgs( DataRowAction.Add, row, exception));
											}
											handleDataChanges = true;

										}
									}
								}
								// Remembers every local row matched by a server row, whether
								// updated, newly added or skipped as pending.
								if (row != null)
									edittedCollection.Add(row);
								// Util.isAccountManagerComputed is reset to DateTime.MinValue
								// after each server row, after each deletion and after each pass.
								Util.isAccountManagerComputed = DateTime.MinValue;
							}

							// Every local row that passes Util.okRow, is not pending and was not
							// matched by a server row is collected for deletion.
							ArrayList rowdelete = new ArrayList();

							// Iterates over a copy because the deletions below change table.Rows.
							foreach (DataRow row in new ArrayList(table.Rows)) 
							{
								if (Util.okRow(row))
								{
									object[] keys = new object[table.PrimaryKey.Length];
									for (int i=0;i<table.PrimaryKey.Length;i++)
										keys[i] = row[table.PrimaryKey[i].ColumnName];

									if (!isPending(table, keys) && !edittedCollection.Contains(row) && !rowdelete.Contains(row))
										rowdelete.Add(row);
								}

							}

							foreach (DataRow row in rowdelete)
							{
								lock (table) 
								{
									handleDataChanges = false;
									try
									{
										if (Util.okRow(row)) {
											row.Delete();
											// Accepting the table removes the deleted row and also
											// accepts any other unaccepted rows of that table.
											table.AcceptChanges();
										}


										newChanges = true;

									}
									catch (InvalidConstraintException exception)
									{
										handleDataChanges = true;
										found = true;
										if (InvalidConstraintException != null)
											InvalidConstraintException(this, new InvalidConstraintExceptionEventArgs( DataRowAction.Delete, row, exception));
									}
									handleDataChanges = true;

								}
								Util.isAccountManagerComputed = DateTime.MinValue;
							}
							
						}
					}

					// Accepts the whole DataSet after a pass; failures here are ignored.
					Util.isAccountManagerComputed = DateTime.MinValue;

					try {
						DataSet.AcceptChanges();
					}catch{}

					// Pauses 100 ms between passes.
					Thread.Sleep(100);
				} 
				while (found && newChanges != false) ;

			}
			catch {
				handleDataChanges = true;
			}

			// FirstLoadComplete is only ever raised from false to true here, never reset.
			if (FormWorkspace.FirstLoadComplete == false)
				FormWorkspace.FirstLoadComplete = Util.InitAccount != null;

			try 
			{
				// Exceptions from SynchronizationGet handlers are swallowed so inload is always
				// cleared.
				if(SynchronizationGet != null)
					SynchronizationGet(this, null);
			}
			catch {}

			inload = false;
		}

		private void synchronizationGet() 
		{
			try {

				int count = 0;
				// Loads at least once, then repeats until FormWorkspace.formWorkspace is disposed.
				while (!FormWorkspace.formWorkspace.IsDisposed || count<1) 
				{

					if (count < 1)
						count++;

					// inRefresh and triggerRefresh are static, shared by all Core instances and
					// other code, and guarded by triggerRefreshMutex. A refresh requested during
					// the load is cleared afterwards.
					lock(triggerRefreshMutex)
						inRefresh = true;

					// Update items
					fillChanges();

					lock(triggerRefreshMutex) {
						inRefresh = false;
						triggerRefresh = false;
					}

					// The interval is slept in 200 ms steps so that setting triggerRefresh starts
					// the next load early. 300000 ms gives 1500 steps; 150 ms gives 0, raised to
					// 1.
					int waits = this.SynchronizationGetInterval / 200;
					if (waits <= 0)
						waits = 1;

					for(int i=0;i<waits;i++) 
					{
						Thread.Sleep(200);

						lock(triggerRefreshMutex) {
							if (triggerRefresh) {
								break;
							}
						}

					}
				}
			}
			catch(System.Threading.ThreadAbortException) 
			{
				// An abort can interrupt fillChanges, so inload is cleared here to release
				// updateChanges' wait.
				inload = false;
			}

		}


		#region WebService

		/// <summary>
		/// Event fired when the WebService property changes
		/// </summary>
		[Description("Event fired when the WebService property is changed on Component"), Category("Property Changed")]
		public event EventHandler WebServiceChanged;

		/// <summary>
		/// Event fired when the GetWebMethod property changes
		/// </summary>
		[Description("Event fired when the GetWebMethod property is changed on Component"), Category("Property Changed")]
		public event EventHandler GetWebMethodChanged;

		/// <summary>
		/// Event fired when the UpdateWebMethod property changes
		/// </summary>
		[Description("Event fired when the UpdateWebMethod property is changed on Component"), Category("Property Changed")]
		public event EventHandler UpdateWebMethodChanged;

		/// <summary>
		/// Returns true if both the DataSet and WebService properties have been set.
		/// </summary>
		protected bool IsInitializationComplete {
			// initialize polls this until both values are set before reading the cache.
			get {
				return this.DataSet != null && this.WebService != null;
			}
		}

		/// <summary>
		/// Gets or the Web Service reference used for synchronizing data. The underlying Web Service must support at least the two Web Methods used by the WebDataManager to synchronize data: DataSet Fill() and void Update(DataSet changes).
		/// </summary>
		[Category("Data"), Description("The Web Service reference used for synchronizing data. The underlying Web Service must support at least the two Web Methods used by the WebDataManager to synchronize data: DataSet Fill() and void Update(DataSet changes).")]
		public SoapHttpClientProtocol WebService {
			get {
				return this.webService;
			}
			set {
				// Setting the service does not start a load; the next Fill or Update call looks up
				// its methods on the new object.
				if (value != this.webService) {
					this.webService = value;

					if (WebServiceChanged != null)
						WebServiceChanged( this, null );

				}
			}
		}
		private SoapHttpClientProtocol webService;
		#endregion

		#region GetWebMethod

		/// <summary>
		/// Gets or the Get web method reference used for synchronizing data.
		/// </summary>
		[Category("Data"), Description("The Get web method reference used for synchronizing data."), DefaultValue("Get")]
		public string GetWebMethod {
			get {
				return this.getWebMethod;
			}
			// The declaration may list parameter types, as in "Get(System.Int32)", and
			// getWebMethodNameParameters parses it. The values are taken from
			// GetWebMethodParameters in order.
			set {
				if (value != this.getWebMethod) {
					this.getWebMethod = value;

					if (GetWebMethodChanged != null)
						GetWebMethodChanged( this, null );

				}
			}
		}

		/// <summary>Gets the Get method parameter collection.</summary>
		[Browsable(false)] public ArrayList GetWebMethodParameters { get { return this.getWebMethodParameters; } }
		/// <summary>
		/// "Get" has no parameter list, so Fill looks up a public Get method that takes no
		/// parameters.
		/// </summary>
		private string getWebMethod = "Get";
		private System.Collections.ArrayList getWebMethodParameters = new ArrayList();
		#endregion

		#region UpdateWebMethod

		/// <summary>
		/// Gets or the Update web method reference used for synchronizing data.
		/// </summary>
		[Category("Data"), Description("The Update web method reference used for synchronizing data."), DefaultValue("Update")]
		public string UpdateWebMethod {
			get {
				return this.updateWebMethod;
			}
			set {
				if (value != this.updateWebMethod) {
					this.updateWebMethod = value;

					if (UpdateWebMethodChanged != null)
						UpdateWebMethodChanged( this, null );

				}
			}
		}

		/// <summary>Gets the Update method parameter collection.</summary>
		[Browsable(false)] public ArrayList UpdateWebMethodParameters { get { return this.updateWebMethodParameters; } }
		/// <summary>
		/// "Update" has no parameter list, so Update looks up a method whose only parameter is
		/// DataSet[].
		/// </summary>
		private string updateWebMethod = "Update";
		private System.Collections.ArrayList updateWebMethodParameters = new ArrayList();
		#endregion


		#region UpdateException

		/// <summary>
		/// Event fired when an exception occurs during a call to Update.
		/// </summary>
		[Description("Event fired when an exception occurs during data synchronization (updating data to the data source)"), Category("Data Source Synchronization")]
		public event UpdateExceptionEventHandler UpdateException;

		#endregion

		/// <summary>
		/// Updates the data source by calling the Update method on the data source.
		/// </summary>
		protected void Update(ArrayList changes) {
			string updateMethodName;
			System.Type[] updateMethodParameterTypes;
			// DataSet[] is always the first parameter type, and types from the declaration follow.
			// "Update(System.String)" gives {DataSet[], String} and the call arguments {batch,
			// UpdateWebMethodParameters[0]}.
			getWebMethodNameParameters(UpdateWebMethod, new System.Type[] {typeof(System.Data.DataSet[])}, out updateMethodName, out updateMethodParameterTypes);

			MethodInfo updateMethod = this.WebService.GetType().GetMethod(updateMethodName, updateMethodParameterTypes);
			// When no public method matches name and types, the batch is neither sent nor
			// reported.
			if (updateMethod != null) {
				try {
					System.Collections.ArrayList parameters = new System.Collections.ArrayList();
					// The batch goes over as a typed DataSet array, followed by the extra
					// parameters in list order.
					parameters.Add(changes.ToArray(typeof(System.Data.DataSet)));
					if (this.UpdateWebMethodParameters != null)
						parameters.AddRange(this.UpdateWebMethodParameters);

					object[] parametersArray = parameters.ToArray();
					updateMethod.Invoke(this.WebService, parametersArray);
				}
				catch(System.Reflection.TargetInvocationException exception) {
					// Errors thrown by the web method arrive wrapped in TargetInvocationException;
					// aborts are not reported. Other exception types propagate to the caller of
					// updateChanges.
					if (UpdateException != null)
						if (!(exception.InnerException is ThreadAbortException))
							UpdateException(this, new UpdateExceptionEventArgs(changes, exception));
				}
				catch(System.Web.Services.Protocols.SoapException exception) 
				{
					if (UpdateException != null)
						UpdateException(this, new UpdateExceptionEventArgs(changes, exception));;
				}
			}
		}
		/// <summary>
		/// Batch size for updateChanges; it must be above zero, since with 0 the batching loop
		/// never advances.
		/// </summary>
		public int MaxRequestCount = 50;

		/// <summary>
		/// Fills the DataSet by calling the Get method on the data source.
		/// </summary>
		protected void Fill(System.Data.DataSet ds) {
			string getMethodName = null;
			System.Type[] getMethodParameterTypes;
			// No built-in parameter type here; only types listed in GetWebMethod are used for the
			// lookup.
			getWebMethodNameParameters(this.GetWebMethod, out getMethodName, out getMethodParameterTypes);
			MethodInfo getMethod = this.WebService.GetType().GetMethod(getMethodName, getMethodParameterTypes);

			if (getMethod != null) {
				DataSet getDataSet = null;
				try {
					// GetWebMethodParameters must match the declared types in count and order. A
					// result that is not a DataSet becomes null and nothing is merged.
					getDataSet = getMethod.Invoke(this.WebService, this.GetWebMethodParameters.ToArray()) as DataSet;
				}
				catch(System.Reflection.TargetInvocationException) {
					// Both failures are rethrown, which makes fillChanges abandon the load.
					throw;
				}
				catch(System.Web.Services.Protocols.SoapException) {
					throw;
				}

				if (getDataSet != null) 
				{
					// Merge copies the server's tables and rows into the clone, matching tables by
					// name.
					ds.Merge(getDataSet);
				}
			}
		}

		private static void getWebMethodNameParameters(string declaration, out string webMethod, out System.Type[] parameterTypes) {
			getWebMethodNameParameters(declaration, null, out webMethod, out parameterTypes);
		}
		/// <summary>
		/// Splits a declaration like " Get(System.Int32, System.String) " into "Get" and {Int32,
		/// String}, with internalParameterTypes first. A '(' at position 0 or no closing ')' leaves
		/// the text as the whole name. "Get()" gives no extra types, and an unknown type name adds
		/// a null entry.
		/// </summary>
		private static void getWebMethodNameParameters(string declaration, System.Type[] internalParameterTypes, out string webMethod, out System.Type[] parameterTypes) {
			webMethod = declaration.Trim();
			parameterTypes = null;
			ArrayList parameterTypeCollection = new ArrayList();
			if (internalParameterTypes != null)
				parameterTypeCollection.AddRange(internalParameterTypes);

			int parameterListStart = webMethod.IndexOf('(');
			int parameterListEnd = webMethod.LastIndexOf(')');
			if (parameterListStart > 0 && parameterListEnd > parameterListStart) {
				string[] parameterTypeNames = webMethod.Substring(parameterListStart + 1, parameterListEnd - parameterListStart - 1).Trim().Split(',');
				webMethod = webMethod.Substring(0, parameterListStart).Trim();

				foreach(string typeName in parameterTypeNames) {
					string trimmedTypeName = typeName.Trim();
					if (trimmedTypeName.Length > 0)
						parameterTypeCollection.Add(System.Type.GetType(trimmedTypeName));
				}
			}

			parameterTypes = (System.Type[])parameterTypeCollection.ToArray(typeof(System.Type));
		}

		#region Members

		#region HasChanges
		/// <summary>
		/// Gets a boolean value indicating if changes have been made to the DataSet. This value becomes true each time a change is made and becomes false when changes are updated to the data source.
		/// </summary>
		public bool HasChanges {
			// True while changes are queued or a batch is being sent, from the snapshot in
			// updateChanges until pendingRows is cleared.
			get {
				return this.internalHasChanges || (this.dataChangesSet != null && this.dataChangesSet.Count > 0);
			}
		}
		#endregion
		#endregion

		#region Variables
		/// <summary>
		/// Held from RowChanging to RowChanged of one captured edit, possibly across the two
		/// handlers' calls.
		/// </summary>
		private object mon = new object();
		private object threadAcceptObject = new object();

		/// <summary>
		/// Static and shared by every instance; set by other code to cut synchronizationGet's wait
		/// short.
		/// </summary>
		public static object triggerRefreshMutex = new object();
		public static bool triggerRefresh = false;
		public static bool inRefresh = false;
		/// <summary>
		/// Queue of single-edit DataSets built by DataSet_DataChanged; it is locked on itself
		/// whenever it is changed.
		/// </summary>
		private System.Collections.ArrayList dataChangesSet;
		/// <summary>
		/// False while the code writes rows itself, so those writes are not captured as user edits.
		/// </summary>
		private bool handleDataChanges;
		/// <summary>
		/// The row between its Changing and Changed events, or null when no capture is in progress.
		/// </summary>
		private System.Data.DataRow getChangesRow;
		private int threadAcceptCount;
		private Thread threadAccept;

		private bool internalHasChanges;
		private System.Threading.Thread synchronizationThread;
		private System.Threading.Thread synchronizationGetThread;
		/// <summary>
		/// Maps each DataTable to an ArrayList of key strings from getKeyString for edits not yet
		/// confirmed as sent.
		/// </summary>
		private System.Collections.Hashtable pendingRows = null;
		#endregion

		/// <summary>
		/// Static, so one Core's load also holds back another's updateChanges while its own get
		/// thread is alive.
		/// </summary>
		public static bool inload = false;
	}
}
