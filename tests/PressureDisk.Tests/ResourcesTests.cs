/*
 * Builds each window of the program from its resources and, for those marked as placed, checks the
 * layout of undocked children inside every container. The main window is built under each Language
 * setting to check its tooltip text and layout. Its closing handler is then run by reflection. The
 * credits window's timer and click handlers are driven by reflection instead of real time and
 * input. The shared settings and the UI culture are put back in a finally block so later tests
 * start from language 0.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace PressureDisk.Tests
{
    public class ResourcesTests
    {
        /// <summary>
        /// Each row holds a name for the test report, a factory so the control is built inside the
        /// test, and whether the layout check applies; rows with false are only built and disposed.
        /// </summary>
        public static IEnumerable<object[]> Windows()
        {
            yield return new object[] { "Start", (Func<Control>)(() => new Start(60, true, true, true, true)), true };
            yield return new object[] { "PressureDiskStatistics", (Func<Control>)(() => new PressureDiskStatistics.PressureDiskStatistics()), true };
            yield return new object[] { "ucRange", (Func<Control>)(() => new TalsaVio.ucRange()), true };
            yield return new object[] { "ucPoint", (Func<Control>)(() => new TalsaVio.ucPoint()), true };
            yield return new object[] { "ucTalsaVioViewer", (Func<Control>)(() => new TalsaVio.ucTalsaVioViewer()), true };
            yield return new object[] { "ucRalriLixInstrument", (Func<Control>)(() => new RalriLix.ucRalriLixInstrument()), true };
            yield return new object[] { "ucRalriLixOperator", (Func<Control>)(() => new RalriLix.ucRalriLixOperator()), true };
            yield return new object[] { "ucLinearization", (Func<Control>)(() => new TalsaVio.ucLinearization()), true };
            yield return new object[] { "PressureDiskInfo", (Func<Control>)(() => new PressureDiskInfo.PressureDiskInfo()), true };
            yield return new object[] { "ucRHTempCalibration", (Func<Control>)(() => new Controls.ucRHTempCalibration()), false };
            yield return new object[] { "Graph", (Func<Control>)(() => new ZalnoTec.Graph(new string[0], null, DateTime.Now.AddDays(-1), DateTime.Now)), false };
            yield return new object[] { "MissionCheck", (Func<Control>)(() => new MissionCheck(new PressureDiskDevice(), null, 1, 1, 1, true, 1)), false };
            yield return new object[] { "CYNENIASelector", (Func<Control>)(() => new TempstickManager.Library.CYNENIASelector(
                new List<RalriLix.RalriLix.REFERENCE>(), -1, new List<RalriLix.RalriLix.INSTRUMENT>(), -1)), true };
            yield return new object[] { "UNI_EN_13060_10_2", (Func<Control>)(() => AnalysisTests.Open(AnalysisTests.MakeDat(AnalysisTests.Dir(), 0x802), false)), true };
        }

        // Each window builds from its resources and lays its controls out: every control has a
        // size, no two siblings share a place, and each lies within its parent's client area (where
        // the resources give the places).
        [Theory]
        [MemberData(nameof(Windows))]
        public void WindowBuildsFromItsResourcesWithControlsLaidOut(string name, Func<Control> create, bool placed)
        {
            // The control is disposed whether or not the layout check runs, and a failing
            // assertion still disposes it through using.
            using (Control c = create()) if (placed) AssertLaidOut(c);
        }

        /// <summary>
        /// Only ContainerControl, GroupBox and Panel parents are checked, and docked children are
        /// left out since docking sets their bounds.
        /// </summary>
        static void AssertLaidOut(Control c)
        {
            foreach (Control parent in Flatten(c).Where(p => p is ContainerControl || p is GroupBox || p is Panel))
            {
                var kids = parent.Controls.Cast<Control>().Where(k => k.Dock == DockStyle.None).ToList();
                Assert.All(kids, k => Assert.True(k.Width > 0 && k.Height > 0, k.Name + " has no size"));
                // Two undocked buttons both at (0,0) give 1 distinct location for 2 kids, so the
                // Equal fails.
                Assert.Equal(kids.Count, kids.Select(k => k.Location).Distinct().Count());
                // Mono's ErrorProvider shows its icon as a child beside the box it marks, past the edge.
                Assert.All(kids.Where(k => k.GetType().DeclaringType != typeof(ErrorProvider)), k => Assert.True(parent.ClientRectangle.Contains(k.Bounds), k.Name + " " + k.Bounds + " lies outside " + parent.Name + " " + parent.ClientRectangle));
            }
        }

        /// <summary>
        /// Depth-first, each control before its children and starting with c itself, so
        /// AssertLaidOut also checks c when it is a container.
        /// </summary>
        static IEnumerable<Control> Flatten(Control c)
        {
            yield return c;
            foreach (Control k in c.Controls) foreach (Control d in Flatten(k)) yield return d;
        }

        // Settings.Language 1 and 2 switch the main window's strings to Russian and Ukrainian;
        // the window is laid out from its resources. Its closing handler stops the barometer reader
        // (Load is not run: it would open the online update dialog).
        [Theory]
        [InlineData(0, "Click here to link")]
        [InlineData(1, "Нажмите, чтобы подключить")]
        [InlineData(2, "Натисніть, щоб підключити")]
        public void MainWindowStringsFollowTheLanguageSetting(int language, string hint)
        {
            // Kept so the finally block can restore the thread's UI culture whatever building the
            // window does to it.
            CultureInfo ui = Thread.CurrentThread.CurrentUICulture;
            // The Settings class is found by name in the assembly of Start; its Default instance
            // is shared, so the change holds for later tests until the finally block resets it.
            var settings = (System.Configuration.ApplicationSettingsBase)typeof(Start).Assembly
                .GetType("PressureDisk.Properties.Settings").GetProperty("Default").GetValue(null);
            settings["Language"] = language;
            try
            {
                using (var main = new global::PressureDisk.PressureDisk(new string[0]))
                {
                    // Find with true searches all descendants, and indexing [0] throws if the
                    // strip is missing.
                    var strip = (ToolStrip)main.Controls.Find("tsPressureDisk", true)[0];
                    Assert.Equal(hint, strip.Items["tsbConnection"].ToolTipText);
                    AssertLaidOut(main);
                    // OnFormClosing is protected, so it is invoked by reflection; it raises
                    // FormClosing, so the closing handler runs without the form being shown.
                    typeof(Form).GetMethod("OnFormClosing", BindingFlags.NonPublic | BindingFlags.Instance)
                        .Invoke(main, new object[] { new FormClosingEventArgs(CloseReason.UserClosing, false) });
                }
            }
            finally
            {
                // Set back to 0, the English case, not to the value read before the test.
                settings["Language"] = 0;
                Thread.CurrentThread.CurrentUICulture = ui;
            }
        }

        // The credits window scrolls its first line down on each timer tick and closes on a click.
        [Fact]
        public void CreditsWindowScrollsAndClosesOnClick()
        {
            var f = new FENTANOR.fentanor();
            f.Show();
            var text = (Label)f.Controls["lText"];
            int top = text.Top;
            // timer1_Tick is private and is called directly instead of waiting on the timer; each
            // call moves lText down one pixel, so a Top of 10 becomes 15 after five ticks.
            var tick = typeof(FENTANOR.fentanor).GetMethod("timer1_Tick", BindingFlags.NonPublic | BindingFlags.Instance);
            for (int i = 0; i < 5; i++) tick.Invoke(f, new object[] { null, EventArgs.Empty });
            Assert.Equal(top + 5, text.Top);
            // OnMouseClick is protected on Control and raises MouseClick, whose handler closes the
            // form; closing a form shown with Show disposes it, which IsDisposed then checks.
            typeof(Control).GetMethod("OnMouseClick", BindingFlags.NonPublic | BindingFlags.Instance)
                .Invoke(f, new object[] { new MouseEventArgs(MouseButtons.Left, 1, 10, 10, 0) });
            Assert.True(f.IsDisposed);
        }
    }
}
