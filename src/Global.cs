/*
 * Static state shared by every form: the login key and one DataEngine.
 */
namespace PocketContactsWallet
{
	public class Global
	{
		public static string KEY;
		public static DataEngine Engine;
	}
}
