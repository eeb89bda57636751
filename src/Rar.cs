/*
 * Extracts a RAR archive by finding the installed WinRAR through the registry, running its console
 * rar.exe in a hidden window with the archive and target folder as quoted arguments, and blocking
 * until it exits. The method returns the target path it was given; nothing is read back from the
 * extraction.
 */
using System;
using System.Diagnostics;
using Microsoft.Win32;

namespace SSQWinner
{
    class Rar
    {
        public String unCompressRAR(String raryuanPath, String rarhouPath)
        {
            try
            {
                //注册表中判断WinRAR.exe程序的安装路径
                RegistryKey Rkey = Registry.LocalMachine.OpenSubKey(@"SOFTWARE\Microsoft\Windows\CurrentVersion\App Paths\WinRAR.exe");
                // The default value of the App Paths key holds the full path of WinRAR.exe. If the
                // key is missing, Rkey is null and the call fails into the catch block.
                Object Rvalue = Rkey.GetValue("");
                String WinRarPath = Rvalue.ToString();
                // Ten characters, the length of "WinRAR.exe", are cut from the end below, so
                // "...\WinRAR\WinRAR.exe" becomes "...\WinRAR\rar.exe".
                Rkey.Close();

                //根据安装路径找到RAR.exe的路径
                WinRarPath = WinRarPath.Substring(0, WinRarPath.Length - 10) + "rar.exe";

                // Quotes are removed so each path stays one quoted argument, and a trailing
                // backslash is doubled so that it does not escape the closing quote.
                String safeSource = raryuanPath == null ? null : raryuanPath.Replace("\"", "");
                String safeTarget = rarhouPath == null ? null : rarhouPath.Replace("\"", "");
                if (safeTarget != null && safeTarget.EndsWith("\\"))
                {
                    // For example, C:\out\ becomes C:\out\\.
                    safeTarget += "\\";
                }

                //进入命令行的命令
                String arg = "e -pYOUR_ARCHIVE_PASSWORD " + '"' + safeSource + '"' + " -w " + '"' + safeTarget + '"';

                //开始设置命令行参数
                ProcessStartInfo startinfo = new ProcessStartInfo();
                startinfo.FileName = WinRarPath;    //设置启动动作,确保名称正确  
                startinfo.Arguments = arg;  //设置启动参数
                startinfo.WindowStyle = ProcessWindowStyle.Hidden;
                startinfo.WorkingDirectory = System.IO.Path.GetDirectoryName(raryuanPath);
                Process process = new Process();
                process.StartInfo = startinfo;
                process.Start();
                // The wait makes extraction finish before the method returns. Rar's exit code is
                // not checked.
                process.WaitForExit();
                process.Close();
            }
            catch (Exception e)
            {
                throw e;
            }
            // A failed extraction that still lets rar exit returns this same path.
            return rarhouPath;    //返回值为解压文件目录 
        }
    }
}
