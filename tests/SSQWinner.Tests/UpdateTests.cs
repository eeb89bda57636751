/*
 * Tests the data update screen opened by 数据下载 against the fixture's server. The cases are a first
 * download, an unchanged version, a newer version, a download cut short, and the Rar class
 * unpacking an archive directly. Update presses the button, polls until the screen shows a final
 * status text or a message box, and returns that text. It also checks that the status label
 * changed only on the screen's own thread. Each test sets the published and local versions first,
 * then checks the data file and down.xml.
 */
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace SSQWinner.Tests
{
    public class UpdateTests : IClassFixture<UpdateFixture>
    {
        private const string Unpacked = "解压文件完成！可以正常使用了！";
        /// <summary>
        /// The leading space belongs to the text the status label is compared against.
        /// </summary>
        private const string UpToDate = " 软件已是最新版，无需升级！";
        private readonly UpdateFixture fixture;

        public UpdateTests(UpdateFixture fixture)
        {
            this.fixture = fixture;
        }

        /// <summary>
        /// Presses 数据下载, waits for the update screen's last word (its status line, or a message
        /// box, which is closed), then presses its 关  闭. Every change of the status line must come
        /// from the screen's own thread.
        /// </summary>
        private static string Update()
        {
            string said = null;
            Ui.WithMainWindow(form1 => Ui.Press(Ui.Button(form1, "数据下载"), screen =>
            {
                Label status = Ui.Find<Label>(screen, "shuoming_lab");
                // Steps run from a Windows Forms timer tick, so the current thread here is the UI
                // thread that owns the screen.
                Thread screenThread = Thread.CurrentThread;
                bool changedElsewhere = false;
                // The |= keeps a single off-thread change recorded even if later changes come from
                // the right thread.
                status.TextChanged += delegate { changedElsewhere |= Thread.CurrentThread != screenThread; };
                // The loop polls every 50 ms for up to 30 seconds. DoEvents lets the screen handle
                // its pending messages while this step holds the UI thread. On timeout said stays
                // null, and the caller's Assert.Equal fails.
                for (DateTime until = DateTime.Now.AddSeconds(30); said == null && DateTime.Now < until; Thread.Sleep(50))
                {
                    Application.DoEvents();
                    Form box = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.GetType().Name == "MessageBoxForm");
                    if (box != null)
                    {
                        said = Ui.MessageText(box);
                        // The close is queued onto the box's thread rather than called directly
                        // inside this polling loop.
                        box.BeginInvoke((Action)box.Close);
                    }
                    else if (status.Text == Unpacked || status.Text == UpToDate)
                    {
                        said = status.Text;
                    }
                }
                // The button text has two spaces between its characters, and Ui.Button matches
                // text exactly.
                Ui.Button(screen, "关  闭").PerformClick();
                Assert.False(changedElsewhere, "the update changed the screen from its own thread");
            }));
            return said;
        }

        [Fact]
        public void FirstDownloadUnpacksThePublishedData()
        {
            byte[] published = fixture.Publish(20261213);
            // Local version 0 with no data file is lower than the published 20261213, so a
            // download is expected.
            fixture.SetLocal(0, null);
            Assert.Equal(Unpacked, Update());
            Assert.Equal(published, File.ReadAllBytes(fixture.DataFile));
            Assert.Equal("20261213", fixture.LocalVersion());
        }

        [Fact]
        public void SameVersionDownloadsNothing()
        {
            fixture.Publish(20261213);
            byte[] local = { 1, 2, 3 };
            fixture.SetLocal(20261213, local);
            Assert.Equal(UpToDate, Update());
            Assert.Equal(local, File.ReadAllBytes(fixture.DataFile));
            // No archive left in the data folder shows that nothing was downloaded.
            Assert.False(File.Exists(Path.Combine(fixture.DataFolder, UpdateFixture.FileName + ".rar")));
        }

        [Fact]
        public void NewerVersionReplacesTheData()
        {
            byte[] published = fixture.Publish(20261214);
            // The local 20261213 is one below the published 20261214, so the data is expected to
            // be replaced.
            fixture.SetLocal(20261213, new byte[] { 1, 2, 3 });
            Assert.Equal(Unpacked, Update());
            Assert.Equal(published, File.ReadAllBytes(fixture.DataFile));
            Assert.Equal("20261214", fixture.LocalVersion());
        }

        [Fact]
        public void DownloadCutShortIsAFailure()
        {
            fixture.SetLocal(0, null);
            // The server is stopped so the listener below can take its port.
            fixture.StopServer();
            // In the server's place: down.xml in full, and the archive cut short of its length.
            TcpListener cutting = new TcpListener(IPAddress.Loopback, fixture.Port);
            cutting.Start();
            new Thread(() =>
            {
                try
                {
                    while (true)
                    {
                        using (TcpClient client = cutting.AcceptTcpClient())
                        {
                            StreamReader request = new StreamReader(client.GetStream());
                            // The request line tells a down.xml request from an archive request,
                            // and the header lines are read up to the blank line.
                            bool downXml = request.ReadLine().Contains("down.xml");
                            while (request.ReadLine() != "")
                            {
                            }
                            // down.xml reports version 1, above the local 0, so the program goes
                            // on to fetch the archive.
                            byte[] body = Encoding.UTF8.GetBytes(downXml ? "<down><version>1</version></down>" : "cut short");
                            // The archive response claims 1000 bytes but sends only the 9 bytes of
                            // "cut short", then closes the connection.
                            byte[] head = Encoding.ASCII.GetBytes("HTTP/1.0 200 OK\r\nContent-Length: " + (downXml ? body.Length : 1000) + "\r\n\r\n");
                            client.GetStream().Write(head, 0, head.Length);
                            client.GetStream().Write(body, 0, body.Length);
                        }
                    }
                }
                catch (SocketException)
                {
                }
            }) { IsBackground = true }.Start();
            try
            {
                Assert.StartsWith("在下载和解压文件的过程中系统出错了", Update());
                // A failed download must leave no data file.
                Assert.False(File.Exists(fixture.DataFile));
            }
            finally
            {
                // The real server comes back on the port so the tests that follow can use it.
                cutting.Stop();
                fixture.StartServer();
            }
        }

        [Fact]
        public void RarUnpacksFromTheArchivesFolderIntoATargetWithOrWithoutTrailingBackslash()
        {
            byte[] published = fixture.Publish(1);
            // This is where the published archive sits inside the served folder.
            string archive = Path.Combine(fixture.Served, "my", "ssqxhq", UpdateFixture.FileName + ".rar");
            // The target is tried both with and without a trailing backslash, and both must unpack
            // the same bytes.
            foreach (string ending in new[] { "", "\\" })
            {
                string target = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString());
                Directory.CreateDirectory(target);
                try
                {
                    new Rar().unCompressRAR(archive, target + ending);
                    Assert.Equal(published, File.ReadAllBytes(Path.Combine(target, UpdateFixture.FileName + ".mdb")));
                }
                finally
                {
                    Directory.Delete(target, true);
                }
            }
        }
    }
}
