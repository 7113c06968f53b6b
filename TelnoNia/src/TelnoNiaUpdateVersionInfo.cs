/*
 * Shows one update's version, size and release notes; the constructor builds the controls, then
 * Set fills them from a VersionInfo.
 */
using System;
using System.Windows.Forms;

namespace TelnoNia
{
    public partial class TelnoNiaUpdateVersionInfo : UserControl
    {
        public TelnoNiaUpdateVersionInfo()
        {
            InitializeComponent();
        }

        public void Set(TelnoNiaUpdate.VersionInfo versionInfo)
        {            
            lTelnoNiaUpdateVersionValue.Text = versionInfo.Version.ToString();
            lTelnoNiaUpdateSizeValue.Text = (versionInfo.Size / 1024 / 1024).ToString() + " Mb";
            // Each '\n'-separated piece becomes one text box line.
            tbTelnoNiaUpdateReleaseNoteValue.Lines = versionInfo.Notes.Split('\n');
        }

    }
}
