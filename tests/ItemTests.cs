using System.IO;
using System.Windows.Forms;
using PocketContactsWallet;
using Xunit;

namespace PocketContactsWallet.Tests
{
	public class ItemTests : FormTest
	{
		[Fact]
		public void AddStoresItemUnderNextFreeId()
		{
			Global.Engine.createAccount("Anna", "1", "2", "3", "4", "a@b", "c@d", "Via Roma 1", "x");
			Global.Engine.createAccount("Bruno", "1", "2", "3", "4", "a@b", "c@d", "Via Roma 2", "x");
			Global.Engine.deleteAccount(1);
			AddAccountForm a = new AddAccountForm();
			a.Show();
			Fill(a, "namebox", "Carla", "cell1box", "333 123");
			Press(a, "addbutton");
			account c = Global.Engine.getAccount(1);
			Assert.Equal("Carla", c.getName());
			Assert.Equal("333 123", c.getCell1());
			Assert.Equal("not set", c.getOi());
			Assert.True(File.Exists("PCW.xml"));
		}

		[Fact]
		public void AddWithoutNameAddsNothing()
		{
			AddAccountForm a = new AddAccountForm();
			a.Show();
			Fill(a, "cell1box", "333 123");
			Press(a, "addbutton");
			Assert.Empty(Global.Engine.getAllAccounts());
			Assert.False(File.Exists("PCW.xml"));
		}
	}
}
