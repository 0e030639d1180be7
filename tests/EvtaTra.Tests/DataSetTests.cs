using System;
using System.Data;
using System.IO;
using System.Xml;
using EvtaTra;
using Xunit;

public class DataSetTests
{
	static readonly DateTime Now = new DateTime(2024, 5, 6, 7, 8, 9);

	static DataSetOnProject.EntitiesRow AddEntity(DataSetOnProject ds, int type)
	{
		Guid user = Guid.NewGuid();
		return ds.Entities.AddEntitiesRow(Guid.NewGuid(), type, user, Now, user, Now);
	}

	[Fact]
	public void RowAddedIsReadBack()
	{
		DataSetOnProject ds = new DataSetOnProject();
		DataSetOnProject.EntitiesRow e = AddEntity(ds, 5);
		DataSetOnProject.FieldTypesRow ft = ds.FieldTypes.AddFieldTypesRow(Guid.NewGuid(), "String", null, 0, false);
		DataSetOnProject.FieldsRow f = ds.Fields.AddFieldsRow(Guid.NewGuid(), ft, "Name", null, 0, true);
		ds.FieldValues.AddFieldValuesRow(e, f, "first");

		Assert.Same(e, ds.Entities.FindByID(e.ID));
		Assert.Equal(5, e.IDEntityType);
		Assert.Equal(Now, e.ModifiedDate);
		DataSetOnProject.FieldValuesRow fv = e.GetFieldValuesRows()[0];
		Assert.Equal("first", fv.Value);
		Assert.Equal("String", fv.FieldsRow.FieldTypesRow.Name);
		Assert.Null(f.Description);
	}

	[Fact]
	public void DeletingAnEntityCascadesToItsLinksAndValues()
	{
		DataSetOnProject ds = new DataSetOnProject();
		DataSetOnProject.EntitiesRow parent = AddEntity(ds, 1), child = AddEntity(ds, 2);
		ds.EntityChildren.AddEntityChildrenRow(parent, child, 0);
		DataSetOnProject.FieldsRow f = ds.Fields.AddFieldsRow(Guid.NewGuid(), ds.FieldTypes.AddFieldTypesRow(Guid.NewGuid(), "String", null, 0, false), "Name", null, 0, true);
		ds.FieldValues.AddFieldValuesRow(child, f, "child");

		child.Delete();

		Assert.Empty(parent.GetEntityChildrenRowsByEntitiesEntityChildrenParent());
		Assert.Equal(0, ds.EntityChildren.Select().Length);
		Assert.Equal(0, ds.FieldValues.Select().Length);
		Assert.Same(parent, ds.Entities.FindByID(parent.ID));
	}

	[Fact]
	public void PlainDataSetMergesIntoTypedClone()
	{
		// the server's answer: an untyped DataSet with the same table and column names
		DataSet plain = new DataSet("DataSetOnProject");
		DataTable entities = plain.Tables.Add("Entities");
		entities.Columns.Add("ID", typeof(Guid));
		entities.Columns.Add("IDEntityType", typeof(int));
		entities.Columns.Add("ModifiedDate", typeof(DateTime));
		DataTable children = plain.Tables.Add("EntityChildren");
		children.Columns.Add("IDEntityParent", typeof(Guid));
		children.Columns.Add("IDEntityChild", typeof(Guid));
		children.Columns.Add("Order", typeof(int));
		Guid a = Guid.NewGuid(), b = Guid.NewGuid();
		entities.Rows.Add(a, 1, Now);
		entities.Rows.Add(b, 2, Now);
		children.Rows.Add(a, b, 3);

		DataSetOnProject ds = (DataSetOnProject)new DataSetOnProject().Clone();
		ds.Merge(plain);

		Assert.Equal(13, ds.Tables.Count);
		DataSetOnProject.EntityChildrenRow link = ds.Entities.FindByID(a).GetEntityChildrenRowsByEntitiesEntityChildrenParent()[0];
		Assert.Equal(3, link.Order);
		Assert.Equal(2, link.EntitiesRowByEntitiesEntityChildrenChild.IDEntityType);
		Assert.Same(link, ds.EntityChildren.FindByIDEntityParentIDEntityChild(a, b));
	}

	[Fact]
	public void XmlCacheIsReadBack()
	{
		DataSetOnProject ds = new DataSetOnProject();
		DataSetOnProject.EntitiesRow e = AddEntity(ds, 3);
		DataSetOnProject.UsersRow u = ds.Users.AddUsersRow(ds.Identities.AddIdentitiesRow(e), "user", "");
		ds.Log.AddLogRow(Guid.NewGuid(), e, u, 1, Now, "created");
		MemoryStream stream = new MemoryStream();
		ds.WriteXml(stream);

		stream.Position = 0;
		DataSetOnProject read = new DataSetOnProject();
		using (XmlReader reader = XmlReader.Create(stream))
			read.ReadXml(reader, XmlReadMode.IgnoreSchema);

		DataSetOnProject.UsersRow ru = read.Users.FindByIDIdentity(e.ID);
		Assert.Equal("user", ru.Username);
		DataSetOnProject.LogRow log = ru.GetLogRows()[0];
		Assert.Equal(Now, log.DateTime);
		Assert.Equal("created", log.Description);
		Assert.Equal(3, log.EntitiesRow.IDEntityType);
	}
}
