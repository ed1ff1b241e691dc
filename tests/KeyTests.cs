/*
 * Tests for setting, checking and changing the key through keyset, login and change_key. The key's
 * MD5 goes to PCWData.dat and the contacts go to PCW.xml.
 */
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
			Assert.True(LogIn(Key));
		}

		[Fact]
		public void KeysetRefusesDifferentShortOrWeakKeys()
		{
			keyset k = new keyset();
			k.Show();
			// Three refused attempts: a confirmation that differs, a six-character key, and a
			// twelve-character key the form rejects as weak. None of them may write PCWData.dat.
			Fill(k, "key1box", Key, "key2box", "abcdefghijkm");
			Press(k, "setkeybutton");
			Fill(k, "key1box", "abcdef", "key2box", "abcdef");
			Press(k, "setkeybutton");
			Fill(k, "key1box", "abcdabcd1234", "key2box", "abcdabcd1234");
			Press(k, "setkeybutton");
			Assert.False(File.Exists("PCWData.dat"));
		}

		[Fact]
		public void LoginOpensListOnlyForTheKey()
		{
			Global.Engine.SaveMD5(Key);
			// A wrong key of the same length and a shorter key both keep the list closed.
			Assert.False(LogIn("abcdefghijkm"));
			Assert.False(LogIn("abcdef"));
			Assert.True(LogIn(Key));
			// A key whose MD5, read as text, holds a line feed.
			Global.Engine.SaveMD5("contacts1701");
			Assert.True(LogIn("contacts1701"));
		}

		[Fact]
		public void ChangeKeySavesDataUnderNewKey()
		{
			Global.Engine.SaveMD5(Key);
			Add("Anna", "333 123");
			change_key ck = new change_key();
			ck.Show();
			Fill(ck, "oldkeybox", Key, "newkeybox", "zyxwvutsrq98");
			// On change_key, button1 confirms the change.
			Press(ck, "button1");
			Assert.False(LogIn(Key));
			Assert.True(LogIn("zyxwvutsrq98"));
			// The contact is still readable under the new key, so the data was saved again under
			// it.
			Assert.Equal("333 123", Fields(1)[1]);
		}

		[Fact]
		public void ChangeKeyRefusesWrongOldKeyOrShortOrWeakNewKey()
		{
			Global.Engine.SaveMD5(Key);
			Add("Anna");
			string md5 = File.ReadAllText("PCWData.dat"), xml = File.ReadAllText("PCW.xml");
			change_key ck = new change_key();
			ck.Show();
			Fill(ck, "oldkeybox", "abcdefghijkm", "newkeybox", "zyxwvutsrq98");
			Press(ck, "button1");
			Fill(ck, "oldkeybox", Key, "newkeybox", "zyxw");
			Press(ck, "button1");
			Fill(ck, "oldkeybox", Key, "newkeybox", "abcdabcd1234");
			Press(ck, "button1");
			// After each refused change, both files keep their exact text and the old key still
			// opens the list.
			Assert.Equal(md5, File.ReadAllText("PCWData.dat"));
			Assert.Equal(xml, File.ReadAllText("PCW.xml"));
			Assert.True(LogIn(Key));
		}
	}
}
