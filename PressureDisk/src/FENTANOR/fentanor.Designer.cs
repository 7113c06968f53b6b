namespace FENTANOR
{
    public class fentanor : System.Windows.Forms.Form
    {
        bool Serving;
        System.Windows.Forms.Label movingLabel;
        int MaxTop;

        private System.Windows.Forms.PictureBox pictureBox2;
        private System.Windows.Forms.Label lText;
        private System.Windows.Forms.Timer timer1;
        private System.Windows.Forms.Label lText2;

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        public fentanor()
        {
            InitializeComponent();
            Serving = false;
            movingLabel = lText;
            lText2.Top = lText.Top;
            MaxTop = 102;
            timer1.Enabled = true;
        }

        private void fentanor_MouseClick(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            Close();
        }

        private void timer1_Tick(object sender, System.EventArgs e)
        {
            if (Serving) return;
            Serving = true;
            if (movingLabel != null) {
                if (movingLabel.Top < MaxTop) {
                    movingLabel.Top += 1;
                    if (movingLabel.ForeColor.R > 0) {
                        movingLabel.ForeColor = System.Drawing.Color.FromArgb(movingLabel.ForeColor.R - 2, movingLabel.ForeColor.R - 2, movingLabel.ForeColor.R - 2);
                    }
                }
                else {
                    if (movingLabel != lText2) {
                        movingLabel = lText2;
                        MaxTop -= movingLabel.Size.Height;
                    }
                }
            }
            Serving = false;
        }

        private void fentanor_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
        {
            timer1.Enabled = false;
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(fentanor));
            this.pictureBox2 = new System.Windows.Forms.PictureBox();
            this.lText = new System.Windows.Forms.Label();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.lText2 = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
            this.SuspendLayout();
            // 
            // pictureBox2
            // 
            this.pictureBox2.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox2.Image")));
            this.pictureBox2.Location = new System.Drawing.Point(6, 18);
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.Size = new System.Drawing.Size(122, 107);
            this.pictureBox2.TabIndex = 1;
            this.pictureBox2.TabStop = false;
            // 
            // lText
            // 
            this.lText.BackColor = System.Drawing.Color.Transparent;
            this.lText.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lText.ForeColor = System.Drawing.Color.White;
            this.lText.Location = new System.Drawing.Point(134, 12);
            this.lText.Name = "lText";
            this.lText.Size = new System.Drawing.Size(364, 23);
            this.lText.TabIndex = 2;
            this.lText.Text = "Developed By Mario Rossi";
            this.lText.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // timer1
            // 
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // lText2
            // 
            this.lText2.BackColor = System.Drawing.Color.Transparent;
            this.lText2.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lText2.ForeColor = System.Drawing.Color.White;
            this.lText2.Location = new System.Drawing.Point(134, 35);
            this.lText2.Name = "lText2";
            this.lText2.Size = new System.Drawing.Size(364, 23);
            this.lText2.TabIndex = 3;
            this.lText2.Text = "Developed For Example Instruments s.r.l.";
            this.lText2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // fentanor
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
            this.ClientSize = new System.Drawing.Size(506, 192);
            this.ControlBox = false;
            this.Controls.Add(this.lText);
            this.Controls.Add(this.lText2);
            this.Controls.Add(this.pictureBox2);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Name = "fentanor";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.MouseClick += new System.Windows.Forms.MouseEventHandler(this.fentanor_MouseClick);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.fentanor_FormClosing);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
