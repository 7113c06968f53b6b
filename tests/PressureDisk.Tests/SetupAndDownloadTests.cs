using System.Configuration;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace PressureDisk.Tests
{
    public class SetupAndDownloadTests
    {
        // Setup saves a changed language for the next start and tells that a restart is needed.
        [Fact]
        public void SetupSavesTheChosenLanguageAndAsksForARestart()
        {
            var settings = (ApplicationSettingsBase)typeof(Setup).Assembly
                .GetType("PressureDisk.Properties.Settings").GetProperty("Default").GetValue(null);
            string notice = null;
            var t = new System.Windows.Forms.Timer { Interval = 100 };
            t.Tick += (s, e) =>
            {
                foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f.Modal).ToList())
                {
                    notice = string.Concat(f.Controls.Cast<Control>().Select(c => c.Text)) + f.Text;
                    f.Close();
                }
            };
            try
            {
                using (var setup = new Setup())
                {
                    ((ComboBox)typeof(Setup).GetField("cbLanguage", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(setup)).SelectedIndex = 1;
                    t.Start();
                    typeof(Setup).GetMethod("bOk_Click", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(setup, new object[] { null, System.EventArgs.Empty });
                }
                Assert.NotNull(notice);
                settings.Reload();
                Assert.Equal(1, settings["Language"]);
            }
            finally
            {
                t.Dispose();
                settings["Language"] = 0;
                settings.Save();
            }
        }

        class StopSignal : PressureDiskProgress
        {
            public ManualResetEventSlim stopped = new ManualResetEventSlim();
            public void showProgressStart(int total) { }
            public void showProgress(int value) { }
            public void showProgressStop() { stopped.Set(); }
            public bool abortRequested() { return false; }
        }

        // A download that fails (here: no port, so the first packet throws) ends as DNL_ERROR and
        // stays so after the worker completes, instead of being reported as done.
        [Fact]
        public void FailedDownloadEndsAsErrorNotDone()
        {
            var pdd = new PressureDiskDevice(new SolnoRel.communication()) { totalAcq = 1, flashSize = 4 };
            var signal = new StopSignal();
            pdd.progress = signal;
            pdd.StartDownload();
            Assert.True(signal.stopped.Wait(5000));
            Assert.Equal(PressureDiskDevice.DOWNLOAD_STATUS.DNL_ERROR, pdd.DownloadStatus);
        }

        // A logger with nothing recorded is downloaded at once, and says so itself: a form thread
        // that waits on the status never receives the worker's completion.
        [Fact]
        public void EmptyDownloadIsDoneWithoutTheWorkersCompletion()
        {
            var pdd = new PressureDiskDevice(new SolnoRel.communication()) { totalAcq = 0, flashSize = 4 };
            SynchronizationContext before = SynchronizationContext.Current;
            SynchronizationContext.SetSynchronizationContext(new WindowsFormsSynchronizationContext());
            try
            {
                pdd.StartDownload();
                for (int i = 0; i < 100 && pdd.DownloadStatus == PressureDiskDevice.DOWNLOAD_STATUS.DNL_RUNNING; i++)
                    Thread.Sleep(50);
            }
            finally
            {
                SynchronizationContext.SetSynchronizationContext(before);
            }
            Assert.Equal(PressureDiskDevice.DOWNLOAD_STATUS.DNL_DONE, pdd.DownloadStatus);
        }
    }
}
