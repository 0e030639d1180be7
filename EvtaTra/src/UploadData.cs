/*
 * Uploads one byte array under a Guid through FormWorkspace.dataAccess and keeps a static count of
 * waiting uploads. Setting the count raises WaitingUploadDataNumberChanged. run polls once a
 * second until dataAccess exists, then locks on it so that only one upload talks to the service at
 * a time, sends the data and lowers the count. The status-bar caption is updated on the UI thread
 * through Invoke, showing the remaining count, or nothing once the count reaches zero.
 */
using System;
using System.Runtime.CompilerServices;
using System.Threading;
using System.Windows.Forms;
using DevExpress.XtraBars;
using System.Globalization;
using System.Diagnostics;

namespace EvtaTra
{
	public class UploadData
	{
		public static object Lock = new object();
		private static EventHandler waitingUploadDataNumberChanged;

		/// <summary>
		/// Only the property setter raises the change event; direct writes to this field, as in the
		/// constructor, do not.
		/// </summary>
		private static int waitingUploadData = 0;

		private Guid id;
		public static int WaitingUploadData
		{
			get
			{
				return waitingUploadData;
			}

			set
			{
				waitingUploadData = value;
				if (waitingUploadDataNumberChanged != null)
				{
					// The new count, boxed, is passed as the sender, and the event args are null.
					waitingUploadDataNumberChanged.Invoke(waitingUploadData, null);
				}
			}
		}
		private byte[] binaryData;

		public static event EventHandler WaitingUploadDataNumberChanged
		{
			// Synchronized static accessors lock on the type, so subscribing and unsubscribing
			// from different threads do not race.
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				waitingUploadDataNumberChanged += value;
			}

			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				waitingUploadDataNumberChanged -= value;
			}
		}

		public UploadData(Guid id, byte[] binaryData)
		{
			// A negative count left over from earlier uploads is reset to zero.
			if (WaitingUploadData < 0)
			{
				waitingUploadData = 0;
			}

			this.id = id;
			this.binaryData = binaryData;
		}

		internal void run()
		{
			try
			{
				while (FormWorkspace.dataAccess == null)
				{
					Thread.Sleep(1000);
				}
				// Lock threads accessing information to Web Service.
				lock (FormWorkspace.dataAccess)
				{
					if (WaitingUploadData <= 0)
					{
						WaitingUploadData = 0;
					}

					setStatus();

					FormWorkspace.dataAccess.SetBinaryData(id, binaryData);

					// The count is lowered only while positive, so it never drops below zero here.
					if (WaitingUploadData > 0)
					{
						WaitingUploadData--;
					}

					setStatus();
				}
			}
			catch (Exception ex)
			{
				Trace.TraceError(ex.ToString());
				if (WaitingUploadData > 0)
				{
					WaitingUploadData--;
				}
			}

			// A failed upload is traced and still counted as done; the status is cleared once no
			// uploads remain.
			if (WaitingUploadData <= 0)
			{
				WaitingUploadData = 0;
				setStatus();
			}
		}

		private void setStatus()
		{
			// Called from the upload thread, so it re-invokes itself on the form's thread before
			// touching the bar item.
			if (FormWorkspace.formWorkspace.InvokeRequired)
			{
				FormWorkspace.formWorkspace.Invoke(new ThreadStart(setStatus));
				return;
			}

			BarStaticItem barStaticItem = FormWorkspace.formWorkspace.userControlWorkspace.barStaticItemProgress;
			// The localized "Uploading" format receives the waiting count as its {0} argument.
			barStaticItem.Caption = waitingUploadData <= 0 ? string.Empty : string.Format(CultureInfo.InvariantCulture, FormWorkspace.getString("Uploading"), waitingUploadData);
		}
	}
}
