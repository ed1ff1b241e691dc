using System.IO;
using PocketContactsWallet;
using Xunit;

namespace PocketContactsWallet.Tests
{
	public class KeyTests : FormTest
	{
		[Fact]
		public void KeysetWritesKeyThatLoginAccepts()
		{
			keyset k = new keyset();
			k.Show();
			Fill(k, "key1box", Key, "key2box", Key);
			Press(k, "setkeybutton");
			Assert.True(File.Exists("PCWData.dat"));
			Assert.NotNull(Shown<login>());
			Assert.NotNull(LogIn(Key));
		}

		[Fact]
		public void KeysetRefusesDifferentOrShortKeys()
		{
			keyset k = new keyset();
			k.Show();
			Fill(k, "key1box", Key, "key2box", "abcdefghijkm");
			Press(k, "setkeybutton");
			Fill(k, "key1box", "abcdef", "key2box", "abcdef");
			Press(k, "setkeybutton");
			Assert.False(File.Exists("PCWData.dat"));
		}

		[Fact]
		public void LoginOpensListOnlyForTheKey()
		{
			Global.Engine.SaveMD5(Key);
			Assert.Null(LogIn("abcdefghijkm"));
			Assert.Null(LogIn("abcdef"));
			Assert.NotNull(LogIn(Key));
		}
	}
}
