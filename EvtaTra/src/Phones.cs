/*
 * Keeps four Phone editors in step and stores which type each one shows as a comma-separated
 * string in a string editor. When that editor loads, the saved string is split and applied to the
 * phones in order. If it does not have exactly four entries, fixed defaults are used. After
 * loading, any type change rewrites the string, and a value change in one phone is copied to the
 * others.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace EvtaTra
{
	public class Phones : System.Windows.Forms.UserControl
	{
		private Phone phone1;
		private Phone phone2;
		private Phone phone3;
		private Phone phone4;
		private UserControlEditString uOrderPhone;
		/// <summary>
		/// Set only while load() assigns types, so phone_TypeChanged does not write the string back
		/// in the middle of loading.
		/// </summary>
		private bool inLoad;

		#region Component Designer generated code
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		public Phones()
		{
			InitializeComponent();
		}

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(Phones));
			this.phone1 = new EvtaTra.Phone();
			this.phone2 = new EvtaTra.Phone();
			this.phone3 = new EvtaTra.Phone();
			this.phone4 = new EvtaTra.Phone();
			this.uOrderPhone = new EvtaTra.UserControlEditString();
			this.SuspendLayout();
			// 
			// phone1
			// 
			this.phone1.AccessibleDescription = resources.GetString("phone1.AccessibleDescription");
			this.phone1.AccessibleName = resources.GetString("phone1.AccessibleName");
			this.phone1.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("phone1.Anchor")));
			this.phone1.AutoScroll = ((bool)(resources.GetObject("phone1.AutoScroll")));
			this.phone1.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("phone1.AutoScrollMargin")));
			this.phone1.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("phone1.AutoScrollMinSize")));
			this.phone1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("phone1.BackgroundImage")));
			this.phone1.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("phone1.Dock")));
			this.phone1.Enabled = ((bool)(resources.GetObject("phone1.Enabled")));
			this.phone1.Font = ((System.Drawing.Font)(resources.GetObject("phone1.Font")));
			this.phone1.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("phone1.ImeMode")));
			this.phone1.Location = ((System.Drawing.Point)(resources.GetObject("phone1.Location")));
			this.phone1.Name = "phone1";
			this.phone1.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("phone1.RightToLeft")));
			this.phone1.Size = ((System.Drawing.Size)(resources.GetObject("phone1.Size")));
			this.phone1.TabIndex = ((int)(resources.GetObject("phone1.TabIndex")));
			this.phone1.Type = "";
			this.phone1.Visible = ((bool)(resources.GetObject("phone1.Visible")));
			this.phone1.TypeChanged += new System.EventHandler(this.phone_TypeChanged);
			this.phone1.ValueChanged += new Phone.ValueChangeEventHandler(this.phone_ValueChanged);
			// 
			// phone2
			// 
			this.phone2.AccessibleDescription = resources.GetString("phone2.AccessibleDescription");
			this.phone2.AccessibleName = resources.GetString("phone2.AccessibleName");
			this.phone2.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("phone2.Anchor")));
			this.phone2.AutoScroll = ((bool)(resources.GetObject("phone2.AutoScroll")));
			this.phone2.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("phone2.AutoScrollMargin")));
			this.phone2.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("phone2.AutoScrollMinSize")));
			this.phone2.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("phone2.BackgroundImage")));
			this.phone2.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("phone2.Dock")));
			this.phone2.Enabled = ((bool)(resources.GetObject("phone2.Enabled")));
			this.phone2.Font = ((System.Drawing.Font)(resources.GetObject("phone2.Font")));
			this.phone2.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("phone2.ImeMode")));
			this.phone2.Location = ((System.Drawing.Point)(resources.GetObject("phone2.Location")));
			this.phone2.Name = "phone2";
			this.phone2.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("phone2.RightToLeft")));
			this.phone2.Size = ((System.Drawing.Size)(resources.GetObject("phone2.Size")));
			this.phone2.TabIndex = ((int)(resources.GetObject("phone2.TabIndex")));
			this.phone2.Type = "";
			this.phone2.Visible = ((bool)(resources.GetObject("phone2.Visible")));
			this.phone2.TypeChanged += new System.EventHandler(this.phone_TypeChanged);
			this.phone2.ValueChanged += new Phone.ValueChangeEventHandler(this.phone_ValueChanged);
			// 
			// phone3
			// 
			this.phone3.AccessibleDescription = resources.GetString("phone3.AccessibleDescription");
			this.phone3.AccessibleName = resources.GetString("phone3.AccessibleName");
			this.phone3.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("phone3.Anchor")));
			this.phone3.AutoScroll = ((bool)(resources.GetObject("phone3.AutoScroll")));
			this.phone3.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("phone3.AutoScrollMargin")));
			this.phone3.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("phone3.AutoScrollMinSize")));
			this.phone3.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("phone3.BackgroundImage")));
			this.phone3.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("phone3.Dock")));
			this.phone3.Enabled = ((bool)(resources.GetObject("phone3.Enabled")));
			this.phone3.Font = ((System.Drawing.Font)(resources.GetObject("phone3.Font")));
			this.phone3.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("phone3.ImeMode")));
			this.phone3.Location = ((System.Drawing.Point)(resources.GetObject("phone3.Location")));
			this.phone3.Name = "phone3";
			this.phone3.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("phone3.RightToLeft")));
			this.phone3.Size = ((System.Drawing.Size)(resources.GetObject("phone3.Size")));
			this.phone3.TabIndex = ((int)(resources.GetObject("phone3.TabIndex")));
			this.phone3.Type = "";
			this.phone3.Visible = ((bool)(resources.GetObject("phone3.Visible")));
			this.phone3.TypeChanged += new System.EventHandler(this.phone_TypeChanged);
			this.phone3.ValueChanged += new Phone.ValueChangeEventHandler(this.phone_ValueChanged);
			// 
			// phone4
			// 
			this.phone4.AccessibleDescription = resources.GetString("phone4.AccessibleDescription");
			this.phone4.AccessibleName = resources.GetString("phone4.AccessibleName");
			this.phone4.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("phone4.Anchor")));
			this.phone4.AutoScroll = ((bool)(resources.GetObject("phone4.AutoScroll")));
			this.phone4.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("phone4.AutoScrollMargin")));
			this.phone4.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("phone4.AutoScrollMinSize")));
			this.phone4.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("phone4.BackgroundImage")));
			this.phone4.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("phone4.Dock")));
			this.phone4.Enabled = ((bool)(resources.GetObject("phone4.Enabled")));
			this.phone4.Font = ((System.Drawing.Font)(resources.GetObject("phone4.Font")));
			this.phone4.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("phone4.ImeMode")));
			this.phone4.Location = ((System.Drawing.Point)(resources.GetObject("phone4.Location")));
			this.phone4.Name = "phone4";
			this.phone4.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("phone4.RightToLeft")));
			this.phone4.Size = ((System.Drawing.Size)(resources.GetObject("phone4.Size")));
			this.phone4.TabIndex = ((int)(resources.GetObject("phone4.TabIndex")));
			this.phone4.Type = "";
			this.phone4.Visible = ((bool)(resources.GetObject("phone4.Visible")));
			this.phone4.TypeChanged += new System.EventHandler(this.phone_TypeChanged);
			this.phone4.ValueChanged += new Phone.ValueChangeEventHandler(this.phone_ValueChanged);
			// 
			// uOrderPhone
			// 
			this.uOrderPhone.AccessibleDescription = resources.GetString("uOrderPhone.AccessibleDescription");
			this.uOrderPhone.AccessibleName = resources.GetString("uOrderPhone.AccessibleName");
			this.uOrderPhone.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("uOrderPhone.Anchor")));
			this.uOrderPhone.AutoScroll = ((bool)(resources.GetObject("uOrderPhone.AutoScroll")));
			this.uOrderPhone.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("uOrderPhone.AutoScrollMargin")));
			this.uOrderPhone.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("uOrderPhone.AutoScrollMinSize")));
			this.uOrderPhone.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("uOrderPhone.BackgroundImage")));
			this.uOrderPhone.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("uOrderPhone.Dock")));
			this.uOrderPhone.Enabled = ((bool)(resources.GetObject("uOrderPhone.Enabled")));
			this.uOrderPhone.FieldName = "Order Phone";
			this.uOrderPhone.Font = ((System.Drawing.Font)(resources.GetObject("uOrderPhone.Font")));
			this.uOrderPhone.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("uOrderPhone.ImeMode")));
			this.uOrderPhone.Location = ((System.Drawing.Point)(resources.GetObject("uOrderPhone.Location")));
			this.uOrderPhone.Name = "uOrderPhone";
			this.uOrderPhone.PasswordValue = false;
			this.uOrderPhone.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("uOrderPhone.RightToLeft")));
			this.uOrderPhone.Size = ((System.Drawing.Size)(resources.GetObject("uOrderPhone.Size")));
			this.uOrderPhone.TabIndex = ((int)(resources.GetObject("uOrderPhone.TabIndex")));
			this.uOrderPhone.Visible = ((bool)(resources.GetObject("uOrderPhone.Visible")));
			this.uOrderPhone.Load += new System.EventHandler(this.uOrderPhone_Load);
			// 
			// Phones
			// 
			this.AccessibleDescription = resources.GetString("$this.AccessibleDescription");
			this.AccessibleName = resources.GetString("$this.AccessibleName");
			this.AutoScroll = ((bool)(resources.GetObject("$this.AutoScroll")));
			this.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMargin")));
			this.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMinSize")));
			this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
			this.Controls.Add(this.uOrderPhone);
			this.Controls.Add(this.phone4);
			this.Controls.Add(this.phone3);
			this.Controls.Add(this.phone2);
			this.Controls.Add(this.phone1);
			this.Enabled = ((bool)(resources.GetObject("$this.Enabled")));
			this.Font = ((System.Drawing.Font)(resources.GetObject("$this.Font")));
			this.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("$this.ImeMode")));
			this.Location = ((System.Drawing.Point)(resources.GetObject("$this.Location")));
			this.Name = "Phones";
			this.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("$this.RightToLeft")));
			this.Size = ((System.Drawing.Size)(resources.GetObject("$this.Size")));
			this.ResumeLayout(false);

		}
		#endregion

		private void load()
		{
			// get what has been saved
			string val = uOrderPhone.Value.ToString();
			string[] vals = null;
			if(val != null)
			{
				vals = val.Split(',');
			}

			// load
			inLoad = true;

			// For example, "Home,Mobile,Fax,Other" gives four entries in order, while
			// "Home,Mobile" gives two and falls back to the defaults.
			if(vals.Length == 4)
			{
				phone1.Type = vals[0];
				phone2.Type = vals[1];
				phone3.Type = vals[2];
				phone4.Type = vals[3];
			}
			else
			{
				phone1.Type = "Business";
				phone2.Type = "Home";
				phone3.Type = "Business Fax";
				phone4.Type = "Mobile";
			}
			
			// load's over
			inLoad = false;
		}

		public void uOrderPhone_Load(object sender, System.EventArgs e)
		{
			load();
		}

		private void phone_TypeChanged(object sender, System.EventArgs e)
		{
			// while loading, the order is not saved back
			if(inLoad)
			{
				return;
			}
			// Same order as the indices read in load(), so a saved string loads back to the same
			// types.
			uOrderPhone.Value = phone1.Type + "," + phone2.Type + "," + phone3.Type + "," + phone4.Type;
		}

		private void phone_ValueChanged(object sender, ValueChangeEventArgs e)
		{
			// copy changes to all other phones
			foreach(Control control in this.Controls)
			{
				Phone phone = control as Phone;
				// Skips the phone that raised the event so the value is not sent back to it.
				if(phone != null && phone != sender)
				{
					phone.SetValue(e.UName, e.Value);
				}
			}
		}
	}
}
