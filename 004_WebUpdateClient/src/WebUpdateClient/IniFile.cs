/*
 * Reads and writes key/value pairs in a Windows INI file through the kernel32 profile-string
 * functions. The file path is fixed when the object is built and is passed to every call.
 */
using System.Runtime.InteropServices;
using System.Text;
namespace WebUpdateClient
{
    public class IniFile
    {
        public string path;

        /// <summary>
        ///5.写INI文件
        /// </summary>
        [DllImport("kernel32")]
        private static extern long WritePrivateProfileString(string section, string key, string val, string filePath);

        //---------------------------------WINDOWS标准的INI操作API-----------------------
        /// <summary>
        ///6.读取INI文件
        /// </summary>
        [DllImport("kernel32")]
        private static extern int GetPrivateProfileString(string section, string key, string def, StringBuilder retVal, int size, string filePath);

        public IniFile(string INIPath)
        {
            path = INIPath;

        }  	
        public void IniWriteValue(string Section, string Key, string Value)
        {
            WritePrivateProfileString(Section, Key, Value, this.path);
        }
        //读INI文件
        public string IniReadValue(string Section, string Key)
        {
            // The buffer holds 255 characters, so longer values come back cut short; a missing
            // section or key yields the empty default passed below.
            StringBuilder temp = new StringBuilder(255);
            GetPrivateProfileString(Section, Key, "", temp, 255, this.path);
            
            return temp.ToString();
        }
        
    }
}
