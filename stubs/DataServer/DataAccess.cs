// Replacement for the data server (TorleLioServices), written for this project.
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Security.Cryptography;
using System.Text;
using System.Web.Services;
using System.Web.Services.Protocols;
using System.Xml.Serialization;

namespace DataServer
{
	// One account's data: the client's DataSet kept in data.xml of the data folder, binary values
	// in blobs/<id>. An empty folder starts from seed.xml beside the program.
	internal static class Store
	{
		public static readonly object Sync = new object();
		public static DataSet Data;
		private static string folder;

		public static void Open(string dataFolder, string seed)
		{
			folder = dataFolder;
			Directory.CreateDirectory(Path.Combine(folder, "blobs"));
			string file = Path.Combine(folder, "data.xml");
			DataSet stored = FileForm();
			stored.ReadXml(File.Exists(file) ? file : seed, XmlReadMode.IgnoreSchema);
			if (stored.Tables["Entities"].Rows.Count == 0)
				throw new InvalidDataException((File.Exists(file) ? file : seed) + " holds no account.");
			Data = new EvtaTra.DataSetOnProject();
			Data.EnforceConstraints = false;
			Data.Merge(stored);
			Data.AcceptChanges();
			Save();
		}

		// The files hold one line per row, the columns as attributes.
		private static DataSet FileForm()
		{
			DataSet ds = new EvtaTra.DataSetOnProject();
			ds.EnforceConstraints = false;
			foreach (DataTable table in ds.Tables)
				foreach (DataColumn column in table.Columns)
					column.ColumnMapping = MappingType.Attribute;
			return ds;
		}

		public static void Save()
		{
			string file = Path.Combine(folder, "data.xml");
			DataSet stored = FileForm();
			stored.Merge(Data);
			stored.WriteXml(file + ".new", XmlWriteMode.IgnoreSchema);
			File.Delete(file);
			File.Move(file + ".new", file);
		}

		public static string BlobPath(Guid id)
		{
			return Path.Combine(folder, "blobs", id.ToString());
		}

		public static void Apply(DataSet changes)
		{
			foreach (DataTable table in changes.Tables)
			{
				DataTable target = Data.Tables[table.TableName];
				if (target == null)
					continue;
				foreach (DataRow row in table.Rows)
				{
					if (row.RowState == DataRowState.Unchanged || row.RowState == DataRowState.Detached)
						continue;
					DataRowVersion version = row.RowState == DataRowState.Added ? DataRowVersion.Current : DataRowVersion.Original;
					object[] key = new object[target.PrimaryKey.Length];
					for (int i = 0; i < key.Length; i++)
						key[i] = row[target.PrimaryKey[i].ColumnName, version];
					DataRow found = target.Rows.Find(key);
					if (row.RowState == DataRowState.Deleted)
					{
						if (found != null)
							found.Delete();
						continue;
					}
					DataRow copy = found ?? target.NewRow();
					foreach (DataColumn column in target.Columns)
						if (table.Columns.Contains(column.ColumnName))
							copy[column] = row[column.ColumnName];
					if (found == null)
						target.Rows.Add(copy);
				}
			}
		}

		// Rows whose parent row is missing would stop the client's refresh: left out of Get.
		public static void RemoveOrphans(DataSet data)
		{
			bool removed = true;
			while (removed)
			{
				removed = false;
				foreach (DataRelation relation in data.Relations)
					foreach (DataRow row in relation.ChildTable.Select())
					{
						bool hasParent = true;
						foreach (DataColumn column in relation.ChildColumns)
							hasParent &= !row.IsNull(column);
						if (hasParent && row.GetParentRow(relation) == null)
						{
							row.Delete();
							removed = true;
						}
					}
				data.AcceptChanges();
			}
		}
	}

	[WebService(Namespace = "http://services.example/onestep/dataaccess/")]
	[WebServiceBinding(Name = "DataAccessSoap", Namespace = "http://services.example/onestep/dataaccess/")]
	public class DataAccess : WebService
	{
		// The identity that logged in on this session; calls without one are refused.
		private Guid LoggedIn()
		{
			object user = Session["user"];
			if (user == null)
				throw new SoapException("Not logged in.", SoapException.ClientFaultCode);
			return (Guid)user;
		}

		private static Guid AccountID
		{
			get
			{
				foreach (DataRow row in Store.Data.Tables["Entities"].Select("IDEntityType = 1"))
					return (Guid)row["ID"];
				return Guid.Empty;
			}
		}

		private static string Hash(string password)
		{
			using (SHA1 sha = SHA1.Create())
				return BitConverter.ToString(sha.ComputeHash(Encoding.UTF8.GetBytes(password))).Replace("-", string.Empty);
		}

		private static DataRow FindUser(string username, Guid except)
		{
			foreach (DataRow row in Store.Data.Tables["Users"].Rows)
				if (string.Equals((row["Username"] as string ?? string.Empty).Trim(), (username ?? string.Empty).Trim(), StringComparison.OrdinalIgnoreCase) && (Guid)row["IDIdentity"] != except)
					return row;
			return null;
		}

		private static DataSet Empty(string tableName)
		{
			DataSet ds = new DataSet();
			ds.Tables.Add(tableName);
			return ds;
		}

		// The password may come as typed or as the client's SHA-1 hash (Util.ComputedFields.cs); the Users row
		// holds the hash. Answers the user's identity, or Guid.Empty when refused.
		[WebMethod(EnableSession = true)]
		public Guid Login(byte[] clientReference, Guid idAccount, string username, string password)
		{
			Session.Remove("user");
			lock (Store.Sync)
			{
				DataRow user = FindUser(username, Guid.Empty);
				string stored = user == null ? null : user["Password"] as string;
				if ((idAccount != Guid.Empty && idAccount != AccountID) || string.IsNullOrEmpty(stored) || string.IsNullOrEmpty(password))
					return Guid.Empty;
				if (!string.Equals(stored, password, StringComparison.OrdinalIgnoreCase) && !string.Equals(stored, Hash(password), StringComparison.OrdinalIgnoreCase))
					return Guid.Empty;
				Session["user"] = user["IDIdentity"];
				return (Guid)user["IDIdentity"];
			}
		}

		[WebMethod(EnableSession = true)]
		public DataSet Get()
		{
			Guid user = LoggedIn();
			DataSet data;
			lock (Store.Sync)
				data = Store.Data.Copy();
			foreach (DataRow row in data.Tables["Notifications"].Select())
				if ((Guid)row["IDUser"] != user)
					row.Delete();
			data.AcceptChanges();
			Store.RemoveOrphans(data);
			return data;
		}

		[WebMethod(EnableSession = true)]
		public void Update([XmlArrayItem("DataSet")] DataSet[] changesList)
		{
			LoggedIn();
			if (changesList == null)
				return;
			lock (Store.Sync)
			{
				foreach (DataSet changes in changesList)
					if (changes != null)
						Store.Apply(changes);
				Store.Data.AcceptChanges();
				Store.Save();
			}
		}

		[WebMethod(EnableSession = true)]
		public byte[] GetBinaryData(Guid id)
		{
			LoggedIn();
			string file = Store.BlobPath(id);
			return File.Exists(file) ? File.ReadAllBytes(file) : null;
		}

		[WebMethod(EnableSession = true)]
		public void SetBinaryData(Guid id, byte[] value)
		{
			LoggedIn();
			File.WriteAllBytes(Store.BlobPath(id) + ".new", value ?? new byte[0]);
			File.Delete(Store.BlobPath(id));
			File.Move(Store.BlobPath(id) + ".new", Store.BlobPath(id));
		}

		// The columns UserControlLog reads, newest first: the entity's latest rows (GetLogTop) or
		// all rows of the entity and the entities below it (GetLog).
		private DataSet Log(Guid idEntity, bool withChildren, int top)
		{
			LoggedIn();
			DataSet ds = Empty("Log");
			DataTable log = ds.Tables[0];
			log.Columns.Add("IDUser", typeof(Guid));
			log.Columns.Add("IDActionType", typeof(int));
			log.Columns.Add("DateTime", typeof(DateTime));
			log.Columns.Add("Description", typeof(string));
			lock (Store.Sync)
			{
				List<Guid> entities = new List<Guid>();
				entities.Add(idEntity);
				for (int i = 0; withChildren && i < entities.Count; i++)
					foreach (DataRow child in Store.Data.Tables["EntityChildren"].Select("IDEntityParent = '" + entities[i] + "'"))
						if (!entities.Contains((Guid)child["IDEntityChild"]))
							entities.Add((Guid)child["IDEntityChild"]);
				foreach (DataRow row in Store.Data.Tables["Log"].Select(null, "DateTime DESC"))
					if (entities.Contains((Guid)row["IDEntity"]) && (top <= 0 || log.Rows.Count < top))
						log.Rows.Add(row.IsNull("IDUser") ? Guid.Empty : row["IDUser"], row.IsNull("IDActionType") ? 0 : row["IDActionType"],
							row.IsNull("DateTime") ? DateTime.MinValue : row["DateTime"], row.IsNull("Description") ? string.Empty : row["Description"]);
			}
			return ds;
		}

		[WebMethod(EnableSession = true)]
		public DataSet GetLogTop(Guid idEntity)
		{
			return Log(idEntity, false, 20);
		}

		[WebMethod(EnableSession = true)]
		public DataSet GetLog(Guid idEntity)
		{
			return Log(idEntity, true, 0);
		}

		[WebMethod(EnableSession = true)]
		public bool ExistsUser(string username, Guid exceptIdUser)
		{
			LoggedIn();
			lock (Store.Sync)
				return FindUser(username, exceptIdUser) != null;
		}

		[WebMethod(EnableSession = true)]
		public bool ExistsUsername(string username)
		{
			return ExistsUser(username, Guid.Empty);
		}

		// True when some user's "E-mail" field value equals the address (case ignored).
		[WebMethod(EnableSession = true)]
		public bool ExistsEmail(string email)
		{
			LoggedIn();
			lock (Store.Sync)
				foreach (DataRow field in Store.Data.Tables["Fields"].Select("Name = 'E-mail'"))
					foreach (DataRow value in Store.Data.Tables["FieldValues"].Select("IDField = '" + field["ID"] + "'"))
						if (string.Equals(value["Value"] as string, (email ?? string.Empty).Trim(), StringComparison.OrdinalIgnoreCase) && Store.Data.Tables["Users"].Rows.Find(value["IDEntity"]) != null)
							return true;
			return false;
		}

		// This server sends no e-mail and receives none.
		[WebMethod(EnableSession = true)]
		public string GetUpdateByEmailToAddress()
		{
			LoggedIn();
			return string.Empty;
		}

		[WebMethod(EnableSession = true)]
		public DataSet GetPaymentInformation(Guid idAccount)
		{
			LoggedIn();
			return Empty("PaymentInformation");
		}
	}
}
