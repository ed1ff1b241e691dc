/*
 * Tests for adding, listing, viewing, modifying and deleting contacts through the forms. Each test
 * starts from the empty directory and fresh engine that FormTest sets up. Contacts are made either
 * straight through the engine (Create) or through the Add Item form. Results are then read back
 * with Fields, or by loading PCW.xml again.
 */
using System.IO;
using System.Linq;
using System.Windows.Forms;
using PocketContactsWallet;
using Xunit;

namespace PocketContactsWallet.Tests
{
	public class ItemTests : FormTest
	{
		static void Create(string name)
		{
			Global.Engine.createAccount(name, "1", "2", "3", "4", "a@b", "c@d", "Via Roma 1", "x");
		}

		[Fact]
		public void AddStoresItemUnderNextFreeId()
		{
			Create("Anna");
			Create("Bruno");
			// With ids 1 and 2 taken, deleting 1 frees it, so Carla must land under 1 rather than
			// 3.
			Global.Engine.deleteAccount(1);
			Add("Carla", "333 123");
			// Boxes left empty are read back as "not set".
			Assert.Equal(new[] { "Carla", "333 123", "not set", "not set", "not set", "not set", "not set", "not set", "not set" }, Fields(1));
			Assert.True(File.Exists("PCW.xml"));
		}

		[Fact]
		public void AddWithoutNameAddsNothing()
		{
			// An empty name stores nothing, and PCW.xml is never written.
			Add("", "333 123");
			Assert.Empty(Global.Engine.getAllAccounts());
			Assert.False(File.Exists("PCW.xml"));
		}

		[Fact]
		public void AddCloseReturnsToListAndAddsNothing()
		{
			AddAccountForm a = new AddAccountForm();
			a.Show();
			Fill(a, "namebox", "Anna");
			// On the Add Item form, button1 is the close button.
			Press(a, "button1");
			Assert.NotNull(Shown<main>());
			Assert.False(a.Visible);
			Assert.Empty(Global.Engine.getAllAccounts());
		}

		[Fact]
		public void ContactsLoadAgainOnNextStart()
		{
			// Anna's fields carry punctuation, an accent and symbols, to check that they survive
			// saving and loading. Bruno's "not set" is passed in as ordinary text.
			string[] anna = { "Anna Neri", "+39 333-1", "347/22", "06 1234", "(02) 55", "anna@neri.it", "a_n@x.org", "Via Po, 7 - 00100 Città #2", "ok! 50%" };
			string[] bruno = { "Bruno", "1", "2", "3", "4", "b@c.de", "not set", "Piazza 1", "x" };
			Global.Engine.SaveMD5(Key);
			Add(anna);
			Add(bruno);
			Assert.True(LogIn(Key));
			Assert.Equal(anna, Fields(1));
			Assert.Equal(bruno, Fields(2));
		}

		[Fact]
		public void ListIsSortedAndOpensOnlyTheClickedItem()
		{
			Create("Bruno");
			Create("Anna");
			Create("Anna");
			main m = new main();
			m.Show();
			string[] nodes = Get<TreeView>(m, "treeview").Nodes.Cast<TreeNode>().Select(n => n.Text).ToArray();
			// The two Annas may come in either order, so only the sorted set and Bruno's last
			// place are fixed. Node text is "name, id".
			Assert.Equal(new[] { "Anna, 2", "Anna, 3", "Bruno, 1" }, nodes.OrderBy(t => t));
			Assert.Equal("Bruno, 1", nodes[2]);
			Assert.Null(Shown<view_account>());
			ClickNode(m, 2);
			view_account v = Shown<view_account>();
			// Clicking node 2 opens Bruno (id 1), and the view's boxes follow Fields' order.
			Assert.Equal(Fields(1), Boxes.Select(b => Get<TextBox>(v, b).Text));
			Assert.False(m.Visible);
		}

		[Fact]
		public void ModifyStoresChangedFieldsOnlyWithName()
		{
			Create("Anna");
			main m = new main();
			m.Show();
			ClickNode(m, 0);
			Press(Shown<view_account>(), "modifybutton");
			modify_account ma = Shown<modify_account>();
			// The first OK has no name, so nothing is stored and cell1 stays "1".
			Fill(ma, "namebox", "", "cell1box", "999");
			Press(ma, "okbutton");
			Assert.Equal("1", Fields(1)[1]);
			// The 999 is still in its box, so this OK stores it along with the new name. The
			// cleared cell2 reads back as "not set".
			Fill(ma, "namebox", "Anna Neri", "cell2box", "");
			Press(ma, "okbutton");
			Assert.Equal(new[] { "Anna Neri", "999", "not set", "3", "4", "a@b", "c@d", "Via Roma 1", "x" }, Fields(1));
			Assert.NotNull(Shown<main>());
		}

		[Fact]
		public void DeleteOnlyTheClickedItemAfterYes()
		{
			Create("Anna");
			Create("Anna");
			Answer = DialogResult.Yes;
			DeleteForm d = new DeleteForm();
			d.Show();
			Assert.Equal(2, Global.Engine.getAllAccounts().Count);
			// Splitting "Anna, 2" on the space gives the id as its second part.
			int id = int.Parse(Get<TreeView>(d, "treeview").Nodes[1].Text.Split(' ')[1]);
			Answer = DialogResult.No;
			ClickNode(d, 1);
			Assert.Equal(2, Global.Engine.getAllAccounts().Count);
			Answer = DialogResult.Yes;
			ClickNode(d, 1);
			// A new engine loads from the file, so this checks that the delete was saved. Since
			// the ids are 1 and 2, 3 - id is the other one.
			Global.Engine = new DataEngine();
			Global.Engine.LoadAccounts();
			Assert.False(Global.Engine.ExistAccount(id));
			Assert.True(Global.Engine.ExistAccount(3 - id));
		}
	}
}
