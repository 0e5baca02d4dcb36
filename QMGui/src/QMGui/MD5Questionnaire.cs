using System;
using System.Security.Cryptography;
using System.IO;

namespace QMGui
{
	/// <summary>
	/// Summary description for MD5Questionnaire.
	/// </summary>
	public class MD5Questionnaire
	{
		private string code;
		public const string MD5FileName		= "questionnaire.info";
		public const string SourceSafeFile	= "vssver.scc";

		#region FileTypeChecker

		public MD5Questionnaire()
		{
		}

		/// <summary>
		/// Starts with calculating the MD5 Checksum for the given folder. After calling this method the property GetCode holds the result. 
		/// </summary>
		/// <param name="path"></param>
		public void CalcMD5(string path)
		{
			// 16 bytes, the MD5 digest length. Starting at zeros makes the first XOR copy the
			// first file's digest.
			byte[] hash = new byte[16];

			this.RecursiveMD5(path,ref hash);

			this.code = "";

			// Each byte is written in decimal with no padding or separator, so the code is 16 to
			// 48 digits long. Two different hashes can give the same string, for example bytes
			// 1,11 and 11,1.
			for(int i=0;i<hash.Length;i++)
			{
				this.code = this.code + hash[i].ToString();
			}
		}

		/// <summary>
		/// Reads the last calculated MD5 code.
		/// </summary>
		public string GetCode
		{
			get
			{
				return this.code;
			}
		}

		/// <summary>
		/// This function runs recursively through the Questionnaire file and subfolders.
		/// Each file is added to the given hash. Files which are not used in the Questionnaire directory are not added.
		/// </summary>
		/// <param name="path">Path to folder which to add into the Hash</param>
		/// <param name="hash">Will save the result of the Hash</param>
		public void RecursiveMD5(string path, ref byte[] hash)
		{
			// Per-file digests are combined with XOR. The result does not depend on file order,
			// and two identical files cancel each other out.
			DirectoryInfo d = new DirectoryInfo(path);

			FileInfo[] fi = d.GetFiles();

			foreach(FileInfo f in fi)
			{
				// Name comparisons are ordinal and case-sensitive, so a different casing of an
				// excluded name is included in the hash.
				if(!f.ToString().StartsWith(MD5Questionnaire.SourceSafeFile, StringComparison.Ordinal) && f.ToString() != "Printhandler.dll" && f.ToString() != "Printhandler.cs" && f.ToString() != "MD5Calculator.exe" && f.ToString() != "MD5Calculator.cs")
				{
					try
					{
						// The whole file is read into memory at once. A single Read call is
						// assumed to fill the buffer.
						byte[] buffer = new byte[f.Length];

						FileStream stream = new FileStream(f.FullName, System.IO.FileMode.Open, System.IO.FileAccess.Read);
						stream.Read(buffer,0,buffer.Length);
						stream.Close();

						MD5 md5 = new MD5CryptoServiceProvider();
					
						byte[] fileHash = md5.ComputeHash(buffer);
		
						for(int i=0; i<16; i++)
						{
							hash[i] = (byte) (hash[i] ^ fileHash[i]);
						}
					}
					catch(Exception)
					{}
				}
			}

			DirectoryInfo[] subPaths = d.GetDirectories();

			foreach(DirectoryInfo subPath in subPaths)
			{
				// Folder exclusions are also case-sensitive.
				if(subPath.Name != "CVS" && subPath.Name != "VSSVER.SCC")
				{
					this.RecursiveMD5(subPath.FullName, ref hash);
				}
			}

		}
		#endregion

	}
}
