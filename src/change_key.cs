/*
 * Lets the user replace the current key after entering the old one, and offers a functions menu
 * that moves to the other forms. Each menu item opens a new form and closes this one; "change key"
 * reopens this same form with empty boxes. A successful change updates Global.KEY, then calls
 * Global.Engine's SaveMD5 with the new key and SaveAccounts.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace PocketContactsWallet
{
	public class change_key : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.Button button1;
		private System.Windows.Forms.TextBox newkeybox;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.TextBox oldkeybox;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.MainMenu menu;
		private System.Windows.Forms.MenuItem menuItem1;
		private System.Windows.Forms.MenuItem add_item;
		private System.Windows.Forms.MenuItem item_list;
		private System.Windows.Forms.MenuItem del_item;
		private System.Windows.Forms.MenuItem menuItem2;
		private System.Windows.Forms.MenuItem exit;
		private System.Windows.Forms.Label label1;

		public change_key()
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
			this.label4 = new System.Windows.Forms.Label();
			this.button1 = new System.Windows.Forms.Button();
			this.newkeybox = new System.Windows.Forms.TextBox();
			this.label3 = new System.Windows.Forms.Label();
			this.oldkeybox = new System.Windows.Forms.TextBox();
			this.label2 = new System.Windows.Forms.Label();
			this.label1 = new System.Windows.Forms.Label();
			this.menu = new System.Windows.Forms.MainMenu();
			this.menuItem1 = new System.Windows.Forms.MenuItem();
			this.add_item = new System.Windows.Forms.MenuItem();
			this.item_list = new System.Windows.Forms.MenuItem();
			this.del_item = new System.Windows.Forms.MenuItem();
			this.menuItem2 = new System.Windows.Forms.MenuItem();
			this.exit = new System.Windows.Forms.MenuItem();
			// 
			// label4
			// 
			this.label4.Location = new System.Drawing.Point(8, 160);
			this.label4.Size = new System.Drawing.Size(224, 56);
			this.label4.Text = "Attention: changing the key, all data will be change";
			// 
			// button1
			// 
			this.button1.Location = new System.Drawing.Point(8, 224);
			this.button1.Size = new System.Drawing.Size(224, 24);
			this.button1.Text = "Change Key";
			this.button1.Click += new System.EventHandler(this.button1_Click);
			// 
			// newkeybox
			// 
			this.newkeybox.Location = new System.Drawing.Point(8, 128);
			this.newkeybox.MaxLength = 12;
			this.newkeybox.PasswordChar = '*';
			this.newkeybox.Size = new System.Drawing.Size(224, 20);
			this.newkeybox.Text = "";
			// 
			// label3
			// 
			this.label3.Location = new System.Drawing.Point(8, 112);
			this.label3.Size = new System.Drawing.Size(104, 16);
			this.label3.Text = "Insert new key";
			// 
			// oldkeybox
			// 
			this.oldkeybox.Location = new System.Drawing.Point(8, 64);
			this.oldkeybox.MaxLength = 12;
			this.oldkeybox.PasswordChar = '*';
			this.oldkeybox.Size = new System.Drawing.Size(224, 20);
			this.oldkeybox.Text = "";
			// 
			// label2
			// 
			this.label2.Location = new System.Drawing.Point(8, 40);
			this.label2.Size = new System.Drawing.Size(160, 16);
			this.label2.Text = "Insert old key";
			// 
			// label1
			// 
			this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold);
			this.label1.Location = new System.Drawing.Point(8, 8);
			this.label1.Size = new System.Drawing.Size(96, 24);
			this.label1.Text = "Change Key";
			// 
			// menu
			// 
			this.menu.MenuItems.Add(this.menuItem1);
			// 
			// menuItem1
			// 
			this.menuItem1.MenuItems.Add(this.add_item);
			this.menuItem1.MenuItems.Add(this.item_list);
			this.menuItem1.MenuItems.Add(this.del_item);
			this.menuItem1.MenuItems.Add(this.menuItem2);
			this.menuItem1.MenuItems.Add(this.exit);
			this.menuItem1.Text = "functions";
			// 
			// add_item
			// 
			this.add_item.Text = "add item";
			this.add_item.Click += new System.EventHandler(this.add_item_Click);
			// 
			// item_list
			// 
			this.item_list.Text = "item list";
			this.item_list.Click += new System.EventHandler(this.item_list_Click);
			// 
			// del_item
			// 
			this.del_item.Text = "del item";
			this.del_item.Click += new System.EventHandler(this.del_item_Click);
			// 
			// menuItem2
			// 
			this.menuItem2.Text = "change key";
			this.menuItem2.Click += new System.EventHandler(this.menuItem2_Click);
			// 
			// exit
			// 
			this.exit.Text = "Exit";
			this.exit.Click += new System.EventHandler(this.exit_Click);
			// 
			// change_key
			// 
			this.Controls.Add(this.label4);
			this.Controls.Add(this.button1);
			this.Controls.Add(this.newkeybox);
			this.Controls.Add(this.label3);
			this.Controls.Add(this.oldkeybox);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.label1);
			this.Menu = this.menu;
			this.Text = "Change Key";
		}
		#endregion

		private void exit_Click(object sender, System.EventArgs e)
		{
			Application.Exit();
		}

		private void menuItem2_Click(object sender, System.EventArgs e)
		{
			change_key x = new change_key();
			x.Show();
			this.Close();
		}

		private void del_item_Click(object sender, System.EventArgs e)
		{
			DeleteForm x = new DeleteForm();
			x.Show();
			this.Close();
		}

		private void item_list_Click(object sender, System.EventArgs e)
		{
			main x = new main();
			x.Show();
			this.Close();
		}

		private void add_item_Click(object sender, System.EventArgs e)
		{
			AddAccountForm x = new AddAccountForm();
			x.Show();
			this.Close();
		}

		private void button1_Click(object sender, System.EventArgs e)
		{
			// All three checks must hold. The old key must match Global.KEY exactly, the new key
			// must be exactly 12 characters, and IsWeakKey must return false. MaxLength stops the
			// new key from going over 12, so this length test only rejects shorter keys. Any
			// failure shows the same message without saying which check failed.
			if(oldkeybox.Text == Global.KEY && newkeybox.Text.Length == 12 && !Global.Engine.IsWeakKey(newkeybox.Text)) 
			{
				// Global.KEY is assigned before SaveMD5 and SaveAccounts run, so any read of it
				// inside them sees the new key.
				Global.KEY = newkeybox.Text;
				Global.Engine.SaveMD5(newkeybox.Text);
				Global.Engine.SaveAccounts();
			}
			else MessageBox.Show("Key set error!");
		}
	}
}
