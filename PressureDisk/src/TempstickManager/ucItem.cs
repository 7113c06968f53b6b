/*
 * Displays one item as a QR code of its serial number inside a group box, with a drop-down of
 * product codes. The chosen product can be shown as a QR code, as an image file from a folder, or
 * not at all, which halves the control's height. The constructor or Set supplies the folder, the
 * mode and the product list, and Set(serial) replaces the serial. UpdateControl runs on Load and
 * after each Set. It redraws the serial and, when there is exactly one product, selects and locks
 * it. Selecting a product goes through UpdateType, while GetCode, SetCode and GetDescription read
 * or pick the selection by code.
 */
using System;
using System.Windows.Forms;
using System.Collections.Generic;
using System.IO;
using System.ComponentModel;
using System.Drawing;

namespace TempstickManager {
    public class ucItem : UserControl {

        public enum TYPE_MODE : int {
            NONE = 0,
            BARCODE = 1,
            IMAGE = 2,
        };

        /// <summary>
        /// ToString returns code, so the drop-down lists products by their code.
        /// </summary>
        public class ProductCode{
            public string code,description,image;

            public ProductCode(string code,string description,string image){
                this.code = code;
                this.description = description;
                this.image = image;
            }

            public override string ToString() {
                return code;
            }
        }
        
        TYPE_MODE TypeMode             = TYPE_MODE.BARCODE;
        string ProductImageFolder = string.Empty;
        List<ProductCode> type = null;
        /// <summary>
        /// Makes sure the NONE mode halves Height only once, even when UpdateType runs again for a
        /// new selection.
        /// </summary>
        bool heightHalved = false;

        private PictureBox pbType;
        private GroupBox gbSerial;
        private PictureBox pbSerial;
        private ComboBox cbType;
        private ToolTip ttDescription;
        private IContainer components = null;

        public ucItem () {
            InitializeComponent();
            gbSerial.Text = string.Empty;
            type = null;
        }

        public ucItem (string ProductImageFolder, TYPE_MODE TypeMode, List<ProductCode> type, string serial) {
            // The folder and mode are stored before InitializeComponent. The serial QR code itself
            // is drawn only when Load calls UpdateControl.
            this.ProductImageFolder   = ProductImageFolder;
            this.TypeMode = TypeMode;
            InitializeComponent();
            gbSerial.Text = serial;
            if (type != null) cbType.Items.AddRange(type.ToArray());
            this.type = type;
        }

        public void Set(string ProductImageFolder, TYPE_MODE TypeMode, List<ProductCode> type) {
            this.ProductImageFolder = ProductImageFolder;
            this.TypeMode           = TypeMode;
            // The old list is removed and the combo is unlocked, because UpdateControl may have
            // disabled it for a single earlier product.
            cbType.Items.Clear();
            cbType.Enabled = true;
            if (type != null) cbType.Items.AddRange(type.ToArray());
            UpdateControl();
        }

        public void Set(string serial) {
            gbSerial.Text = serial;
            UpdateControl();
        }

        private void UpdateType() {
            ProductCode selectedProduct = (ProductCode)cbType.SelectedItem;
            
            // Nothing selected leaves the picture and tooltip unchanged.
            if(selectedProduct == null) return;

            ttDescription.SetToolTip(pbType, selectedProduct.description);

            switch (TypeMode) {
                case TYPE_MODE.NONE:
                    if (!heightHalved) {
                        Height /= 2;
                        heightHalved = true;
                    }
                    break;

                case TYPE_MODE.BARCODE:
                    if(selectedProduct != null) {
                        Zen.Barcode.BarcodeDraw draw = Zen.Barcode.BarcodeDrawFactory.CodeQr;
                        // The code is drawn as a QR image with 50 passed as the size; the
                        // PictureBox stretches it to its own bounds.
                        pbType.Image = draw.Draw(selectedProduct.code, 50);
                    }
                break;

                case TYPE_MODE.IMAGE:
                    if(selectedProduct != null) {
                        try {
                            string fileName = Path.Combine(this.ProductImageFolder, selectedProduct.image);
                            // A missing file clears the picture. A load failure is written to the
                            // console and leaves the earlier image in place.
                            if(File.Exists(fileName)) {
                                pbType.Image = Image.FromFile(fileName);
                            }else {
                                pbType.Image = null;
                            }
                        }catch(Exception err) {
                            Console.WriteLine(err.Message);
                        }
                    }
                break;
            }
        }

        private void UpdateControl() {
            Zen.Barcode.BarcodeDraw serialDraw = Zen.Barcode.BarcodeDrawFactory.CodeQr;

            // An empty serial removes the picture instead of drawing an empty QR code.
            if(!gbSerial.Text.Equals(string.Empty)) pbSerial.Image = serialDraw.Draw(gbSerial.Text, 50); else pbSerial.Image = null;

            // With exactly one product there is nothing to choose, so it is selected, drawn at
            // once and the combo is locked.
            if(cbType.Items.Count == 1){
                cbType.SelectedItem = cbType.Items[0];
                UpdateType();
                cbType.Enabled = false;
            }
        }

        public string GetCode() {
            if(cbType.SelectedItem == null) return string.Empty;

            ProductCode selectedProduct = (ProductCode)cbType.SelectedItem;

            if(selectedProduct == null) return string.Empty;

            return selectedProduct.code;
        }

        public bool SetCode(string code) {
            // An empty code never matches, so false is returned and the selection stays unchanged.
            if(code.Equals(string.Empty)) return false;

            object selectedProduct = null;

            foreach(object item in cbType.Items) {
                // Matching is exact string equality on code, and the first match wins when codes
                // repeat.
                if(item is ProductCode && ((ProductCode)item).code.Equals(code)) {
                    selectedProduct = item;
                    break;
                }
            }

            if(selectedProduct != null) cbType.SelectedItem = selectedProduct;

            // True only when a matching item was found and selected.
            return (selectedProduct != null);
        }

        public string GetDescription() {
            ProductCode selectedProduct = (ProductCode)cbType.SelectedItem;

            if(selectedProduct == null) return string.Empty;

            return selectedProduct.description;
        }

        /// <summary>
        /// Redraws the serial and applies any single-product selection once the control is loaded.
        /// </summary>
        private void ucItem_Load(object sender, EventArgs e) {
            UpdateControl();
        }

        private void cbType_SelectedIndexChanged(object sender, EventArgs e) {
            UpdateType();
        }

        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent() {
            this.components = new Container();
            this.pbType = new PictureBox();
            this.gbSerial = new GroupBox();
            this.pbSerial = new PictureBox();
            this.cbType = new ComboBox();
            this.ttDescription = new ToolTip(this.components);
            ((ISupportInitialize)(this.pbType)).BeginInit();
            this.gbSerial.SuspendLayout();
            ((ISupportInitialize)(this.pbSerial)).BeginInit();
            this.SuspendLayout();
            // 
            // pbType
            // 
            this.pbType.BackColor = System.Drawing.Color.Transparent;
            this.pbType.Location = new System.Drawing.Point(34, 221);
            this.pbType.Name = "pbType";
            this.pbType.Size = new System.Drawing.Size(175, 175);
            this.pbType.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pbType.TabIndex = 0;
            this.pbType.TabStop = false;
            // 
            // gbSerial
            // 
            this.gbSerial.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left)
                        | AnchorStyles.Right)));
            this.gbSerial.Controls.Add(this.pbSerial);
            this.gbSerial.Location = new System.Drawing.Point(3, 3);
            this.gbSerial.Name = "gbSerial";
            this.gbSerial.Size = new System.Drawing.Size(239, 185);
            this.gbSerial.TabIndex = 1;
            this.gbSerial.TabStop = false;
            this.gbSerial.Text = "Serial";
            // 
            // pbSerial
            // 
            this.pbSerial.BackColor = System.Drawing.Color.White;
            this.pbSerial.Location = new System.Drawing.Point(38, 19);
            this.pbSerial.Name = "pbSerial";
            this.pbSerial.Size = new System.Drawing.Size(160, 160);
            this.pbSerial.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pbSerial.TabIndex = 0;
            this.pbSerial.TabStop = false;
            // 
            // cbType
            // 
            this.cbType.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left) 
                        | AnchorStyles.Right)));
            this.cbType.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cbType.FormattingEnabled = true;
            this.cbType.Location = new System.Drawing.Point(3, 194);
            this.cbType.Name = "cbType";
            this.cbType.Size = new System.Drawing.Size(239, 21);
            this.cbType.TabIndex = 2;
            this.cbType.SelectedIndexChanged += new System.EventHandler(this.cbType_SelectedIndexChanged);
            // 
            // ucItem
            // 
            this.AutoScaleMode = AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(237)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.Controls.Add(this.cbType);
            this.Controls.Add(this.pbType);
            this.Controls.Add(this.gbSerial);
            this.Name = "ucItem";
            this.Size = new System.Drawing.Size(245, 399);
            this.Load += new EventHandler(this.ucItem_Load);
            ((ISupportInitialize)(this.pbType)).EndInit();
            this.gbSerial.ResumeLayout(false);
            ((ISupportInitialize)(this.pbSerial)).EndInit();
            this.ResumeLayout(false);

        }
    }
}
