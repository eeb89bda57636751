/*
 * Prepares an update server and a data folder for the update tests, and removes them on Dispose.
 * The constructor walks up from the test output folder to the stubs folder, runs winrar/register,
 * and starts the update-server program. It waits until the server's port accepts connections. It
 * then makes Application.StartupPath the current directory. Tests call Publish to put versioned
 * bytes on the server, call SetLocal to choose the installed version and data, and read the result
 * back with LocalVersion and DataFile.
 */
using System;
using System.Configuration;
using System.Diagnostics;
using System.IO;
using System.Net.Sockets;
using System.Threading;
using System.Windows.Forms;
using System.Xml;
using Xunit;

namespace SSQWinner.Tests
{
    /// <summary>
    /// The update-server stand-in on the port of the tests' App.config, the WinRAR stand-in, and the
    /// exe's folder laid out as the build leaves it. Under the test host the exe's folder
    /// (Application.StartupPath) is the host's, so the layout is made there and taken away after.
    /// </summary>
    public sealed class UpdateFixture : IDisposable
    {
        public const string FileName = "双色球选号器数据";
        public readonly string Stubs;
        public readonly string Served = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString());
        public readonly string DataFolder = Path.Combine(Application.StartupPath, "data");
        private readonly string oldDirectory = Environment.CurrentDirectory;
        /// <summary>
        /// Together with hadDownXml, this records what existed beforehand, so Dispose deletes only
        /// what the fixture created.
        /// </summary>
        private readonly bool madeDataFolder;
        private readonly bool hadDownXml = File.Exists(Path.Combine(Application.StartupPath, "down.xml"));
        /// <summary>
        /// The port comes from xmluri in App.config, so the server listens where the program will
        /// ask.
        /// </summary>
        public readonly int Port = new Uri(ConfigurationManager.AppSettings["xmluri"]).Port;
        private Process server;

        public UpdateFixture()
        {
            string top = AppDomain.CurrentDomain.BaseDirectory;
            // BaseDirectory ends in a separator, so it is trimmed before each step up:
            // "/repo/tests/bin/" becomes "/repo/tests/bin", whose parent is "/repo/tests".
            while (!Directory.Exists(Path.Combine(top, "stubs")))
            {
                top = Path.GetDirectoryName(top.TrimEnd('/'));
            }
            Stubs = Path.Combine(top, "stubs");
            Run("winrar/register");
            StartServer();
            madeDataFolder = !Directory.Exists(DataFolder);
            Directory.CreateDirectory(DataFolder);
            // From here on, the relative "down.xml" in SetLocal and LocalVersion resolves inside
            // StartupPath.
            Environment.CurrentDirectory = Application.StartupPath;
        }

        public void StartServer()
        {
            server = Process.Start(new ProcessStartInfo(Path.Combine(Stubs, "update-server"), "serve \"" + Served + "\" " + Port) { UseShellExecute = false });
            // The loop polls every 100 ms for up to 100 tries, about ten seconds, before failing.
            for (int i = 0; !Listening(Port); i++)
            {
                Assert.True(i < 100, "the update server did not start");
                Thread.Sleep(100);
            }
        }

        public void StopServer()
        {
            // WaitForExit after Kill makes sure the process is gone before the port is reused by
            // another listener or a new server.
            server.Kill();
            server.WaitForExit();
            server.Dispose();
        }

        public string DataFile
        {
            get { return Path.Combine(DataFolder, FileName + ".mdb"); }
        }

        private static bool Listening(int port)
        {
            try
            {
                new TcpClient("127.0.0.1", port).Close();
                return true;
            }
            catch (SocketException)
            {
                return false;
            }
        }

        public void Run(string stub, params string[] args)
        {
            // Each argument is wrapped in double quotes so that a path with spaces stays one
            // argument. A nonzero exit code fails the test.
            using (Process process = Process.Start(new ProcessStartInfo(Path.Combine(Stubs, stub), string.Join(" ", Array.ConvertAll(args, a => "\"" + a + "\""))) { UseShellExecute = false }))
            {
                process.WaitForExit();
                Assert.Equal(0, process.ExitCode);
            }
        }

        /// <summary>Publishes new random bytes on the server under the version and returns them.</summary>
        public byte[] Publish(long version)
        {
            // A new Guid's 16 bytes differ on each call, so a test can tell freshly published data
            // from older files.
            byte[] data = Guid.NewGuid().ToByteArray();
            string file = Path.GetTempFileName();
            File.WriteAllBytes(file, data);
            Run("update-server", "publish", Served, file, version.ToString());
            File.Delete(file);
            return data;
        }

        /// <summary>The shipped down.xml with the version, and the data file where given.</summary>
        public void SetLocal(long version, byte[] data)
        {
            XmlDocument down = new XmlDocument();
            down.Load(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "down.xml"));
            // The root's first child holds the version number that the update compares.
            down.DocumentElement.ChildNodes.Item(0).InnerText = version.ToString();
            // The document is loaded from the build output copy but saved to the current
            // directory, StartupPath, where the program reads it.
            down.Save("down.xml");
            // File.Delete does not throw for a missing file, so this works whether or not earlier
            // tests left data behind.
            File.Delete(DataFile);
            if (data != null)
            {
                File.WriteAllBytes(DataFile, data);
            }
        }

        public string LocalVersion()
        {
            XmlDocument down = new XmlDocument();
            down.Load("down.xml");
            return down.DocumentElement.ChildNodes.Item(0).InnerText;
        }

        public void Dispose()
        {
            StopServer();
            Directory.Delete(Served, true);
            Environment.CurrentDirectory = oldDirectory;
            if (madeDataFolder)
            {
                Directory.Delete(DataFolder, true);
            }
            if (!hadDownXml)
            {
                File.Delete(Path.Combine(Application.StartupPath, "down.xml"));
            }
        }
    }
}
