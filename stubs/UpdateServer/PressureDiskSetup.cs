// Stand-in installer for the update server sample (the real installer is not available): it only
// says that it was started. Build it into a version folder, e.g.
//   mcs -r:System.Windows.Forms -out:updates/PressureDisk/9.9.0.0/PressureDiskSetup.exe PressureDiskSetup.cs
using System.Windows.Forms;

static class PressureDiskSetup
{
    static void Main()
    {
        MessageBox.Show("PressureDisk setup (stand-in) started from " + Application.ExecutablePath, "PressureDisk setup");
    }
}
