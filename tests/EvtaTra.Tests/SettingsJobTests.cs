using System;
using System.Data;
using System.Linq;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using EvtaTra;
using EvtaTra.TorleLioServices;
using Xunit;
using Entity = EvtaTra.DataSetOnProject.EntitiesRow;

// The settings jobs as a user gives them on the workspace of LiveWorkspace: update by e-mail from
// the Options menu, account settings and my profile from the Account menu; each dialog answered
// when it opens.
[Collection("live")]
public class SettingsJobTests
{
	readonly LiveWorkspace live;

	public SettingsJobTests(LiveWorkspace live)
	{
		this.live = live;
	}

	// The value the data server holds, read by a session of its own.
	static string onServer(Guid entity, string fieldName)
	{
		DataAccess other = TestWorkspace.Session();
		other.Login(Encoding.UTF8.GetBytes(Environment.MachineName), new Guid(FormWorkspace.getString("AccountEntityID")), "admin", "admin");
		DataSet data = other.Get();
		foreach (DataRow field in data.Tables["Fields"].Select("Name = '" + fieldName + "'"))
			foreach (DataRow value in data.Tables["FieldValues"].Select(string.Format("IDEntity = '{0}' AND IDField = '{1}'", entity, field["ID"])))
				return value["Value"] as string;
		return null;
	}

	static void waitForServer(Guid entity, string fieldName, string value)
	{
		// the workspace's synchronisation sends the change on its interval
		TestWorkspace.WaitFor(() => { Thread.Sleep(500); return onServer(entity, fieldName) == value; }, 60);
	}

	static UserControlEdit editor(Control c, string fieldName)
	{
		return DialogTests.All<UserControlEdit>(c).First(e => e.FieldName == fieldName);
	}

	[Fact]
	public void J38_UpdateByEmailSettingsOfTheUserReachTheServer()
	{
		live.Do(delegate
		{
			DialogTests.Answer<UpdateByEmailConfiguration>(f =>
			{
				TestWorkspace.field<TextBox>(f, "textBoxFromAddress").Text = "admin@example.org";
				TestWorkspace.field<TextBox>(f, "textBoxSubjectPassword").Text = "update-secret";
				f.DialogResult = DialogResult.OK;
			});
			DialogTests.Click("barButtonItemUpdateByEmail");
			Assert.Equal("admin@example.org", Util.GetDisplayValue(Util.CurrentUserEntity, "Update by Email From Address"));
			waitForServer(Util.CurrentUserEntity.ID, "Update by Email Subject Password", "update-secret");
		});
	}

	[Fact]
	public void J40_J41_AccountSettingsAndMyProfileAreSaved()
	{
		live.Do(delegate
		{
			// the edit dialogs open once every pane of the workspace has loaded
			TestWorkspace.WaitFor(() => UserControlWorkspace.InitCompletedAll, 30);
			DialogTests.Answer<FormEditEntity>(f =>
			{
				editor(f, "Description").Value = "The account of the tests";
				JobTests.Save(f);
			});
			DialogTests.Click("barButtonItemSettings");
			Assert.Equal("The account of the tests", Util.GetDisplayValue(Util.Account, "Description"));
			DialogTests.Answer<FormEditEntity>(f =>
			{
				editor(f, "First Name").Value = "Ada";
				// the e-mail a user must have
				editor(f, "E-mail").Value = "ada@example.org";
				JobTests.Save(f);
			});
			DialogTests.Click("barButtonItemMyProfile");
			Assert.Equal("Ada", Util.GetDisplayValue(Util.CurrentUserEntity, "First Name"));
		});
	}
}
