using System;
using System.Windows.Forms;

namespace PressureDisk
{
    /// <summary>
    /// Shows a device operation's progress on the main window's toolbar bar. The value is scaled
    /// from 0..total to the bar's range and clamped to it; calls from a worker thread are posted to
    /// the bar's thread.
    /// </summary>
    public class PDProgress : PressureDiskProgress
    {
        private ToolStripProgressBar bar;
        private int total = 100;

        public PDProgress(ToolStripProgressBar bar)
        {
            this.bar = bar;
        }

        private void show(int value)
        {
            ProgressBar p = bar.ProgressBar;
            MethodInvoker set = delegate
            {
                long v = bar.Minimum + (long)value * (bar.Maximum - bar.Minimum) / Math.Max(total, 1);
                bar.Value = (int)Math.Max(bar.Minimum, Math.Min(bar.Maximum, v));
                p.Refresh();
            };
            if (p.InvokeRequired)
                p.BeginInvoke(set);
            else
                set();
        }

        public void showProgressStart(int total)
        {
            this.total = total;
            show(0);
        }

        public void showProgress(int value)
        {
            show(value);
        }

        public void showProgressStop()
        {
            show(0);
        }

        public bool abortRequested()
        {
            return false;
        }
    }
}
