/*
 * Collects a new contact's details over four tab pages and hands them to Global.Engine. Add Item
 * requires a name, fills each blank field with a placeholder, creates the account and saves all
 * accounts, then opens a fresh main form and closes itself. Close does the same navigation without
 * saving. Text entered on any tab is read only when Add Item is pressed.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace PocketContactsWallet
{
	public class AddAccountForm : System.Windows.Forms.Form
	{
		private System.Windows.Forms.TabControl tab;
		private System.Windows.Forms.TabPage general;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.TextBox namebox;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.TextBox email1box;
		private System.Windows.Forms.TextBox cell1box;
		private System.Windows.Forms.TabPage phone;
		private System.Windows.Forms.TextBox phone1box;
		private System.Windows.Forms.Label label6;
		private System.Windows.Forms.TextBox phone2box;
		private System.Windows.Forms.Label label7;
		private System.Windows.Forms.TextBox cell2box;
		private System.Windows.Forms.Label label8;
		private System.Windows.Forms.TextBox email2box;
		private System.Windows.Forms.TabPage address;
		private System.Windows.Forms.Label label9;
		private System.Windows.Forms.TextBox addressbox;
		private System.Windows.Forms.Button button1;
		private System.Windows.Forms.Button addbutton;
		private System.Windows.Forms.MainMenu mainMenu1;
		private System.Windows.Forms.TabPage more;
		private System.Windows.Forms.Label label10;
		private System.Windows.Forms.TextBox oibox;
		private System.Windows.Forms.Label label5;

		public AddAccountForm()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.tab = new System.Windows.Forms.TabControl();
			this.general = new System.Windows.Forms.TabPage();
			this.email1box = new System.Windows.Forms.TextBox();
			this.label4 = new System.Windows.Forms.Label();
			this.cell1box = new System.Windows.Forms.TextBox();
			this.label3 = new System.Windows.Forms.Label();
			this.namebox = new System.Windows.Forms.TextBox();
			this.label1 = new System.Windows.Forms.Label();
			this.phone = new System.Windows.Forms.TabPage();
			this.email2box = new System.Windows.Forms.TextBox();
			this.label8 = new System.Windows.Forms.Label();
			this.cell2box = new System.Windows.Forms.TextBox();
			this.label7 = new System.Windows.Forms.Label();
			this.phone2box = new System.Windows.Forms.TextBox();
			this.label6 = new System.Windows.Forms.Label();
			this.phone1box = new System.Windows.Forms.TextBox();
			this.label5 = new System.Windows.Forms.Label();
			this.address = new System.Windows.Forms.TabPage();
			this.addressbox = new System.Windows.Forms.TextBox();
			this.label9 = new System.Windows.Forms.Label();
			this.more = new System.Windows.Forms.TabPage();
			this.oibox = new System.Windows.Forms.TextBox();
			this.label10 = new System.Windows.Forms.Label();
			this.button1 = new System.Windows.Forms.Button();
			this.addbutton = new System.Windows.Forms.Button();
			this.mainMenu1 = new System.Windows.Forms.MainMenu();
			// 
			// tab
			// 
			this.tab.Controls.Add(this.general);
			this.tab.Controls.Add(this.phone);
			this.tab.Controls.Add(this.address);
			this.tab.Controls.Add(this.more);
			this.tab.SelectedIndex = 0;
			this.tab.Size = new System.Drawing.Size(240, 224);
			// 
			// general
			// 
			this.general.Controls.Add(this.email1box);
			this.general.Controls.Add(this.label4);
			this.general.Controls.Add(this.cell1box);
			this.general.Controls.Add(this.label3);
			this.general.Controls.Add(this.namebox);
			this.general.Controls.Add(this.label1);
			this.general.Location = new System.Drawing.Point(4, 4);
			this.general.Size = new System.Drawing.Size(232, 198);
			this.general.Text = "General";
			// 
			// email1box
			// 
			this.email1box.Location = new System.Drawing.Point(8, 168);
			this.email1box.Size = new System.Drawing.Size(216, 20);
			this.email1box.Text = "";
			// 
			// label4
			// 
			this.label4.Location = new System.Drawing.Point(8, 152);
			this.label4.Size = new System.Drawing.Size(152, 16);
			this.label4.Text = "Email";
			// 
			// cell1box
			// 
			this.cell1box.Location = new System.Drawing.Point(8, 120);
			this.cell1box.Size = new System.Drawing.Size(216, 20);
			this.cell1box.Text = "";
			// 
			// label3
			// 
			this.label3.Location = new System.Drawing.Point(8, 104);
			this.label3.Size = new System.Drawing.Size(80, 16);
			this.label3.Text = "Cell";
			// 
			// namebox
			// 
			this.namebox.Location = new System.Drawing.Point(8, 24);
			this.namebox.Size = new System.Drawing.Size(216, 20);
			this.namebox.Text = "";
			// 
			// label1
			// 
			this.label1.Location = new System.Drawing.Point(8, 8);
			this.label1.Size = new System.Drawing.Size(96, 16);
			this.label1.Text = "Name";
			this.label1.ParentChanged += new System.EventHandler(this.label1_ParentChanged);
			// 
			// phone
			// 
			this.phone.Controls.Add(this.email2box);
			this.phone.Controls.Add(this.label8);
			this.phone.Controls.Add(this.cell2box);
			this.phone.Controls.Add(this.label7);
			this.phone.Controls.Add(this.phone2box);
			this.phone.Controls.Add(this.label6);
			this.phone.Controls.Add(this.phone1box);
			this.phone.Controls.Add(this.label5);
			this.phone.Location = new System.Drawing.Point(4, 4);
			this.phone.Size = new System.Drawing.Size(232, 198);
			this.phone.Text = "Phone";
			// 
			// email2box
			// 
			this.email2box.Location = new System.Drawing.Point(8, 152);
			this.email2box.Size = new System.Drawing.Size(216, 20);
			this.email2box.Text = "";
			// 
			// label8
			// 
			this.label8.Location = new System.Drawing.Point(8, 136);
			this.label8.Size = new System.Drawing.Size(88, 16);
			this.label8.Text = "Email2";
			// 
			// cell2box
			// 
			this.cell2box.Location = new System.Drawing.Point(8, 104);
			this.cell2box.Size = new System.Drawing.Size(216, 20);
			this.cell2box.Text = "";
			// 
			// label7
			// 
			this.label7.Location = new System.Drawing.Point(8, 88);
			this.label7.Size = new System.Drawing.Size(88, 16);
			this.label7.Text = "Cell2";
			// 
			// phone2box
			// 
			this.phone2box.Location = new System.Drawing.Point(8, 64);
			this.phone2box.Size = new System.Drawing.Size(216, 20);
			this.phone2box.Text = "";
			// 
			// label6
			// 
			this.label6.Location = new System.Drawing.Point(8, 48);
			this.label6.Size = new System.Drawing.Size(88, 16);
			this.label6.Text = "Phone2";
			// 
			// phone1box
			// 
			this.phone1box.Location = new System.Drawing.Point(8, 24);
			this.phone1box.Size = new System.Drawing.Size(216, 20);
			this.phone1box.Text = "";
			// 
			// label5
			// 
			this.label5.Location = new System.Drawing.Point(8, 8);
			this.label5.Size = new System.Drawing.Size(88, 16);
			this.label5.Text = "Phone1";
			// 
			// address
			// 
			this.address.Controls.Add(this.addressbox);
			this.address.Controls.Add(this.label9);
			this.address.Location = new System.Drawing.Point(4, 4);
			this.address.Size = new System.Drawing.Size(232, 198);
			this.address.Text = "Address";
			// 
			// addressbox
			// 
			this.addressbox.Location = new System.Drawing.Point(8, 24);
			this.addressbox.Multiline = true;
			this.addressbox.Size = new System.Drawing.Size(216, 160);
			this.addressbox.Text = "";
			// 
			// label9
			// 
			this.label9.Location = new System.Drawing.Point(8, 8);
			this.label9.Size = new System.Drawing.Size(88, 16);
			this.label9.Text = "Address";
			// 
			// more
			// 
			this.more.Controls.Add(this.oibox);
			this.more.Controls.Add(this.label10);
			this.more.Location = new System.Drawing.Point(4, 4);
			this.more.Size = new System.Drawing.Size(232, 198);
			this.more.Text = "More ...";
			// 
			// oibox
			// 
			this.oibox.Location = new System.Drawing.Point(8, 24);
			this.oibox.Multiline = true;
			this.oibox.Size = new System.Drawing.Size(216, 160);
			this.oibox.Text = "";
			// 
			// label10
			// 
			this.label10.Location = new System.Drawing.Point(8, 8);
			this.label10.Size = new System.Drawing.Size(96, 16);
			this.label10.Text = "Other info";
			// 
			// button1
			// 
			this.button1.Location = new System.Drawing.Point(160, 232);
			this.button1.Size = new System.Drawing.Size(72, 24);
			this.button1.Text = "Close";
			this.button1.Click += new System.EventHandler(this.button1_Click);
			// 
			// addbutton
			// 
			this.addbutton.Location = new System.Drawing.Point(8, 232);
			this.addbutton.Size = new System.Drawing.Size(72, 24);
			this.addbutton.Text = "Add Item";
			this.addbutton.Click += new System.EventHandler(this.addbutton_Click);
			// 
			// AddAccountForm
			// 
			this.Controls.Add(this.button1);
			this.Controls.Add(this.addbutton);
			this.Controls.Add(this.tab);
			this.Menu = this.mainMenu1;
			this.Text = "Add Item";
		}
		#endregion

		private void label1_ParentChanged(object sender, System.EventArgs e)
		{
		
		}

		private void addbutton_Click(object sender, System.EventArgs e)
		{
			// Only the name is required; a name made only of spaces passes, because the comparison
			// is against the empty string alone.
			if (namebox.Text != "")
			{
				// Each blank field is overwritten in its own text box with "not set" before being
				// read, so no empty string reaches createAccount.
				if (cell1box.Text == "") cell1box.Text = "not set";
				if (cell2box.Text == "") cell2box.Text = "not set";
				if (phone1box.Text == "") phone1box.Text = "not set";
				if (phone2box.Text == "") phone2box.Text = "not set";
				if (email1box.Text == "") email1box.Text = "not set";
				if (email2box.Text == "") email2box.Text = "not set";
				if (addressbox.Text == "") addressbox.Text = "not set";
				if (oibox.Text == "") oibox.Text = "not set";

				// Arguments go in the order name, cell1, cell2, phone1, phone2, email1, email2,
				// address, other info; here the phones come before the emails, unlike the account
				// constructor.
				Global.Engine.createAccount(namebox.Text, cell1box.Text, cell2box.Text, phone1box.Text, phone2box.Text, email1box.Text, email2box.Text, addressbox.Text, oibox.Text);
				Global.Engine.SaveAccounts();
				// A new main form is created rather than returning to an existing one, and this
				// form closes itself afterwards.
				main x = new main();
				x.Show();
				this.Close();
			}
			else MessageBox.Show("Insert Name!");
			
		}

		private void button1_Click(object sender, System.EventArgs e)
		{
			main m = new main();
			m.Show();
			this.Close();
		}
	}
}
