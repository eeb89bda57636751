using System;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace SSQWinner.Tests
{
    public class UpdateTests : IClassFixture<UpdateFixture>
    {
        private const string Unpacked = "解压文件完成！可以正常使用了！";
        private const string UpToDate = " 软件已是最新版，无需升级！";
        private readonly UpdateFixture fixture;

        public UpdateTests(UpdateFixture fixture)
        {
            this.fixture = fixture;
        }

        /// <summary>
        /// Presses 数据下载, waits for the update screen's last word (its status line, or a message
        /// box, which is closed), then presses its 关  闭.
        /// </summary>
        private static string Update()
        {
            string said = null;
            Ui.WithMainWindow(form1 => Ui.Press(Ui.Button(form1, "数据下载"), screen =>
            {
                Label status = Ui.Find<Label>(screen, "shuoming_lab");
                for (DateTime until = DateTime.Now.AddSeconds(30); said == null && DateTime.Now < until; Thread.Sleep(50))
                {
                    Application.DoEvents();
                    Form box = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.GetType().Name == "MessageBoxForm");
                    if (box != null)
                    {
                        said = Ui.MessageText(box);
                        box.BeginInvoke((Action)box.Close);
                    }
                    else if (status.Text == Unpacked || status.Text == UpToDate)
                    {
                        said = status.Text;
                    }
                }
                Ui.Button(screen, "关  闭").PerformClick();
            }));
            return said;
        }

        [Fact]
        public void FirstDownloadUnpacksThePublishedData()
        {
            byte[] published = fixture.Publish(20261213);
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
            Assert.False(File.Exists(Path.Combine(fixture.DataFolder, UpdateFixture.FileName + ".rar")));
        }

        [Fact]
        public void NewerVersionReplacesTheData()
        {
            byte[] published = fixture.Publish(20261214);
            fixture.SetLocal(20261213, new byte[] { 1, 2, 3 });
            Assert.Equal(Unpacked, Update());
            Assert.Equal(published, File.ReadAllBytes(fixture.DataFile));
            Assert.Equal("20261214", fixture.LocalVersion());
        }

        [Fact]
        public void RarUnpacksFromTheArchivesFolderIntoATargetWithOrWithoutTrailingBackslash()
        {
            byte[] published = fixture.Publish(1);
            string archive = Path.Combine(fixture.Served, "my", "ssqxhq", UpdateFixture.FileName + ".rar");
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
