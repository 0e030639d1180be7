using System;
using EvtaTra;
using Xunit;

/// <summary>
/// The start: the login against the data server replacement.
/// </summary>
public class StartTests
{
	[Fact]
	public void WrongPasswordIsRefusedAndTheSeededUserLogsIn()
	{
		TestWorkspace.NewProxy();
		Assert.False(TestWorkspace.LogIn("admin", "wrong"));
		Assert.False(FormLogin.isAuthenticated);
		Assert.True(TestWorkspace.LogIn("admin", "admin"));
		Assert.True(FormLogin.isAuthenticated);
		Assert.Equal(TestWorkspace.AdminID, FormLogin.currentUser);
		// the session works: the account comes with the data
		Assert.NotNull(FormWorkspace.dataAccess.Get().Tables["Entities"].Select("ID='" + FormWorkspace.getString("AccountEntityID") + "'")[0]);
	}
}
