/*
 * Shows one OPERATOR read-only: Set displays the name, a photo and the signature, and Get returns
 * the object last set. The photo comes from the operator's own ImageBytes when present, otherwise
 * from a built-in picture chosen by Tag.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using static RalriLix.RalriLix;

namespace RalriLix
{
    using Point = System.Drawing.Point; // global::Point is the point dialog of ucLinearization
    public class ucRalriLixOperator : UserControl
    {
        private OPERATOR user;
        private PictureBox pbImage;
        private TextBox tbName;
        private PictureBox pbSignature;
        private ImageList ilPhoto;
        private IContainer components = null;

        private void Init()
        {
            user = null;
        }

        public ucRalriLixOperator()
        {
            InitializeComponent();
            Init();
        }

        private bool Check()
        {
            return true;
        }

        public OPERATOR Get()
        {
            return Check() ? user : null;
        }

        public void Set(OPERATOR O)
        {
            user = O;
            tbName.Text = O != null ? O.Name : String.Empty;
            if (O != null)
            {
                // An empty array counts as no photo, so the Tag lookup is used; each read of
                // O.Image decodes a new Image.
                if (O.ImageBytes != null && O.ImageBytes.Length != 0)
                {
                    pbImage.Image = O.Image;
                }
                else
                {
                    // Tag is trimmed and upper-cased before matching, so the one known tag matches
                    // in any letter case and with surrounding spaces; any other tag clears the
                    // picture.
                    switch (O.Tag.Trim().ToUpper())
                    {
                        case "JDOE":
                            pbImage.Image = ilPhoto.Images[0];
                            break;
                        default:
                            pbImage.Image = null;
                            break;
                    }
                }
            }
            else
            {
                pbImage.Image = null;
            }
            // The signature has no built-in fallback: null signature bytes leave the box empty.
            pbSignature.Image = O != null ? O.Signature : null;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            components = new Container();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(ucRalriLixOperator));
            pbImage = new PictureBox();
            tbName = new TextBox();
            pbSignature = new PictureBox();
            ilPhoto = new ImageList(components);
            ((ISupportInitialize)pbImage).BeginInit();
            ((ISupportInitialize)pbSignature).BeginInit();
            SuspendLayout();
            // pbImage
            pbImage.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left;
            pbImage.Location = new Point(3, 3);
            pbImage.Name = "pbImage";
            pbImage.Size = new Size(128, 128);
            pbImage.TabIndex = 0;
            pbImage.TabStop = false;
            // tbName
            tbName.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            tbName.Location = new Point(137, 3);
            tbName.Name = "tbName";
            tbName.ReadOnly = true;
            tbName.Size = new Size(205, 20);
            tbName.TabIndex = 1;
            // pbSignature
            pbSignature.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            pbSignature.Location = new Point(137, 81);
            pbSignature.Name = "pbSignature";
            pbSignature.Size = new Size(205, 50);
            pbSignature.SizeMode = PictureBoxSizeMode.StretchImage;
            pbSignature.TabIndex = 2;
            pbSignature.TabStop = false;
            // ilPhoto
            ilPhoto.ImageStream = (ImageListStreamer)resources.GetObject("ilPhoto.ImageStream");
            ilPhoto.TransparentColor = Color.Transparent;
            ilPhoto.Images.SetKeyName(0, "il_jdoe.png");
            // ucRalriLixOperator
            AutoScaleMode = AutoScaleMode.None;
            Controls.Add(pbSignature);
            Controls.Add(tbName);
            Controls.Add(pbImage);
            Name = "ucCYNENIAOperator";
            Size = new Size(345, 137);
            ((ISupportInitialize)pbImage).EndInit();
            ((ISupportInitialize)pbSignature).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
