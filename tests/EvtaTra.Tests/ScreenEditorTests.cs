using System;
using System.Windows.Forms;
using EvtaTra;
using Xunit;

/// <summary>
/// The screen editors and tab panels in the edit dialog, built as Util.Edit builds it, on a data
/// set filled here: the account, the Everyone group, the signed-in user who manages the account,
/// and the fields the tests use.
/// </summary>
public class ScreenEditorTests
{
	static readonly DataSetOnProject data = new DataSetOnProject();
	static readonly Guid me = Guid.NewGuid();
	static readonly DataSetOnProject.EntitiesRow account, everyone;

	static ScreenEditorTests()
	{
		field("Name", "String", EntityType.Account, EntityType.UserGroup, EntityType.User, EntityType.Project, EntityType.Document, EntityType.DocumentVersion);
		field("Start Date", "Date", EntityType.Project);
		field("E-mail", "String", EntityType.User);
		field("Comments", "Text", EntityType.DocumentVersion);

		DateTime now = DateTime.UtcNow;
		account = data.Entities.AddEntitiesRow(new Guid(FormWorkspace.getString("AccountEntityID")), (int)EntityType.Account, me, now, me, now);
		everyone = data.Entities.AddEntitiesRow(new Guid(FormWorkspace.getString("EveryoneEntityID")), (int)EntityType.UserGroup, me, now, me, now);
		DataSetOnProject.EntitiesRow user = data.Entities.AddEntitiesRow(me, (int)EntityType.User, me, now, me, now);
		data.EntityChildren.AddEntityChildrenRow(account, everyone, 1);
		data.EntityChildren.AddEntityChildrenRow(everyone, user, 1);
		data.Identities.AddIdentitiesRow(everyone);
		DataSetOnProject.IdentitiesRow identity = data.Identities.AddIdentitiesRow(user);
		data.Users.AddUsersRow(identity, "admin", string.Empty);
		data.Permissions.AddPermissionsRow(account, identity, (int)PermissionType.Manager, 0, (int)PermissionLevelFlags.CurrentItemSubitems);
	}

	public ScreenEditorTests()
	{
		TestWorkspace.Use(data, me);
	}

	static void field(string name, string type, params EntityType[] entityTypes)
	{
		DataSetOnProject.FieldTypesRow[] types = (DataSetOnProject.FieldTypesRow[])data.FieldTypes.Select("Name='" + type + "'");
		DataSetOnProject.FieldTypesRow fieldType = types.Length > 0 ? types[0] : data.FieldTypes.AddFieldTypesRow(Guid.NewGuid(), type, null, 0, false);
		DataSetOnProject.FieldsRow f = data.Fields.AddFieldsRow(Guid.NewGuid(), fieldType, name, null, data.Fields.Rows.Count, true);
		foreach (EntityType t in entityTypes)
		{
			DataSetOnProject.EntityTypeFieldsRow etf = data.EntityTypeFields.NewEntityTypeFieldsRow();
			etf.IDEntityType = (int)t;
			etf.FieldsRow = f;
			etf.Order = data.EntityTypeFields.Rows.Count;
			data.EntityTypeFields.AddEntityTypeFieldsRow(etf);
		}
	}

	static DataSetOnProject.EntitiesRow create(DataSetOnProject.EntitiesRow parent, EntityType type, string name)
	{
		DataSetOnProject.EntitiesRow e = Util.CreateEntity(parent, type);
		Util.SetDisplayValue(e, "Name", name);
		return e;
	}

	/// <summary>
	/// The dialog as Util.Edit sets it up, shown without its modal loop.
	/// </summary>
	static FormEditEntity open(DataSetOnProject.EntitiesRow entity)
	{
		FormEditEntity form = new FormEditEntity();
		form.Entity = entity;
		form.IsNew = false;
		form.Show();
		Application.DoEvents();
		return form;
	}

	static T find<T>(Control c, Predicate<T> match) where T : Control
	{
		return Array.Find(DialogTests.All<T>(c), match);
	}

	static UserControlEdit editor(Control c, string fieldName)
	{
		return find<UserControlEdit>(c, e => e.FieldName == fieldName);
	}

	/// <summary>
	/// Presses Save; a warning shown meanwhile is closed and reported.
	/// </summary>
	static bool save(FormEditEntity form)
	{
		bool warned = false;
		using (Timer timer = new Timer())
		{
			timer.Interval = 100;
			timer.Tick += delegate
			{
				foreach (Form f in Application.OpenForms)
				{
					if (f != form && f.Modal)
					{
						warned = true;
						f.Close();
						break;
					}
				}
			};
			timer.Start();
			((IButtonControl)form.AcceptButton).PerformClick();
			Application.DoEvents();
		}
		return warned;
	}

	static string stored(DataSetOnProject.EntitiesRow e, string fieldName)
	{
		foreach (DataSetOnProject.FieldValuesRow fvr in e.GetFieldValuesRows())
		{
			if (fvr.FieldsRow.Name == fieldName) return fvr.Value;
		}
		return null;
	}

	[Fact]
	public void ProjectNameAndStartDateTypedAndSavedLandInItsFieldValues()
	{
		DataSetOnProject.EntitiesRow project = Util.CreateEntity(account, EntityType.Project);
		DateTime start = new DateTime(2026, 3, 2);
		using (FormEditEntity form = open(project))
		{
			Assert.NotNull(find<UserControlEditProject>(form, c => true));
			editor(form, "Name").Value = "Bridge";
			editor(form, "Start Date").Value = start;
			Assert.False(save(form));
		}
		Assert.Equal("Bridge", stored(project, "Name"));
		Assert.NotNull(stored(project, "Start Date"));
		Assert.Equal(start, Util.GetDisplayValue(project, "Start Date"));
	}

	[Fact]
	public void UserEmailThatAnotherUserHasIsRefused()
	{
		DataSetOnProject.EntitiesRow ann = create(everyone, EntityType.User, "Ann"), bob = create(everyone, EntityType.User, "Bob");
		Util.SetDisplayValue(ann, "E-mail", "ann@example.org");
		Util.SetDisplayValue(bob, "E-mail", "bob@example.org");
		using (FormEditEntity form = open(bob))
		{
			editor(form, "E-mail").Value = "ann@example.org";
			Assert.True(save(form));
			Assert.True(form.Visible);
		}
		Assert.Equal("bob@example.org", stored(bob, "E-mail"));
	}
}
