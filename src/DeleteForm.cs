/*
 * Lists every account as "name, ID" and deletes the one the user taps after a Yes/No prompt, then
 * saves and returns to the main list. On load it refreshes the shared engine from file, groups IDs
 * under each name and sorts the names. Accounts that share a name therefore sit together. The
 * functions menu switches forms by showing another one and closing this one.
 */
using System;
using System.Drawing;
using System.Collections;
using System.Windows.Forms;

namespace PocketContactsWallet
{
	public class DeleteForm : System.Windows.Forms.Form
	{
		private System.Windows.Forms.TreeView treeview;
		private System.Windows.Forms.MainMenu menu;
		private System.Windows.Forms.MenuItem menuItem1;
		private System.Windows.Forms.MenuItem add_item;
		private System.Windows.Forms.MenuItem item_list;
		private System.Windows.Forms.MenuItem del_item;
		private System.Windows.Forms.MenuItem change_key;
		private System.Windows.Forms.MenuItem exit;
		private System.Windows.Forms.Label label1;

		public DeleteForm()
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
			this.treeview = new System.Windows.Forms.TreeView();
			this.label1 = new System.Windows.Forms.Label();
			this.menu = new System.Windows.Forms.MainMenu();
			this.menuItem1 = new System.Windows.Forms.MenuItem();
			this.add_item = new System.Windows.Forms.MenuItem();
			this.item_list = new System.Windows.Forms.MenuItem();
			this.del_item = new System.Windows.Forms.MenuItem();
			this.change_key = new System.Windows.Forms.MenuItem();
			this.exit = new System.Windows.Forms.MenuItem();
			// 
			// treeview
			// 
			this.treeview.ImageIndex = -1;
			this.treeview.Location = new System.Drawing.Point(8, 32);
			this.treeview.SelectedImageIndex = -1;
			this.treeview.ShowLines = false;
			this.treeview.ShowPlusMinus = false;
			this.treeview.ShowRootLines = false;
			this.treeview.Size = new System.Drawing.Size(224, 224);
			this.treeview.NodeMouseClick += new System.Windows.Forms.TreeNodeMouseClickEventHandler(this.treeview_NodeMouseClick);
			// 
			// label1
			// 
			this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold);
			this.label1.Location = new System.Drawing.Point(8, 8);
			this.label1.Size = new System.Drawing.Size(184, 16);
			this.label1.Text = "Select Item to delete";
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
			this.menuItem1.MenuItems.Add(this.change_key);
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
			// change_key
			// 
			this.change_key.Text = "change key";
			this.change_key.Click += new System.EventHandler(this.change_key_Click);
			// 
			// exit
			// 
			this.exit.Text = "Exit";
			this.exit.Click += new System.EventHandler(this.exit_Click);
			// 
			// DeleteForm
			// 
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.BackColor=System.Drawing.Color.White;
			this.ClientSize = new System.Drawing.Size(240, 270);
			this.Controls.Add(this.treeview);
			this.Controls.Add(this.label1);
			this.Menu = this.menu;
			this.Text = "Delete Items";
			this.Load += new System.EventHandler(this.DeleteForm_Load);

		}
		#endregion

		private void DeleteForm_Load(object sender, System.EventArgs e) {
			Global.Engine.LoadAccounts();
			ArrayList itemList = Global.Engine.getAllAccounts();
			Hashtable table = new Hashtable();
			foreach (account i in itemList) {
				// Each name maps to a list of IDs, so accounts with the same name each still get
				// their own node.
				if (!table.ContainsKey(i.getName())) table[i.getName()]=new ArrayList();
				((ArrayList) table[i.getName()]).Add(i.getID());
			}
			ArrayList itemsort = new ArrayList(table.Keys);
			// Names sort by default string comparison; IDs under one name keep getAllAccounts'
			// order.
			itemsort.Sort();
			foreach(string s in itemsort) {
				foreach(int id in (ArrayList) table[s]) {
					// The click handler parses this text format back into an ID.
					string nome=s+", "+id;
					TreeNode node= new TreeNode(nome);
					treeview.Nodes.Add(node);
				}
			}

		}

		/// <summary>
		/// Takes the ID after the last comma: "Ann, 7" gives " 7", and splitting that on the space
		/// gives an empty string and "7". Because the last piece is used, names containing commas
		/// still parse.
		/// </summary>
		private void treeview_NodeMouseClick(object sender, System.Windows.Forms.TreeNodeMouseClickEventArgs e)
		{
			DialogResult result =MessageBox.Show("Delete this account?", "Del account", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1);
			if (result==DialogResult.Yes) {
				string nome = e.Node.Text;
				string[] nomespl=nome.Split(',');
				string nomespl1=nomespl[nomespl.Length-1];
				string[] nomespl2=nomespl1.Split(' ');
				string id = nomespl2[1];

				Global.Engine.deleteAccount(Convert.ToInt32(id));
				// Saved at once, because deleteAccount changes only memory.
				Global.Engine.SaveAccounts();
				MessageBox.Show("Account DELETED!");
				main m= new main();
				m.Show();
				this.Close();
			}
			else MessageBox.Show("Account NOT DELETED!");

		}

		private void exit_Click(object sender, System.EventArgs e)
		{
			Application.Exit();
		}

		private void change_key_Click(object sender, System.EventArgs e)
		{
			change_key ck= new change_key();
			ck.Show();
			this.Close();
		}

		private void del_item_Click(object sender, System.EventArgs e)
		{
			// Opens a fresh DeleteForm, which reloads its list from the engine.
			DeleteForm d= new DeleteForm();
			d.Show();
			this.Close();
		}

		private void item_list_Click(object sender, System.EventArgs e)
		{
			main m= new main();
			m.Show();
			this.Close();
		}

		private void add_item_Click(object sender, System.EventArgs e)
		{
			AddAccountForm a= new AddAccountForm();
			a.Show();
			this.Close();
		}

	}
}
