using System;
using System.Collections;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using EvtaTra;
using Xunit;
using Entity = EvtaTra.DataSetOnProject.EntitiesRow;

// New documents from files, download and a new version, from the workspace's File menu on
// LiveWorkspace; Mono's file dialogs answered as the user does (the path typed in, Open or Save
// clicked), the edit dialogs saved.
[Collection("live")]
public class DocumentJobTests
{
	readonly LiveWorkspace live;

	public DocumentJobTests(LiveWorkspace live)
	{
		this.live = live;
	}

	static string Temp(byte[] contents)
	{
		string file = Path.Combine(Path.GetTempPath(), "DocumentJobTests." + Guid.NewGuid().ToString("N") + ".bin");
		if (contents != null) File.WriteAllBytes(file, contents);
		return file;
	}

	// File > New > Document under the folder selected in the tree, the file picked.
	static Entity NewDocument(Entity folder, string file)
	{
		JobTests.Select(folder.ID);
		System.Windows.Forms.Timer dialog = ImportExportTests.Answer(file);
		DialogTests.Answer<FormEditEntity>(JobTests.Save);
		DialogTests.Click("barButtonItemNewDocument");
		dialog.Stop();
		TestWorkspace.WaitFor(() => Util.GetChildEntities(folder, EntityType.Document, false).Count == 1 && !Application.OpenForms.Cast<Form>().Any(f => f.Modal), 30);
		return (Entity)Util.GetChildEntities(folder, EntityType.Document, false)[0];
	}

	static ArrayList Versions(Entity document)
	{
		return Util.GetChildEntities(document, EntityType.DocumentVersion, false);
	}

	[Fact]
	public void J7_NewDocumentFromAFileUploadsItsContents()
	{
		live.Do(delegate
		{
			byte[] contents = Guid.NewGuid().ToByteArray();
			string file = Temp(contents);
			Entity document = NewDocument(JobTests.NewFolder(), file);
			Assert.Equal(Path.GetFileNameWithoutExtension(file), Util.GetDisplayValue(document, FormWorkspace.getString("Name")));
			Entity version = (Entity)Assert.Single(Versions(document));
			Guid id = new Guid(Util.GetValue(version, FormWorkspace.getString("Contents")).ToString());
			// the upload thread sends the contents to the server
			byte[] stored = null;
			TestWorkspace.WaitFor(() => (stored = FormWorkspace.dataAccess.GetBinaryData(id)) != null, 30);
			Assert.Equal(contents, stored);
		});
	}

	[Fact]
	public void J15_DownloadGivesTheFileBackAndAVersionIsAdded()
	{
		live.Do(delegate
		{
			byte[] contents = Guid.NewGuid().ToByteArray();
			Entity folder = JobTests.NewFolder();
			Entity document = NewDocument(folder, Temp(contents));
			JobTests.Focus(document.ID, folder.ID, EntityType.Document);
			string saved = Temp(null);
			System.Windows.Forms.Timer dialog = ImportExportTests.Answer(saved);
			DialogTests.Click("barButtonItemDownload");
			dialog.Stop();
			Assert.Equal(contents, File.ReadAllBytes(saved));

			dialog = ImportExportTests.Answer(Temp(new byte[] { 1, 2, 3 }));
			// no edit of the new version
			DialogTests.Answer<CheckMessageBox>(f => f.DialogResult = DialogResult.No);
			DialogTests.Click("barButtonItemAddVersion");
			dialog.Stop();
			Assert.Equal(2, Versions(document).Count);
		});
	}
}
