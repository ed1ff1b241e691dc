/*
 * Holds one contact as nine strings plus an integer ID, reachable only through get/set method
 * pairs. The parameterless constructor leaves every string null and ID zero, so callers that use
 * it must set each field themselves. The full constructor takes the ID first, then name, cell1,
 * cell2, email1, email2, phone1, phone2, address, oi, in that order.
 */
namespace PocketContactsWallet
{
	public class account {
		private string NAME, CELL1, CELL2, EMAIL1, EMAIL2, PHONE1, PHONE2, ADDRESS, OI;
		private int ID;

		public account() {
		}

		public account(int id, string name, string cell1, string cell2, string email1, string email2, string phone1, string phone2, string address, string oi) {
			this.ID = id;
			this.NAME = name;
			this.CELL1 = cell1;
			this.CELL2 = cell2;
			this.EMAIL1 = email1;
			this.EMAIL2 = email2;
			this.PHONE1 = phone1;
			this.PHONE2 = phone2;
			this.ADDRESS = address;
			this.OI = oi;
		}

		/// <summary>
		/// setID is the only way to change ID after construction; nothing here checks that IDs are
		/// unique or non-negative.
		/// </summary>
		public void setID(int id) { this.ID = id; }
		public int    getID()     { return this.ID;}

		public void   setName(string name) { this.NAME = name;}
		public string getName()            { return this.NAME; }

		public void   setCell1(string cell1) { this.CELL1 = cell1; }
		public string getCell1()             { return this.CELL1;  }

		public void   setCell2(string cell2) { this.CELL2 = cell2; }
		public string getCell2()             { return this.CELL2; }

		public void   setEmail1(string email1) { this.EMAIL1 = email1; }
		public string getEmail1()              { return this.EMAIL1;   }

		public void   setEmail2(string email2) { this.EMAIL2 = email2; }
		public string getEmail2()              { return this.EMAIL2;   }

		public void   setPhone1(string phone1) { this.PHONE1 = phone1; }
		public string getPhone1()              { return this.PHONE1;   }

		public void   setPhone2(string phone2) { this.PHONE2 = phone2; }
		public string getPhone2()              { return this.PHONE2;   }

		public void   setAddress(string address) { this.ADDRESS = address; }
		public string getAddress()               { return this.ADDRESS;    }

		public void   setOi(string oi) { this.OI = oi; }
		public string getOi()          { return this.OI; }
	}	
}
