// Stand-in for OpenNETCF's cryptography library (a handheld library not served here): only the
// members DataEngine calls, handing the work on to .NET's System.Security.Cryptography.
namespace OpenNETCF.Security.Cryptography
{
	public class TripleDESCryptoServiceProvider
	{
		public byte[] Key;
		public byte[] IV;

		public byte[] EncryptValue(byte[] data)
		{
			using (var tdes = System.Security.Cryptography.TripleDES.Create())
				return tdes.CreateEncryptor(Key, IV).TransformFinalBlock(data, 0, data.Length);
		}

		public byte[] DecryptValue(byte[] data)
		{
			using (var tdes = System.Security.Cryptography.TripleDES.Create())
				return tdes.CreateDecryptor(Key, IV).TransformFinalBlock(data, 0, data.Length);
		}
	}

	public class MD5CryptoServiceProvider
	{
		public byte[] ComputeHash(byte[] data)
		{
			using (var md5 = System.Security.Cryptography.MD5.Create())
				return md5.ComputeHash(data);
		}
	}
}
