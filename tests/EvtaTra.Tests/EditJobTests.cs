using System;
using System.Collections;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using EvtaTra;
using Xunit;
using Entity = EvtaTra.DataSetOnProject.EntitiesRow;

// Editing an item as the user does in the running program: in place in the tree and the grid, in
// the edit dialog opened from the workspace's Edit command, and an image field's cell loaded and cleared.
[Collection("live")]
public class EditJobTests
{
	readonly LiveWorkspace live;

	public EditJobTests(LiveWorkspace live)
	{
		this.live = live;
	}

	[Fact]
	public void J9_RenamedInTheTreeThenEditedInTheDialogBetweenItsSiblings()
	{
		live.Do(delegate
		{
			Guid parent = JobTests.NewFolder().ID;
			Entity a = JobTests.New("barButtonItemNewFolder", parent);
			Entity b = JobTests.New("barButtonItemNewFolder", parent);
			JobTests.Select(a.ID);
			// Rename (F2): the name typed into the tree's editor, Enter
			DialogTests.Click("barButtonItemRename");
			DevExpress.XtraTreeList.TreeList tree = JobTests.W.userControlTreeAllItems.treeList;
			DialogTests.All<DevExpress.XtraEditors.BaseEdit>(tree)[0].EditValue = "Renamed";
			tree.EndCurrentEdit();
			Assert.Equal("Renamed", Util.GetDisplayValue(a, "Name"));
			// Edit: Next and Previous step through the siblings; a value typed on the All Fields
			// tab, the name on the Details tab, Save
			Entity next = null, back = null;
			DialogTests.Answer<FormEditEntity>(f =>
			{
				DialogTests.Click("barButtonItemNext", f);
				next = f.Entity;
				DialogTests.Click("barButtonItemPrevious", f);
				back = f.Entity;
				DataGridView values = AllFields(f, "Description");
				DialogTests.All<DevExpress.XtraEditors.BaseEdit>(values)[0].EditValue = "Described";
				values.CurrentCell = values.Rows[values.CurrentCell.RowIndex == 0 ? 1 : 0].Cells[1];
				DevComponents.DotNetBar.TabControl tabs = DialogTests.All<DevComponents.DotNetBar.TabControl>(f)[0];
				tabs.SelectedTab = tabs.Tabs[0];
				DialogTests.All<UserControlEditString>(f).First(c => c.FieldName == "Name").Value = "Edited";
				JobTests.Save(f);
			});
			JobTests.Handler("barButtonItemEdit");
			Assert.Same(b, next);
			Assert.Same(a, back);
			Assert.Equal("Edited", Util.GetDisplayValue(a, "Name"));
			Assert.Equal("Described", Util.GetDisplayValue(a, "Description"));
			// the first of two notes: its name typed into the grid's cell, Enter; its description
			// into the memo editor of its cell, Enter
			JobTests.New("barButtonItemNewNote", parent);
			JobTests.Focus(JobTests.New("barButtonItemNewNote", parent).ID, parent);
			UserControlTable table = JobTests.W.userControlMainView.userControlTable;
			table.gridView.FocusedRowHandle = 0;
			Entity note = Util.GetEntity((Guid)table.dataView[0]["ID"]);
			DataGridView cells = DialogTests.All<DataGridView>(table)[0];
			Action<string> edit = caption =>
			{
				cells.CurrentCell = cells.CurrentRow.Cells[cells.Columns.Cast<DataGridViewColumn>().First(c => c.HeaderText == caption).Index];
				cells.BeginEdit(true);
			};
			edit("Name");
			cells.EditingControl.Text = "Entered";
			typeof(Control).GetMethod("ProcessDialogKey", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(cells.EditingControl, new object[] { Keys.Enter });
			edit("Description");
			DevExpress.XtraEditors.BaseEdit memo = DialogTests.All<DevExpress.XtraEditors.BaseEdit>(cells)[0];
			memo.EditValue = "Described in place";
			typeof(Control).GetMethod("OnKeyDown", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(DialogTests.All<TextBox>(memo)[0], new object[] { new KeyEventArgs(Keys.Enter) });
			Assert.Equal("Entered", Util.GetDisplayValue(note, "Name"));
			Assert.Equal("Described in place", Util.GetDisplayValue(note, "Description"));
			Assert.Equal(0, table.gridView.FocusedRowHandle);
		});
	}

	// The edit dialog's All Fields tab, the field's value cell in edit once the tab has loaded, as the
	// user sees it (its list is built again a moment after the tab shows, and that closes an open editor).
	static DataGridView AllFields(FormEditEntity f, string field)
	{
		DevComponents.DotNetBar.TabControl tabs = DialogTests.All<DevComponents.DotNetBar.TabControl>(f)[0];
		tabs.SelectedTab = tabs.Tabs.Cast<DevComponents.DotNetBar.TabItem>().First(t => t.Text == "All Fields");
		DialogTests.Settle();
		DataGridView values = DialogTests.All<DataGridView>(tabs)[0];
		values.CurrentCell = values.Rows.Cast<DataGridViewRow>().First(r => (string)r.Cells[0].Value == field).Cells[1];
		values.BeginEdit(true);
		return values;
	}

	// The item's edit dialog from File > Edit: the field's cell on the All Fields tab edited with the
	// picture editor's context menu, then another cell, Save; the colour the field's cell then shows.
	static Color Photo(Entity item, string field, string command)
	{
		JobTests.Select(item.ID);
		Color shown = Color.Empty;
		DialogTests.Answer<FormEditEntity>(f =>
		{
			DataGridView values = AllFields(f, field);
			int row = values.CurrentCell.RowIndex;
			PictureBox picture = DialogTests.All<PictureBox>(DialogTests.All<DevExpress.XtraEditors.PictureEdit>(values)[0])[0];
			picture.ContextMenuStrip.Show(picture, new Point(2, 2));
			picture.ContextMenuStrip.Items.Cast<ToolStripItem>().First(i => i.Text == command).PerformClick();
			values.CurrentCell = values.Rows[row == 0 ? 1 : 0].Cells[1];
			Rectangle cell = values.GetCellDisplayRectangle(1, row, false);
			using (Bitmap screen = new Bitmap(values.Width, values.Height))
			{
				values.DrawToBitmap(screen, new Rectangle(Point.Empty, values.Size));
				shown = screen.GetPixel(cell.X + 4, cell.Y + cell.Height / 2);
			}
			JobTests.Save(f);
		});
		JobTests.Handler("barButtonItemEdit");
		return shown;
	}

	[Fact]
	public void J45_ImageFieldBrowsedFromAFileThenCleared()
	{
		live.Do(delegate
		{
			// a folder, and an image field of folders as All Fields > New makes it
			Entity folder = JobTests.NewFolder();
			DataSetOnProject.FieldsRow field = Util.CreateField(EntityType.Folder);
			field.FieldTypesRow = Util.GetFieldType("Image");
			field.Name = "Photo " + Guid.NewGuid().ToString("N").Substring(0, 6);
			string file = Path.Combine(Path.GetTempPath(), "EditJobTests." + Guid.NewGuid() + ".png");
			using (Bitmap red = new Bitmap(4, 3))
			{
				using (Graphics g = Graphics.FromImage(red)) g.Clear(Color.Red);
				red.Save(file, System.Drawing.Imaging.ImageFormat.Png);
			}
			Timer open = ImportExportTests.Answer(file);
			Func<Color, bool> isRed = c => c.R > 200 && c.G < 60;
			Assert.True(isRed(Photo(folder, field.Name, "Load...")));
			open.Stop();
			Bitmap saved = new Bitmap((System.Drawing.Image)Util.GetDisplayValue(folder, field.Name));
			Assert.Equal(new Size(4, 3), saved.Size);
			Assert.True(isRed(saved.GetPixel(1, 1)));
			Assert.False(isRed(Photo(folder, field.Name, "Delete")));
			Assert.Equal(DBNull.Value, Util.GetDisplayValue(folder, field.Name));
		});
	}
}

// The contact's phone, e-mail and address editors (UserControlEditContact), on the seed data in memory.
public class ContactEditorJobTests
{
	// The contact's editor, its entity set before it shows, as the edit dialog opens it.
	static UserControlEditContact Editor(Form host, Entity contact)
	{
		UserControlEditContact editor = new UserControlEditContact();
		host.Controls.Add(editor);
		Util.SetEntity(editor, contact);
		host.Show();
		DialogTests.Settle();
		return editor;
	}

	// The number typed into the phone row's PhoneEdit, opened by its button ("Mobile...", ...).
	static void Type(Control phone, string number)
	{
		DialogTests.Answer<PhoneEdit>(f =>
		{
			f.Phone = number;
			f.DialogResult = DialogResult.OK;
		});
		((Button)phone.Controls.Find("sbType", true)[0]).PerformClick();
	}

	// The kind of the phone row and the number it shows.
	static string Shown(UserControlEditContact editor, string row)
	{
		Phone phone = (Phone)editor.Controls.Find(row, true)[0];
		return phone.Type + " " + DialogTests.All<UserControlEditString>(phone).First(u => u.Visible).Value;
	}

	[Fact]
	public void J44_PhoneFromPhoneEditSecondEmailAndAddressAreSaved()
	{
		TestWorkspace.InMemory();
		Entity contact = Util.CreateEntity(Util.Account, EntityType.Contact);
		using (Form host = new Form())
		{
			UserControlEditContact editor = Editor(host, contact);
			// Mobile chosen from the first phone's menu; the second phone starts as Home
			Control phone = editor.Controls.Find("phone1", true)[0];
			TestWorkspace.field<MenuItem>(phone, "menuItemMobile").PerformClick();
			Type(phone, "555 0100");
			Type(editor.Controls.Find("phone2", true)[0], "555 0200");
			// E-mail 2 chosen from the e-mail menu, its address typed in
			Control emails = editor.Controls.Find("emails", true)[0];
			TestWorkspace.field<MenuItem>(emails, "menuItemEmail2").PerformClick();
			((UserControlEditString)emails.Controls.Find("uEmail2", true)[0]).Value = "pat@example.org";
			// the address from AddressEdit, opened by the address's type button ("Home...")
			DialogTests.Answer<AddressEdit>(f =>
			{
				f.Street = "1 Main Street";
				f.City = "Springfield";
				f.DialogResult = DialogResult.OK;
			});
			((Button)editor.Controls.Find("address", true)[0].Controls.Find("btnType", true)[0]).PerformClick();
			Util.Save(editor);
		}
		Assert.Equal("555 0100", Util.GetDisplayValue(contact, "Mobile Phone"));
		Assert.Equal("555 0200", Util.GetDisplayValue(contact, "Home Phone"));
		Assert.Equal("pat@example.org", Util.GetDisplayValue(contact, "E-mail 2"));
		Assert.Equal("1 Main Street", Util.GetDisplayValue(contact, "Home Address Street"));
		Assert.Equal("Springfield", Util.GetDisplayValue(contact, "Home Address City"));
		// opened again, each number is back in its row
		using (Form host = new Form())
		{
			UserControlEditContact editor = Editor(host, contact);
			Assert.Equal("Mobile 555 0100", Shown(editor, "phone1"));
			Assert.Equal("Home 555 0200", Shown(editor, "phone2"));
		}
	}
}
