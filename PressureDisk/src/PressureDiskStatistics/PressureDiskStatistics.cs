/*
 * Shows the statistics of one recording as read-only labels: time span, temperature, pressure or
 * humidity, and a theoretical temperature row. The constructors build the labels from resources
 * and decide whether the count tooltips are active. Callers then pass a PressureDiskStat and a
 * device model to Set, which fills or clears every value label. The masked model decides how the
 * pressure row is scaled and labelled and which rows stay visible. The theoretical temperature
 * cells are tinted by comparing them with the measured ones.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Windows.Forms;
using System.Resources;
using System.Reflection;

namespace PressureDiskStatistics {
    /// <summary>
    /// Descrizione di riepilogo per PressureDiskStatistics.
    /// </summary>
    public class PressureDiskStatistics : UserControl {
        private Label lFirstV;
        private Label lFirst;
        private Label lLastV;
        private Label lLast;
        private Label lLengthV;
        private Label lLength;
        private Label lTMin;
        private Label lTemperature;
        private Label lMin;
        private Label lAvg;
        private Label lTAvg;
        private Label lMax;
        private Label lTMax;
        private Label lPMax;
        private Label lPAvg;
        private Label lPMin;
        private Label lPressure;
        private Label lPDelta;
        private Label lDelta;
        private Label lTDelta;
        /// <summary>
        /// Public so callers can switch the count tooltips on or off after construction; every
        /// value label uses it to show the sample count behind its figure.
        /// </summary>
        public ToolTip ttCount;
        private Label lTTDelta;
        private Label lTTMax;
        private Label lTTAvg;
        private Label lTTMin;
        private Label lTheoricTemperature;

        /// <summary> 
        /// Pulire le risorse in uso.
        /// </summary>
        protected override void Dispose(bool disposing) {
            // Disposing the container also disposes ttCount, which InitializeComponent created
            // inside it.
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Codice generato da Progettazione componenti
        /// <summary> 
        /// Metodo necessario per il supporto della finestra di progettazione. Non modificare 
        /// il contenuto del metodo con l'editor di codice.
        /// </summary>
        private void InitializeComponent() {
            components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PressureDiskStatistics));
            this.lFirstV = new System.Windows.Forms.Label();
            this.lFirst = new System.Windows.Forms.Label();
            this.lLastV = new System.Windows.Forms.Label();
            this.lLast = new System.Windows.Forms.Label();
            this.lLengthV = new System.Windows.Forms.Label();
            this.lLength = new System.Windows.Forms.Label();
            this.lTMin = new System.Windows.Forms.Label();
            this.lTemperature = new System.Windows.Forms.Label();
            this.lMin = new System.Windows.Forms.Label();
            this.lAvg = new System.Windows.Forms.Label();
            this.lTAvg = new System.Windows.Forms.Label();
            this.lMax = new System.Windows.Forms.Label();
            this.lTMax = new System.Windows.Forms.Label();
            this.lPMax = new System.Windows.Forms.Label();
            this.lPAvg = new System.Windows.Forms.Label();
            this.lPMin = new System.Windows.Forms.Label();
            this.lPressure = new System.Windows.Forms.Label();
            this.lPDelta = new System.Windows.Forms.Label();
            this.lDelta = new System.Windows.Forms.Label();
            this.lTDelta = new System.Windows.Forms.Label();
            this.ttCount = new System.Windows.Forms.ToolTip(this.components);
            this.lTTDelta = new System.Windows.Forms.Label();
            this.lTTMax = new System.Windows.Forms.Label();
            this.lTTAvg = new System.Windows.Forms.Label();
            this.lTTMin = new System.Windows.Forms.Label();
            this.lTheoricTemperature = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // lFirstV
            // 
            resources.ApplyResources(this.lFirstV, "lFirstV");
            this.lFirstV.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(220)))), ((int)(((byte)(243)))), ((int)(((byte)(242)))));
            this.lFirstV.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lFirstV.Name = "lFirstV";
            this.ttCount.SetToolTip(this.lFirstV, resources.GetString("lFirstV.ToolTip"));
            // 
            // lFirst
            // 
            resources.ApplyResources(this.lFirst, "lFirst");
            this.lFirst.Name = "lFirst";
            this.ttCount.SetToolTip(this.lFirst, resources.GetString("lFirst.ToolTip"));
            // 
            // lLastV
            // 
            resources.ApplyResources(this.lLastV, "lLastV");
            this.lLastV.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(220)))), ((int)(((byte)(243)))), ((int)(((byte)(242)))));
            this.lLastV.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lLastV.Name = "lLastV";
            this.ttCount.SetToolTip(this.lLastV, resources.GetString("lLastV.ToolTip"));
            // 
            // lLast
            // 
            resources.ApplyResources(this.lLast, "lLast");
            this.lLast.Name = "lLast";
            this.ttCount.SetToolTip(this.lLast, resources.GetString("lLast.ToolTip"));
            // 
            // lLengthV
            // 
            resources.ApplyResources(this.lLengthV, "lLengthV");
            this.lLengthV.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(220)))), ((int)(((byte)(243)))), ((int)(((byte)(242)))));
            this.lLengthV.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lLengthV.Name = "lLengthV";
            this.ttCount.SetToolTip(this.lLengthV, resources.GetString("lLengthV.ToolTip"));
            // 
            // lLength
            // 
            resources.ApplyResources(this.lLength, "lLength");
            this.lLength.Name = "lLength";
            this.ttCount.SetToolTip(this.lLength, resources.GetString("lLength.ToolTip"));
            // 
            // lTMin
            // 
            resources.ApplyResources(this.lTMin, "lTMin");
            this.lTMin.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(220)))), ((int)(((byte)(243)))), ((int)(((byte)(242)))));
            this.lTMin.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lTMin.Name = "lTMin";
            this.ttCount.SetToolTip(this.lTMin, resources.GetString("lTMin.ToolTip"));
            // 
            // lTemperature
            // 
            resources.ApplyResources(this.lTemperature, "lTemperature");
            this.lTemperature.Name = "lTemperature";
            this.ttCount.SetToolTip(this.lTemperature, resources.GetString("lTemperature.ToolTip"));
            // 
            // lMin
            // 
            resources.ApplyResources(this.lMin, "lMin");
            this.lMin.Name = "lMin";
            this.ttCount.SetToolTip(this.lMin, resources.GetString("lMin.ToolTip"));
            // 
            // lAvg
            // 
            resources.ApplyResources(this.lAvg, "lAvg");
            this.lAvg.Name = "lAvg";
            this.ttCount.SetToolTip(this.lAvg, resources.GetString("lAvg.ToolTip"));
            // 
            // lTAvg
            // 
            resources.ApplyResources(this.lTAvg, "lTAvg");
            this.lTAvg.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(220)))), ((int)(((byte)(243)))), ((int)(((byte)(242)))));
            this.lTAvg.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lTAvg.Name = "lTAvg";
            this.ttCount.SetToolTip(this.lTAvg, resources.GetString("lTAvg.ToolTip"));
            // 
            // lMax
            // 
            resources.ApplyResources(this.lMax, "lMax");
            this.lMax.Name = "lMax";
            this.ttCount.SetToolTip(this.lMax, resources.GetString("lMax.ToolTip"));
            // 
            // lTMax
            // 
            resources.ApplyResources(this.lTMax, "lTMax");
            this.lTMax.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(220)))), ((int)(((byte)(243)))), ((int)(((byte)(242)))));
            this.lTMax.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lTMax.Name = "lTMax";
            this.ttCount.SetToolTip(this.lTMax, resources.GetString("lTMax.ToolTip"));
            // 
            // lPMax
            // 
            resources.ApplyResources(this.lPMax, "lPMax");
            this.lPMax.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(220)))), ((int)(((byte)(243)))), ((int)(((byte)(242)))));
            this.lPMax.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lPMax.Name = "lPMax";
            this.ttCount.SetToolTip(this.lPMax, resources.GetString("lPMax.ToolTip"));
            // 
            // lPAvg
            // 
            resources.ApplyResources(this.lPAvg, "lPAvg");
            this.lPAvg.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(220)))), ((int)(((byte)(243)))), ((int)(((byte)(242)))));
            this.lPAvg.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lPAvg.Name = "lPAvg";
            this.ttCount.SetToolTip(this.lPAvg, resources.GetString("lPAvg.ToolTip"));
            // 
            // lPMin
            // 
            resources.ApplyResources(this.lPMin, "lPMin");
            this.lPMin.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(220)))), ((int)(((byte)(243)))), ((int)(((byte)(242)))));
            this.lPMin.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lPMin.Name = "lPMin";
            this.ttCount.SetToolTip(this.lPMin, resources.GetString("lPMin.ToolTip"));
            // 
            // lPressure
            // 
            resources.ApplyResources(this.lPressure, "lPressure");
            this.lPressure.Name = "lPressure";
            this.ttCount.SetToolTip(this.lPressure, resources.GetString("lPressure.ToolTip"));
            // 
            // lPDelta
            // 
            resources.ApplyResources(this.lPDelta, "lPDelta");
            this.lPDelta.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(220)))), ((int)(((byte)(243)))), ((int)(((byte)(242)))));
            this.lPDelta.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lPDelta.Name = "lPDelta";
            this.ttCount.SetToolTip(this.lPDelta, resources.GetString("lPDelta.ToolTip"));
            // 
            // lDelta
            // 
            resources.ApplyResources(this.lDelta, "lDelta");
            this.lDelta.Name = "lDelta";
            this.ttCount.SetToolTip(this.lDelta, resources.GetString("lDelta.ToolTip"));
            // 
            // lTDelta
            // 
            resources.ApplyResources(this.lTDelta, "lTDelta");
            this.lTDelta.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(220)))), ((int)(((byte)(243)))), ((int)(((byte)(242)))));
            this.lTDelta.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lTDelta.Name = "lTDelta";
            this.ttCount.SetToolTip(this.lTDelta, resources.GetString("lTDelta.ToolTip"));
            // 
            // lTTDelta
            // 
            resources.ApplyResources(this.lTTDelta, "lTTDelta");
            this.lTTDelta.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(220)))), ((int)(((byte)(243)))), ((int)(((byte)(242)))));
            this.lTTDelta.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lTTDelta.Name = "lTTDelta";
            this.ttCount.SetToolTip(this.lTTDelta, resources.GetString("lTTDelta.ToolTip"));
            // 
            // lTTMax
            // 
            resources.ApplyResources(this.lTTMax, "lTTMax");
            this.lTTMax.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(220)))), ((int)(((byte)(243)))), ((int)(((byte)(242)))));
            this.lTTMax.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lTTMax.Name = "lTTMax";
            this.ttCount.SetToolTip(this.lTTMax, resources.GetString("lTTMax.ToolTip"));
            // 
            // lTTAvg
            // 
            resources.ApplyResources(this.lTTAvg, "lTTAvg");
            this.lTTAvg.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(220)))), ((int)(((byte)(243)))), ((int)(((byte)(242)))));
            this.lTTAvg.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lTTAvg.Name = "lTTAvg";
            this.ttCount.SetToolTip(this.lTTAvg, resources.GetString("lTTAvg.ToolTip"));
            // 
            // lTTMin
            // 
            resources.ApplyResources(this.lTTMin, "lTTMin");
            this.lTTMin.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(220)))), ((int)(((byte)(243)))), ((int)(((byte)(242)))));
            this.lTTMin.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lTTMin.Name = "lTTMin";
            this.ttCount.SetToolTip(this.lTTMin, resources.GetString("lTTMin.ToolTip"));
            // 
            // lTheoricTemperature
            // 
            resources.ApplyResources(this.lTheoricTemperature, "lTheoricTemperature");
            this.lTheoricTemperature.Name = "lTheoricTemperature";
            this.ttCount.SetToolTip(this.lTheoricTemperature, resources.GetString("lTheoricTemperature.ToolTip"));
            // 
            // PressureDiskStatistics
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.lTTDelta);
            this.Controls.Add(this.lTTMax);
            this.Controls.Add(this.lTTAvg);
            this.Controls.Add(this.lTTMin);
            this.Controls.Add(this.lTheoricTemperature);
            this.Controls.Add(this.lPDelta);
            this.Controls.Add(this.lDelta);
            this.Controls.Add(this.lTDelta);
            this.Controls.Add(this.lPMax);
            this.Controls.Add(this.lPAvg);
            this.Controls.Add(this.lPMin);
            this.Controls.Add(this.lPressure);
            this.Controls.Add(this.lMax);
            this.Controls.Add(this.lTMax);
            this.Controls.Add(this.lAvg);
            this.Controls.Add(this.lTAvg);
            this.Controls.Add(this.lMin);
            this.Controls.Add(this.lTMin);
            this.Controls.Add(this.lTemperature);
            this.Controls.Add(this.lLengthV);
            this.Controls.Add(this.lLength);
            this.Controls.Add(this.lLastV);
            this.Controls.Add(this.lLast);
            this.Controls.Add(this.lFirstV);
            this.Controls.Add(this.lFirst);
            this.Name = "PressureDiskStatistics";
            this.ttCount.SetToolTip(this, resources.GetString("$this.ToolTip"));
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        private System.ComponentModel.IContainer components = null;


        /// <summary>
        /// Looks up localized strings from the "PressureDisk.Strings" resources in the executing
        /// assembly; Set uses it only for the humidity caption.
        /// </summary>
        private ResourceManager locRM = new ResourceManager("PressureDisk.Strings", Assembly.GetExecutingAssembly());

        /// <summary>
        /// The resource-applied back colour of a value cell, kept so a theoretical temperature cell
        /// can be restored from LightSalmon when its difference falls back to 0.5 or less.
        /// </summary>
        System.Drawing.Color defaultBackColor;
        public PressureDiskStatistics() {
            InitializeComponent();
            // The default constructor keeps the count tooltips silent.
            ttCount.Active=false;
            // This must run after InitializeComponent, because before it lTMin does not exist.
            defaultBackColor = lTMin.BackColor;
        }

        /// <summary>
        /// ShowCount decides at build time whether hovering a value shows its sample count.
        /// </summary>
        public PressureDiskStatistics(bool ShowCount) {
            InitializeComponent();
            ttCount.Active = ShowCount;
            defaultBackColor = lTMin.BackColor;
        }

        /// <summary>
        /// A null PDS blanks the value labels and count tooltips but leaves the captions in place.
        /// Otherwise each value is formatted from PDS, and the model decides the pressure scaling
        /// and the visible rows.
        /// </summary>
        public void Set(PressureDisk.PressureDiskStat PDS, UInt16 model) {
            if(PDS == null) {
                lFirstV.Text = "";
                lLastV.Text = "";
                lLengthV.Text = "";
                lTMin.Text = "";
                ttCount.SetToolTip(lTMin, "");
                lTAvg.Text = "";
                ttCount.SetToolTip(lTAvg, "");
                lTMax.Text = "";
                ttCount.SetToolTip(lTMax, "");
                lTDelta.Text = "";
                ttCount.SetToolTip(lTDelta, "");
                lPMin.Text = "";
                ttCount.SetToolTip(lPMin, "");
                lPAvg.Text = "";
                ttCount.SetToolTip(lPAvg, "");
                lPMax.Text = "";
                ttCount.SetToolTip(lPMax, "");
                lPDelta.Text = "";
                ttCount.SetToolTip(lPDelta, "");
                lTTMin.Text = "";
                lTTMax.Text = "";
                // The theoretical temperature cells have no count tooltip, so only their text is
                // cleared.
                lTTAvg.Text = "";
                lTTDelta.Text = "";
            } else {
                lFirstV.Text = PDS.FirstOn.ToLongTimeString();
                lLastV.Text = PDS.LastOn.ToLongTimeString();
                // The length is the TimeSpan between first and last sample, shown in its default
                // "hh:mm:ss" form, for example 00:12:30.
                lLengthV.Text = (PDS.LastOn - PDS.FirstOn).ToString();
                // The "##0.00" format always gives two decimals, so 5.5 is shown as "5.50".
                lTMin.Text = PDS.MinT.ToString("##0.00");
                ttCount.SetToolTip(lTMin, PDS.MinTCount.ToString());
                lTAvg.Text = PDS.AvgT.ToString("##0.00");
                ttCount.SetToolTip(lTAvg, PDS.AvgTCount.ToString());
                lTMax.Text = PDS.MaxT.ToString("##0.00");
                ttCount.SetToolTip(lTMax, PDS.MaxTCount.ToString());
                lTDelta.Text = (PDS.MaxT - PDS.MinT).ToString("##0.00");
                // The delta tooltip shows MaxTCount minus MinTCount, not a separate count.
                ttCount.SetToolTip(lTDelta, (PDS.MaxTCount - PDS.MinTCount).ToString());
                // Only the bits under DEVICE_MODEL_MASK are compared, so other bits in model do
                // not change the branch.
                if((model & PressureDisk.PressureDiskDevice.DEVICE_MODEL_MASK) == PressureDisk.PressureDiskDevice.MODEL_HUMYDISK) {
                    lPMin.Text = PDS.MinP.ToString("#0.0");
                    lPAvg.Text = PDS.AvgP.ToString("#0.0");
                    lPMax.Text = PDS.MaxP.ToString("#0.0");
                    lPDelta.Text = (PDS.MaxP - PDS.MinP).ToString("#0.0");
                    // In this branch the pressure row shows humidity, so its caption is replaced
                    // by the localized "sRH" string.
                    lPressure.Text = locRM.GetString("sRH"); 

                    lTheoricTemperature.Visible = false;
                    lTTMin.Visible = false;
                    lTTMax.Visible = false;
                    lTTAvg.Visible = false;
                    lTTDelta.Visible = false;
                } else {
                    // Raw pressure is divided by 100000.0 and shown with three decimals, for
                    // example 101325 becomes "1.013".
                    lPMin.Text = (PDS.MinP / 100000.0).ToString("##0.000");
                    lPAvg.Text = (PDS.AvgP / 100000.0).ToString("##0.000");
                    lPMax.Text = (PDS.MaxP / 100000.0).ToString("##0.000");
                    lPDelta.Text = ((PDS.MaxP - PDS.MinP) / 100000.0).ToString("##0.000");
                    lTTMin.Text = PDS.MinTT.ToString("##0.00");
                    // A cell is tinted when the theoretical value differs from the measured one by
                    // more than 0.5, for example 21.80 against 21.20. Otherwise it returns to the
                    // saved default colour.
                    lTTMin.BackColor=Math.Abs(PDS.MinTT-PDS.MinT)>0.5? System.Drawing.Color.LightSalmon : defaultBackColor;
                    lTTMax.Text = PDS.MaxTT.ToString("##0.00");
                    lTTMax.BackColor = Math.Abs(PDS.MaxTT - PDS.MaxT) > 0.5 ? System.Drawing.Color.LightSalmon : defaultBackColor;
                    lTTAvg.Text = PDS.AvgTT.ToString("##0.00");
                    lTTAvg.BackColor = Math.Abs(PDS.AvgTT - PDS.AvgT) > 0.5 ? System.Drawing.Color.LightSalmon : defaultBackColor;
                    lTTDelta.Text = (PDS.MaxTT - PDS.MinTT).ToString("##0.00");
                }
                // These tooltips are set after the branch, so both the humidity and the pressure
                // layout show the pressure counts.
                ttCount.SetToolTip(lPMin, PDS.MinPCount.ToString());
                ttCount.SetToolTip(lPAvg, PDS.AvgPCount.ToString());
                ttCount.SetToolTip(lPMax, PDS.MaxPCount.ToString());
                ttCount.SetToolTip(lPDelta, (PDS.MaxPCount - PDS.MinPCount).ToString());
            }
            // This check runs even when PDS is null, so this model hides every temperature row,
            // both measured and theoretical, whatever data is passed.
            if((model & PressureDisk.PressureDiskDevice.DEVICE_MODEL_MASK) == PressureDisk.PressureDiskDevice.MODEL_PRESSUREDISK05) {
                lTemperature.Visible =
                    lTMin.Visible = lTAvg.Visible = lTMax.Visible = lTDelta.Visible = 
                    lTheoricTemperature.Visible = 
                    lTTMin.Visible = lTTAvg.Visible = lTTMax.Visible = lTTDelta.Visible = false;
            }
        }
    }
}
