/*
 * Builds the update dialog in code. Each version the updater reports gets a
 * TelnoNiaUpdateVersionInfo control in a scrolling list above a button row. Install or Enter gives
 * DialogResult.OK; Cancel or Escape gives DialogResult.Cancel.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using TelnoNia;

namespace PressureDisk
{
    /// <summary>
    /// Shows the newer versions found by the online update check, one TelnoNiaUpdateVersionInfo
    /// each; Install closes it with DialogResult.OK.
    /// </summary>
    public class OnlineUpdate : Form
    {
        public OnlineUpdate(TelnoNiaUpdate updater)
        {
            FlowLayoutPanel pVersions = new FlowLayoutPanel() { Dock = DockStyle.Fill, AutoScroll = true, FlowDirection = FlowDirection.TopDown, WrapContents = false };
            // With no versions the list is empty, yet Install still gives OK.
            foreach (TelnoNiaUpdate.VersionInfo versionInfo in updater.Versions)
            {
                TelnoNiaUpdateVersionInfo ucVersionInfo = new TelnoNiaUpdateVersionInfo();
                ucVersionInfo.Set(versionInfo);
                pVersions.Controls.Add(ucVersionInfo);
            }
            Button bInstall = new Button() { Text = "Install", DialogResult = DialogResult.OK };
            Button bCancel = new Button() { Text = "Cancel", DialogResult = DialogResult.Cancel };
            FlowLayoutPanel pButtons = new FlowLayoutPanel() { Dock = DockStyle.Bottom, FlowDirection = FlowDirection.RightToLeft, AutoSize = true };
            // Right-to-left flow puts Cancel, added first, at the right edge, with Install to its
            // left.
            pButtons.Controls.AddRange(new Control[] { bCancel, bInstall });
            // The filling list is added before the bottom row because docking lays out later-added
            // controls first; in reverse order the list would run under the buttons.
            Controls.Add(pVersions);
            Controls.Add(pButtons);
            AcceptButton = bInstall;
            CancelButton = bCancel;
            ClientSize = new Size(470, 300);
            StartPosition = FormStartPosition.CenterScreen;
            Text = Application.ProductName + ": a new version is available";
        }
    }
}
