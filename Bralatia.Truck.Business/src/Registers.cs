/*
 * Builds a hardware-bound machine code for registration and the matching registration code.
 * GetMachineCode0 reads the first baseboard product, processor ID and disk PNP device ID through
 * WMI, joins them and hashes the result twice. If WMI gives nothing, it offers to launch a WMI
 * installer from a local Files folder; if no disk ID is found, it warns and returns an empty
 * string. SetIsNT, run along the way, may copy dbghelp.dll into the system directory and records
 * whether the Windows NT version key can be read. GetOrderCode0 turns a machine code into the
 * registration code with eleven further hash rounds.
 */
using System;
using System.Data;
using Microsoft.Win32;
using System.Windows.Forms;
using System.Management;
using System.Web.Security;
using System.Diagnostics;
using System.IO;
using Bralatia.Truck.Super;

namespace Bralatia.Truck.Business
{
	public class Registers : SuperBusiness
	{
        #region 私有字段
        
	    /// <summary>
	    /// Starts true and is set by SetIsNT; false means reading the Windows NT version registry
	    /// key threw.
	    /// </summary>
	    private bool isNT = true;

		#endregion
		
		#region 公共属性
        
	    public bool IsNT
	    {
	        get{return isNT;}
	    }
            
		#endregion
		
		#region 构造方法

		
		public Registers(){}
		
		#endregion

		#region 公共方法

        private void SetIsNT()
        {
            // Exceptions are swallowed. The copy searches Files\ and then ..\..\Files\, both
            // relative to the current working directory, and only runs when the system directory
            // lacks the file.
            try
            {
            
		        string NTPath = Environment.SystemDirectory + "\\dbghelp.dll";

                if (!File.Exists(NTPath))
                {            
		            string SourFilePath = "";
		            if (File.Exists("Files\\dbghelp.dll")) SourFilePath = "Files\\dbghelp.dll";
	    	        else if (File.Exists("..\\..\\Files\\dbghelp.dll")) SourFilePath = "..\\..\\Files\\dbghelp.dll";		

		            if (SourFilePath != "") File.Copy(SourFilePath,NTPath,true);
		            else MessageBox.Show("数据文件找不到！","提示",MessageBoxButtons.OK,MessageBoxIcon.Warning);		    
		        }
            }
            catch
            {
            }

            try
            {
                // Only whether GetVersion throws matters here: a missing key makes OpenSubKey
                // return null and the next call throw, which sets isNT to false.
                string strVersion = GetVersion();
                
                isNT = true;
            }
            catch
            {
                isNT = false;
            }
        }

        /// <summary>
        /// Throws rather than returning an empty string when the key or the ProductName value is
        /// absent, and its callers use that exception to tell NT systems apart.
        /// </summary>
        private string GetVersion()
	    {
	        string strVersion="";
            RegistryKey key=Registry.LocalMachine;
            key=key.OpenSubKey(@"SOFTWARE\Microsoft\Windows NT\CurrentVersion");
            strVersion=key.GetValue("ProductName").ToString();
            return strVersion;
	    }	
		
		/// <summary>
		/// The WMI string is read before SetIsNT runs, and SetIsNT's failures are ignored, so the
		/// result depends only on WMI; an empty string means all three WMI reads gave nothing. The
		/// success path hashes with SHA1 and keeps the first 16 of its 40 uppercase hex characters,
		/// then hashes those with MD5 and keeps the first 16 of 32, so a returned code has 16 hex
		/// characters.
		/// </summary>
		public string GetMachineCode0()
		{              
            string str = GetWMIMachineCode0();

            try
            {
                SetIsNT();
            }
            catch
            {
            }
		            
		    if (str == "")
		    {        
	            MessageBox.Show("系统需要安装 WMI（Windows管理架构：Windows Management Instructmentation）；请点击“确定”后，关闭示例进销存登录界面再继续安装！","示例友情提醒",MessageBoxButtons.OK,MessageBoxIcon.Warning);
	            // If GetVersion succeeds, the NT installer file is chosen; if it throws, the 9x
	            // one is. Either way the method then returns an empty string.
	            try
	            {
	                string strVersion = GetVersion();
	                
	                RunWMI("wmisnmp.exe");
	            }
	            catch
	            {
                    RunWMI("wmi9x.exe");
	            }                        		                
		        return "";
		    }
		    else if (GetWMIHardDiskID() == "")
		    {		        
		        // Reached when WMI gave some text but the disk query, run again here, returns
		        // empty; no code is produced without a disk ID.
		        MessageBox.Show("您的电脑由于某种原因，无法生成注册码；请与示例信息技术有限公司联系！","示例友情提醒",MessageBoxButtons.OK,MessageBoxIcon.Warning);		                		    
		        return "";
		        
		    }
            else
            {
                str = FormsAuthentication.HashPasswordForStoringInConfigFile(str, "SHA1").Substring(0,16);
                str = FormsAuthentication.HashPasswordForStoringInConfigFile(str, "MD5").Substring(0,16);

                return str;            
            }        
		}

        private string GetWMIMachineCode0()
		{              
		    // A failed WMI read adds an empty string, and a null from an empty collection also
		    // concatenates as empty, so the baseboard, CPU and disk order fixes the hash input.
		    return GetWMIBaseBordID() + GetWMICpuID() + GetWMIHardDiskID();
		}                
        
        public void RunWMI(string iFileName)
        {
	        // Looks in Files\ and then ..\..\Files\ relative to the working directory and shows a
	        // warning when neither has the file; the started process is not waited for.
	        string SourFilePath = "";
	        if (File.Exists("Files\\" + iFileName)) SourFilePath = "Files\\" + iFileName;
	        else if (File.Exists("..\\..\\Files\\" + iFileName)) SourFilePath = "..\\..\\Files\\" + iFileName;
	        
	        if (SourFilePath != "") Process.Start(SourFilePath);		
	        else MessageBox.Show("系统找不到 WMI（Windows管理架构：Windows Management Instructmentation）安装程序！","示例友情提醒",MessageBoxButtons.OK,MessageBoxIcon.Warning);		                            
        }
                
        private string GetWMIBaseBordID()		
		{				
            // Takes only the first Win32_BaseBoard instance; returns null when there are none and
            // an empty string when the query or a null property value throws.
            try
            {
                ManagementClass mc = new ManagementClass("Win32_BaseBoard");
                ManagementObjectCollection moc = mc.GetInstances();
                string strReturn = null;
                foreach (ManagementObject mo in moc)
                {
                    strReturn = mo.Properties["Product"].Value.ToString();
                    break;
                }            
                return strReturn;
            }
            catch
            {
                return "";
            }
        }

        private string GetWMICpuID()		
		{	        
            // Same pattern for the first processor's ProcessorID: null for no instances, empty
            // string on any exception.
            try
            {
                ManagementClass mc = new ManagementClass("Win32_Processor");
                ManagementObjectCollection moc = mc.GetInstances();
                string strReturn = null;
                foreach (ManagementObject mo in moc)
                {
                    strReturn = mo.Properties["ProcessorID"].Value.ToString();
                    break;
                }
                
                return strReturn;
            }
            catch
            {
                return "";
            }
        }

        private string GetWMIHardDiskID()		
		{				
            // Reads PNPDeviceID of the first Win32_DiskDrive only, so a change in which disk WMI
            // lists first can change the machine code; null for no drives, empty on exception.
            try
            {
                ManagementClass mc = new ManagementClass("Win32_DiskDrive");
                ManagementObjectCollection moc = mc.GetInstances();
                string strReturn = null;
                foreach (ManagementObject mo in moc)
                {
                    strReturn = mo.Properties["PNPDeviceID"].Value.ToString();                    
                    break;
                }
                                        
                return strReturn;
            }
            catch
            {
                return "";
            }
        }

            
        private string GetNTMachineCode0()
        {                    
            // Concatenates processor and BIOS registry values, several of them twice and in a
            // fixed order, then applies the same SHA1-then-MD5 truncation as GetMachineCode0; a
            // missing key or value throws out of this method.
            string str;
            str =  GetNTCPUProcessorNameString()
          + GetNTCPUIdentifier()
          + GetNTBIOSIdentifier()
          + GetNTCPUVendorIdentifier()
          + GetNTBIOSSystemBiosDate()
          + GetNTCPUVendorIdentifier()
          + GetNTBIOSSystemBiosDate()
          + GetNTCPUIdentifier()
          + GetNTBIOSIdentifier()
          ;
            str = FormsAuthentication.HashPasswordForStoringInConfigFile(str, "SHA1").Substring(0,16);
            str = FormsAuthentication.HashPasswordForStoringInConfigFile(str, "MD5").Substring(0,16);

            return str;
        }
        
        private string GetNTCPUProcessorNameString()
	    {
	        // Reads processor 0 only. OpenSubKey returns null for a missing key, so the next line
	        // throws instead of returning an empty string; the registry readers below behave the
	        // same way.
	        string str="";
            RegistryKey key=Registry.LocalMachine;
            key=key.OpenSubKey(@"HARDWARE\DESCRIPTION\System\CentralProcessor\0");
            str=key.GetValue("ProcessorNameString").ToString();
    	    
            return str;
	    }	  
	    
	    private string GetNTCPUIdentifier()
	    {
	        string str="";
            RegistryKey key=Registry.LocalMachine;
            key=key.OpenSubKey(@"HARDWARE\DESCRIPTION\System\CentralProcessor\0");
            str=key.GetValue("Identifier").ToString();
    	    
            return str;
	    }	  
	    
	    private string GetNTCPUVendorIdentifier()
	    {
	        string str="";
            RegistryKey key=Registry.LocalMachine;
            key=key.OpenSubKey(@"HARDWARE\DESCRIPTION\System\CentralProcessor\0");
            str=key.GetValue("VendorIdentifier").ToString();
    	    
            return str;
	    }	  
	    
	    private	string GetNTBIOSIdentifier()
	    {
	        string str="";
            RegistryKey key=Registry.LocalMachine;
            key=key.OpenSubKey(@"HARDWARE\DESCRIPTION\System");
            str=key.GetValue("Identifier").ToString();
    	    
            return str;
	    }	  


	    private string GetNTBIOSSystemBiosDate()
	    {
	        string str="";
            RegistryKey key=Registry.LocalMachine;
            key=key.OpenSubKey(@"HARDWARE\DESCRIPTION\System");
            str=key.GetValue("SystemBiosDate").ToString();
    	    
            return str;
	    }	  


        private string Get9xMachineCode0()		
		{
		    // Builds its input from the BIOS entry under the 9x Enum\Root key, repeating some
		    // values, and truncates the SHA1 and MD5 hashes to 16 characters like the other
		    // machine-code builders.
		    string str;		    
		    str = Get9xBIOSBIOSVersion()
		    	+ Get9xBIOSBIOSDate()
		    	+ Get9xBIOSClassGUID()
		    	+ Get9xBIOSHardwareID()
		    	+ Get9xBIOSHardwareID()
		    	+ Get9xBIOSBIOSDate()
		    	+ Get9xBIOSClassGUID()
		    	;
            str = FormsAuthentication.HashPasswordForStoringInConfigFile(str, "SHA1").Substring(0,16);
            str = FormsAuthentication.HashPasswordForStoringInConfigFile(str, "MD5").Substring(0,16);
    	    
            return str;
		}	    

	    private string Get9xBIOSBIOSVersion()
	    {
	        string str="";
            RegistryKey key=Registry.LocalMachine;
            key=key.OpenSubKey(@"Enum\Root\*PNP0C01\0000");
            str=key.GetValue("BIOSVersion").ToString();
    	    
            return str;
	    }	  

	    private string Get9xBIOSClassGUID()
	    {
	        string str="";
            RegistryKey key=Registry.LocalMachine;
            key=key.OpenSubKey(@"Enum\Root\*PNP0C01\0000");
            str=key.GetValue("ClassGUID").ToString();
    	    
            return str;
	    }	  

	    private string Get9xBIOSHardwareID()
	    {
	        string str="";
            RegistryKey key=Registry.LocalMachine;
            key=key.OpenSubKey(@"Enum\Root\*PNP0C01\0000");
            str=key.GetValue("HardwareID").ToString();
    	    
            return str;
	    }	  

	    private string Get9xBIOSBIOSDate()
	    {
	        string str="";
            RegistryKey key=Registry.LocalMachine;
            key=key.OpenSubKey(@"Enum\Root\*PNP0C01\0000");
            str=key.GetValue("BIOSDate").ToString();
    	    
            return str;
	    }	  

	    public string GetOrderCode0(string iMachineCode)
        {                  
            //注册码生成算法
            string str = "";

         	// Eleven rounds, each hashing the previous string and keeping the first 16 hex
         	// characters of the digest, so the result always has 16 characters; changing the order
         	// of the SHA1 and MD5 rounds changes every result for the same machine code.
         	str = FormsAuthentication.HashPasswordForStoringInConfigFile(iMachineCode, "SHA1").Substring(0,16);		
		    str = FormsAuthentication.HashPasswordForStoringInConfigFile(str, "MD5").Substring(0,16);		
		    str = FormsAuthentication.HashPasswordForStoringInConfigFile(str, "SHA1").Substring(0,16);		
		    str = FormsAuthentication.HashPasswordForStoringInConfigFile(str, "MD5").Substring(0,16);		
		    str = FormsAuthentication.HashPasswordForStoringInConfigFile(str, "MD5").Substring(0,16);		
		    str = FormsAuthentication.HashPasswordForStoringInConfigFile(str, "SHA1").Substring(0,16);		
		    str = FormsAuthentication.HashPasswordForStoringInConfigFile(str, "MD5").Substring(0,16);		
		    str = FormsAuthentication.HashPasswordForStoringInConfigFile(str, "SHA1").Substring(0,16);		
		    str = FormsAuthentication.HashPasswordForStoringInConfigFile(str, "MD5").Substring(0,16);		
		    str = FormsAuthentication.HashPasswordForStoringInConfigFile(str, "MD5").Substring(0,16);		
		    str = FormsAuthentication.HashPasswordForStoringInConfigFile(str, "SHA1").Substring(0,16);		
            
		    return str;
        }		    
        		
		#endregion		
	}
}
