/*
 * Runs the main window that finds a serial or USB link, connects to a PressureDisk device, shows
 * its live readings and mission state, and lets the user start, stop and download missions. A
 * one-second timer drives a state machine held in Status. On each tick it does the work for the
 * current state, then UpdateStatus redraws the controls only when Status differs from OldStatus,
 * then the USB barometer reading is refreshed. Click handlers make single device calls but mostly
 * hand follow-up work to the timer by setting PDD, Retry, Status and OldStatus. Finished downloads
 * are saved under MissionDataPath and opened in the UNI_EN_13060_10_2 form, and dropped .cal.xml
 * files are turned into certificates.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.IO;
using System.Resources;
using System.Globalization;
using System.Reflection;
using PressureCalib.Process;
using System.Runtime.Remoting;
using TelnoNia;
using USB_Barometer;
using ZalnoTec;

namespace PressureDisk
{
    /// <summary>
    /// Main form. The timer tick and every click handler share its fields; both run on the UI
    /// thread, because tTimer is a Windows Forms timer.
    /// </summary>
    public class PressureDisk : Form
    {
        /// <summary>
        /// States of the connection cycle. NONE is only ever stored in OldStatus, where it never
        /// equals a real state and so forces UpdateStatus to redraw. The tick moves
        /// WAITING_INTERFACE to NOT_CONNECTED once a port opens, TRY_TO_CONNECT to CONNECTING once
        /// the device answers, and CONNECTING to CONNECTED or back to NOT_CONNECTED. DOWNLOADING
        /// returns to CONNECTED when the transfer ends.
        /// </summary>
        private enum STATUS { NONE, WAITING_INTERFACE, NOT_CONNECTED, TRY_TO_CONNECT, CONNECTING, CONNECTED, DOWNLOADING };

        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.GroupBox gbTests;
        private System.Windows.Forms.FlowLayoutPanel flpTests;
        private System.Windows.Forms.GroupBox gbPressureDisk;
        private System.Windows.Forms.GroupBox gbUNIEN13060;
        private MyToolStrip tsPressureDisk;
        private System.Windows.Forms.ToolStripButton tsbConnection;
        private System.Windows.Forms.ToolStripButton tsbStart;
        private System.Windows.Forms.ToolStripButton tsbStop;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripButton tsbDownload;
        private System.Windows.Forms.Timer tTimer;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripProgressBar tsProgressBar;
        private System.Windows.Forms.Panel pMeasures;
        private System.Windows.Forms.Label lTValue;
        private System.Windows.Forms.Label lTUnit;
        private System.Windows.Forms.Label lPValue;
        private System.Windows.Forms.Label lPUnit;
        private System.Windows.Forms.DataVisualization.Charting.Chart cMemory;
        private System.Windows.Forms.Panel pMain;
        private System.Windows.Forms.Panel pMission;
        private System.Windows.Forms.Label lSerialV;
        private System.Windows.Forms.Label lSerialL;
        private System.Windows.Forms.Label lMissionStartV;
        private System.Windows.Forms.Label lMissionStartL;
        private System.Windows.Forms.Label lMissionStatusV;
        private System.Windows.Forms.Label lMissionStatusL;
        private System.Windows.Forms.Label lMissionStepV;
        private System.Windows.Forms.Label lMissionStepL;
        private System.Windows.Forms.Label lTotalAcqV;
        private System.Windows.Forms.Label lTotalAcqL;
        private System.Windows.Forms.DataVisualization.Charting.Chart cBattery;
        private System.Windows.Forms.Label lCalibrationV;
        private System.Windows.Forms.Label lCalibrationL;
        private System.Windows.Forms.Label lStepD;
        private System.Windows.Forms.Button bP10_2;
        private System.Windows.Forms.Button bP10_3;
        private System.Windows.Forms.Button bP10_4;
        private System.Windows.Forms.Button bP10_7;
        private System.Windows.Forms.Button bP10_6;
        private System.Windows.Forms.Button bP10_5;
        private System.Windows.Forms.Label lTRaw;
        private System.Windows.Forms.Label lPRaw;
        private System.Windows.Forms.Label lLengthD;
        private System.Windows.Forms.Label lMissionLengthV;
        private System.Windows.Forms.Label lMissionLengthL;
        private System.Windows.Forms.GroupBox gbDiagnostics;
        private System.Windows.Forms.Button bCalibration;
        private System.Windows.Forms.Button bData;
        private System.Windows.Forms.ToolStripButton tsbBarometer;
        private System.Windows.Forms.Label lBattery;
        private System.Windows.Forms.Label lExpiryWarning;
        private System.Windows.Forms.CheckBox cNoCalibration;
        private System.Windows.Forms.ToolStripButton tsbSetup;

        /// <summary>
        /// Folder under the all-users application data directory, named after the product.
        /// Downloaded missions are saved here and GetLastMission searches it for the newest .DAT
        /// file; the constructor creates it when missing.
        /// </summary>
        private string MissionDataPath = Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData) + Path.DirectorySeparatorChar + Application.ProductName;

        /// <summary>
        /// Limit on failed Check attempts in TRY_TO_CONNECT. Retry starts at 0 and the state gives
        /// up once Retry exceeds this, so at most six checks are made. It is also the divisor for
        /// the progress bar percentage.
        /// </summary>
        private const int MAX_RETRY = 5;
        /// <summary>
        /// Seconds between live readings while CONNECTED; with the one-second timer, a read happens
        /// on about every fifth tick.
        /// </summary>
        private const int READ_INTERVAL = 5;

        private bool Serving;                   // Block multiple calls to the timer
        private SolnoRel.device CommunicationDevice;
        private SolnoRel.communication Communication;
        private PressureDiskDevice PDD;        // The connected device
        /// <summary>
        /// Count of failed Check calls in the current connection attempt; tsbConnection_Click
        /// resets it to 0.
        /// </summary>
        private int Retry;
        /// <summary>
        /// Current state. Both the tick and the click handlers change it, and the next tick acts on
        /// it.
        /// </summary>
        private STATUS Status;
        /// <summary>
        /// State last drawn by UpdateStatus. Setting it to NONE forces a full redraw even when
        /// Status ends up unchanged, which is how a restarted or stopped mission gets redisplayed.
        /// </summary>
        private STATUS OldStatus;
        private ResourceManager locRM;        // used to retrieve texts from resources
        /// <summary>
        /// Time of the last live reading. CONNECTING sets it READ_INTERVAL seconds in the past so
        /// that the first CONNECTED tick reads at once.
        /// </summary>
        private DateTime LastRead;

        /// <summary>
        /// Command-line arguments; PressureDisk_Load looks for the /C form followed by a process
        /// log path.
        /// </summary>
        private string[] args;
        
        /// <summary>
        /// Process log loaded from the /C argument and passed to the Calibration dialog; it stays
        /// null in normal use.
        /// </summary>
        private PROCESSLOG ProcessLog;

        /// <summary>
        /// USB barometer found at start-up, or null when none answered. UpdateBarometer shows or
        /// hides the toolbar button based on this field.
        /// </summary>
        private Barometer barometer;
        /// <summary>
        /// Last pressure received from the barometer; NaN until the first successful reply.
        /// </summary>
        private float LastPressureValue;
        /// <summary>
        /// Time of the last successful barometer reply. It starts one day back so that the first
        /// UpdateBarometer call queries immediately.
        /// </summary>
        private DateTime LastBarometerRequestTime;

        /// <summary>
        /// Update checker, kept only when its Check returned true; PressureDisk_Load offers it to
        /// the user.
        /// </summary>
        private TelnoNiaUpdate OnlineUpdater;
        /// <summary>
        /// True when a raf.raf file exists in the current directory. It is set in
        /// PressureDisk_Load, and UpdateStatus uses it to keep the temperature labels visible on
        /// MODEL_PIRANI devices.
        /// </summary>
        private bool raf = false;

        /// <summary>
        /// Disposes the components container, which owns tTimer, before the base form releases its
        /// controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the control tree and applies localized layout from the form resources. It wires
        /// the one-second tTimer to tTimer_Tick, the toolbar and button clicks, the drag handlers
        /// on both bCalibration and the form, and Load and FormClosing. The timer is created but
        /// not enabled here; the constructor's first tick enables it. The charts start with
        /// placeholder points, which UpdateStatus overwrites by index: cBattery has two stacked
        /// columns (80 and 20) and cMemory has a two-slice doughnut (20 and 80).
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PressureDisk));
            System.Windows.Forms.DataVisualization.Charting.ChartArea chartArea1 = new System.Windows.Forms.DataVisualization.Charting.ChartArea();
            System.Windows.Forms.DataVisualization.Charting.Legend legend1 = new System.Windows.Forms.DataVisualization.Charting.Legend();
            System.Windows.Forms.DataVisualization.Charting.Series series1 = new System.Windows.Forms.DataVisualization.Charting.Series();
            System.Windows.Forms.DataVisualization.Charting.DataPoint dataPoint1 = new System.Windows.Forms.DataVisualization.Charting.DataPoint(0D, 80D);
            System.Windows.Forms.DataVisualization.Charting.Series series2 = new System.Windows.Forms.DataVisualization.Charting.Series();
            System.Windows.Forms.DataVisualization.Charting.DataPoint dataPoint2 = new System.Windows.Forms.DataVisualization.Charting.DataPoint(0D, 20D);
            System.Windows.Forms.DataVisualization.Charting.Title title1 = new System.Windows.Forms.DataVisualization.Charting.Title();
            System.Windows.Forms.DataVisualization.Charting.ChartArea chartArea2 = new System.Windows.Forms.DataVisualization.Charting.ChartArea();
            System.Windows.Forms.DataVisualization.Charting.Legend legend2 = new System.Windows.Forms.DataVisualization.Charting.Legend();
            System.Windows.Forms.DataVisualization.Charting.Series series3 = new System.Windows.Forms.DataVisualization.Charting.Series();
            System.Windows.Forms.DataVisualization.Charting.DataPoint dataPoint3 = new System.Windows.Forms.DataVisualization.Charting.DataPoint(0D, 20D);
            System.Windows.Forms.DataVisualization.Charting.DataPoint dataPoint4 = new System.Windows.Forms.DataVisualization.Charting.DataPoint(0D, 80D);
            System.Windows.Forms.DataVisualization.Charting.Title title2 = new System.Windows.Forms.DataVisualization.Charting.Title();
            this.gbTests = new System.Windows.Forms.GroupBox();
            this.flpTests = new System.Windows.Forms.FlowLayoutPanel();
            this.gbUNIEN13060 = new System.Windows.Forms.GroupBox();
            this.bP10_7 = new System.Windows.Forms.Button();
            this.bP10_6 = new System.Windows.Forms.Button();
            this.bP10_5 = new System.Windows.Forms.Button();
            this.bP10_4 = new System.Windows.Forms.Button();
            this.bP10_3 = new System.Windows.Forms.Button();
            this.bP10_2 = new System.Windows.Forms.Button();
            this.tTimer = new System.Windows.Forms.Timer(this.components);
            this.gbPressureDisk = new System.Windows.Forms.GroupBox();
            this.pMeasures = new System.Windows.Forms.Panel();
            this.cNoCalibration = new System.Windows.Forms.CheckBox();
            this.gbDiagnostics = new System.Windows.Forms.GroupBox();
            this.bCalibration = new System.Windows.Forms.Button();
            this.lTRaw = new System.Windows.Forms.Label();
            this.lPRaw = new System.Windows.Forms.Label();
            this.lPValue = new System.Windows.Forms.Label();
            this.lPUnit = new System.Windows.Forms.Label();
            this.lTValue = new System.Windows.Forms.Label();
            this.lTUnit = new System.Windows.Forms.Label();
            this.pMain = new System.Windows.Forms.Panel();
            this.lExpiryWarning = new System.Windows.Forms.Label();
            this.lBattery = new System.Windows.Forms.Label();
            this.lCalibrationV = new System.Windows.Forms.Label();
            this.lCalibrationL = new System.Windows.Forms.Label();
            this.lSerialV = new System.Windows.Forms.Label();
            this.cBattery = new System.Windows.Forms.DataVisualization.Charting.Chart();
            this.lSerialL = new System.Windows.Forms.Label();
            this.pMission = new System.Windows.Forms.Panel();
            this.lLengthD = new System.Windows.Forms.Label();
            this.lMissionLengthV = new System.Windows.Forms.Label();
            this.lMissionLengthL = new System.Windows.Forms.Label();
            this.lStepD = new System.Windows.Forms.Label();
            this.lTotalAcqV = new System.Windows.Forms.Label();
            this.lTotalAcqL = new System.Windows.Forms.Label();
            this.lMissionStatusV = new System.Windows.Forms.Label();
            this.lMissionStatusL = new System.Windows.Forms.Label();
            this.lMissionStepV = new System.Windows.Forms.Label();
            this.lMissionStepL = new System.Windows.Forms.Label();
            this.lMissionStartV = new System.Windows.Forms.Label();
            this.lMissionStartL = new System.Windows.Forms.Label();
            this.cMemory = new System.Windows.Forms.DataVisualization.Charting.Chart();
            this.tsPressureDisk = new MyToolStrip();
            this.tsbConnection = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.tsbStart = new System.Windows.Forms.ToolStripButton();
            this.tsbStop = new System.Windows.Forms.ToolStripButton();
            this.tsbDownload = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.tsProgressBar = new System.Windows.Forms.ToolStripProgressBar();
            this.tsbBarometer = new System.Windows.Forms.ToolStripButton();
            this.tsbSetup = new System.Windows.Forms.ToolStripButton();
            this.bData = new System.Windows.Forms.Button();
            this.gbTests.SuspendLayout();
            this.flpTests.SuspendLayout();
            this.gbUNIEN13060.SuspendLayout();
            this.gbPressureDisk.SuspendLayout();
            this.pMeasures.SuspendLayout();
            this.gbDiagnostics.SuspendLayout();
            this.pMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cBattery)).BeginInit();
            this.pMission.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cMemory)).BeginInit();
            this.tsPressureDisk.SuspendLayout();
            this.SuspendLayout();
            // 
            // gbTests
            // 
            resources.ApplyResources(this.gbTests, "gbTests");
            this.gbTests.Controls.Add(this.flpTests);
            this.gbTests.Name = "gbTests";
            this.gbTests.TabStop = false;
            // 
            // flpTests
            // 
            resources.ApplyResources(this.flpTests, "flpTests");
            this.flpTests.Controls.Add(this.gbUNIEN13060);
            this.flpTests.Name = "flpTests";
            // 
            // gbUNIEN13060
            // 
            resources.ApplyResources(this.gbUNIEN13060, "gbUNIEN13060");
            this.gbUNIEN13060.Controls.Add(this.bP10_7);
            this.gbUNIEN13060.Controls.Add(this.bP10_6);
            this.gbUNIEN13060.Controls.Add(this.bP10_5);
            this.gbUNIEN13060.Controls.Add(this.bP10_4);
            this.gbUNIEN13060.Controls.Add(this.bP10_3);
            this.gbUNIEN13060.Controls.Add(this.bP10_2);
            this.gbUNIEN13060.Name = "gbUNIEN13060";
            this.gbUNIEN13060.TabStop = false;
            // 
            // bP10_7
            // 
            resources.ApplyResources(this.bP10_7, "bP10_7");
            this.bP10_7.BackColor = System.Drawing.Color.WhiteSmoke;
            this.bP10_7.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.bP10_7.FlatAppearance.BorderColor = System.Drawing.SystemColors.ControlDarkDark;
            this.bP10_7.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.bP10_7.FlatAppearance.MouseOverBackColor = System.Drawing.SystemColors.ControlDark;
            this.bP10_7.Name = "bP10_7";
            this.bP10_7.UseVisualStyleBackColor = false;
            // 
            // bP10_6
            // 
            resources.ApplyResources(this.bP10_6, "bP10_6");
            this.bP10_6.BackColor = System.Drawing.Color.WhiteSmoke;
            this.bP10_6.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.bP10_6.FlatAppearance.BorderColor = System.Drawing.SystemColors.ControlDarkDark;
            this.bP10_6.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.bP10_6.FlatAppearance.MouseOverBackColor = System.Drawing.SystemColors.ControlDark;
            this.bP10_6.Name = "bP10_6";
            this.bP10_6.UseVisualStyleBackColor = false;
            // 
            // bP10_5
            // 
            resources.ApplyResources(this.bP10_5, "bP10_5");
            this.bP10_5.BackColor = System.Drawing.Color.WhiteSmoke;
            this.bP10_5.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.bP10_5.FlatAppearance.BorderColor = System.Drawing.SystemColors.ControlDarkDark;
            this.bP10_5.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.bP10_5.FlatAppearance.MouseOverBackColor = System.Drawing.SystemColors.ControlDark;
            this.bP10_5.Name = "bP10_5";
            this.bP10_5.UseVisualStyleBackColor = false;
            // 
            // bP10_4
            // 
            resources.ApplyResources(this.bP10_4, "bP10_4");
            this.bP10_4.BackColor = System.Drawing.Color.WhiteSmoke;
            this.bP10_4.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.bP10_4.FlatAppearance.BorderColor = System.Drawing.SystemColors.ControlDarkDark;
            this.bP10_4.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.bP10_4.FlatAppearance.MouseOverBackColor = System.Drawing.SystemColors.ControlDark;
            this.bP10_4.Name = "bP10_4";
            this.bP10_4.UseVisualStyleBackColor = false;
            // 
            // bP10_3
            // 
            resources.ApplyResources(this.bP10_3, "bP10_3");
            this.bP10_3.BackColor = System.Drawing.Color.WhiteSmoke;
            this.bP10_3.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.bP10_3.FlatAppearance.BorderColor = System.Drawing.SystemColors.ControlDarkDark;
            this.bP10_3.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.bP10_3.FlatAppearance.MouseOverBackColor = System.Drawing.SystemColors.ControlDark;
            this.bP10_3.Name = "bP10_3";
            this.bP10_3.UseVisualStyleBackColor = false;
            // 
            // bP10_2
            // 
            resources.ApplyResources(this.bP10_2, "bP10_2");
            this.bP10_2.BackColor = System.Drawing.Color.WhiteSmoke;
            this.bP10_2.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.bP10_2.FlatAppearance.BorderColor = System.Drawing.SystemColors.ControlDarkDark;
            this.bP10_2.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.bP10_2.FlatAppearance.MouseOverBackColor = System.Drawing.SystemColors.ControlDark;
            this.bP10_2.Name = "bP10_2";
            this.bP10_2.UseVisualStyleBackColor = false;
            // 
            // tTimer
            // 
            this.tTimer.Interval = 1000;
            this.tTimer.Tick += new System.EventHandler(this.tTimer_Tick);
            // 
            // gbPressureDisk
            // 
            resources.ApplyResources(this.gbPressureDisk, "gbPressureDisk");
            this.gbPressureDisk.BackColor = System.Drawing.Color.WhiteSmoke;
            this.gbPressureDisk.Controls.Add(this.pMeasures);
            this.gbPressureDisk.Controls.Add(this.pMain);
            this.gbPressureDisk.Controls.Add(this.pMission);
            this.gbPressureDisk.Controls.Add(this.tsPressureDisk);
            this.gbPressureDisk.Name = "gbPressureDisk";
            this.gbPressureDisk.TabStop = false;
            // 
            // pMeasures
            // 
            resources.ApplyResources(this.pMeasures, "pMeasures");
            this.pMeasures.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.pMeasures.Controls.Add(this.cNoCalibration);
            this.pMeasures.Controls.Add(this.gbDiagnostics);
            this.pMeasures.Controls.Add(this.lPValue);
            this.pMeasures.Controls.Add(this.lPUnit);
            this.pMeasures.Controls.Add(this.lTValue);
            this.pMeasures.Controls.Add(this.lTUnit);
            this.pMeasures.Name = "pMeasures";
            // 
            // cNoCalibration
            // 
            resources.ApplyResources(this.cNoCalibration, "cNoCalibration");
            this.cNoCalibration.Name = "cNoCalibration";
            this.cNoCalibration.UseVisualStyleBackColor = true;
            // 
            // gbDiagnostics
            // 
            resources.ApplyResources(this.gbDiagnostics, "gbDiagnostics");
            this.gbDiagnostics.Controls.Add(this.bCalibration);
            this.gbDiagnostics.Controls.Add(this.lTRaw);
            this.gbDiagnostics.Controls.Add(this.lPRaw);
            this.gbDiagnostics.Name = "gbDiagnostics";
            this.gbDiagnostics.TabStop = false;
            // 
            // bCalibration
            // 
            resources.ApplyResources(this.bCalibration, "bCalibration");
            this.bCalibration.AllowDrop = true;
            this.bCalibration.BackColor = System.Drawing.Color.WhiteSmoke;
            this.bCalibration.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.bCalibration.FlatAppearance.BorderColor = System.Drawing.SystemColors.ControlDarkDark;
            this.bCalibration.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.bCalibration.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(194)))), ((int)(((byte)(224)))), ((int)(((byte)(255)))));
            this.bCalibration.Name = "bCalibration";
            this.bCalibration.UseVisualStyleBackColor = false;
            this.bCalibration.Click += new System.EventHandler(this.bCalibration_Click);
            this.bCalibration.DragDrop += new System.Windows.Forms.DragEventHandler(this.bCalibration_DragDrop);
            this.bCalibration.DragEnter += new System.Windows.Forms.DragEventHandler(this.bCalibration_DragEnter);
            // 
            // lTRaw
            // 
            resources.ApplyResources(this.lTRaw, "lTRaw");
            this.lTRaw.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(220)))), ((int)(((byte)(243)))), ((int)(((byte)(242)))));
            this.lTRaw.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lTRaw.Name = "lTRaw";
            // 
            // lPRaw
            // 
            resources.ApplyResources(this.lPRaw, "lPRaw");
            this.lPRaw.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(195)))), ((int)(((byte)(176)))));
            this.lPRaw.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lPRaw.Name = "lPRaw";
            // 
            // lPValue
            // 
            resources.ApplyResources(this.lPValue, "lPValue");
            this.lPValue.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(195)))), ((int)(((byte)(176)))));
            this.lPValue.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lPValue.Name = "lPValue";
            // 
            // lPUnit
            // 
            resources.ApplyResources(this.lPUnit, "lPUnit");
            this.lPUnit.Name = "lPUnit";
            // 
            // lTValue
            // 
            resources.ApplyResources(this.lTValue, "lTValue");
            this.lTValue.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(220)))), ((int)(((byte)(243)))), ((int)(((byte)(242)))));
            this.lTValue.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lTValue.Name = "lTValue";
            // 
            // lTUnit
            // 
            resources.ApplyResources(this.lTUnit, "lTUnit");
            this.lTUnit.Name = "lTUnit";
            this.lTUnit.DoubleClick += new System.EventHandler(this.lTUnit_DoubleClick);
            // 
            // pMain
            // 
            resources.ApplyResources(this.pMain, "pMain");
            this.pMain.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.pMain.Controls.Add(this.lExpiryWarning);
            this.pMain.Controls.Add(this.lBattery);
            this.pMain.Controls.Add(this.lCalibrationV);
            this.pMain.Controls.Add(this.lCalibrationL);
            this.pMain.Controls.Add(this.lSerialV);
            this.pMain.Controls.Add(this.cBattery);
            this.pMain.Controls.Add(this.lSerialL);
            this.pMain.Name = "pMain";
            // 
            // lExpiryWarning
            // 
            resources.ApplyResources(this.lExpiryWarning, "lExpiryWarning");
            this.lExpiryWarning.ForeColor = System.Drawing.Color.Red;
            this.lExpiryWarning.Name = "lExpiryWarning";
            // 
            // lBattery
            // 
            resources.ApplyResources(this.lBattery, "lBattery");
            this.lBattery.Name = "lBattery";
            // 
            // lCalibrationV
            // 
            resources.ApplyResources(this.lCalibrationV, "lCalibrationV");
            this.lCalibrationV.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(220)))), ((int)(((byte)(243)))), ((int)(((byte)(242)))));
            this.lCalibrationV.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lCalibrationV.Name = "lCalibrationV";
            // 
            // lCalibrationL
            // 
            resources.ApplyResources(this.lCalibrationL, "lCalibrationL");
            this.lCalibrationL.Name = "lCalibrationL";
            // 
            // lSerialV
            // 
            resources.ApplyResources(this.lSerialV, "lSerialV");
            this.lSerialV.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(220)))), ((int)(((byte)(243)))), ((int)(((byte)(242)))));
            this.lSerialV.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lSerialV.Name = "lSerialV";
            // 
            // cBattery
            // 
            resources.ApplyResources(this.cBattery, "cBattery");
            this.cBattery.BackColor = System.Drawing.Color.Transparent;
            this.cBattery.BackSecondaryColor = System.Drawing.Color.SkyBlue;
            this.cBattery.BorderlineColor = System.Drawing.Color.Transparent;
            this.cBattery.BorderSkin.BackColor = System.Drawing.Color.LightSkyBlue;
            this.cBattery.BorderSkin.BackSecondaryColor = System.Drawing.Color.DodgerBlue;
            this.cBattery.BorderSkin.PageColor = System.Drawing.Color.AliceBlue;
            chartArea1.Area3DStyle.Enable3D = true;
            chartArea1.Area3DStyle.Inclination = 28;
            chartArea1.Area3DStyle.IsRightAngleAxes = false;
            chartArea1.Area3DStyle.LightStyle = System.Windows.Forms.DataVisualization.Charting.LightStyle.Realistic;
            chartArea1.Area3DStyle.Rotation = -18;
            chartArea1.Area3DStyle.WallWidth = 0;
            chartArea1.AxisX.Enabled = System.Windows.Forms.DataVisualization.Charting.AxisEnabled.False;
            chartArea1.AxisX.IsMarginVisible = false;
            chartArea1.AxisX.IsStartedFromZero = false;
            chartArea1.AxisX.LabelStyle.Enabled = false;
            chartArea1.AxisX.LabelStyle.IsEndLabelVisible = false;
            chartArea1.AxisX.LineColor = System.Drawing.Color.Transparent;
            chartArea1.AxisX.LineDashStyle = System.Windows.Forms.DataVisualization.Charting.ChartDashStyle.NotSet;
            chartArea1.AxisX.LineWidth = 0;
            chartArea1.AxisX.MajorGrid.Enabled = false;
            chartArea1.AxisX.MajorGrid.LineColor = System.Drawing.Color.Transparent;
            chartArea1.AxisX.MajorGrid.LineDashStyle = System.Windows.Forms.DataVisualization.Charting.ChartDashStyle.NotSet;
            chartArea1.AxisX.MajorTickMark.Enabled = false;
            chartArea1.AxisX.MajorTickMark.LineColor = System.Drawing.Color.Transparent;
            chartArea1.AxisX2.LineColor = System.Drawing.Color.Transparent;
            chartArea1.AxisY.IsMarginVisible = false;
            chartArea1.AxisY.IsStartedFromZero = false;
            chartArea1.AxisY.LabelStyle.Enabled = false;
            chartArea1.AxisY.LabelStyle.IsEndLabelVisible = false;
            chartArea1.AxisY.LineColor = System.Drawing.Color.Empty;
            chartArea1.AxisY.LineDashStyle = System.Windows.Forms.DataVisualization.Charting.ChartDashStyle.NotSet;
            chartArea1.AxisY.MajorGrid.Enabled = false;
            chartArea1.AxisY.MajorGrid.LineColor = System.Drawing.Color.Empty;
            chartArea1.AxisY.MajorGrid.LineDashStyle = System.Windows.Forms.DataVisualization.Charting.ChartDashStyle.NotSet;
            chartArea1.AxisY.MajorTickMark.Enabled = false;
            chartArea1.AxisY.MajorTickMark.LineColor = System.Drawing.Color.Transparent;
            chartArea1.AxisY.Maximum = 100D;
            chartArea1.AxisY.Minimum = 0D;
            chartArea1.AxisY2.LineColor = System.Drawing.Color.Transparent;
            chartArea1.AxisY2.Maximum = 100D;
            chartArea1.AxisY2.Minimum = 0D;
            chartArea1.BackColor = System.Drawing.Color.Transparent;
            chartArea1.BorderColor = System.Drawing.Color.Empty;
            chartArea1.BorderWidth = 0;
            chartArea1.Name = "Default";
            chartArea1.ShadowColor = System.Drawing.Color.Transparent;
            this.cBattery.ChartAreas.Add(chartArea1);
            legend1.BackColor = System.Drawing.Color.Transparent;
            legend1.BorderColor = System.Drawing.Color.Transparent;
            legend1.Enabled = false;
            legend1.Name = "Default";
            this.cBattery.Legends.Add(legend1);
            this.cBattery.Name = "cBattery";
            this.cBattery.Palette = System.Windows.Forms.DataVisualization.Charting.ChartColorPalette.SemiTransparent;
            series1.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            series1.ChartArea = "Default";
            series1.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.StackedColumn;
            series1.Color = System.Drawing.Color.DarkGreen;
            series1.CustomProperties = "DrawingStyle=Cylinder";
            series1.Legend = "Default";
            series1.Name = "Series1";
            series1.Points.Add(dataPoint1);
            series1.XValueType = System.Windows.Forms.DataVisualization.Charting.ChartValueType.Double;
            series1.YValueType = System.Windows.Forms.DataVisualization.Charting.ChartValueType.Double;
            series2.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            series2.ChartArea = "Default";
            series2.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.StackedColumn;
            series2.Color = System.Drawing.Color.Red;
            series2.CustomProperties = "DrawingStyle=Cylinder";
            series2.Legend = "Default";
            series2.Name = "Series2";
            series2.Points.Add(dataPoint2);
            series2.XValueType = System.Windows.Forms.DataVisualization.Charting.ChartValueType.Double;
            series2.YValueType = System.Windows.Forms.DataVisualization.Charting.ChartValueType.Double;
            this.cBattery.Series.Add(series1);
            this.cBattery.Series.Add(series2);
            title1.BorderWidth = 0;
            title1.Name = "Title1";
            title1.Text = "1.22 Volt";
            this.cBattery.Titles.Add(title1);
            // 
            // lSerialL
            // 
            resources.ApplyResources(this.lSerialL, "lSerialL");
            this.lSerialL.Name = "lSerialL";
            // 
            // pMission
            // 
            resources.ApplyResources(this.pMission, "pMission");
            this.pMission.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.pMission.Controls.Add(this.lLengthD);
            this.pMission.Controls.Add(this.lMissionLengthV);
            this.pMission.Controls.Add(this.lMissionLengthL);
            this.pMission.Controls.Add(this.lStepD);
            this.pMission.Controls.Add(this.lTotalAcqV);
            this.pMission.Controls.Add(this.lTotalAcqL);
            this.pMission.Controls.Add(this.lMissionStatusV);
            this.pMission.Controls.Add(this.lMissionStatusL);
            this.pMission.Controls.Add(this.lMissionStepV);
            this.pMission.Controls.Add(this.lMissionStepL);
            this.pMission.Controls.Add(this.lMissionStartV);
            this.pMission.Controls.Add(this.lMissionStartL);
            this.pMission.Controls.Add(this.cMemory);
            this.pMission.Name = "pMission";
            // 
            // lLengthD
            // 
            resources.ApplyResources(this.lLengthD, "lLengthD");
            this.lLengthD.Name = "lLengthD";
            // 
            // lMissionLengthV
            // 
            resources.ApplyResources(this.lMissionLengthV, "lMissionLengthV");
            this.lMissionLengthV.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(220)))), ((int)(((byte)(243)))), ((int)(((byte)(242)))));
            this.lMissionLengthV.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lMissionLengthV.Name = "lMissionLengthV";
            // 
            // lMissionLengthL
            // 
            resources.ApplyResources(this.lMissionLengthL, "lMissionLengthL");
            this.lMissionLengthL.Name = "lMissionLengthL";
            // 
            // lStepD
            // 
            resources.ApplyResources(this.lStepD, "lStepD");
            this.lStepD.Name = "lStepD";
            // 
            // lTotalAcqV
            // 
            resources.ApplyResources(this.lTotalAcqV, "lTotalAcqV");
            this.lTotalAcqV.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(220)))), ((int)(((byte)(243)))), ((int)(((byte)(242)))));
            this.lTotalAcqV.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lTotalAcqV.Name = "lTotalAcqV";
            // 
            // lTotalAcqL
            // 
            resources.ApplyResources(this.lTotalAcqL, "lTotalAcqL");
            this.lTotalAcqL.Name = "lTotalAcqL";
            // 
            // lMissionStatusV
            // 
            resources.ApplyResources(this.lMissionStatusV, "lMissionStatusV");
            this.lMissionStatusV.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(220)))), ((int)(((byte)(243)))), ((int)(((byte)(242)))));
            this.lMissionStatusV.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lMissionStatusV.Name = "lMissionStatusV";
            // 
            // lMissionStatusL
            // 
            resources.ApplyResources(this.lMissionStatusL, "lMissionStatusL");
            this.lMissionStatusL.Name = "lMissionStatusL";
            // 
            // lMissionStepV
            // 
            resources.ApplyResources(this.lMissionStepV, "lMissionStepV");
            this.lMissionStepV.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(220)))), ((int)(((byte)(243)))), ((int)(((byte)(242)))));
            this.lMissionStepV.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lMissionStepV.Name = "lMissionStepV";
            // 
            // lMissionStepL
            // 
            resources.ApplyResources(this.lMissionStepL, "lMissionStepL");
            this.lMissionStepL.Name = "lMissionStepL";
            // 
            // lMissionStartV
            // 
            resources.ApplyResources(this.lMissionStartV, "lMissionStartV");
            this.lMissionStartV.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(220)))), ((int)(((byte)(243)))), ((int)(((byte)(242)))));
            this.lMissionStartV.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lMissionStartV.Name = "lMissionStartV";
            // 
            // lMissionStartL
            // 
            resources.ApplyResources(this.lMissionStartL, "lMissionStartL");
            this.lMissionStartL.Name = "lMissionStartL";
            // 
            // cMemory
            // 
            resources.ApplyResources(this.cMemory, "cMemory");
            this.cMemory.BackColor = System.Drawing.Color.Transparent;
            this.cMemory.BorderSkin.PageColor = System.Drawing.Color.AliceBlue;
            chartArea2.Area3DStyle.Enable3D = true;
            chartArea2.Area3DStyle.Inclination = 46;
            chartArea2.Area3DStyle.LightStyle = System.Windows.Forms.DataVisualization.Charting.LightStyle.Realistic;
            chartArea2.Area3DStyle.Rotation = -90;
            chartArea2.BackColor = System.Drawing.Color.Transparent;
            chartArea2.BorderColor = System.Drawing.Color.Empty;
            chartArea2.Name = "Default";
            this.cMemory.ChartAreas.Add(chartArea2);
            legend2.Enabled = false;
            legend2.Name = "Default";
            this.cMemory.Legends.Add(legend2);
            this.cMemory.Name = "cMemory";
            this.cMemory.Palette = System.Windows.Forms.DataVisualization.Charting.ChartColorPalette.Pastel;
            series3.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            series3.ChartArea = "Default";
            series3.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.Doughnut;
            series3.CustomProperties = "DoughnutRadius=70";
            series3.Legend = "Default";
            series3.Name = "Series1";
            dataPoint3.Color = System.Drawing.Color.FromArgb(((int)(((byte)(248)))), ((int)(((byte)(141)))), ((int)(((byte)(141)))));
            dataPoint4.Color = System.Drawing.Color.FromArgb(((int)(((byte)(186)))), ((int)(((byte)(254)))), ((int)(((byte)(206)))));
            series3.Points.Add(dataPoint3);
            series3.Points.Add(dataPoint4);
            series3.ShadowOffset = 1;
            series3.XValueType = System.Windows.Forms.DataVisualization.Charting.ChartValueType.Double;
            series3.YValueType = System.Windows.Forms.DataVisualization.Charting.ChartValueType.Double;
            this.cMemory.Series.Add(series3);
            title2.Name = "Default Title";
            title2.Text = "% Memory Free";
            this.cMemory.Titles.Add(title2);
            // 
            // tsPressureDisk
            // 
            resources.ApplyResources(this.tsPressureDisk, "tsPressureDisk");
            this.tsPressureDisk.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.tsPressureDisk.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsbConnection,
            this.toolStripSeparator1,
            this.tsbStart,
            this.tsbStop,
            this.tsbDownload,
            this.toolStripSeparator2,
            this.tsProgressBar,
            this.tsbBarometer,
            this.tsbSetup});
            this.tsPressureDisk.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.HorizontalStackWithOverflow;
            this.tsPressureDisk.Name = "tsPressureDisk";
            // 
            // tsbConnection
            // 
            resources.ApplyResources(this.tsbConnection, "tsbConnection");
            this.tsbConnection.Image = global::PressureDisk.Properties.Resources.connect;
            this.tsbConnection.Name = "tsbConnection";
            this.tsbConnection.Click += new System.EventHandler(this.tsbConnection_Click);
            // 
            // toolStripSeparator1
            // 
            resources.ApplyResources(this.toolStripSeparator1, "toolStripSeparator1");
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            // 
            // tsbStart
            // 
            resources.ApplyResources(this.tsbStart, "tsbStart");
            this.tsbStart.Image = global::PressureDisk.Properties.Resources.start;
            this.tsbStart.Name = "tsbStart";
            this.tsbStart.Click += new System.EventHandler(this.tsbStart_Click);
            // 
            // tsbStop
            // 
            resources.ApplyResources(this.tsbStop, "tsbStop");
            this.tsbStop.Image = global::PressureDisk.Properties.Resources.Stop;
            this.tsbStop.Name = "tsbStop";
            this.tsbStop.Click += new System.EventHandler(this.tsbStop_Click);
            // 
            // tsbDownload
            // 
            resources.ApplyResources(this.tsbDownload, "tsbDownload");
            this.tsbDownload.Image = global::PressureDisk.Properties.Resources.Floppy;
            this.tsbDownload.Name = "tsbDownload";
            this.tsbDownload.Click += new System.EventHandler(this.tsbDownload_Click);
            // 
            // toolStripSeparator2
            // 
            resources.ApplyResources(this.toolStripSeparator2, "toolStripSeparator2");
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            // 
            // tsProgressBar
            // 
            resources.ApplyResources(this.tsProgressBar, "tsProgressBar");
            this.tsProgressBar.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.tsProgressBar.Name = "tsProgressBar";
            this.tsProgressBar.Value = 50;
            // 
            // tsbBarometer
            // 
            resources.ApplyResources(this.tsbBarometer, "tsbBarometer");
            this.tsbBarometer.Name = "tsbBarometer";
            // 
            // tsbSetup
            // 
            resources.ApplyResources(this.tsbSetup, "tsbSetup");
            this.tsbSetup.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.tsbSetup.Image = global::PressureDisk.Properties.Resources.GearRed;
            this.tsbSetup.Name = "tsbSetup";
            this.tsbSetup.Click += new System.EventHandler(this.tsbSetup_Click);
            // 
            // bData
            // 
            resources.ApplyResources(this.bData, "bData");
            this.bData.BackColor = System.Drawing.Color.WhiteSmoke;
            this.bData.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.bData.FlatAppearance.BorderColor = System.Drawing.SystemColors.ControlDarkDark;
            this.bData.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.bData.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(194)))), ((int)(((byte)(224)))), ((int)(((byte)(255)))));
            this.bData.Image = global::PressureDisk.Properties.Resources.folder;
            this.bData.Name = "bData";
            this.bData.UseVisualStyleBackColor = false;
            this.bData.Click += new System.EventHandler(this.bData_Click);
            // 
            // PressureDisk
            // 
            resources.ApplyResources(this, "$this");
            this.AllowDrop = true;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.bData);
            this.Controls.Add(this.gbPressureDisk);
            this.Controls.Add(this.gbTests);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "PressureDisk";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.PressureDisk_FormClosing);
            this.Load += new System.EventHandler(this.PressureDisk_Load);
            this.DragDrop += new System.Windows.Forms.DragEventHandler(this.bCalibration_DragDrop);
            this.DragEnter += new System.Windows.Forms.DragEventHandler(this.bCalibration_DragEnter);
            this.gbTests.ResumeLayout(false);
            this.gbTests.PerformLayout();
            this.flpTests.ResumeLayout(false);
            this.gbUNIEN13060.ResumeLayout(false);
            this.gbPressureDisk.ResumeLayout(false);
            this.gbPressureDisk.PerformLayout();
            this.pMeasures.ResumeLayout(false);
            this.pMeasures.PerformLayout();
            this.gbDiagnostics.ResumeLayout(false);
            this.pMain.ResumeLayout(false);
            this.pMain.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cBattery)).EndInit();
            this.pMission.ResumeLayout(false);
            this.pMission.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cMemory)).EndInit();
            this.tsPressureDisk.ResumeLayout(false);
            this.tsPressureDisk.PerformLayout();
            this.ResumeLayout(false);
        }

        /// <summary>
        /// Prepares the language, data folder, settings and device state, runs one tick
        /// synchronously, then probes for a barometer and, when due, for an online update.
        /// </summary>
        public PressureDisk(string[] args)
        {
            this.args = args;
            OnlineUpdater = null;
            ProcessLog = null;

            InitializeComponent();

            // Select language
            switch (Properties.Settings.Default.Language)
            {
                // Setting 1 selects Russian, 2 selects Ukrainian, and any other value selects the
                // invariant culture. From here on, GetString calls on locRM follow the thread's UI
                // culture.
                case 1: System.Threading.Thread.CurrentThread.CurrentUICulture = new CultureInfo("ru"); break;
                case 2: System.Threading.Thread.CurrentThread.CurrentUICulture = new CultureInfo("uk"); break;
                default: System.Threading.Thread.CurrentThread.CurrentUICulture = new CultureInfo(""); break;
            }
            // String table for every status text, hint and message box text used below.
            locRM = new ResourceManager("PressureDisk.Strings", Assembly.GetExecutingAssembly());

            try
            {
                // A failure to create the data folder is swallowed; Save and GetLastMission later
                // rely on the folder existing.
                if (!Directory.Exists(MissionDataPath)) Directory.CreateDirectory(MissionDataPath);
            }
            catch (Exception)
            {
            }

            // While CallUpgrade is true, settings from a previous version are migrated once
            // through Upgrade. The flag is then saved as false even if Upgrade threw, so the
            // migration is attempted only once.
            if (Properties.Settings.Default.CallUpgrade)
            {
                try
                {
                    Properties.Settings.Default.Upgrade();
                }
                catch (Exception)
                {
                }
                Properties.Settings.Default.CallUpgrade = false;
                Properties.Settings.Default.Save();
            }

            // An empty export path defaults to the user's documents folder and is saved
            // immediately.
            if (Properties.Settings.Default.LastExportPath == "")
            {
                Properties.Settings.Default.LastExportPath = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
                Properties.Settings.Default.Save();
            }

            tsbConnection.ToolTipText = locRM.GetString("sHintLink");

            Serving = false;
            CommunicationDevice = null;
            Communication = new SolnoRel.communication();
            PDD = null;
            Retry = 0;
            OldStatus = STATUS.NONE;
            // Starting in WAITING_INTERFACE with OldStatus NONE makes the first UpdateStatus draw
            // every control.
            Status = STATUS.WAITING_INTERFACE;
            LastRead = DateTime.Now;
            // Runs the first tick now instead of a second later. The tick ends by enabling tTimer,
            // and that is what starts the periodic loop.
            tTimer_Tick(null, null);
            // Holding Shift at start-up, or having raf.raf in the current directory, shows and
            // enables the diagnostics group. That group holds the raw readings and the calibration
            // button. Its Enabled state also allows downloading a failed mission, and its Visible
            // state is passed to the Start dialog.
            if((Control.ModifierKeys == Keys.Shift) || File.Exists(Path.Combine(Directory.GetCurrentDirectory(), "raf.raf")))
            {
                gbDiagnostics.Visible = true;
                gbDiagnostics.Enabled = true;
            }
            else
            {
                gbDiagnostics.Visible = false;
                gbDiagnostics.Enabled = false;
            }
            LastPressureValue = float.NaN;
            LastBarometerRequestTime = DateTime.Now.AddDays(-1);

            // Check if barometer exists and initialize it
            barometer = new Barometer();
            // Scans every HID device for the barometer. Devices that cannot be opened or whose
            // attributes cannot be read are skipped. Only a device with the matching vendor and
            // product IDs is connected, and the scan stops at the first one that answers an ID
            // request.
            String[] hidDevices = USBHID.USB_HID.getHidDevices();
            int n;
            for (n = 0; n < hidDevices.Length; n++)
            {
                USBHID.USB_HID hid = null;
                try
                {
                    hid = USBHID.USB_HID.getDeviceFile(hidDevices[n]);
                }
                catch (Exception)
                {
                }
                if (hid == null) continue;
                USBHID.HIDD_ATTRIBUTES hidAttributes = null;
                try
                {
                    hidAttributes = hid.getHidAttributes();
                }
                catch (Exception)
                {
                }
                if (hidAttributes == null) continue;
                // The probe handle is closed before the ID test; a matching device is opened again
                // for the barometer connection.
                hid.close();
                hid = null;

                if (hidAttributes.VendorID != 0x04D8 || hidAttributes.ProductID != 0x003F) continue;
                barometer.connect(USBHID.USB_HID.getDeviceFile(hidDevices[n]));
                BAROMETER_MESSAGE_ID id = new BAROMETER_MESSAGE_ID();
                BAROMETER_MESSAGE received = barometer.usbSendAndWait(id);
                if (received != null) break;
            }

            // n equals the device count only when the loop ended without a break, meaning no
            // barometer answered. This includes the case of no HID devices at all.
            if (n == hidDevices.Length) barometer = null;

            // The first reading is taken now, because LastBarometerRequestTime lies a day in the
            // past.
            UpdateBarometer();

            this.Text = Application.ProductVersion; // Mono answers Control.ProductVersion with its own version

            // Checks online at most once every seven days, or on every start while Ctrl is held.
            // The check time is saved before Check runs, so a check that finds nothing still waits
            // a week.
            if ((DateTime.Now - Properties.Settings.Default.LastUpdateCheck).TotalDays > 7 || ((Control.ModifierKeys & Keys.Control) == Keys.Control))
            {
                //Check for updates on-line
                try
                {
                    this.Cursor = Cursors.WaitCursor;
                    AssemblyName name = Assembly.GetExecutingAssembly().GetName();
                    // The updater gets this assembly's four-part version for comparison and the
                    // server address from settings.
                    OnlineUpdater = new TelnoNiaUpdate("PressureDisk", new TelnoNiaUpdate.VersionNumber(name.Version.Major, name.Version.Minor, name.Version.Build, name.Version.Revision));
                    OnlineUpdater.Server = Properties.Settings.Default.UpdateServer;
                    Properties.Settings.Default.LastUpdateCheck = DateTime.Now;
                    Properties.Settings.Default.Save();
                    // The updater is kept only when Check returns true, so PressureDisk_Load shows
                    // the update dialog only in that case.
                    if (!OnlineUpdater.Check()) OnlineUpdater = null;
                }
                finally
                {
                    this.Cursor = Cursors.Default;
                }
            }
        }

        /// <summary>
        /// Handles the /C automation mode first, then offers a pending update, then records whether
        /// raf.raf exists.
        /// </summary>
        private void PressureDisk_Load(object sender, EventArgs e)
        {
            // /C followed by an existing log file runs an unattended calibration. It loads the
            // log, starts connecting, waits up to 30 seconds for CONNECTED, opens the calibration
            // dialog and closes the form. The argument is matched case-insensitively. A log that
            // fails to load or a connection that does not arrive returns early and leaves the form
            // open.
            if (args != null && args.Length > 1 && args[0].ToUpper().Equals("/C") && File.Exists(args[1]))
            {
                ProcessLog = PROCESSLOG.Load(args[1]);
                if(ProcessLog == null) return;
                tsbConnection_Click(null, null);
                DateTime start = DateTime.Now;
                while ((DateTime.Now - start).TotalSeconds < 30)
                {
                    // DoEvents lets timer ticks run inside this busy loop, since only the tick
                    // moves Status through CONNECTING to CONNECTED.
                    Application.DoEvents();
                    if(Status == STATUS.CONNECTED) break;
                }
                if(Status != STATUS.CONNECTED) return;
                // A null sender bypasses the Shift or raf.raf requirement in bCalibration_Click.
                bCalibration_Click(null, null);
                Close();
            }
            if (OnlineUpdater != null)
            {
                // Accepting the dialog installs the update and exits the application.
                if (new OnlineUpdate(OnlineUpdater).ShowDialog() == DialogResult.OK)
                {
                    OnlineUpdater.Update();
                    Application.Exit();
                }
            }
            raf = File.Exists(Path.Combine(Directory.GetCurrentDirectory(), "raf.raf"));
        }

        /// <summary>
        /// Refreshes the barometer reading on the toolbar at most every 30 seconds, trying up to
        /// five requests per refresh. When all five fail, the request time is not advanced, so the
        /// next tick tries again. For example, a reply of 1013 becomes 1.013 and shows as 1.013
        /// bar.
        /// </summary>
        private void UpdateBarometer()
        {
            if (barometer != null)
            {
                if ((DateTime.Now - LastBarometerRequestTime).TotalSeconds > 30)
                {
                    if (!tsbBarometer.Visible) tsbBarometer.Visible = true;
                    for (int n = 0; n < 5; ++n)
                    {
                        BAROMETER_MESSAGE_VALUES request = new BAROMETER_MESSAGE_VALUES();
                        BAROMETER_MESSAGE response = barometer.usbSendAndWait(request);
                        if (response == null) continue;
                        BAROMETER_MESSAGE_VALUES bmv = (BAROMETER_MESSAGE_VALUES)response;
                        if (bmv == null) continue;
                        LastPressureValue = bmv.pressure;
                        tsbBarometer.Text = (LastPressureValue / 1000.0).ToString("####0.000 bar");
                        LastBarometerRequestTime = DateTime.Now;
                        break;
                    }
                }
            }
            else
            {
                // Without a barometer, the button is hidden and its text reset to a placeholder.
                if (tsbBarometer.Visible) tsbBarometer.Visible = false;
                tsbBarometer.Text = "-.--- bar";
            }
        }

        /// <summary>
        /// Sets up the toolbar, the three panels and the progress bar for the current Status, and
        /// does nothing when Status equals OldStatus. It runs after every tick, so a state change
        /// made by a click handler appears on the next tick.
        /// </summary>
        private void UpdateStatus()
        {
            if (Status == OldStatus) return; // Nothing has changed

            switch (Status)
            {
                case STATUS.WAITING_INTERFACE:
                    gbPressureDisk.Text = "[ " + locRM.GetString("sInfoInterface") + " ]";
                    tsbConnection.Text = locRM.GetString("sLink");
                    tsbConnection.ToolTipText = locRM.GetString("sHintLink");
                    tsbConnection.Enabled = false;
                    tsbDownload.Text = locRM.GetString("sDownload");
                    tsbDownload.ToolTipText = locRM.GetString("sHintDownload");
                    tsbDownload.Enabled = false;
                    tsbStart.Enabled = false;
                    tsbStop.Enabled = false;
                    pMain.Visible = false;
                    pMission.Visible = false;
                    pMeasures.Visible = false;
                    tsProgressBar.Value = 0;
                    tsProgressBar.Visible = false;
                    break;

                case STATUS.NOT_CONNECTED:
                    // For an RS232HD link, the serial number returned by that device is appended
                    // to the group caption.
                    string s = "[ " + locRM.GetString("sInfoConnect") + " ]";
                    if(CommunicationDevice is SolnoRel.deviceRS232HD) s += " " + ((SolnoRel.deviceRS232HD)CommunicationDevice).getSerialNumber();
                    gbPressureDisk.Text = s;
                    tsbConnection.Text = locRM.GetString("sLink");
                    tsbConnection.ToolTipText = locRM.GetString("sHintLink");
                    tsbConnection.Enabled = true;
                    tsbDownload.Text = locRM.GetString("sDownload");
                    tsbDownload.ToolTipText = locRM.GetString("sHintDownload");
                    tsbDownload.Enabled = false;
                    tsbStart.Enabled = false;
                    tsbStop.Enabled = false;
                    pMain.Visible = false;
                    pMission.Visible = false;
                    pMeasures.Visible = false;
                    tsProgressBar.Value = 0;
                    tsProgressBar.Visible = false;
                    break;

                case STATUS.TRY_TO_CONNECT:
                    gbPressureDisk.Text = "[ " + locRM.GetString("sInfoSeeking") + " ]";
                    tsbConnection.Text = locRM.GetString("sLink");
                    tsbConnection.ToolTipText = locRM.GetString("sHintLink");
                    tsbConnection.Enabled = false;
                    tsbDownload.Text = locRM.GetString("sDownload");
                    tsbDownload.ToolTipText = locRM.GetString("sHintDownload");
                    tsbDownload.Enabled = false;
                    tsbStart.Enabled = false;
                    tsbStop.Enabled = false;
                    pMain.Visible = false;
                    pMission.Visible = false;
                    pMeasures.Visible = false;
                    // Progress shows how much of the retry allowance is used, clamped to the bar
                    // range; Retry 2 of MAX_RETRY 5 gives 40.
                    int value = (100 * Retry) / MAX_RETRY;
                    if (value < tsProgressBar.Minimum) value = tsProgressBar.Minimum;
                    if (value > tsProgressBar.Maximum) value = tsProgressBar.Maximum;
                    tsProgressBar.Value = value;
                    tsProgressBar.Visible = true;
                    break;

                case STATUS.CONNECTING:
                    gbPressureDisk.Text = "[ " + locRM.GetString("sInfoLinking") + " ]";
                    tsbConnection.Text = locRM.GetString("sLink");
                    tsbConnection.ToolTipText = locRM.GetString("sHintLink");
                    tsbConnection.Enabled = false;
                    tsbDownload.Text = locRM.GetString("sDownload");
                    tsbDownload.ToolTipText = locRM.GetString("sHintDownload");
                    tsbDownload.Enabled = false;
                    tsbStart.Enabled = false;
                    tsbStop.Enabled = false;
                    pMain.Visible = false;
                    pMission.Visible = false;
                    pMeasures.Visible = false;
                    tsProgressBar.Visible = true;
                    break;

                case STATUS.CONNECTED:
                    // Entering CONNECTED fills every panel from PDD, which the CONNECTING tick has
                    // just linked; PDD must be non-null here.
                    gbPressureDisk.Text = "";
                    tsbConnection.Text = locRM.GetString("sUnlik");
                    tsbConnection.ToolTipText = locRM.GetString("sHintUnlink");
                    tsbConnection.Enabled = true;
                    tsbDownload.Text = locRM.GetString("sDownload");
                    tsbDownload.ToolTipText = locRM.GetString("sHintDownload");
                    // With diagnostics enabled, a mission whose flags are exactly READ_FAILURE or
                    // FIRMWARE_NOT_SUPPORTED can still be downloaded. Otherwise a download needs
                    // at least one stored acquisition.
                    if(gbDiagnostics.Enabled && (PDD.Mission.flags == PressureDiskDevice.VelvirexMissionFlags.READ_FAILURE || PDD.Mission.flags == PressureDiskDevice.VelvirexMissionFlags.FIRMWARE_NOT_SUPPORTED))
                    {
                        tsbDownload.Enabled = true;
                    }
                    else
                    {
                        tsbDownload.Enabled = (PDD.totalAcq != 0);
                    }
                    tsbStart.Enabled = false;
                    tsbStop.Enabled = false;
                    bData.Enabled = true;
                    lSerialV.Text = PDD.serial.ToString("0000000000");
                    lCalibrationV.Text = PDD.E2Calibration.ToString();
                    // The expiry warning appears when the calibration date stored in E2Calibration
                    // is more than 365 whole days old.
                    lExpiryWarning.Visible = (DateTime.Now - PDD.E2Calibration).Days > 365;
                    gbDiagnostics.Text = locRM.GetString("sFirmware") + PDD.Version;
                    // These two flags are compared for equality, not tested as bits, while
                    // DISABLED and MEM_FULL below are bit tests. A failed or stopped mission
                    // allows a new start.
                    if (PDD.Mission.flags == PressureDiskDevice.VelvirexMissionFlags.READ_FAILURE || PDD.Mission.flags == PressureDiskDevice.VelvirexMissionFlags.FIRMWARE_NOT_SUPPORTED)
                    {
                        lMissionStartV.Text = "";
                        lMissionStatusV.Text = locRM.GetString("sFlagsFailure");
                        tsbStart.Enabled = true;
                    }
                    else
                    {
                        if ((PDD.Mission.flags & PressureDiskDevice.VelvirexMissionFlags.DISABLED) != 0)
                        {
                            lMissionStartV.Text = PDD.Mission.epoch.ToString();
                            lMissionStatusV.Text = locRM.GetString("sStatusStopped");
                            tsbStart.Enabled = true;
                        }
                        else
                        {
                            lMissionStartV.Text = PDD.Mission.epoch.ToString();
                            if ((PDD.Mission.flags & PressureDiskDevice.VelvirexMissionFlags.MEM_FULL) != 0)
                            {
                                lMissionStatusV.Text = locRM.GetString("sStatusMemoryFull");
                                tsbStart.Enabled = true;
                            }
                            else
                            {
                                // A mission time past the start offset means recording has begun.
                                // Otherwise the status shows the planned start, computed as epoch
                                // plus start seconds.
                                if (PDD.Mission.time > PDD.Mission.start)
                                {
                                    lMissionStatusV.Text = locRM.GetString("sStatusRecording");
                                }
                                else
                                {
                                    lMissionStatusV.Text = locRM.GetString("sStatusWaiting") + " " + PDD.Mission.epoch.AddSeconds(PDD.Mission.start).ToString();
                                }
                            }
                            // Stop is offered for any mission that is not disabled, including
                            // full-memory and waiting ones.
                            tsbStop.Enabled = true;
                        }
                    }
                    // Display mission step
                    uint period = PDD.Mission.period;
                    // Splits the period in seconds into days-hours:minutes.seconds without zero
                    // padding; 90061 gives 1, 1, 1 and 1, shown as 1-1:1.1.
                    uint days = period / (24 * 60 * 60);
                    uint hours = (period - (days * 24 * 60 * 60)) / (60 * 60);
                    uint minutes = (period - (days * 24 * 60 * 60) - (hours * 60 * 60)) / 60;
                    uint seconds = (period % 60);
                    lMissionStepV.Text = days + "-" + hours + ":" + minutes + "." + seconds;

                    // Display mission length
                    if (PDD.Mission.stop != 0xFFFFFFFF)
                    {
                        // A stop of 0xFFFFFFFF hides the length labels. Otherwise the length is
                        // stop minus start in seconds, formatted like the step.
                        uint missionLength = (PDD.Mission.stop - PDD.Mission.start);
                        days = missionLength / (24 * 60 * 60);
                        hours = (missionLength - (days * 24 * 60 * 60)) / (60 * 60);
                        minutes = (missionLength - (days * 24 * 60 * 60) - (hours * 60 * 60)) / 60;
                        seconds = (missionLength % 60);
                        lMissionLengthV.Text = days + "-" + hours + ":" + minutes + "." + seconds;
                        lMissionLengthL.Visible = true;
                        lMissionLengthV.Visible = true;
                        lLengthD.Visible = true;
                    }
                    else
                    {
                        lMissionLengthV.Text = "";
                        lMissionLengthL.Visible = false;
                        lMissionLengthV.Visible = false;
                        lLengthD.Visible = false;
                    }

                    lTotalAcqV.Text = PDD.totalAcq.ToString();
                    if (PDD.flashSize != 0)
                    {
                        // flashSize / 4 is taken as the capacity in acquisitions. With totalAcq
                        // 2000 and flashSize 16000, Busy is 2000*100/4000 = 50 and Free is 50; the
                        // uint division truncates.
                        uint Busy = (PDD.totalAcq * 100) / (PDD.flashSize / 4);
                        uint Free = 100 - Busy;

                        // Point 0 of the doughnut holds the used share and point 1 the free share,
                        // matching the two points built in InitializeComponent.
                        cMemory.Series[0].Points[0].SetValueY(Busy);
                        cMemory.Series[0].Points[1].SetValueY(Free);
                        cMemory.Titles[0].Text = Free.ToString() + "% " + locRM.GetString("sMemoryFree");
                        cMemory.Visible = true;
                    }
                    else
                    {
                        cMemory.Visible = false;
                    }

                    if (!double.IsNaN(PDD.BatteryLevel))
                    {
                        lBattery.Text = PDD.BatteryLevel.ToString("0.0") + " Volt";
                        // Clamps the voltage to 0..3 and maps it to percent. For example, 2.4 V
                        // gives Busy 80 and Free 20, and any level under 3 turns the title red.
                        double level = PDD.BatteryLevel;
                        if (level > 3) level = 3;
                        if (level <= 0) level = 0;
                        uint Busy = (uint)((level * 100) / 3);
                        uint Free = 100 - Busy;

                        cBattery.Titles[0].Text = PDD.BatteryLevel.ToString("0.0") + " Volt";
                        if (level < 3) cBattery.Titles[0].ForeColor = Color.Red;
                        else cBattery.Titles[0].ForeColor = Color.Black;

                        cBattery.Series[0].Points[0].SetValueY(Busy);
                        cBattery.Series[1].Points[0].SetValueY(Free);
                        cBattery.Visible = true;
                    }
                    else
                    {
                        cBattery.Visible = false;
                    }

                    lPUnit.Text = "";
                    // Humidity models show the relative humidity unit and the others show bar;
                    // Pirani models replace this with mBar below.
                    if (PDD.isHumyDisk) lPUnit.Text = locRM.GetString("sRH"); else lPUnit.Text = locRM.GetString("sBar");

                    // Temperature value and unit are hidden for MODEL_PIRANI devices unless raf is
                    // true.
                    lTValue.Visible = ((PDD.model & PressureDiskDevice.DEVICE_MODEL_MASK) != PressureDiskDevice.MODEL_PIRANI || raf);
                    lTUnit.Visible = ((PDD.model & PressureDiskDevice.DEVICE_MODEL_MASK) != PressureDiskDevice.MODEL_PIRANI || raf);

                    pMain.Visible = true;
                    pMission.Visible = true;
                    pMeasures.Visible = true;
                    tsProgressBar.Visible = false;
                    
                    // Pirani models also get a 19-point unit font; new Font objects are created
                    // each time CONNECTED is drawn.
                    if (PDD.isPirani)
                    {
                        lPUnit.Text = "mBar";
                        lPUnit.Font = new Font(lPUnit.Font.FontFamily, 19, lPUnit.Font.Style);
                        lTUnit.Font = new Font(lTUnit.Font.FontFamily, 19, lTUnit.Font.Style);
                    }

                    break;

                case STATUS.DOWNLOADING:
                    // While downloading, the download button turns into an abort button, unlink
                    // and data access are disabled, and the progress bar stays visible.
                    gbPressureDisk.Text = "[ " + locRM.GetString("sInfoDownloading") + " ]";
                    tsbConnection.Text = locRM.GetString("sUnlik");
                    tsbConnection.ToolTipText = locRM.GetString("sHintUnlink");
                    tsbConnection.Enabled = false;
                    tsbDownload.Text = locRM.GetString("sAbort");
                    tsbDownload.ToolTipText = locRM.GetString("sHintAbort");
                    tsbDownload.Enabled = true;
                    tsbStart.Enabled = false;
                    tsbStop.Enabled = false;
                    bData.Enabled = false;
                    pMain.Visible = true;
                    pMission.Visible = true;
                    pMeasures.Visible = true;
                    tsProgressBar.Visible = true;
                    break;
            }
            // Recording the drawn state turns later calls into no-ops until Status changes or
            // OldStatus is reset to NONE.
            OldStatus = Status;
        }

        /// <summary>
        /// Runs one step of the connection state machine, then redraws and refreshes the barometer.
        /// The timer is stopped for the whole step and Serving blocks re-entry, because steps can
        /// block on the device or open modal dialogs. Messages keep being processed during those
        /// waits.
        /// </summary>
        private void tTimer_Tick(object sender, EventArgs e)
        {
            if (Serving) return;

            Serving = true;
            tTimer.Enabled = false; // Pause timer so to avoid blocking its execution

            switch (Status)
            {
                case STATUS.WAITING_INTERFACE:
                    // try to open first available port
                    if (CommunicationDevice != null)
                    {
                        // Any leftover port is closed, ignoring errors, before a fresh search.
                        try { CommunicationDevice.close(); }
                        catch (Exception) { }
                        CommunicationDevice = null;
                    }

                    try
                    {
                        // An RS232HD adapter is tried first on its first listed device at 9600
                        // baud. A missing device, a failed open or an exception falls through to
                        // the USB search.
                        CommunicationDevice = new SolnoRel.deviceRS232HD();
                        String[] list = CommunicationDevice.listDevices();
                        if (list.Length > 0)
                        {
                            if (!CommunicationDevice.open(0, 9600))
                                CommunicationDevice = null;
                        }
                        else CommunicationDevice = null;
                    }
                    catch (Exception)
                    {
                        CommunicationDevice = null;
                    }

                    if (CommunicationDevice == null)
                    {
                        try
                        {
                            SolnoRel.device temp = new SolnoRel.deviceUSB();
                            String[] list = temp.listDevices();
                            // Every USB entry whose name starts with SDI or RCI is opened. When
                            // several match, the last one opened stays as CommunicationDevice. Only
                            // an entry that opens successfully is kept.
                            for (int i = 0; i < list.Length; i++)
                            {
                                if (list[i].StartsWith("SDI") || list[i].StartsWith("RCI"))
                                {
                                    SolnoRel.device candidate = new SolnoRel.deviceUSB();
                                    if (candidate.open(i, 9600)) CommunicationDevice = candidate;
                                }
                            }
                        }
                        catch (Exception)
                        {
                            CommunicationDevice = null;
                        }
                    }

                    if (CommunicationDevice != null)
                    {
                        // While idle, the line is set false if it reads true; TRY_TO_CONNECT sets
                        // it true. The shared Communication object then reads through this device
                        // for every PressureDiskDevice created later.
                        if (CommunicationDevice.getLine()) CommunicationDevice.setLine(false);
                        Communication.setReaderPort(CommunicationDevice);
                        Status = STATUS.NOT_CONNECTED;
                    }
                    break;

                case STATUS.NOT_CONNECTED:
                    // if communication is lost then set again to WAITING_INTERFACE
                    if (CommunicationDevice == null) Status = STATUS.WAITING_INTERFACE;
                    else if (CommunicationDevice.getLine()) CommunicationDevice.setLine(false);
                    break;

                case STATUS.TRY_TO_CONNECT:
                    // Each tick in this state makes sure the line is true and polls Check once.
                    if (!CommunicationDevice.getLine()) CommunicationDevice.setLine(true);
                    if (PDD == null)
                    {
                        Status = STATUS.NOT_CONNECTED; // if userd aborted connection
                    }
                    else if (PDD.Check())
                    {
                        Status = STATUS.CONNECTING;
                    }
                    else
                    {
                        // The bar shows the count before this failure, so failures at Retry 0 to 5
                        // display 0 to 100. The sixth failed Check raises Retry to 6 and gives up
                        // to NOT_CONNECTED.
                        int value = (100 * Retry) / MAX_RETRY;
                        if (value < tsProgressBar.Minimum) value = tsProgressBar.Minimum;
                        if (value > tsProgressBar.Maximum) value = tsProgressBar.Maximum;
                        tsProgressBar.Value = value;
                        Retry++;
                        if (Retry > MAX_RETRY) Status = STATUS.NOT_CONNECTED;
                    }
                    break;

                case STATUS.CONNECTING:
                    tsProgressBar.Value = 0;
                    // The progress reporter is attached before Link so that Link can drive
                    // tsProgressBar from 0. A false result or an exception from Link goes back to
                    // NOT_CONNECTED.
                    PDD.progress = new PDProgress(tsProgressBar);
                    try
                    {
                        if (!PDD.Link())
                        {
                            Status = STATUS.NOT_CONNECTED;
                        }
                        else
                        {
                            Status = STATUS.CONNECTED;
                        }
                    }
                    catch (Exception)
                    {
                        Status = STATUS.NOT_CONNECTED;
                    }
                    LastRead = DateTime.Now.AddSeconds(-READ_INTERVAL);
                    break;

                case STATUS.CONNECTED:
                    // Reads at most every READ_INTERVAL seconds; a null result shows dashes in
                    // both value labels.
                    if ((DateTime.Now - LastRead).TotalSeconds >= READ_INTERVAL)
                    {
                        PressureDiskRead values = PDD.getCurrentRead();
                        if (values != null)
                        {
                            ushort rawTemp = 0;
                            // Channel 0 feeds the temperature labels and channel 1 the pressure or
                            // humidity labels. Each channel has its own error code, where 0 means
                            // the value is valid.
                            if (values.error[0] == 0)
                            {
                                if (PDD.isHumyDisk)
                                {
                                    lTRaw.Text = values.value[0].ToString();
                                    lTValue.Text = PDD.HYTCount2Celsius(values.value[0], false).ToString();
                                    // The no-calibration check box appears only for humidity
                                    // models where both RHTempUseHCalibration and
                                    // RHTempUseTCalibration return true. Its state is read when a
                                    // download finishes.
                                    cNoCalibration.Visible = PDD.RHTempUseHCalibration() && PDD.RHTempUseTCalibration();
                                }
                                else
                                {
                                    cNoCalibration.Visible = false;
                                    // On low-power models, the raw label shows the value converted
                                    // through TinyPositiveFloat, while countsToCelsius still
                                    // receives the raw ushort.
                                    if ((PDD.model & PressureDiskDevice.DEVICE_MODEL_LOWPOWER) == PressureDiskDevice.DEVICE_MODEL_LOWPOWER)
                                        lTRaw.Text = ((double)new TinyPositiveFloat(values.value[0])).ToString();
                                    else
                                        lTRaw.Text = values.value[0].ToString();
                                    try
                                    {
                                        // rawTemp is set only here, so when channel 0 reports an
                                        // error, the pressure conversion below receives 0.
                                        rawTemp = values.value[0];
                                        lTValue.Text = PDD.countsToCelsius(rawTemp).ToString();
                                    }
                                    catch (Exception)
                                    {
                                        lTValue.Text = "---.--";
                                    }
                                }
                            }
                            else
                            {
                                // The code is shown as E followed by the number, with a short text
                                // in the raw label for codes 1 to 8; other codes leave the raw
                                // label unchanged.
                                lTValue.Text = "E " + values.error[0];
                                switch (values.error[0])
                                {
                                    case 1: lTRaw.Text = "not started"; break;
                                    case 2: lTRaw.Text = "not done"; break;
                                    case 3: lTRaw.Text = "fail charge"; break;
                                    case 4: lTRaw.Text = "fail discharge"; break;
                                    case 5: lTRaw.Text = "fail ref"; break;
                                    case 6: lTRaw.Text = "fail NTC1"; break;
                                    case 7: lTRaw.Text = "unknown"; break;
                                    case 8: lTRaw.Text = "overflow"; break;
                                }
                            }

                            if (values.error[1] == 0)
                            {
                                try
                                {
                                    if (PDD.isHumyDisk)
                                    {
                                        lPRaw.Text = values.value[1].ToString();
                                        // Relative humidity needs the temperature in kelvin, so
                                        // channel 0 is converted again here and 273.15 is added.
                                        lPValue.Text = PDD.HYTCount2RH(values.value[1],
                                                (float)(PDD.HYTCount2Celsius(values.value[0], false) + 273.15f), false).ToString();
                                    }
                                    else if (PDD.isPirani)
                                    {
                                        lPRaw.Text = values.value[1].ToString();
                                        // The Pirani conversion receives channel 0's raw count
                                        // directly as its second argument, and the result is shown
                                        // with three decimals.
                                        lPValue.Text = (PDD.countsToPascal(values.value[1], values.value[0])).ToString("0.000");
                                    }
                                    else
                                    {
                                        lPRaw.Text = values.value[1].ToString();
                                        // Standard models convert using the temperature in kelvin
                                        // and divide pascals by 100000 to show bar; for example,
                                        // 101325 Pa shows as 1.013.
                                        lPValue.Text = (PDD.countsToPascal(values.value[1], PDD.countsToKelvin(rawTemp)) / 100000).ToString("0.000");
                                    }
                                }
                                catch (Exception)
                                {
                                    lPValue.Text = "-.---";
                                }
                            }
                            else
                            {
                                // Codes 1 to 3 get a short text in the raw label; other codes
                                // leave it unchanged.
                                lPValue.Text = "E " + values.error[1];
                                switch (values.error[1])
                                {
                                    case 1: lPRaw.Text = "timeout"; break;
                                    case 2: lPRaw.Text = "overflow"; break;
                                    case 3: lPRaw.Text = "underflow"; break;
                                }
                            }
                        }
                        else
                        {
                            lTValue.Text = "---.--";
                            lPValue.Text = "---.--";
                        }
                        LastRead = DateTime.Now;
                    }
                    break;

                case STATUS.DOWNLOADING:
                    // Verify current status
                    if (PDD.DownloadStatus == PressureDiskDevice.DOWNLOAD_STATUS.DNL_RUNNING) break;
                    // A running download keeps DOWNLOADING, because the break above leaves the
                    // outer switch. Any finished state, whether done, aborted, failed or none,
                    // returns to CONNECTED after this switch.
                    switch (PDD.DownloadStatus)
                    {
                        case PressureDiskDevice.DOWNLOAD_STATUS.DNL_DONE:
                            // For humidity models, coeffsToE2ROM is called before saving. With the
                            // no-calibration box checked, ntcA and parallelResistor are first set
                            // to 1.
                            if(PDD.isHumyDisk) 
                            {
                                if (cNoCalibration.Checked)
                                {
                                    PDD.ntcA = 1;
                                    PDD.parallelResistor = 1;
                                }
                                PDD.coeffsToE2ROM();
                            }
                            // An empty path from Save skips the viewer.
                            string path = PDD.Save(MissionDataPath);
                            if (path != "")
                            {
                                UNI_EN_13060_10_2 form = new UNI_EN_13060_10_2(path, (Control.ModifierKeys == Keys.Shift),null);
                                form.ShowDialog();
                                // The viewer can switch to another file. While its FileName
                                // differs case-insensitively from the file it was opened with, a
                                // new viewer opens on that file. Whether Shift is held at each
                                // opening is passed as the second argument.
                                while (!path.ToUpper().Equals(form.FileName.ToUpper()))
                                {
                                    path = form.FileName;
                                    form = new UNI_EN_13060_10_2(path, (Control.ModifierKeys == Keys.Shift), null);
                                    form.ShowDialog();
                                }
                            }
                            break;

                        case PressureDiskDevice.DOWNLOAD_STATUS.DNL_ABORTED: break;
                        case PressureDiskDevice.DOWNLOAD_STATUS.DNL_ERROR: break;
                        case PressureDiskDevice.DOWNLOAD_STATUS.DNL_NONE: break;
                    }
                    Status = STATUS.CONNECTED; // return to previous status
                    break;
            }

            UpdateStatus();
            UpdateBarometer();
            // Enabling the timer here restarts its interval, so the next tick comes a full second
            // after this one finished.
            tTimer.Enabled = true;
            Serving = false;
        }

        /// <summary>
        /// Toggles the link. From NOT_CONNECTED it creates a new device object on the shared
        /// Communication and leaves the search to the timer through TRY_TO_CONNECT. From any other
        /// state it unlinks, ignoring errors, drops PDD and clears the readings.
        /// </summary>
        private void tsbConnection_Click(object sender, EventArgs e)
        {
            if (Status == STATUS.NOT_CONNECTED)
            {
                tsProgressBar.Value = 0;
                Retry = 0;
                PDD = new PressureDiskDevice(Communication);
                Status = STATUS.TRY_TO_CONNECT;
            }
            else
            {
                try
                {
                    if (PDD != null) PDD.Unlink();
                }
                catch (Exception)
                {
                }
                PDD = null;
                Status = STATUS.NOT_CONNECTED;
                lTValue.Text = "---.--";
                lPValue.Text = "---.--";
                lTRaw.Text = "";
                lPRaw.Text = "";
            }
        }

        /// <summary>
        /// Stops the mission, then sets CONNECTING and resets OldStatus to NONE. The next tick
        /// relinks through PDD.Link and fully redraws the panels, even though Status returns to
        /// CONNECTED.
        /// </summary>
        private void tsbStop_Click(object sender, EventArgs e)
        {
            if (Status != STATUS.CONNECTED || PDD == null) return;
            PDD.stopMission();
            Status = STATUS.CONNECTING;
            OldStatus = STATUS.NONE;
        }

        private void tsbStart_Click(object sender, EventArgs e)
        {
            // The Start dialog is shown over the mission panel. Trigger options are offered only
            // when the device allows them and the model is not MODEL_PIRANI.
            Start f = new Start(Properties.Settings.Default.LastRate, gbDiagnostics.Visible, PDD.Mission.can_stop, PDD.Mission.can_trigger && ((PDD.model & PressureDiskDevice.DEVICE_MODEL_MASK) != PressureDiskDevice.MODEL_PIRANI), PDD.Mission.can_start_manually);
            f.Location = pMission.PointToScreen(new Point(1,1));
            if (f.ShowDialog() != DialogResult.OK) return;
            // The chosen period is saved as the default for the next dialog.
            if (f.Period != Properties.Settings.Default.LastRate)
            {
                Properties.Settings.Default.LastRate = f.Period;
                Properties.Settings.Default.Save();
            }
            // start is an offset in seconds from epoch, which is set to now below, and is rounded
            // up by one; a start 90.4 seconds ahead gives 1 + 90 = 91. A time that is not in the
            // future gives 0.
            if (f.Starting > DateTime.Now)
                PDD.Mission.start = 1 + (uint)(f.Starting - DateTime.Now).TotalSeconds;
            else
                PDD.Mission.start = 0;
            PDD.Mission.flags = 0;
            PDD.Mission.epoch = DateTime.Now;
            PDD.Mission.period = f.Period;
            PDD.Mission.time = 0;
            PDD.Mission.next = 0;
            PDD.Mission.averages = (UInt16)f.nudAT.Value;
            PDD.Mission.averages2 = (UInt16)f.nudAP.Value;
            // stop is computed from the start offset before the manual-start and trigger branches
            // replace start with uint.MaxValue.
            PDD.Mission.stop = PDD.Mission.start + f.Stop;
            if (f.Calib) {
                PDD.Mission.flags |= PressureDiskDevice.VelvirexMissionFlags.CAL_WARNING_ENABLE;
            }
            // Manual start and temperature trigger both set start to uint.MaxValue and checkPeriod
            // to 60; if both are chosen, both flags are set.
            if (f.ManualStart)
            {
                PDD.Mission.flags |= PressureDiskDevice.VelvirexMissionFlags.NEW_MISSION;
                PDD.Mission.checkPeriod = 60;
                PDD.Mission.start = uint.MaxValue;
            }
            // A TemperatureStart that is not NaN enables a temperature trigger. Humidity models
            // and models with parallelResistor 0 get RH_TEMP_TRG, and the others get
            // TEMPERATURE_TRG. The threshold is converted to counts and, on low-power models,
            // packed as a TinyPositiveFloat.
            if (!double.IsNaN(f.TemperatureStart))
            {
                if (PDD.isHumyDisk)
                {
                    PDD.Mission.flags |= PressureDiskDevice.VelvirexMissionFlags.RH_TEMP_TRG;
                }
                else
                {
                    if (PDD.parallelResistor == 0) {
                        PDD.Mission.flags |= PressureDiskDevice.VelvirexMissionFlags.RH_TEMP_TRG;
                    }
                    else
                        PDD.Mission.flags |= PressureDiskDevice.VelvirexMissionFlags.TEMPERATURE_TRG;
                }
                if ((PDD.model & PressureDiskDevice.DEVICE_MODEL_LOWPOWER) == PressureDiskDevice.DEVICE_MODEL_LOWPOWER)
                    PDD.Mission.checkTrigger = (new TinyPositiveFloat((float)PDD.celsiusToCounts(f.TemperatureStart))).value;
                else
                    PDD.Mission.checkTrigger = (ushort)PDD.celsiusToCounts(f.TemperatureStart);
                PDD.Mission.checkPeriod = 60;
                PDD.Mission.start = uint.MaxValue;
            }
            try
            {
                // SolnoRel.error exceptions from sending are swallowed. Either way the state goes
                // to CONNECTING with a forced redraw, so the panels are rebuilt after relinking.
                PDD.startMission(PDD.Mission);
                // Devices whose serial maps to PRESSUREDISKV or PRESSUREDISKV05 get an extra
                // localized warning after the start is sent.
                if (PDD.TypeFromSerial(PDD.E2serial) == PressureDiskDevice.VelvirexDeviceType.PRESSUREDISKV || PDD.TypeFromSerial(PDD.E2serial) == PressureDiskDevice.VelvirexDeviceType.PRESSUREDISKV05)
                {
                    MessageBox.Show(locRM.GetString("sPressureDiskVWarning"), locRM.GetString("sWarning"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }
            catch (SolnoRel.error)
            {
            }
            Status = STATUS.CONNECTING;
            OldStatus = STATUS.NONE;
        }

        /// <summary>
        /// Returns the .DAT file in MissionDataPath with the newest write time, or an empty string
        /// when there is none. The extension is matched case-insensitively. Only a strictly later
        /// time replaces the current pick, so among equal times the first file listed wins.
        /// </summary>
        private string GetLastMission()
        {
            DateTime last = DateTime.MinValue;
            string res = "";
            string[] files = Directory.GetFiles(MissionDataPath);
            for (int n = 0; n < files.Length; n++)
            {
                String path = files[n];
                String ext = Path.GetExtension(path).ToUpper();
                if (ext.Equals(".DAT") && (File.GetLastWriteTime(path) > last))
                {
                    last = File.GetLastWriteTime(path);
                    res = path;
                }
            }
            return res;
        }

        /// <summary>
        /// While a download runs, the button aborts it. Otherwise, if the device reports no
        /// acquisitions, as when diagnostics allow downloading a failed mission, the Start dialog
        /// supplies epoch and period. totalAcq is then set to the full capacity flashSize / 4. The
        /// download then starts and the timer watches it in DOWNLOADING.
        /// </summary>
        private void tsbDownload_Click(object sender, EventArgs e)
        {
            if (PDD.DownloadStatus == PressureDiskDevice.DOWNLOAD_STATUS.DNL_RUNNING)
            {
                PDD.AbortDownload();
                Status = STATUS.CONNECTED;
            }
            else
            {
                if (PDD.totalAcq == 0)
                {
                    Start f = new Start(Properties.Settings.Default.LastRate, gbDiagnostics.Visible, PDD.Mission.can_stop, PDD.Mission.can_trigger, PDD.Mission.can_start_manually);
                    f.Location = pMission.PointToScreen(new Point(1, 1));
                    if (f.ShowDialog() != DialogResult.OK) return;
                    PDD.Mission.epoch = f.Starting;
                    PDD.Mission.period = f.Period;
                    PDD.totalAcq = PDD.flashSize / 4;
                }
                PDD.StartDownload();
                Status = STATUS.DOWNLOADING;
            }
        }

        /// <summary>
        /// A double-click on the temperature unit while Shift is held opens the FENTANOR.fentanor
        /// dialog.
        /// </summary>
        private void lTUnit_DoubleClick(object sender, EventArgs e)
        {
            if ((Control.ModifierKeys == Keys.Shift)) new FENTANOR.fentanor().ShowDialog();
        }

        /// <summary>
        /// A user click opens calibration only with Shift held or raf.raf present; a null sender,
        /// as in /C mode, skips that check. The handler waits for a running tick to finish and
        /// stops the timer while the modal Calibration dialog uses PDD. It restarts the timer
        /// afterwards even if the dialog throws.
        /// </summary>
        private void bCalibration_Click(object sender, EventArgs e)
        {
            if(!File.Exists(Path.Combine(Directory.GetCurrentDirectory(), "raf.raf")))
            {
                if(sender != null && Control.ModifierKeys != Keys.Shift) return;
            }
            try
            {
                while(Serving) System.Threading.Thread.Sleep(100);
                tTimer.Enabled = false;
                new Calibration(PDD, ProcessLog).ShowDialog();
            }
            catch(Exception)
            {
            }
            tTimer.Enabled = true;
        }

        /// <summary>
        /// Opens the newest saved mission in the viewer and follows file switches made inside it,
        /// as after a download. Nothing opens when no .DAT file exists.
        /// </summary>
        private void bData_Click(object sender, EventArgs e)
        {
            this.Cursor = Cursors.WaitCursor;
            String fileName = GetLastMission();
            if (fileName == "" || !File.Exists(fileName))
            {
                this.Cursor = Cursors.Default;
                return;
            }
            UNI_EN_13060_10_2 form = new UNI_EN_13060_10_2(fileName, (Control.ModifierKeys == Keys.Shift),null);
            form.ShowDialog();
            while (!fileName.ToUpper().Equals(form.FileName.ToUpper()))
            {
                fileName = form.FileName;
                form = new UNI_EN_13060_10_2(fileName, (Control.ModifierKeys == Keys.Shift), null);
                form.ShowDialog();
            }
            this.Cursor = Cursors.Default;
        }

        /// <summary>
        /// Accepts a drop as a copy only when every dragged file ends in .cal.xml,
        /// case-insensitively; any other file or non-file data refuses the whole drop. An empty
        /// file list is accepted.
        /// </summary>
        private void bCalibration_DragEnter(object sender, DragEventArgs e)
        {
            if (!e.Data.GetDataPresent(DataFormats.FileDrop, false))
            {
                e.Effect = DragDropEffects.None;
            }
            else
            {
                String[] files = null;
                files = (string[])e.Data.GetData(DataFormats.FileDrop);
                foreach(String path in files)
                {
                    if(!path.ToLower().EndsWith(".cal.xml"))
                    {
                        e.Effect = DragDropEffects.None;
                        return;
                    }
                }
                e.Effect = DragDropEffects.Copy;
            }
        }

        /// <summary>
        /// Generates a certificate for each dropped .cal.xml file and stops at the first file
        /// without that ending. ANALOGUE models use the humidity template setting, and other models
        /// use the normal one. When the chosen template is empty or missing, the user picks an .ods
        /// file, and cancelling stops processing the remaining files. Files that
        /// PressureDiskCertificate.Load returns null for are skipped.
        /// </summary>
        private void bCalibration_DragDrop(object sender, DragEventArgs e)
        {
            String[] files = null;
            files = (string[])e.Data.GetData(DataFormats.FileDrop);
            if (files == null) return;
            foreach(String path in files)
            {
                if(!path.ToLower().EndsWith(".cal.xml")) return;
                PressureDiskCertificate pdc = PressureDiskCertificate.Load(path);
                if(pdc != null)
                {
                    String template = Properties.Settings.Default.CertificateTemplate;
                    if(pdc.Model == (int) PressureDiskDevice.VelvirexDeviceType.ANALOGUE) template = Properties.Settings.Default.CertificateHumidityTemplate;
                    if(template.Equals(String.Empty) || !File.Exists(template))
                    {
                        OpenFileDialog dlg = new OpenFileDialog();
                        dlg.CheckFileExists = true;
                        dlg.CheckPathExists = true;
                        dlg.DefaultExt = "ods";
                        dlg.FileName = "Certificate.ods";
                        dlg.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData) + Path.DirectorySeparatorChar + Application.ProductName;
                        dlg.Multiselect = false;
                        dlg.RestoreDirectory = true;
                        if (dlg.ShowDialog() != DialogResult.OK) return;
                        template = dlg.FileName;
                    }
                    Calibration.GenerateCertificate(Properties.Settings.Default.CertificateSaveFolder, pdc, template, true);
                }
            }
        }

        /// <summary>
        /// Disconnects the barometer, if one was found, when the window closes.
        /// </summary>
        private void PressureDisk_FormClosing(object sender, FormClosingEventArgs e)
        {
            if(barometer != null) barometer.disconnect();
        }

        /// <summary>
        /// Opens the Setup dialog modally.
        /// </summary>
        private void tsbSetup_Click(object sender, EventArgs e)
        {
            Setup form = new Setup();
            form.ShowDialog();
        }
    }
}
