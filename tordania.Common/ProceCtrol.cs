/*
 * Finds, starts and stops local processes by name, with no shared state between calls. KillProcess
 * and RunProcess take a name that includes ".exe" and match it case-insensitively. CloseExe,
 * IfExist and ClesePro pass the name straight to Process.GetProcessesByName, which expects it
 * without the extension. StartExe launches a file through the shell.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;

namespace tordania.Common
{
    public class ProceCtrol
    {
        /// <summary>
        /// 结束指定名称的程序
        /// </summary>
        /// <param name="processname">程序的名</param>
        public void KillProcess(string processname)
        {
            System.Diagnostics.Process[] P = System.Diagnostics.Process.GetProcesses();
            foreach (System.Diagnostics.Process cp in P)
            {
                // Appending ".exe" means the argument must carry the extension, e.g. "Notepad.EXE"
                // matches the running process "notepad"; every match is killed.
                if (cp.ProcessName.ToLower() + @".exe" == processname.ToLower())
                {
                    cp.Kill();
                }
            }
        }

        /// <summary>
        /// 启动指定名称的程序
        /// </summary>
        /// <param name="processname">程序名</param>
        private void RunProcess(string processname)
        {
            System.Diagnostics.Process[] P = System.Diagnostics.Process.GetProcesses();
            bool mark = false;
            foreach (System.Diagnostics.Process cp in P)
            {
                if (cp.ProcessName.ToLower() + @".exe" == processname.ToLower())
                {
                    mark = true;
                    break;
                }
            }
            // Starts nothing if a matching process is already running or the file is not beside
            // the application's executable.
            if (!mark)
            {
                if (File.Exists(Application.StartupPath + @"\" + processname))
                {
                    System.Diagnostics.Process.Start(Application.StartupPath + @"\" + processname);
                }
            }
        }

        public static void StartExe(string filePath,string fileName)
        { 
             //实例化对象  


            Process p = new Process();

            //设置对象的属性
            
                p.StartInfo.UseShellExecute = true;//是否使用操作系统shell启动
                // Only the working directory comes from filePath; fileName is handed to the shell
                // unchanged.
                p.StartInfo.WorkingDirectory = filePath;//程序的工作目录
                p.StartInfo.FileName = fileName;//需要启动的文件名
                p.Start();//启动程序
           }
                
        public static void CloseExe(string exeName)
        {
            // Unlike KillProcess, the name here is passed without ".exe".
            Process[] pro = Process.GetProcessesByName(exeName);
            foreach (Process p in pro)
            {
                p.Kill();
            }
        }

        /// <summary>
        /// 判断这个进程是否存在
        /// </summary>
        /// <param name="processName">进程名称</param>
        public static bool IfExist(string processName)
        {
            return Process.GetProcessesByName(processName).Length > 0;
        }

        /// <summary>
        /// 关闭进程
        /// </summary>
        public static void ClesePro(string processName)
        {
            Process[] pro = Process.GetProcessesByName(processName);
            foreach (Process p in pro)
            {
                // Exited processes are skipped; the others are refreshed, asked to close their
                // main window rather than killed, then their handle is released.
                if (p.HasExited == false)
                {
                    p.Refresh();
                }
                else
                {
                    continue;
                }
                p.CloseMainWindow();
                p.Close();
            }
        }
    }
}
