using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using PocketContactsWallet;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace PocketContactsWallet.Tests
{
	/// <summary>
	/// Each test runs in an empty working directory, with Global set as login sets it; message boxes
	/// are answered with Answer by a timer that ticks inside their modal loop.
	/// </summary>
	public abstract class FormTest : IDisposable
	{
		protected const string Key = "abcdefghijkl";
		protected DialogResult Answer = DialogResult.OK;
		readonly string home = Directory.GetCurrentDirectory();
		readonly string dir = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
		readonly Timer answerer = new Timer { Interval = 50 };

		protected FormTest()
		{
			Directory.CreateDirectory(dir);
			Directory.SetCurrentDirectory(dir);
			Global.Engine = new DataEngine();
			Global.KEY = Key;
			answerer.Tick += (s, e) => {
				foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f.Modal).ToList()) f.DialogResult = Answer;
			};
			answerer.Start();
		}

		public void Dispose()
		{
			answerer.Stop();
			CloseAll();
			Directory.SetCurrentDirectory(home);
			Directory.Delete(dir, true);
		}

		protected static void CloseAll()
		{
			foreach (Form f in Application.OpenForms.Cast<Form>().ToList()) f.Dispose();
		}

		protected static T Get<T>(object form, string field)
		{
			return (T)form.GetType().GetField(field, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
		}

		/// <summary>Sets the text of the named boxes: name, text, name, text, ...</summary>
		protected static void Fill(object form, params string[] pairs)
		{
			for (int i = 0; i < pairs.Length; i += 2) Get<TextBox>(form, pairs[i]).Text = pairs[i + 1];
		}

		/// <summary>Raises a control's event the way the control itself does, through its protected On... method.</summary>
		protected static void Raise(object control, string method, EventArgs e)
		{
			control.GetType().GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance, null, new[] { e.GetType() }, null).Invoke(control, new object[] { e });
		}

		protected static void Press(object form, string button)
		{
			Raise(Get<Button>(form, button), "OnClick", EventArgs.Empty);
		}

		/// <summary>A click on the list's node at that index, raised as the TreeView raises it.</summary>
		protected static void ClickNode(Form form, int index)
		{
			TreeView tree = Get<TreeView>(form, "treeview");
			Raise(tree, "OnNodeMouseClick", new TreeNodeMouseClickEventArgs(tree.Nodes[index], MouseButtons.Left, 1, 0, 0));
		}

		/// <summary>The last visible form of that type, or null.</summary>
		protected static T Shown<T>() where T : Form
		{
			return Application.OpenForms.OfType<T>().LastOrDefault(f => f.Visible);
		}

		/// <summary>The boxes of the add, view and modify forms, in the order of account's fields.</summary>
		protected static readonly string[] Boxes = { "namebox", "cell1box", "cell2box", "phone1box", "phone2box", "email1box", "email2box", "addressbox", "oibox" };

		/// <summary>Add Item with the first boxes filled in that order, then its Add Item button.</summary>
		protected static void Add(params string[] values)
		{
			AddAccountForm a = new AddAccountForm();
			a.Show();
			for (int i = 0; i < values.Length; i++) Fill(a, Boxes[i], values[i]);
			Press(a, "addbutton");
		}

		protected static string[] Fields(int id)
		{
			account a = Global.Engine.getAccount(id);
			return new[] { a.getName(), a.getCell1(), a.getCell2(), a.getPhone1(), a.getPhone2(), a.getEmail1(), a.getEmail2(), a.getAddress(), a.getOi() };
		}

		/// <summary>A new start: every form closed, login shown, the key typed and OK pressed; true when it opened the list.</summary>
		protected static bool LogIn(string key)
		{
			CloseAll();
			login lo = new login();
			lo.Show();
			Fill(lo, "passwordbox", key);
			Press(lo, "okbutton");
			return Application.OpenForms.OfType<main>().Any();
		}
	}
}
