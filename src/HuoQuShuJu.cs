/*
 * Runs a data update inside a form. On load it starts a worker thread, which compares the version
 * number in down.xml in the startup folder with the one in a remote XML document. When the local
 * database file is missing or older, the worker downloads the archive, moves it into the data
 * folder and extracts it there. Every control change from the worker goes through JieMian, which
 * runs it on the UI thread. The worker sets oldtime and then starts a timer, which shows the
 * elapsed time. Errors are shown in message boxes.
 */
using AlSkin.AlForm;
using AlSkin.AlGdip;
using System;
using System.IO;
using System.Net;
using System.Windows.Forms;
using System.Threading;
using System.Xml;        // XML文档

namespace SSQWinner
{
    /// <summary>
    /// 下载数据
    /// </summary>
    public partial class HuoQuShuJu : AlBaseForm
    {
        /// <summary>
        /// Start of the update, written by UpData just before the timer starts; timer1_Tick
        /// measures elapsed time from it.
        /// </summary>
        private DateTime oldtime;
        public string qishu = "";
        public string finishtime = "";
        public string path = "";
        public string uridata = "";
        /// <summary>
        /// Base name used for the temporary download in the startup folder, for the .rar archive
        /// and for the .mdb file in the data folder.
        /// </summary>
        public string filename = "双色球选号器数据";                 // 数据文件名称
        /// <summary>
        /// Both addresses come from the application's config appSettings. datauri is joined to the
        /// archive name by plain concatenation, so it must already end with a path separator.
        /// </summary>
        public string xmluri = System.Configuration.ConfigurationManager.AppSettings["xmluri"];
        public string datauri = System.Configuration.ConfigurationManager.AppSettings["datauri"];
        public HuoQuShuJu()
        {
            InitializeComponent();
        }

        private void HuoQuShuJu_Load(object sender, EventArgs e)
        {
            // The .mdb file's existence later decides whether UpData checks versions or downloads
            // unconditionally.
            path = Application.StartupPath + "\\data\\" + filename + ".mdb";
            // Removes an archive left from an earlier run. File.Delete ignores a missing file but
            // throws if the data folder itself does not exist.
            File.Delete(Application.StartupPath + "\\data\\" + filename + ".rar");
            // Appends to the field itself, so each Load call adds the archive name again.
            datauri = datauri + filename + ".rar";
            // The download blocks, so it runs off the UI thread to keep the form responsive.
            ThreadStart threadStart = new ThreadStart(UpData);
            Thread thread = new Thread(threadStart);
            thread.Start();
        }

        /// <summary>
        /// 升级在自己的线程上执行，界面的改动交给界面线程执行并等待其完成；界面关闭后不再改动
        /// </summary>
        private void JieMian(MethodInvoker gaidong)
        {
            // Invoke waits until the UI thread has run the change. Once the form is closed or
            // disposed, Invoke throws, and those two exceptions are swallowed so that later calls
            // do nothing.
            try
            {
                this.Invoke(gaidong);
            }
            catch (ObjectDisposedException)
            {
            }
            catch (InvalidOperationException)
            {
            }
        }

        /// <summary>
        /// 执行升级操作
        /// </summary>
        public void UpData()
        {
            try
            {
                this.oldtime = System.DateTime.Now;
                JieMian(() => this.timer1.Enabled = true);
                JieMian(this.timer1.Start);
                JieMian(() => this.shuoming_lab.Text = "正在获取更新信息,请耐心等待...");
                // With the database present, the remote version is checked first; without it, the
                // archive is fetched regardless of version.
                if (File.Exists(path))
                {
                    if (ShuJuShiFouGengXin())
                    {
                        // The old database is deleted before the download starts.
                        File.Delete(path);
                        XiaZaiJieYa();
                    }
                    else
                    {
                        JieMian(this.timer1.Stop);
                        JieMian(() => this.shuoming_lab.Text = " 软件已是最新版，无需升级！");
                    }
                }
                else
                {
                    // Copies the remote version into the local down.xml before downloading, so the
                    // version file is updated even if the download then fails.
                    XmlDocument localXDoc = new XmlDocument();
                    localXDoc.Load(Application.StartupPath + "\\down.xml");
                    XmlDocument xmlDoc = new XmlDocument();
                    // Setting the resolver to null stops the parser from fetching external DTDs or
                    // entities referenced by the remote document.
                    xmlDoc.XmlResolver = null;
                    xmlDoc.Load(xmluri);
                    String remoteVersion = xmlDoc.DocumentElement.ChildNodes.Item(0).InnerText;
                    localXDoc.DocumentElement.ChildNodes.Item(0).InnerText = remoteVersion;
                    localXDoc.Save(Application.StartupPath + "\\down.xml");
                    XiaZaiJieYa();
                }
            }
            catch (Exception ex)
            {
                // After the form closes, the worker's remaining JieMian calls are caught and
                // ignored.
                MessageBox.Show("更新失败，错误详细信息如下：" + ex.Message);
                JieMian(this.Close);
            }
        }

        /// <summary>
        /// Downloads the archive into the startup folder under the bare base name, copies it over
        /// data\&lt;name&gt;.rar and deletes the temporary file. It then extracts the archive into
        /// the data folder. Any failure is reported, but the form stays open.
        /// </summary>
        public void XiaZaiJieYa()
        {
            try
            {
                JieMian(() => this.shuoming_lab.Text = "正在下载升级文件，请等待...");
                JieMian(() => this.jindu_pb.Visible = true);
                DownloadFile(datauri, filename, this.jindu_pb, this.shuoming_lab);
                JieMian(() => this.shuoming_lab.Text = "文件下载完成...");
                JieMian(() => this.shuoming_lab.Text = "正在替换文件，请等待...");
                FileInfo CopyFile = new FileInfo(Application.StartupPath + "\\" + filename);
                CopyFile.CopyTo(Application.StartupPath + "\\data\\" + filename + ".rar", true);
                CopyFile.Delete();
                JieMian(() => this.shuoming_lab.Text = "文件替换完成，即将解压文件！");
                Rar rarp = new Rar();
                // Extraction is left entirely to the Rar class. The error message below tells the
                // user that WinRAR must be installed.
                rarp.unCompressRAR(Application.StartupPath + "\\data\\" + filename + ".rar", Application.StartupPath + "\\data\\");
                JieMian(() => this.shuoming_lab.Text = "解压文件完成！可以正常使用了！");
            }
            catch (Exception ex)
            {
                MessageBox.Show("在下载和解压文件的过程中系统出错了，可能原因是您的网络此时连接不到服务器或系统检测不到您安装了解压缩软件“winrar”,请您安装解压缩软件(winrar)，然后重试！！详细信息：" + ex.Message);
            }
        }

        /// <summary>
        /// Streams the response to a file in 1024-byte chunks and updates the progress bar and the
        /// percentage label after each chunk. Exceptions are rethrown to the caller, and the
        /// finally block releases the file, the stream and the response.
        /// </summary>
        public void DownloadFile(string URL, string filename, System.Windows.Forms.ProgressBar prog, Label label1)
        {
            float percent = 0;
            HttpWebResponse myrp = null;
            System.IO.Stream st = null;
            System.IO.Stream so = null;
            try
            {

                HttpWebRequest Myrq = (HttpWebRequest)System.Net.WebRequest.Create(URL);
                myrp = (HttpWebResponse)Myrq.GetResponse();
                // HttpWebResponse reports -1 here when the server sends no length.
                long totalBytes = myrp.ContentLength;
                if (prog != null)
                {
                    JieMian(() => prog.Maximum = (int)totalBytes);
                }
                st = myrp.GetResponseStream();
                so = new System.IO.FileStream(Application.StartupPath + "\\" + filename, System.IO.FileMode.Create);
                long totalDownloadedByte = 0;
                byte[] by = new byte[1024];
                int osize = st.Read(by, 0, by.Length);
                while (osize > 0)
                {
                    totalDownloadedByte = osize + totalDownloadedByte;
                    System.Windows.Forms.Application.DoEvents();
                    so.Write(by, 0, osize);
                    if (prog != null)
                    {
                        JieMian(() => prog.Value = (int)totalDownloadedByte);
                    }
                    osize = st.Read(by, 0, by.Length);
                    // Example: with totalBytes 4096, the first 1024-byte chunk gives 1024 / 4096 *
                    // 100 = 25.
                    percent = (float)totalDownloadedByte / (float)totalBytes * 100;
                    JieMian(() => label1.Text = "当前更新进度：" + percent.ToString() + "%");
                    System.Windows.Forms.Application.DoEvents(); //必须加注这句代码，否则label1将因为循环执行太快而来不及显示信息
                }
                // 连接中途断开时收到的字节比服务器给出的长度少，按下载失败处理
                if (totalBytes >= 0 && totalDownloadedByte != totalBytes)
                {
                    // Example: the server announces 2048 bytes and the connection drops after one
                    // 1024-byte chunk; 1024 ≠ 2048, so this throws. The check is skipped when the
                    // length is unknown (-1).
                    throw new IOException("下载不完整：" + totalDownloadedByte + "/" + totalBytes);
                }
                // The elapsed-time display stops only after a complete download.
                JieMian(this.timer1.Stop);
                // Runs only when the name passed in equals this literal exactly.
                if (filename == "数据")   // 只有当下载数据文件的时候才记录
                {
                    XmlDocument localXDoc = new XmlDocument();
                    localXDoc.Load(Application.StartupPath + "\\down.xml");
                    String remoteVersion = localXDoc.DocumentElement.ChildNodes.Item(0).InnerText;
                    MessageBox.Show("最新数据下载完成!");
                }
            }
            catch (System.Exception)
            {
                throw;
            }
            finally
            {
                // 无论成功还是出错，都在这里关闭文件、响应流和响应
                if (so != null) so.Close();
                if (st != null) st.Close();
                if (myrp != null) myrp.Close();
            }
        }

        /// <summary>
        /// Example: 1 h 5 min 9 s after oldtime, the label shows "01:05:09". TimeSpan.Hours leaves
        /// out whole days, so the display restarts after 24 hours.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            DateTime newtime = System.DateTime.Now;
            TimeSpan jiangetime = newtime - this.oldtime;
            int hours = jiangetime.Hours;
            int minutes = jiangetime.Minutes;
            int seconds = jiangetime.Seconds;
            string hourStr = "";
            string minStr = "";
            string secondStr = "";
            // Pads each single-digit part with a leading zero.
            if(hours.ToString().Length==1)
            {
                hourStr = "0" + hours.ToString();
            }
            else
            {
                hourStr = hours.ToString();
            }
            if (minutes.ToString().Length == 1)
            {
                minStr = "0" + minutes.ToString();
            }
            else
            {
                minStr = minutes.ToString();
            }
            if (seconds.ToString().Length == 1)
            {
                secondStr = "0" + seconds.ToString();
            }
            else
            {
                secondStr = seconds.ToString();
            }
            this.time_lab.Text = hourStr + ":" + minStr + ":" + secondStr;

        }

        /// <summary>
        /// Returns true only when the remote version number is larger than the local one, and in
        /// that case saves the remote number into down.xml. Example: local 150 and remote 152 give
        /// true, and the file then holds 152. Any error (missing file, network failure, non-numeric
        /// text) shows a message, closes the form and returns false.
        /// </summary>
        public bool ShuJuShiFouGengXin()
        {
            bool upornot = false;
            try
            {
                XmlDocument localXDoc = new XmlDocument();
                localXDoc.Load(Application.StartupPath + "\\down.xml");
                String localVersion = localXDoc.DocumentElement.ChildNodes.Item(0).InnerText;
                XmlDocument xmlDoc = new XmlDocument();
                xmlDoc.XmlResolver = null;
                xmlDoc.Load(xmluri);
                String remoteVersion = xmlDoc.DocumentElement.ChildNodes.Item(0).InnerText;
                if (Int64.Parse(localVersion) < Int64.Parse(remoteVersion))
                {
                    upornot = true;
                    localXDoc.DocumentElement.ChildNodes.Item(0).InnerText = remoteVersion;
                    localXDoc.Save(Application.StartupPath + "\\down.xml");
                }
            }
            catch (Exception ex)
            {
                // After a failure the method returns false, so UpData's "already up to date"
                // branch still runs, but its JieMian calls are ignored once the form has closed.
                MessageBox.Show("系统出错了,请联系官方客服QQ：123456789,出错详细信息：" + ex.Message);
                JieMian(this.Close);
            }
            
            return upornot;
        }

        private void guanbi_btn_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
