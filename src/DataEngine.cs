/*
 * Keeps contact accounts in memory in a Hashtable keyed by integer ID. It stores them in PCW.xml,
 * where every field is 3DES-encrypted and Base64-encoded under a key built from Global.KEY.
 * LoadAccounts merges the file into memory, or writes an empty Accounts document if the file is
 * absent. The create, modify and delete methods change only memory, and SaveAccounts rewrites the
 * whole file from memory. Global.KEY must be set before any encrypt or decrypt call. A second file
 * holds the key's MD5 text, written by SaveMD5 and read back by LoadMD5 so login can compare it.
 */
using System;
using System.Collections;
using System.Windows.Forms;
using System.Data;
using System.Xml;
using System.IO;
using System.Text;
using OpenNETCF.Security.Cryptography;

namespace PocketContactsWallet
{
	public class DataEngine {
		/// <summary>
		/// Maps ID to account; the IDs come from the XML ID attribute or from createAccount.
		/// </summary>
		private Hashtable items;
		private ArrayList itemsort;
		private string filename ="PCW.xml";
		/// <summary>
		/// Holds the key's MD5 text; verifyMD5File tests only whether this file exists.
		/// </summary>
		private string filemd5 ="PCWData.dat";
		public DataEngine() {
			 items= new Hashtable();
		}

		/// <summary>
		/// An ID already in memory is skipped, so the forms can call this on every load without
		/// duplicating accounts or overwriting edits made in memory.
		/// </summary>
		public void LoadAccounts() {
			int id =0;
			string name="";
			string cell1="";
			string cell2="";
			string email1="";
			string email2="";
			string phone1="";
			string phone2="";
			string address="";
			string oi="";
			//encrypted data
			string enc_name="";
			string enc_cell1="";
			string enc_cell2="";
			string enc_email1="";
			string enc_email2="";
			string enc_phone1="";
			string enc_phone2="";
			string enc_address="";
			string enc_oi="";

			FileInfo file= new FileInfo(filename);
			if( file.Exists) {
				XmlDocument doc=new XmlDocument();
				// With a null resolver, no external DTD or entity is fetched while loading.
				doc.XmlResolver=null;
				doc.Load(filename);
				XmlNode root=doc.DocumentElement;
				foreach(XmlNode account in root.ChildNodes) {
					if (account.LocalName.Equals("Account")) {
						foreach(XmlAttribute node in account.Attributes) {
							// A non-numeric ID makes Convert.ToInt32 throw a FormatException out
							// of LoadAccounts.
							if (node.Name=="ID") id=Convert.ToInt32(node.InnerText);	
						}
					}
					XmlNodeList xnl=account.ChildNodes;
					foreach(XmlNode node in xnl){
						if (node.Name=="name") enc_name=node.InnerText;
						if (node.Name=="cell1") enc_cell1=node.InnerText;
						if (node.Name=="cell2") enc_cell2=node.InnerText;
						if (node.Name=="phone1") enc_phone1=node.InnerText;
						if (node.Name=="phone2") enc_phone2=node.InnerText;
						if (node.Name=="email1") enc_email1=node.InnerText;
						if (node.Name=="email2") enc_email2=node.InnerText;
						if (node.Name=="address") enc_address=node.InnerText;
						if (node.Name=="oi") enc_oi=node.InnerText;
					}
					// Decrypts only for IDs not yet held, so an account already loaded or edited
					// in memory wins over the file.
					if(Global.Engine.ExistAccount(id)==false) {
						name=Global.Engine.Decrypt3DES(enc_name);
						cell1=Global.Engine.Decrypt3DES(enc_cell1);
						cell2=Global.Engine.Decrypt3DES(enc_cell2);
						phone1=Global.Engine.Decrypt3DES(enc_phone1);
						phone2=Global.Engine.Decrypt3DES(enc_phone2);
						email1=Global.Engine.Decrypt3DES(enc_email1);
						email2=Global.Engine.Decrypt3DES(enc_email2);
						address=Global.Engine.Decrypt3DES(enc_address);
						oi=Global.Engine.Decrypt3DES(enc_oi);
						// The account constructor takes email before phone; createAccount and
						// modifyAccount pass arguments in the same order.
						PocketContactsWallet.account item= new PocketContactsWallet.account(id, name, cell1, cell2, email1, email2, phone1, phone2, address, oi);
						items.Add(id, item);
					}

				}
			} else {
				// With no file yet, this creates one holding only an empty Accounts element, so
				// the next load finds a well-formed document.
				XmlTextWriter write= new XmlTextWriter(filename,null);
				write.WriteStartDocument();
				write.WriteStartElement("","Accounts","");
				write.WriteEndElement();
				write.Flush();
				write.Close();
			}
		}
		/// <summary>
		/// Overwrites the file with every in-memory account in Hashtable key order, which is
		/// unsorted. Any exception inside the try is shown in a message box rather than rethrown.
		/// </summary>
		public void SaveAccounts() {
			// The writer is created outside the try, so a failure to open the file propagates to
			// the caller instead of reaching the message box.
			XmlTextWriter write= new XmlTextWriter(filename,null);
			try {
				write.WriteStartDocument();
				write.WriteStartElement("","Accounts","");
				foreach (int k in items.Keys) {
					string name="";
					string cell1 ="";
					string cell2 ="";
					string phone1 ="";
					string phone2 ="";
					string email1 ="";
					string email2 ="";
					string address="";
					string oi ="";
					string enc_name="";
					string enc_cell1="";
					string enc_cell2="";
					string enc_phone1="";
					string enc_phone2="";
					string enc_email1="";
					string enc_email2="";
					string enc_address="";
					string enc_oi="";
					account i=(account) items[k];
					name=i.getName();
					cell1=i.getCell1();
					cell2=i.getCell2();
					phone1=i.getPhone1();
					phone2=i.getPhone2();
					email1=i.getEmail1();
					email2=i.getEmail2();
					address=i.getAddress();
					oi=i.getOi();
					enc_name=Global.Engine.Encrypt3DES(name);
					enc_cell1=Global.Engine.Encrypt3DES(cell1);
					enc_cell2=Global.Engine.Encrypt3DES(cell2);
					enc_phone1=Global.Engine.Encrypt3DES(phone1);
					enc_phone2=Global.Engine.Encrypt3DES(phone2);
					enc_email1=Global.Engine.Encrypt3DES(email1);
					enc_email2=Global.Engine.Encrypt3DES(email2);
					enc_address=Global.Engine.Encrypt3DES(address);
					enc_oi=Global.Engine.Encrypt3DES(oi);
					// Each account becomes an Account element with an ID attribute and one child
					// per field, under the element names that LoadAccounts matches.
					write.WriteStartElement("","Account","");
					write.WriteStartAttribute("","ID","");
					write.WriteString(k.ToString());
					write.WriteEndAttribute();
					write.WriteStartElement("","name","");
					write.WriteString(enc_name);
					write.WriteEndElement();
					write.WriteStartElement("","cell1","");
					write.WriteString(enc_cell1);
					write.WriteEndElement();
					write.WriteStartElement("","cell2","");
					write.WriteString(enc_cell2);
					write.WriteEndElement();
					write.WriteStartElement("","phone1","");
					write.WriteString(enc_phone1);
					write.WriteEndElement();
					write.WriteStartElement("","phone2","");
					write.WriteString(enc_phone2);
					write.WriteEndElement();
					write.WriteStartElement("","email1","");
					write.WriteString(enc_email1);
					write.WriteEndElement();
					write.WriteStartElement("","email2","");
					write.WriteString(enc_email2);
					write.WriteEndElement();
					write.WriteStartElement("","address","");
					write.WriteString(enc_address);
					write.WriteEndElement();
					write.WriteStartElement("","oi","");
					write.WriteString(enc_oi);
					write.WriteEndElement();
					write.WriteEndElement();
				}
				write.WriteEndElement();
				write.Flush();
				MessageBox.Show("Salvataggio completato con successo!");
			}catch(Exception e){
				MessageBox.Show(e.ToString());
			}finally{
				if (write!=null) write.Close();
			}
		}
		/// <summary>
		/// Returns null when the ID is absent, as the Hashtable indexer does.
		/// </summary>
		public account getAccount(int id) {
			return (account) items[id];
		}
		public bool ExistAccount(int id) {
			return items.ContainsKey(id);
		}
		/// <summary>
		/// Copies the references into a new list in Hashtable order; the callers sort the list
		/// themselves.
		/// </summary>
		public ArrayList getAllAccounts() {
			ArrayList itemList = new ArrayList();
			foreach (int k in items.Keys) {
				account i=(account) items[k];
				itemList.Add(i);
			}
			return itemList;
		}
		/// <summary>
		/// Picks the smallest unused positive ID; with keys 1, 2 and 4, the loop stops at 3. Only
		/// memory changes, so SaveAccounts must run to keep it.
		/// </summary>
		public void createAccount(string Name, string Cell1, string Cell2, string Phone1, string Phone2, string Email1, string Email2, string Address, string Oi) { 
			int i=1;
			for (;items.ContainsKey(i);i++);
			account item = new account(i, Name, Cell1, Cell2, Email1, Email2, Phone1, Phone2, Address, Oi);
			items.Add(i, item);
		}
		public void deleteAccount(int id) {
			items.Remove(id);
		}
		/// <summary>
		/// The indexer assignment replaces the whole account under this ID, or adds it if the ID is
		/// absent.
		/// </summary>
		public void modifyAccount(int id, string Name, string Cell1, string Cell2, string Phone1, string Phone2, string Email1, string Email2, string Address, string Oi) {
			account item= new account(id, Name, Cell1, Cell2, Email1, Email2, Phone1, Phone2, Address, Oi);
			items[id]=item;
		}
		public void changeKey(string newKey) {
		}
		/// <summary>
		/// A 12-character Global.KEY gives 24 UTF-16 bytes, a three-key 3DES key. The
		/// four-character IV gives 8 bytes, the 3DES block size. The text goes in as UTF-8 and the
		/// cipher comes out as Base64 so it can sit in XML text.
		/// </summary>
		public string Encrypt3DES(string datastr) {
			TripleDESCryptoServiceProvider tdes = new TripleDESCryptoServiceProvider();
			byte[] key= Encoding.Unicode.GetBytes(Global.KEY);
			byte[] IV =Encoding.Unicode.GetBytes("asde");
			tdes.Key=key;
			tdes.IV=IV;
			byte[] d=Encoding.UTF8.GetBytes(datastr);
			byte[] cip=tdes.EncryptValue(d);
			return Convert.ToBase64String(cip);
		}
		/// <summary>
		/// Tests the same UTF-16 bytes the cipher would use. keyset calls this only after checking
		/// the length is 12, so it always sees 24 bytes.
		/// </summary>
		public bool IsWeakKey(string key) {
			return System.Security.Cryptography.TripleDES.IsWeakKey(Encoding.Unicode.GetBytes(key));
		}
		/// <summary>
		/// The 16-byte hash becomes text by reading it as UTF-16, which gives 8 characters; login
		/// compares that text with LoadMD5's result.
		/// </summary>
		public string EncryptMD5(string datastr) {
			MD5CryptoServiceProvider md5= new MD5CryptoServiceProvider();
			byte[] d=Encoding.ASCII.GetBytes(datastr);
			byte[] res= md5.ComputeHash(d);
			return Encoding.Unicode.GetString(res,0,res.Length);
		}
		/// <summary>
		/// Inverse of Encrypt3DES with the same key and IV derivation, so Global.KEY must match the
		/// key used when the file was saved.
		/// </summary>
		public string Decrypt3DES(string cipherstr) {

			TripleDESCryptoServiceProvider tdes = new TripleDESCryptoServiceProvider();
			byte[] key= Encoding.Unicode.GetBytes(Global.KEY);
			byte[] IV =Encoding.Unicode.GetBytes("asde");
			tdes.Key=key;
			tdes.IV=IV;
			byte[] c=Convert.FromBase64String(cipherstr);
			byte[] plain=tdes.DecryptValue(c);
			return Encoding.UTF8.GetString(plain,0,plain.Length);
		}
		/// <summary>
		/// Replaces any earlier file and ends the text with one line end, which LoadMD5 strips.
		/// </summary>
		public void SaveMD5(string datastr) {
			string res=EncryptMD5(datastr);
			FileStream codes= new FileStream(filemd5,FileMode.Create,FileAccess.Write);
			StreamWriter writecode = new StreamWriter(codes);
			writecode.WriteLine(res);
			writecode.Close();
			codes.Close();
		}
		public string LoadMD5() {
			// FileMode.Open throws if the file is missing; login's Load hands over to keyset first
			// in that case.
			FileStream codes= new FileStream(filemd5,FileMode.Open,FileAccess.Read);
			StreamReader readcode= new StreamReader(codes);
			// The whole file less SaveMD5's line end: the MD5 as text may itself hold line breaks.
			string s=readcode.ReadToEnd();
			readcode.Close();
			codes.Close();
			return s.Remove(s.Length-Environment.NewLine.Length);
		}

		/// <summary>
		/// Checks only that the MD5 file exists, not its content.
		/// </summary>
		public bool verifyMD5File() {
			FileInfo f= new FileInfo(filemd5);
			return (f.Exists);
		}
	}
}
