using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using OrderServiceStub;
using Renlaren.JaltaRen.JaltaRenClient.AutoUpdate;
using Xunit;

namespace Tests
{
    public class AutoUpdateTests
    {
        /// <summary>
        /// xUnit builds a new instance for every test, so each test writes into a folder of its
        /// own.
        /// </summary>
        private readonly string _folder = TestHost.NewFolder();

        /// <summary>
        /// A main program that leaves a mark when it is started.
        /// </summary>
        private string MainProgram(out string mark)
        {
            // The tests see whether the main program ran only by this file appearing.
            mark = Path.Combine(_folder, "started");
            string script = Path.Combine(_folder, "main.sh");
            File.WriteAllText(script, "#!/bin/sh\ntouch '" + mark + "'\n");
            // The script must be executable, or the form could not start it as a program.
            System.Diagnostics.Process.Start("chmod", "+x '" + script + "'").WaitForExit();
            return script;
        }

        [Fact]
        public void DownloadsEachFileMovesTheLastBesideTheProgramAndStartsTheMainProgram()
        {
            string updates = Path.Combine(_folder, "updates");
            Directory.CreateDirectory(updates);
            File.WriteAllText(Path.Combine(updates, "first.dll"), "first");
            File.WriteAllText(Path.Combine(updates, "update-test.txt"), "last");
            OrderService service;
            string url = TestHost.StartOrderService(out service, updates);
            string mark;
            string mainProgram = MainProgram(out mark);
            // The last file lands beside the running test program, outside the test's folder, so
            // the finally block deletes it.
            string moved = Path.Combine(Application.StartupPath, "update-test.txt");
            try
            {
                FormAutoUpdate form = new FormAutoUpdate(new List<string> { url + "/update/first.dll", url + "/update/update-test.txt" }, mainProgram, Path.Combine(_folder, "Temp"));
                using (DialogCloser closer = new DialogCloser())
                {
                    Application.Run(form);
                    // No dialog at all means every download succeeded on the first try.
                    Assert.Empty(closer.Texts);
                }
                Assert.Equal("first", File.ReadAllText(Path.Combine(_folder, "Temp", "first.dll")));
                Assert.Equal("last", File.ReadAllText(moved));
                // The main program runs as a separate process, so its mark appears some time after
                // the form closes.
                Assert.True(TestHost.WaitFor(() => File.Exists(mark)));
            }
            finally
            {
                File.Delete(moved);
                service.Stop();
            }
        }

        [Fact]
        public void AFailedDownloadIsRetriedThreeTimesThenGivenUp()
        {
            OrderService service;
            // The update folder holds no missing.exe, so every download of it fails.
            string url = TestHost.StartOrderService(out service, _folder);
            string mark;
            string mainProgram = MainProgram(out mark);
            try
            {
                FormAutoUpdate form = new FormAutoUpdate(new List<string> { url + "/update/missing.exe" }, mainProgram, Path.Combine(_folder, "Temp"));
                using (DialogCloser closer = new DialogCloser())
                {
                    Application.Run(form);
                    // Three notices of a retry, then the error that ends it.
                    Assert.Equal(4, closer.Texts.Count);
                }
                // After giving up, the main program is never started.
                Assert.False(File.Exists(mark));
            }
            finally
            {
                service.Stop();
            }
        }
    }
}
