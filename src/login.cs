/*
 * Entry form of the program. On load it creates the shared DataEngine and hands over to keyset
 * when no MD5 file exists. Otherwise the typed key is accepted only when it has 12 characters and
 * its MD5 text equals the stored text, after which the main list opens.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Resources;

namespace PocketContactsWallet
{
	public class login : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Button okbutton;
		private System.Windows.Forms.TextBox passwordbox;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.PictureBox pictureBox1;
		private System.Windows.Forms.MainMenu menu;
		private System.Windows.Forms.Label label1;

		public login()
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
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(login));
			this.menu = new System.Windows.Forms.MainMenu();
			this.okbutton = new System.Windows.Forms.Button();
			this.passwordbox = new System.Windows.Forms.TextBox();
			this.label2 = new System.Windows.Forms.Label();
			this.pictureBox1 = new System.Windows.Forms.PictureBox();
			this.label1 = new System.Windows.Forms.Label();
			// 
			// okbutton
			// 
			this.okbutton.Location = new System.Drawing.Point(32, 227);
			this.okbutton.Size = new System.Drawing.Size(176, 32);
			this.okbutton.Text = "OK";
			this.okbutton.Click += new System.EventHandler(this.okbutton_Click);
			// 
			// passwordbox
			// 
			this.passwordbox.Location = new System.Drawing.Point(8, 195);
			this.passwordbox.MaxLength = 12;
			this.passwordbox.PasswordChar = '*';
			this.passwordbox.Size = new System.Drawing.Size(224, 20);
			this.passwordbox.Text = "";
			// 
			// label2
			// 
			this.label2.Location = new System.Drawing.Point(72, 171);
			this.label2.Size = new System.Drawing.Size(112, 16);
			this.label2.Text = "Enter a password";
			// 
			// pictureBox1
			// 
			this.pictureBox1.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox1.Image")));
			this.pictureBox1.Location = new System.Drawing.Point(0, 51);
			this.pictureBox1.Size = new System.Drawing.Size(208, 120);
			// 
			// label1
			// 
			this.label1.Font = new System.Drawing.Font("Tahoma", 14.25F, System.Drawing.FontStyle.Regular);
			this.label1.Location = new System.Drawing.Point(40, 11);
			this.label1.Size = new System.Drawing.Size(200, 24);
			this.label1.Text = "PocketContactsWallet";
			// 
			// login
			// 
			this.Controls.Add(this.okbutton);
			this.Controls.Add(this.passwordbox);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.pictureBox1);
			this.Controls.Add(this.label1);
			this.Menu = this.menu;
			this.Text = "PocketContactsWallet";
			this.Load += new System.EventHandler(this.login_Load);

		}
		#endregion

		/// <summary>
		/// The main entry point for the application.
		/// </summary>
		static void Main() 
		{
			Application.Run(new login());
		}

		private void okbutton_Click(object sender, System.EventArgs e)
		{
			// Set before checking because the engine's ciphers read Global.KEY; it stays set even
			// when the check fails.
			Global.KEY=passwordbox.Text;
			if (Global.KEY.Length==12) {
				string code =Global.Engine.LoadMD5();
				string code2 =Global.Engine.EncryptMD5(Global.KEY);
				if (code2==code) {
					main m= new main();
					m.Show();
					this.Hide();
				} else MessageBox.Show("Error: password invalid!");

			} else MessageBox.Show("Error: password invalid!");

		}

		private void login_Load(object sender, System.EventArgs e)
		{
			// Must exist before any other form touches Global.Engine.
			Global.Engine= new DataEngine();
			if (!Global.Engine.verifyMD5File()) {
				keyset k= new keyset();
				k.Show();
				this.Hide();
			}
		}
	}
}
