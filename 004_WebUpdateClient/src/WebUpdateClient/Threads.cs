/*
 * Carries out the file update on the calling thread. DownloadUpdates first narrows the server list
 * to files that are missing or older locally. It then stops the updater process and the processes
 * listed in EBSpusConfig.xml, downloads each remaining file, writes it under the startup folder
 * and stamps its write time. Messages and progress reach the form only through the two delegates
 * passed in, and the caller's HttpHelper is reused for every download. A file that fails is
 * reported and skipped without stopping the loop.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.Diagnostics;
using System.IO;

using SelsaRo.U8.OrderCenter;
using System.Runtime.Serialization.Formatters.Binary;
using System.Xml.Serialization;
using System.Windows.Forms;

using System.Xml;

namespace WebUpdateClient
{
    public class Threads
    {
        private HttpHelper _helper;

        /// <summary>
        /// Full list from the server; GetNumberToUpdate narrows it to the files that actually need
        /// replacing.
        /// </summary>
        List<UpdateInfo> updates = null;
        string StartupPath = "";
        frmUpdate.OutputDelegate outputDelegate = null;
        frmUpdate.ProgressDelegate progressDelegate = null;//帮助委托

        public Threads(List<UpdateInfo> updates, string StartupPath, frmUpdate.OutputDelegate outputDelegate, frmUpdate.ProgressDelegate progressDelegate,HttpHelper helper)
        {
            this.updates = updates;
            this.StartupPath = StartupPath;
            this.outputDelegate = outputDelegate;
            this.progressDelegate = progressDelegate;
            this._helper = helper;
        }

        public void DownloadUpdates()
        {
            LogManager.WriteLogFile("Do()！");
            int num = 0;
            // GetNumberToUpdate always returns a list, possibly empty, so num is simply its count.
            var needUpdates = GetNumberToUpdate(); 
            if (needUpdates != null)
                num =  needUpdates.Count;
            int index = 0;
            ArrayList runProcessName = new ArrayList(); 
            //流程控制
            try
            {
                // Resets the progress bar to 0 of num; any exception raised by the form is only
                // written to the console.
                progressDelegate.Invoke( 0, num );
            }
            catch(Exception exp)
            {
                Console.WriteLine( exp.Message + "\r\n" + exp.StackTrace );
            }

            #region 需要删除检索的进程处理 进行暴戾式删除

            // Processes are stopped only when at least one file needs replacing.
            if (num > 0)
            {
                outputDelegate.Invoke("升级前需要停止相关程序... " + "\r\n");

                Process[] procs = Process.GetProcessesByName("webupdateself");
                if (procs.Length != 0)
                {
                    outputDelegate.Invoke("正在退出webupdateself.exe " + "\r\n");
                }
                foreach (Process p in procs)
                {
                    // The break leaves the loop after the first process, so at most one path is
                    // recorded.
                    runProcessName.Add( Path.GetDirectoryName( System.Reflection.Assembly.GetEntryAssembly().Location )
                        + p.ProcessName + ".exe" );
                    break;
                }                

                foreach (Process p in procs)
                {
                    p.Kill();
                }

                // Next, every process named in the configuration is killed; see
                // ShutdownRunProcess.
                ShutdownRunProcess();
            }

            #endregion



            int i = 0;
            foreach (UpdateInfo info in needUpdates)
            {
                i++;
                LogManager.WriteLogFile(" UpdateWebServiceClient 第 "+i+" 个  " + info.filepath.ToString() + "  " + info.targetpath.ToString()+"  下载时间  "+info.time.ToString());
                UpdateWebServiceClient upd = new UpdateWebServiceClient();

                LogManager.WriteLogFile(" 此处获取电商的安装路径 APPFILES ");
                string type = GetInstallpath(info.filepath);

                // Drops everything up to the first backslash and prefixes the startup folder. For
                // "APP\bin\a.dll", IndexOf gives 3, so "bin\a.dll" is appended. With no backslash,
                // IndexOf is -1 and the whole filepath is kept.
                string path = type + "\\" + info.filepath.Substring(info.filepath.IndexOf("\\") + 1, info.filepath.Length - info.filepath.IndexOf("\\") - 1);

                // Paths that resolve outside the startup folder, for example through ".."
                // segments, are logged and never written.
                if (!IsInsideFolder(type, path))
                {
                    LogManager.WriteLogFile("跳过          文件  " + info.filepath + "  不在安装目录内，跳过不下载。  ");
                    continue;
                }

                // Same test as GetNumberToUpdate: download when the local file is missing or its
                // UTC write time is earlier than the server time.
                if (!File.Exists(path) || File.GetLastWriteTimeUtc(path) < info.time.ToUniversalTime())
                {
                    // Matching is a case-insensitive substring test, so any path containing these
                    // names, such as "old_fastjson.dll", is also left untouched and only logged.
                    if (!info.filepath.ToLower().Contains("fastjson.dll") &&
                       !info.filepath.ToLower().Contains("ebspusconfig.xml") && 
                       !info.filepath.ToLower().Contains("webupdateclient.dll")
                       )
                    {
                        LogManager.WriteLogFile("正在下载文件 '" + info.filepath + "'... " + "\r\n");
                        outputDelegate.Invoke("正在下载文件 '" + info.filepath + "'... " + "\r\n");
                        try
                        {
                            LogManager.WriteLogFile(" upd.GetFileCompressed ");

                            string strRequestType = CommonFunction.GetRequesType();
                            // Server path separators become forward slashes for the query string.
                            // If the download returns null, the data.bin access below throws into
                            // the outer catch, which reports the error.
                            UpdateInfo data = upd.GetFileCompressed(info.targetpath, info.filepath.Replace("\\", "/"), strRequestType, this._helper);

                            if (File.Exists(path))
                            {
                                // Clears read-only and other attributes so File.Create can
                                // overwrite the existing file.
                                File.SetAttributes(path, FileAttributes.Normal);
                            }
                            string folder = Path.GetDirectoryName(path);
                            try
                            {
                                // Creating a directory that already exists does nothing; any other
                                // failure is swallowed here and shows up at File.Create instead.
                                Directory.CreateDirectory(folder);
                            }
                            catch { }// already exist !
                            //创建目录
                            if (data.bin != null && data.bin.Length > 0)
                            {
                                // File.Create truncates an existing file before the downloaded
                                // bytes are written.
                                using (FileStream fs = File.Create(path))
                                {
                                    LogManager.WriteLogFile("创建文件  " + path + "   并写入大小是  " + data.bin.Length + "   这个大的文件" + data.filepath.ToString() );
                                    fs.Write(data.bin, 0, data.bin.Length);
                                    fs.Close();
                                }
                                // data.time is the download moment set in GetFileCompressed, which
                                // is later than the server time, so the next run's comparison
                                // finds this file current and skips it.
                                File.SetLastWriteTimeUtc(path, data.time.ToUniversalTime());
                            }
                            outputDelegate.Invoke("文件'" + info.filepath + "' @ " + info.time.ToUniversalTime() + "升级成功!  " + "\r\n");
                            
                            try
                            {
                                // index counts only files that got this far, while num counts
                                // every file that needed an update, so skipped or failed files
                                // leave index below num.
                                index++;
                                progressDelegate.Invoke(index, num);
                            }
                            catch (Exception exp)
                            {
                                LogManager.WriteLogFile(exp.StackTrace.ToString());
                                Console.WriteLine(exp.Message + "\r\n" + exp.StackTrace);
                            }
                        }
                        catch (Exception ex)
                        {
                            LogManager.WriteLogFile("\n\n升级出错 :   "+ex.StackTrace.ToString()+"\n\n");
                            outputDelegate.Invoke("升级出错 : " + ex.Message + " " + "\r\n");
                        }
                    }
                    else
                    {
                        LogManager.WriteLogFile("跳过          本地的文件  " + path + "  无需更新的文件，跳过不下载。  ");
                    }
                }
                else
                {
                    LogManager.WriteLogFile("跳过          本地的文件  " + path + "  和服务器上的文件日期一样，跳过不下载。  文件的日期是   " + info.time.ToUniversalTime().ToString());
                }

            }
            LogManager.WriteLogFile("文件下载成功   共替换 " + index + "  个文件");
            outputDelegate.Invoke("\r\n" + " 升级完成 !  " + "\r\n");

            try
            {
                // Fills the bar completely even when some files were skipped or failed.
                progressDelegate.Invoke(num, num);
            }
            catch (Exception exp)
            {

                Console.WriteLine(exp.Message + "\r\n" + exp.StackTrace);
            }

        }

        //获取需要下载的更新信息集合
        public List<UpdateInfo> GetNumberToUpdate()
        {
            List<UpdateInfo> needUpdates = new List<UpdateInfo>();//要更新的文件整理
            int num = 0;

            LogManager.WriteLogFile("  GetNumberToUpdate ");

            foreach (UpdateInfo info in updates)
            {
                LogManager.WriteLogFile(" 此处获取电商的安装路径 APPFILES ");
                string type = GetInstallpath(info.filepath);

                // Must build the path exactly as DownloadUpdates does, or files would be counted
                // that are never written.
                string path = type + "\\" + info.filepath.Substring(info.filepath.IndexOf("\\") + 1, info.filepath.Length - info.filepath.IndexOf("\\") - 1);

                if (!File.Exists(path) || File.GetLastWriteTimeUtc(path) < info.time.ToUniversalTime())
                {
                    num++;
                    needUpdates.Add(info);
                }
            }
            return needUpdates;
        }

        public string GetInstallpath(string type)
        {

            // Returns the startup folder whatever the argument, so every file lands under it.
            string installpath = Application.StartupPath;
            return installpath;

        }

        private static bool IsInsideFolder(string baseFolder, string path)
        {
            try
            {
                // Normalizes the base to an absolute path ending in exactly one separator, so
                // "C:\App" does not accept "C:\AppData\x" as inside; an empty base means the
                // current directory.
                string root = Path.GetFullPath(string.IsNullOrEmpty(baseFolder) ? "." : baseFolder)
                    .TrimEnd(Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar) + Path.DirectorySeparatorChar;
                string full = Path.GetFullPath(path);
                // The comparison ignores case, matching Windows file-name rules.
                return full.StartsWith(root, StringComparison.OrdinalIgnoreCase);
            }
            catch (Exception)
            {
                // Paths that GetFullPath rejects, such as ones with invalid characters, count as
                // outside.
                return false;
            }
        }

        public string Detect3264()
        {
            String type = null;
            String windir64 = Environment.GetFolderPath(Environment.SpecialFolder.System);
            // From the System folder, e.g. C:\Windows\System32, takes the parent and appends
            // SysWOW64, giving C:\Windows\SysWOW64.
            String windir32 = windir64.Substring(0, windir64.LastIndexOf("\\")) + "\\SysWOW64";

            // Reports "64" only when cmd.exe exists in both folders and msiexec.exe exists in
            // SysWOW64; otherwise "32".
            if (File.Exists(windir64 + "\\cmd.exe") && File.Exists(windir32 + "\\cmd.exe") && File.Exists(windir32 + "\\msiexec.exe"))
            {
                type = "64";
            }
            else
            {
                type = "32";
            }
            return type;

        }
       
        //进程关闭,现采用读取配置文件的方式进行
        public void ShutdownRunProcess()
        {
            // The request type selects which configuration section, EBServerCSC or EBServerCSS,
            // lists the processes to stop.
            string strRequestType = CommonFunction.GetRequesType();
            if (strRequestType == "EBServerCSC")
            {
                // Any exception, such as a missing configuration file or a refused kill, ends the
                // remaining kills early and is swallowed so the update still goes ahead.
                try
                {
                    //循环关闭程序
                    //set file path
                    XmlDocument m_xmlDoc = new XmlDocument();
                    string configPath = Application.StartupPath + "\\EBSpusConfig.xml";
                    m_xmlDoc.Load(configPath);
                    // Each exename element names one process without the .exe extension, which is
                    // the form GetProcessesByName expects.
                    XmlNodeList m_nodelist = m_xmlDoc.DocumentElement.SelectNodes("/configuration/EBServerCSC/runprocess/processname/exename");
                    foreach (XmlNode xn in m_nodelist)
                    {
                        string processName = xn.InnerXml.ToString();//节点的内容
                        //删除需要关闭的现存进程信息

                        outputDelegate.Invoke("开始删除需要关闭的进程" + processName + " " + "\r\n");

                        Process[] procs = Process.GetProcessesByName(processName);
                        if (procs.Length != 0)
                        {
                            outputDelegate.Invoke("正在退出" + processName + " " + "\r\n");

                        }
                        foreach (Process p in procs)
                        {                            
                            outputDelegate.Invoke("正在关闭进程" + processName + " " + "\r\n");
                            // Kill does not wait for the process to exit, so it may still be
                            // shutting down when the first file is written.
                            p.Kill();
                        }
                    }
                }
                catch (Exception)
                {

                }

            }
            else
            {
                try
                {
                    //循环关闭程序
                    //set file path
                    XmlDocument m_xmlDoc = new XmlDocument();
                    string configPath = Application.StartupPath + "\\EBSpusConfig.xml";
                    m_xmlDoc.Load(configPath);
                    XmlNodeList m_nodelist = m_xmlDoc.DocumentElement.SelectNodes("/configuration/EBServerCSS/runprocess/processname/exename");
                    foreach (XmlNode xn in m_nodelist)
                    {
                        string processName = xn.InnerXml.ToString();//节点的内容
                        //删除需要关闭的现存进程信息

                        outputDelegate.Invoke("开始删除需要关闭的进程" + processName + " " + "\r\n");

                        Process[] procs = Process.GetProcessesByName(processName);
                        if (procs.Length != 0)
                        {
                            outputDelegate.Invoke("正在退出" + processName + " " + "\r\n");

                        }
                        foreach (Process p in procs)
                        {
                            outputDelegate.Invoke("正在关闭进程" + processName + " " + "\r\n");
                            p.Kill();
                        }
                    }
                }
                catch (Exception)
                {

                }

            }
        }
    }
}
