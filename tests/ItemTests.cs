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
			Add("Carla", "333 123");
			Assert.Equal(new[] { "Carla", "333 123", "not set", "not set", "not set", "not set", "not set", "not set", "not set" }, Fields(1));
			Assert.True(File.Exists("PCW.xml"));
		}

		[Fact]
		public void AddWithoutNameAddsNothing()
		{
			Add("", "333 123");
			Assert.Empty(Global.Engine.getAllAccounts());
			Assert.False(File.Exists("PCW.xml"));
		}

		[Fact]
		public void ContactsLoadAgainOnNextStart()
		{
			string[] anna = { "Anna Neri", "+39 333-1", "347/22", "06 1234", "(02) 55", "anna@neri.it", "a_n@x.org", "Via Po, 7 - 00100 Roma #2", "ok! 50%" };
			string[] bruno = { "Bruno", "1", "2", "3", "4", "b@c.de", "not set", "Piazza 1", "x" };
			Global.Engine.SaveMD5(Key);
			Add(anna);
			Add(bruno);
			Assert.True(LogIn(Key));
			Assert.Equal(anna, Fields(1));
			Assert.Equal(bruno, Fields(2));
		}
	}
}
