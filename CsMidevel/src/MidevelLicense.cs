using System.Text;
using System.Security.Cryptography;
using System.IO;
using System.Management;
using Microsoft.Win32;


namespace CsMidevel
{
	namespace MidevelLicense
	{
		/// <summary>
		/// Summary description for MidevelLicense.
		/// </summary>
		public class MidevelLicense
		{
			private string mpBoardId_c;			///< Board ID of the machine running the licensed program
			private string mpBiosId_c;			///< Bios ID of the machine running the licensed program
			private string mpCpuId_c;			///< CPU ID of the machine running the licensed program
			private string mpDiskId_c;			///< Disk ID of the machine running the licensed program
			private string mpNetId_c;			///< Net ID of the machine running the licensed program

			public MidevelLicense()
			{
				this.mpBoardId_c = "";
				this.mpBiosId_c = "";
				this.mpCpuId_c = "";
				this.mpDiskId_c = "";
				this.mpNetId_c = "";

				string lpBuf_c;

				// retreive board ID
				//------------------
				ManagementClass lpClass_c = new ManagementClass("Win32_BaseBoard");
				ManagementObjectCollection lpCol_c = lpClass_c.GetInstances();
				foreach(ManagementObject lpObj_c in lpCol_c)
				{
					{
						this.mpBoardId_c = System.Convert.ToString(lpObj_c["SerialNumber"]);
						// Only get one id
						break;
					}
				}

				// retreive bios ID
				//-----------------
				lpClass_c = new ManagementClass("Win32_BIOS");
				lpCol_c = lpClass_c.GetInstances();
				foreach(ManagementObject lpObj_c in lpCol_c)
				{
					{
						this.mpBiosId_c = System.Convert.ToString(lpObj_c["SMBIOSBIOSVersion"]);
						// Only get one id
						break;
					}
				}

				// retreive cpu ID
				//----------------
				lpClass_c = new ManagementClass("Win32_Processor");
				lpCol_c = lpClass_c.GetInstances();
				foreach(ManagementObject lpObj_c in lpCol_c)
				{
					{
						this.mpCpuId_c = System.Convert.ToString(lpObj_c["ProcessorId"]);
						// Only get one id
						break;
					}
				}

				// retrieve disk ID
				//-----------------
				lpClass_c = new ManagementClass("Win32_PhysicalMedia");
				lpCol_c = lpClass_c.GetInstances();
				foreach(ManagementObject lpObj_c in lpCol_c)
				{
					{
						lpBuf_c = System.Convert.ToString(lpObj_c["SerialNumber"]);

						// We want something containing at least two characters !!!
						if((lpBuf_c != "")&&(lpBuf_c.Length > 1))
						{
							this.mpDiskId_c = lpBuf_c;
							// Only get one id
							break;
						}
					}
				}
				
				// retrieve mac address
				//---------------------
				lpClass_c = new ManagementClass("Win32_NetworkAdapter");
				lpCol_c = lpClass_c.GetInstances();
				foreach(ManagementObject lpObj_c in lpCol_c)
				{
					{
						lpBuf_c = System.Convert.ToString(lpObj_c["MACAddress"]);

						// We want something containing at least two characters !!!
						if((lpBuf_c != "")&&(lpBuf_c.Length > 1))
						{
							if((System.Convert.ToInt32(lpObj_c["AdapterTypeId"]) == 0)&&
								(System.Convert.ToInt32(lpObj_c["Availability"]) == 3))
							{
								this.mpNetId_c = lpBuf_c;
								// Only get one id
								break;
							}
						}
					}
				}

			}
			~MidevelLicense()
			{
				this.Delete();
			}
		
			/// <summary>
			/// Final destructor
			/// </summary>
			public void Delete()
			{
			}
			// *****************************************************
			/// <summary>
			/// Get the license id associated to the machine running the licensed program.
			/// </summary>
			/// <returns>The license id</returns>
			public string GetId()
			{
				int li_i,len_i;
				string lpRes_c;
				byte[] lpUnicodeBytes_U8;
				SHA1 lpMyHash_c;
				byte[] lpHashRes_c;

				lpRes_c=this.mpBoardId_c+this.mpBiosId_c+this.mpCpuId_c+this.mpDiskId_c+this.mpNetId_c;
			
				// make sure that we have an 16 octets string at least
				//----------------------------------------------------
				if(lpRes_c.Length<16)
				{
					len_i=lpRes_c.Length;
					for(li_i=len_i;li_i<16;li_i++)
						lpRes_c += System.Convert.ToString((char)(li_i+1));
				}

				len_i=lpRes_c.Length/4;

				lpUnicodeBytes_U8=new UnicodeEncoding().GetBytes(lpRes_c);

				
				lpMyHash_c=new SHA1CryptoServiceProvider();
				lpRes_c="";

				for(li_i=0;li_i<4;li_i++)
				{
					lpHashRes_c = lpMyHash_c.ComputeHash(lpUnicodeBytes_U8,li_i*len_i,len_i);
					lpRes_c+=System.BitConverter.ToString(lpHashRes_c);
				}
				lpRes_c = lpRes_c.Replace("-","");
				if(lpRes_c.Length > 256)
				{
					lpRes_c = lpRes_c.Substring(0,256);
				}
				return lpRes_c;
			}
			// *****************************************************
			/// <summary>
			/// Check if the license id in the registry is correct.
			/// </summary>
			/// <returns>true if correct</returns>
			public bool CheckId()
			{
				bool lb_E=false;

				RegistryKey lpLicenseKey_c;
				RegistryKey lpKeyLocalMachine_c = RegistryKey.OpenRemoteBaseKey(RegistryHive.LocalMachine, "");
				string lpLicenseStr_c="Software\\Sci\\License";
				lpLicenseKey_c = lpKeyLocalMachine_c.OpenSubKey(lpLicenseStr_c);

				string lpId_c=System.Convert.ToString(lpLicenseKey_c.GetValue("Id"));
				if(this.GetId()==lpId_c)
				{
					lb_E=true;
				}

				return lb_E;
			}

			public void EncryptFile(string _pInputFilename_c, string _pOutputFilename_c, string _pKey_c)
			{
				FileStream fin = new FileStream(_pInputFilename_c, FileMode.Open, FileAccess.Read);
				FileStream fout = new FileStream(_pOutputFilename_c, FileMode.Create, FileAccess.Write);
				DESCryptoServiceProvider tdes = new DESCryptoServiceProvider();

				tdes.Key = System.Text.Encoding.ASCII.GetBytes(_pKey_c.Substring(0, 8));
				tdes.IV = System.Text.Encoding.ASCII.GetBytes(_pKey_c.Substring(8, 8));

				ICryptoTransform encryptor = tdes.CreateEncryptor();
				CryptoStream encoder = new CryptoStream(fout, encryptor, CryptoStreamMode.Write);

				byte[] buffer = new byte[fin.Length];
				fin.Read(buffer, 0, buffer.Length);
				encoder.Write(buffer, 0, buffer.Length);
				
				encoder.Close();
				fin.Close();
				fout.Close();
			}

			public void DecryptFile(string _pInputFilename_c, string _pOutputFilename_c, string _pKey_c)
			{
				DESCryptoServiceProvider tdes = new DESCryptoServiceProvider();

				tdes.Key = System.Text.Encoding.ASCII.GetBytes(_pKey_c.Substring(0, 8));
				tdes.IV = System.Text.Encoding.ASCII.GetBytes(_pKey_c.Substring(8, 8));

				FileStream fin = new FileStream(_pInputFilename_c, FileMode.Open, FileAccess.Read);
				ICryptoTransform encryptor = tdes.CreateDecryptor();
				CryptoStream stread = new CryptoStream(fin, encryptor, CryptoStreamMode.Read);
				StreamWriter w = new StreamWriter(_pOutputFilename_c);
				w.Write(new StreamReader(stread).ReadToEnd());
				w.Flush();
				w.Close();
			}
		}
	}
}
