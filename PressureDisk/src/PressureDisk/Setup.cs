/*
 * Lets the user pick the interface language from a fixed dropdown, where an item's position is the
 * value kept in Settings.Language. On OK a changed choice is saved to the user settings at once
 * and the user is told to restart; an unchanged choice closes the dialog without saving.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace PressureDisk
{
    /// <summary>
    /// Program settings: the interface language (0 English, 1 Russian, 2 Ukrainian), used from
    /// the next start.
    /// </summary>
    public class Setup : Form
    {
        private ComboBox cbLanguage;

        public Setup()
        {
            Label lLanguage = new Label() { Text = "Language", Location = new Point(12, 15), AutoSize = true };
            cbLanguage = new ComboBox() { DropDownStyle = ComboBoxStyle.DropDownList, Location = new Point(100, 12), Width = 160 };
            cbLanguage.Items.AddRange(new object[] { "English", "Русский", "Українська" });
            // The stored value must be -1 to 2, since the ComboBox rejects any other index; the
            // default 0 selects English.
            cbLanguage.SelectedIndex = Properties.Settings.Default.Language;
            Button bOk = new Button() { Text = "OK", DialogResult = DialogResult.OK, Location = new Point(104, 50) };
            Button bCancel = new Button() { Text = "Cancel", DialogResult = DialogResult.Cancel, Location = new Point(185, 50) };
            bOk.Click += bOk_Click;
            Controls.AddRange(new Control[] { lLanguage, cbLanguage, bOk, bCancel });
            AcceptButton = bOk;
            CancelButton = bCancel;
            ClientSize = new Size(272, 85);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = MinimizeBox = false;
            StartPosition = FormStartPosition.CenterScreen;
            Text = "Setup";
        }

        private void bOk_Click(object sender, EventArgs e)
        {
            // OK's DialogResult still closes the dialog after this handler, so returning early
            // only skips the save and the restart message.
            if (cbLanguage.SelectedIndex == Properties.Settings.Default.Language) return;
            Properties.Settings.Default.Language = cbLanguage.SelectedIndex;
            Properties.Settings.Default.Save();
            MessageBox.Show(Strings.sRestartRequired, Text, MessageBoxButtons.OK, MessageBoxIcon.Information);
        }
    }
}
