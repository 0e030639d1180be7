/*
 * Drives the entity edit dialog against the in-memory seed workspace. Each test opens the dialog
 * on an entity, sets values through the editor control found by its field name, presses Save, then
 * reads back what landed in the entity's field value rows. The save helper closes any modal window
 * that opens during the click, so a refusal shows up as a true return instead of blocking the
 * test.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using EvtaTra;
using Xunit;

/// <summary>
/// The screen editors in the edit dialog, built as Util.Edit builds it, on the seed data in memory.
/// </summary>
public class ScreenEditorTests
{
	public ScreenEditorTests()
	{
		// xUnit builds a new instance for every fact, so each test starts from its own fresh
		// in-memory workspace.
		TestWorkspace.InMemory();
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
	internal static FormEditEntity open(DataSetOnProject.EntitiesRow entity)
	{
		FormEditEntity form = new FormEditEntity();
		form.Entity = entity;
		form.IsNew = false;
		form.Show();
		// Pumps pending messages so the dialog can build its editor controls before the tests
		// search for them.
		Application.DoEvents();
		return form;
	}

	static UserControlEdit editor(Control c, string fieldName)
	{
		// First throws when no editor carries that field name, so a missing field fails the test
		// at once.
		return DialogTests.All<UserControlEdit>(c).First(e => e.FieldName == fieldName);
	}

	/// <summary>
	/// Presses Save; a warning shown meanwhile is closed and reported.
	/// </summary>
	static bool save(FormEditEntity form)
	{
		bool warned = false;
		using (Timer timer = new Timer())
		{
			// The tick runs on the UI thread; a modal warning opened by the click pumps messages
			// while it is shown, which lets the tick find and close it.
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
		// Returns the raw stored string rather than the display form; null means the entity has no
		// value row for that field.
		foreach (DataSetOnProject.FieldValuesRow fvr in e.GetFieldValuesRows())
		{
			if (fvr.FieldsRow.Name == fieldName) return fvr.Value;
		}
		return null;
	}

	[Fact]
	public void ProjectNameAndStartDateTypedAndSavedLandInItsFieldValues()
	{
		DataSetOnProject.EntitiesRow project = Util.CreateEntity(Util.Account, EntityType.Project);
		DateTime start = new DateTime(2026, 3, 2);
		using (FormEditEntity form = open(project))
		{
			Assert.NotEmpty(DialogTests.All<UserControlEditProject>(form));
			editor(form, "Name").Value = "Bridge";
			editor(form, "Start Date").Value = start;
			// False means the save went through without any warning.
			Assert.False(save(form));
		}
		Assert.Equal("Bridge", stored(project, "Name"));
		Assert.NotNull(stored(project, "Start Date"));
		Assert.Equal(start, Util.GetDisplayValue(project, "Start Date"));
	}

	[Fact]
	public void UserEmailThatAnotherUserHasIsRefused()
	{
		DataSetOnProject.EntitiesRow ann = create(Util.Everyone, EntityType.User, "Ann"), bob = create(Util.Everyone, EntityType.User, "Bob");
		Util.SetDisplayValue(ann, "E-mail", "ann@example.org");
		Util.SetDisplayValue(bob, "E-mail", "bob@example.org");
		using (FormEditEntity form = open(bob))
		{
			editor(form, "E-mail").Value = "ann@example.org";
			// A warning appeared, and the dialog stays open.
			Assert.True(save(form));
			Assert.True(form.Visible);
		}
		// The refused address never reached the stored row.
		Assert.Equal("bob@example.org", stored(bob, "E-mail"));
	}
}
