/*
 * Shows one account without allowing edits. Every text box is set ReadOnly in InitializeComponent,
 * and the constructor fills them from Global.Engine.getAccount, not the Load handler. The id is
 * kept as the caller's string so that Modify can hand it to modify_account, which parses it again.
 * Close opens a new main form, and Modify opens the edit form; each then closes this view.
 */
namespace PocketContactsWallet {
	using System;
	using System.Drawing;
	using System.Windows.Forms;

    public class view_account : System.Windows.Forms.Form
    {
		private System.Windows.Forms.Button modifybutton;
		private System.Windows.Forms.Button closebutton;
		private System.Windows.Forms.TabControl tab;
		private System.Windows.Forms.TabPage general;
		private System.Windows.Forms.TextBox email1box;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.TextBox cell1box;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.TextBox namebox;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.TabPage phone;
		private System.Windows.Forms.TextBox email2box;
		private System.Windows.Forms.Label label8;
		private System.Windows.Forms.TextBox cell2box;
		private System.Windows.Forms.Label label7;
		private System.Windows.Forms.TextBox phone2box;
		private System.Windows.Forms.Label label6;
		private System.Windows.Forms.TextBox phone1box;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.TabPage address;
		private System.Windows.Forms.TextBox addressbox;
		private System.Windows.Forms.Label label9;
		private System.Windows.Forms.TabPage more;
		private System.Windows.Forms.TextBox oibox;
		private System.Windows.Forms.Label label10;
		private System.Windows.Forms.MainMenu menu;
		
		/// <summary>
		/// Kept unparsed because modify_account's constructor takes a string.
		/// </summary>
		private string idaccount;
		
		public view_account(string aid)
		{
			// Must come first: it creates the text boxes whose Text the lines below set.
			InitializeComponent();
			
			// A non-numeric aid throws here, so construction fails and no form appears.
			int id =  Convert.ToInt32(aid);
			
			idaccount = aid;
			
			account a = Global.Engine.getAccount(id);
			
			namebox.Text = a.getName();
			cell1box.Text = a.getCell1();
			cell2box.Text = a.getCell2();
			phone1box.Text = a.getPhone1();
			phone2box.Text = a.getPhone2();
			email1box.Text = a.getEmail1();
			email2box.Text = a.getEmail2();
			addressbox.Text = a.getAddress();
			oibox.Text = a.getOi();
		}

        protected override void Dispose( bool disposing )
        {
			
            base.Dispose( disposing );

        }
		
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.modifybutton = new System.Windows.Forms.Button();
			this.closebutton = new System.Windows.Forms.Button();
			this.menu = new System.Windows.Forms.MainMenu();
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
			// 
			// modifybutton
			// 
			this.modifybutton.Location = new System.Drawing.Point(144, 240);
			this.modifybutton.Size = new System.Drawing.Size(80, 24);
			this.modifybutton.Text = "Modify";
			this.modifybutton.Click += new System.EventHandler(this.modifybutton_Click);
			// 
			// closebutton
			// 
			this.closebutton.Location = new System.Drawing.Point(16, 240);
			this.closebutton.Size = new System.Drawing.Size(80, 24);
			this.closebutton.Text = "Close";
			this.closebutton.Click += new System.EventHandler(this.closebutton_Click);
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
			this.general.EnabledChanged += new System.EventHandler(this.general_EnabledChanged);
			// 
			// email1box
			// 
			this.email1box.Location = new System.Drawing.Point(8, 168);
			this.email1box.ReadOnly = true;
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
			this.cell1box.ReadOnly = true;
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
			this.namebox.ReadOnly = true;
			this.namebox.Size = new System.Drawing.Size(216, 20);
			this.namebox.Text = "";
			// 
			// label1
			// 
			this.label1.Location = new System.Drawing.Point(8, 8);
			this.label1.Size = new System.Drawing.Size(96, 16);
			this.label1.Text = "Name";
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
			this.email2box.ReadOnly = true;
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
			this.cell2box.ReadOnly = true;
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
			this.phone2box.ReadOnly = true;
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
			this.phone1box.ReadOnly = true;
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
			this.addressbox.ReadOnly = true;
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
			this.oibox.ReadOnly = true;
			this.oibox.Size = new System.Drawing.Size(216, 160);
			this.oibox.Text = "";
			// 
			// label10
			// 
			this.label10.Location = new System.Drawing.Point(8, 8);
			this.label10.Size = new System.Drawing.Size(96, 16);
			this.label10.Text = "Other info";
			// 
			// view_account
			// 
			this.Controls.Add(this.tab);
			this.Controls.Add(this.modifybutton);
			this.Controls.Add(this.closebutton);
			this.Menu = this.menu;
			this.Text = "View Account";
			this.Load += new System.EventHandler(this.view_account_Load);
		}
		
		private void general_EnabledChanged(object sender, System.EventArgs e)
		{
		}

		private void closebutton_Click(object sender, System.EventArgs e)
		{
			main m = new main();
			m.Show();
			this.Close();
		}

		/// <summary>
		/// This view is closed: after Save or Close the edit screen opens a new main list.
		/// </summary>
		private void modifybutton_Click(object sender, System.EventArgs e)
		{
			// Passes the same id string this view was opened with, so the edit form loads the same
			// account.
			modify_account ma = new modify_account(idaccount);
			ma.Show();
			this.Close();
		}

		private void view_account_Load(object sender, System.EventArgs e)
		{
		
		}
    }
} 
