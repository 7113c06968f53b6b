using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using ICSharpCode.SharpZipLib.Core;
using MathNet.Numerics.LinearAlgebra.Double;
using RalriLix;
using XMLCertificate;

namespace PressureDisk
{
    public partial class Calibration
    {
        #region Designer

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.tcMain = new System.Windows.Forms.TabControl();
            this.tpTemperature = new System.Windows.Forms.TabPage();
            this.tbTC9 = new System.Windows.Forms.TextBox();
            this.tbTC8 = new System.Windows.Forms.TextBox();
            this.tbTC7 = new System.Windows.Forms.TextBox();
            this.tbTC6 = new System.Windows.Forms.TextBox();
            this.tbTC5 = new System.Windows.Forms.TextBox();
            this.tbTC4 = new System.Windows.Forms.TextBox();
            this.tbTC3 = new System.Windows.Forms.TextBox();
            this.tbTC2 = new System.Windows.Forms.TextBox();
            this.tbTC1 = new System.Windows.Forms.TextBox();
            this.lCalibrated = new System.Windows.Forms.Label();
            this.tbTC0 = new System.Windows.Forms.TextBox();
            this.tbTM9 = new System.Windows.Forms.TextBox();
            this.tbTM8 = new System.Windows.Forms.TextBox();
            this.tbTM7 = new System.Windows.Forms.TextBox();
            this.tbTM6 = new System.Windows.Forms.TextBox();
            this.tbTM5 = new System.Windows.Forms.TextBox();
            this.tbTM4 = new System.Windows.Forms.TextBox();
            this.tbTM3 = new System.Windows.Forms.TextBox();
            this.tbTM2 = new System.Windows.Forms.TextBox();
            this.tbTM1 = new System.Windows.Forms.TextBox();
            this.lMeasured = new System.Windows.Forms.Label();
            this.tbTM0 = new System.Windows.Forms.TextBox();
            this.tbTRC10 = new System.Windows.Forms.TextBox();
            this.dtpT9 = new System.Windows.Forms.DateTimePicker();
            this.tbCC9 = new System.Windows.Forms.TextBox();
            this.tbTR9 = new System.Windows.Forms.TextBox();
            this.tbTRC9 = new System.Windows.Forms.TextBox();
            this.dtpT8 = new System.Windows.Forms.DateTimePicker();
            this.tbCC8 = new System.Windows.Forms.TextBox();
            this.tbTR8 = new System.Windows.Forms.TextBox();
            this.tbTRC8 = new System.Windows.Forms.TextBox();
            this.dtpT7 = new System.Windows.Forms.DateTimePicker();
            this.tbCC7 = new System.Windows.Forms.TextBox();
            this.tbTR7 = new System.Windows.Forms.TextBox();
            this.tbTRC7 = new System.Windows.Forms.TextBox();
            this.dtpT6 = new System.Windows.Forms.DateTimePicker();
            this.tbCC6 = new System.Windows.Forms.TextBox();
            this.tbTR6 = new System.Windows.Forms.TextBox();
            this.tbTRC6 = new System.Windows.Forms.TextBox();
            this.dtpT5 = new System.Windows.Forms.DateTimePicker();
            this.tbCC5 = new System.Windows.Forms.TextBox();
            this.tbTR5 = new System.Windows.Forms.TextBox();
            this.tbTRCM_m = new System.Windows.Forms.TextBox();
            this.lTRCM_m = new System.Windows.Forms.Label();
            this.tbTRC5 = new System.Windows.Forms.TextBox();
            this.tbTRC4 = new System.Windows.Forms.TextBox();
            this.tbTRC3 = new System.Windows.Forms.TextBox();
            this.tbTRC2 = new System.Windows.Forms.TextBox();
            this.lTDifference = new System.Windows.Forms.Label();
            this.lTWhen = new System.Windows.Forms.Label();
            this.tbTRC1 = new System.Windows.Forms.TextBox();
            this.dtpT4 = new System.Windows.Forms.DateTimePicker();
            this.dtpT3 = new System.Windows.Forms.DateTimePicker();
            this.dtpT2 = new System.Windows.Forms.DateTimePicker();
            this.dtpT1 = new System.Windows.Forms.DateTimePicker();
            this.dtpT0 = new System.Windows.Forms.DateTimePicker();
            this.bCDevice = new System.Windows.Forms.Button();
            this.bCCalibratePT10K = new System.Windows.Forms.Button();
            this.bCCalibrateNTC = new System.Windows.Forms.Button();
            this.bCFile = new System.Windows.Forms.Button();
            this.bCCalibrate = new System.Windows.Forms.Button();
            this.bCRead = new System.Windows.Forms.Button();
            this.tbCC4 = new System.Windows.Forms.TextBox();
            this.tbTR4 = new System.Windows.Forms.TextBox();
            this.tbCC3 = new System.Windows.Forms.TextBox();
            this.tbTR3 = new System.Windows.Forms.TextBox();
            this.tbCC2 = new System.Windows.Forms.TextBox();
            this.tbTR2 = new System.Windows.Forms.TextBox();
            this.tbCC1 = new System.Windows.Forms.TextBox();
            this.tbTR1 = new System.Windows.Forms.TextBox();
            this.lTCount = new System.Windows.Forms.Label();
            this.tbCC0 = new System.Windows.Forms.TextBox();
            this.lReference = new System.Windows.Forms.Label();
            this.tbTR0 = new System.Windows.Forms.TextBox();
            this.gbTemperatureParameters = new System.Windows.Forms.GroupBox();
            this.bTollerances = new System.Windows.Forms.Button();
            this.bTemperatureNTCDefault = new System.Windows.Forms.Button();
            this.tbCR = new System.Windows.Forms.TextBox();
            this.lCR = new System.Windows.Forms.Label();
            this.tbPR = new System.Windows.Forms.TextBox();
            this.lPR = new System.Windows.Forms.Label();
            this.bTemperaturePT10KDefault = new System.Windows.Forms.Button();
            this.tbD = new System.Windows.Forms.TextBox();
            this.lD = new System.Windows.Forms.Label();
            this.tbC = new System.Windows.Forms.TextBox();
            this.lC = new System.Windows.Forms.Label();
            this.tbB = new System.Windows.Forms.TextBox();
            this.lB = new System.Windows.Forms.Label();
            this.tbA = new System.Windows.Forms.TextBox();
            this.lA = new System.Windows.Forms.Label();
            this.tpPressure = new System.Windows.Forms.TabPage();
            this.lCustomTemplate = new System.Windows.Forms.Label();
            this.cbCustomTemplates = new System.Windows.Forms.ComboBox();
            this.cFirst = new System.Windows.Forms.CheckBox();
            this.tbTemperatureSeparation = new System.Windows.Forms.TextBox();
            this.lTemperatureSeparation = new System.Windows.Forms.Label();
            this.lPressureTolleranceValue = new System.Windows.Forms.Label();
            this.tbPressureTollerance = new System.Windows.Forms.TrackBar();
            this.bRotronic = new System.Windows.Forms.Button();
            this.bPressureCalib = new System.Windows.Forms.Button();
            this.bPDevice = new System.Windows.Forms.Button();
            this.dgvPressureVsTemperature = new System.Windows.Forms.DataGridView();
            this.bPFile = new System.Windows.Forms.Button();
            this.bPCalibrate = new System.Windows.Forms.Button();
            this.bPRead = new System.Windows.Forms.Button();
            this.gbPressureParameters = new System.Windows.Forms.GroupBox();
            this.tbC1 = new System.Windows.Forms.TextBox();
            this.lC1 = new System.Windows.Forms.Label();
            this.tbC0 = new System.Windows.Forms.TextBox();
            this.lC0 = new System.Windows.Forms.Label();
            this.tbB2 = new System.Windows.Forms.TextBox();
            this.lB2 = new System.Windows.Forms.Label();
            this.tbB1 = new System.Windows.Forms.TextBox();
            this.lB1 = new System.Windows.Forms.Label();
            this.tbB0 = new System.Windows.Forms.TextBox();
            this.lB0 = new System.Windows.Forms.Label();
            this.bPressureDefault = new System.Windows.Forms.Button();
            this.tbA3 = new System.Windows.Forms.TextBox();
            this.lA3 = new System.Windows.Forms.Label();
            this.tbA2 = new System.Windows.Forms.TextBox();
            this.lA2 = new System.Windows.Forms.Label();
            this.tbA1 = new System.Windows.Forms.TextBox();
            this.lA1 = new System.Windows.Forms.Label();
            this.tbA0 = new System.Windows.Forms.TextBox();
            this.lA0 = new System.Windows.Forms.Label();
            this.tpTime = new System.Windows.Forms.TabPage();
            this.gbTimeParameters = new System.Windows.Forms.GroupBox();
            this.bTimeDefault = new System.Windows.Forms.Button();
            this.tbRC3 = new System.Windows.Forms.TextBox();
            this.lRC3 = new System.Windows.Forms.Label();
            this.tbRC2 = new System.Windows.Forms.TextBox();
            this.lRC2 = new System.Windows.Forms.Label();
            this.tbRC1 = new System.Windows.Forms.TextBox();
            this.lRC1 = new System.Windows.Forms.Label();
            this.tbRC0 = new System.Windows.Forms.TextBox();
            this.lRC0 = new System.Windows.Forms.Label();
            this.tpIdentification = new System.Windows.Forms.TabPage();
            this.cbSL = new System.Windows.Forms.ComboBox();
            this.tbSE = new System.Windows.Forms.TextBox();
            this.lSE = new System.Windows.Forms.Label();
            this.cbSE = new System.Windows.Forms.ComboBox();
            this.bSerialize = new System.Windows.Forms.Button();
            this.tbSF = new System.Windows.Forms.TextBox();
            this.tbSR = new System.Windows.Forms.TextBox();
            this.bCalibrationDateNow = new System.Windows.Forms.Button();
            this.dtpCalibrationDateExpiry = new System.Windows.Forms.DateTimePicker();
            this.lCalibrationExpiryDate = new System.Windows.Forms.Label();
            this.dtpCalibrationDate = new System.Windows.Forms.DateTimePicker();
            this.lCalibrationDate = new System.Windows.Forms.Label();
            this.lSSSSS = new System.Windows.Forms.Label();
            this.tbSSSSS = new System.Windows.Forms.TextBox();
            this.lSL = new System.Windows.Forms.Label();
            this.tbSL = new System.Windows.Forms.TextBox();
            this.lST = new System.Windows.Forms.Label();
            this.tbST = new System.Windows.Forms.TextBox();
            this.lSF = new System.Windows.Forms.Label();
            this.cbSF = new System.Windows.Forms.ComboBox();
            this.lSM = new System.Windows.Forms.Label();
            this.tbSM = new System.Windows.Forms.TextBox();
            this.lSR = new System.Windows.Forms.Label();
            this.cbSR = new System.Windows.Forms.ComboBox();
            this.lSerial = new System.Windows.Forms.Label();
            this.tbDescription = new System.Windows.Forms.TextBox();
            this.lName = new System.Windows.Forms.Label();
            this.tpCertificate = new System.Windows.Forms.TabPage();
            this.lTemplatePath = new System.Windows.Forms.Label();
            this.bTemplatePath = new System.Windows.Forms.Button();
            this.tbTemplatePath = new System.Windows.Forms.TextBox();
            this.bProductImages = new System.Windows.Forms.Button();
            this.lProductImages = new System.Windows.Forms.Label();
            this.lXMLCertificateFolder = new System.Windows.Forms.Label();
            this.bXMLCertificateFolder = new System.Windows.Forms.Button();
            this.tbProductImages = new System.Windows.Forms.TextBox();
            this.bProductCodes = new System.Windows.Forms.Button();
            this.tbXMLCertificateFolder = new System.Windows.Forms.TextBox();
            this.lProductCodes = new System.Windows.Forms.Label();
            this.tbProductCodes = new System.Windows.Forms.TextBox();
            this.bCertificateSaveFolderBrowse = new System.Windows.Forms.Button();
            this.tcCertificate = new System.Windows.Forms.TabControl();
            this.tpCertificateTemperature = new System.Windows.Forms.TabPage();
            this.tbTemperatureUncertanity = new System.Windows.Forms.TextBox();
            this.lTemperatureUncertanity = new System.Windows.Forms.Label();
            this.gbCertificateTemperatureReference = new System.Windows.Forms.GroupBox();
            this.ucCYNENIATemperatureReference = new RalriLix.ucCYNENIAReference();
            this.tbTemperatureReference = new System.Windows.Forms.TextBox();
            this.bCYNENIATemperature = new System.Windows.Forms.Button();
            this.tbTemperatureSIT = new System.Windows.Forms.TextBox();
            this.gbCertificateTemperatureInstrument = new System.Windows.Forms.GroupBox();
            this.ucCYNENIATemperatureInstrument = new RalriLix.ucCYNENIAInstrument();
            this.bCertificateTemperatureInstrument = new System.Windows.Forms.Button();
            this.tbTemperatureSystem = new System.Windows.Forms.TextBox();
            this.tpCertificatePressure = new System.Windows.Forms.TabPage();
            this.tbPressureUncertanity = new System.Windows.Forms.TextBox();
            this.lPressureUncertanity = new System.Windows.Forms.Label();
            this.gbCertificatePressureReference = new System.Windows.Forms.GroupBox();
            this.ucCYNENIAPressureReference = new RalriLix.ucCYNENIAReference();
            this.tbPressureSIT = new System.Windows.Forms.TextBox();
            this.tbPressureReference = new System.Windows.Forms.TextBox();
            this.bCYNENIAPressure = new System.Windows.Forms.Button();
            this.gbCertificatePressureInstrument = new System.Windows.Forms.GroupBox();
            this.bCertificatePressureInstrument = new System.Windows.Forms.Button();
            this.ucCYNENIAPressureInstrument = new RalriLix.ucCYNENIAInstrument();
            this.tbPressureSystem = new System.Windows.Forms.TextBox();
            this.bPrintSave = new System.Windows.Forms.Button();
            this.ucItemPD = new TempstickManager.ucItem();
            this.tpCertificateHumidity = new System.Windows.Forms.TabPage();
            this.tbHumidityUncertanity = new System.Windows.Forms.TextBox();
            this.lHumidityUncertanity = new System.Windows.Forms.Label();
            this.gbCertificateHumidityReference = new System.Windows.Forms.GroupBox();
            this.ucCYNENIAHumidityReference = new RalriLix.ucCYNENIAReference();
            this.tbHumiditySIT = new System.Windows.Forms.TextBox();
            this.tbHumidityReference = new System.Windows.Forms.TextBox();
            this.bCYNENIAHumidity = new System.Windows.Forms.Button();
            this.gbCertificateHumidityInstrument = new System.Windows.Forms.GroupBox();
            this.tbHumiditySystem = new System.Windows.Forms.TextBox();
            this.bCertificateHumidityInstrument = new System.Windows.Forms.Button();
            this.ucCYNENIAHumidityInstrument = new RalriLix.ucCYNENIAInstrument();
            this.lHumidityReference = new System.Windows.Forms.Label();
            this.lHumiditySIT = new System.Windows.Forms.Label();
            this.ucItemHD = new TempstickManager.ucItem();
            this.tpCertificateTemplates = new System.Windows.Forms.TabPage();
            this.tbCHumidityTemplate = new System.Windows.Forms.TextBox();
            this.bCHumidityTemplate = new System.Windows.Forms.Button();
            this.lCHumidityTemplate = new System.Windows.Forms.Label();
            this.tbCTemplate = new System.Windows.Forms.TextBox();
            this.bCTemplate = new System.Windows.Forms.Button();
            this.lCPressureTemplate = new System.Windows.Forms.Label();
            this.tpOperator = new System.Windows.Forms.TabPage();
            this.ucCYNENIAOperator1 = new RalriLix.ucCYNENIAOperator();
            this.bOperator = new System.Windows.Forms.Button();
            this.tbTechnician = new System.Windows.Forms.TextBox();
            this.ilCertificateTab = new System.Windows.Forms.ImageList(this.components);
            this.tbCertificateFolder = new System.Windows.Forms.TextBox();
            this.lCertificateFolder = new System.Windows.Forms.Label();
            this.tbOfficePath = new System.Windows.Forms.TextBox();
            this.bOfficeIcon = new System.Windows.Forms.Button();
            this.tpTest = new System.Windows.Forms.TabPage();
            this.gbValue = new System.Windows.Forms.GroupBox();
            this.tbPHC = new System.Windows.Forms.TextBox();
            this.rPH = new System.Windows.Forms.RadioButton();
            this.rC = new System.Windows.Forms.RadioButton();
            this.cRead2Count = new System.Windows.Forms.Button();
            this.bCelsius2Count = new System.Windows.Forms.Button();
            this.bCount2Celsius = new System.Windows.Forms.Button();
            this.tbCelsius = new System.Windows.Forms.TextBox();
            this.tbCount = new System.Windows.Forms.TextBox();
            this.bLoadDAT = new System.Windows.Forms.Button();
            this.bLoadPE2 = new System.Windows.Forms.Button();
            this.bSavePE2 = new System.Windows.Forms.Button();
            this.gbMission = new System.Windows.Forms.GroupBox();
            this.cMissionStartBelow = new System.Windows.Forms.CheckBox();
            this.cMissionStartAbove = new System.Windows.Forms.CheckBox();
            this.cMissionRadio = new System.Windows.Forms.CheckBox();
            this.cMissionManualStart = new System.Windows.Forms.CheckBox();
            this.cMissionMemFull = new System.Windows.Forms.CheckBox();
            this.cMissionStopped = new System.Windows.Forms.CheckBox();
            this.cMissionStarted = new System.Windows.Forms.CheckBox();
            this.tbMissionCheckTrigger = new System.Windows.Forms.TextBox();
            this.lMissionCheckTrigger = new System.Windows.Forms.Label();
            this.tbMissionCheckPeriod = new System.Windows.Forms.TextBox();
            this.lMissionCheckPeriod = new System.Windows.Forms.Label();
            this.tbMissionAverages = new System.Windows.Forms.TextBox();
            this.lMissionAverages = new System.Windows.Forms.Label();
            this.tbMissionNext = new System.Windows.Forms.TextBox();
            this.lMissionNext = new System.Windows.Forms.Label();
            this.tbMissionPeriod = new System.Windows.Forms.TextBox();
            this.lMissionPeriod = new System.Windows.Forms.Label();
            this.tbMissionStartSeconds = new System.Windows.Forms.TextBox();
            this.tbMissionStartDateTime = new System.Windows.Forms.TextBox();
            this.lMissionStart = new System.Windows.Forms.Label();
            this.tbMissionEpoch = new System.Windows.Forms.TextBox();
            this.lMissionEpoch = new System.Windows.Forms.Label();
            this.gbMemory = new System.Windows.Forms.GroupBox();
            this.pbMemory = new System.Windows.Forms.ProgressBar();
            this.tbMemoryRemainingAcqLength = new System.Windows.Forms.TextBox();
            this.tbMemoryTotalAcqLength = new System.Windows.Forms.TextBox();
            this.tbMemoryMaxAcqLength = new System.Windows.Forms.TextBox();
            this.tbMemoryRemainingAcq = new System.Windows.Forms.TextBox();
            this.lMemoryRemainingAcq = new System.Windows.Forms.Label();
            this.tbMemoryMaxAcq = new System.Windows.Forms.TextBox();
            this.lMemoryMaxAcq = new System.Windows.Forms.Label();
            this.tbMemoryTotalAcq = new System.Windows.Forms.TextBox();
            this.lMemoryTotalAcq = new System.Windows.Forms.Label();
            this.gbInfo = new System.Windows.Forms.GroupBox();
            this.gbFeatures = new System.Windows.Forms.GroupBox();
            this.cPT2K = new System.Windows.Forms.CheckBox();
            this.cbCanAverage = new System.Windows.Forms.CheckBox();
            this.cbQuartzed = new System.Windows.Forms.CheckBox();
            this.cbMeasureBattery = new System.Windows.Forms.CheckBox();
            this.cbRecoverable = new System.Windows.Forms.CheckBox();
            this.cbCanRecover = new System.Windows.Forms.CheckBox();
            this.cbFloatPrecision = new System.Windows.Forms.CheckBox();
            this.cbManualStart = new System.Windows.Forms.CheckBox();
            this.cbTrigger = new System.Windows.Forms.CheckBox();
            this.cbStop = new System.Windows.Forms.CheckBox();
            this.cbHiSpeed = new System.Windows.Forms.CheckBox();
            this.tbE2Rom = new System.Windows.Forms.TextBox();
            this.lE2Rom = new System.Windows.Forms.Label();
            this.tbFlash = new System.Windows.Forms.TextBox();
            this.lFlash = new System.Windows.Forms.Label();
            this.tbVersion = new System.Windows.Forms.TextBox();
            this.lVersion = new System.Windows.Forms.Label();
            this.tbType = new System.Windows.Forms.TextBox();
            this.lType = new System.Windows.Forms.Label();
            this.tbModel = new System.Windows.Forms.TextBox();
            this.lModel = new System.Windows.Forms.Label();
            this.gbBounds = new System.Windows.Forms.GroupBox();
            this.bReset = new System.Windows.Forms.Button();
            this.tbAbsoluteMinCounts = new System.Windows.Forms.TextBox();
            this.tbAbsoluteMinCelsius = new System.Windows.Forms.TextBox();
            this.tbMinTime = new System.Windows.Forms.TextBox();
            this.tbMinThresholdCounts = new System.Windows.Forms.TextBox();
            this.tbMinThresholdCelsius = new System.Windows.Forms.TextBox();
            this.tbMaxThresholdCounts = new System.Windows.Forms.TextBox();
            this.tbMaxThresholdCelsius = new System.Windows.Forms.TextBox();
            this.tbMaxTime = new System.Windows.Forms.TextBox();
            this.tbAbsoluteMaxCounts = new System.Windows.Forms.TextBox();
            this.tbAbsoluteMaxCelsius = new System.Windows.Forms.TextBox();
            this.lCounts = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.lAbsoluteMin = new System.Windows.Forms.Label();
            this.lMinTime = new System.Windows.Forms.Label();
            this.lMinThreshold = new System.Windows.Forms.Label();
            this.lMaxThreshold = new System.Windows.Forms.Label();
            this.lMaxTime = new System.Windows.Forms.Label();
            this.lAbsoluteMax = new System.Windows.Forms.Label();
            this.gbBattery = new System.Windows.Forms.GroupBox();
            this.pbBattery = new System.Windows.Forms.PictureBox();
            this.lVMax = new System.Windows.Forms.Label();
            this.lVMin = new System.Windows.Forms.Label();
            this.cBattery = new System.Windows.Forms.CheckBox();
            this.lVMaxMin = new System.Windows.Forms.Label();
            this.lMaxMin = new System.Windows.Forms.Label();
            this.lMin = new System.Windows.Forms.Label();
            this.lMax = new System.Windows.Forms.Label();
            this.lBattery = new System.Windows.Forms.Label();
            this.tbPiraniLps = new System.Windows.Forms.TabPage();
            this.tcPirani = new System.Windows.Forms.TabControl();
            this.tbPiraniPres = new System.Windows.Forms.TabPage();
            this.gbPirani = new System.Windows.Forms.GroupBox();
            this.label5 = new System.Windows.Forms.Label();
            this.lRefTemp = new System.Windows.Forms.Label();
            this.tbPCnt2 = new System.Windows.Forms.TextBox();
            this.tbPRC5 = new System.Windows.Forms.TextBox();
            this.bPirWriteCalib = new System.Windows.Forms.Button();
            this.tbPM5 = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.lContDeg = new System.Windows.Forms.Label();
            this.tbPRC8 = new System.Windows.Forms.TextBox();
            this.tbP0 = new System.Windows.Forms.TextBox();
            this.tbPC4 = new System.Windows.Forms.TextBox();
            this.tbPM6 = new System.Windows.Forms.TextBox();
            this.dtpPres8 = new System.Windows.Forms.DateTimePicker();
            this.tbPR6 = new System.Windows.Forms.TextBox();
            this.tbPRC0 = new System.Windows.Forms.TextBox();
            this.tbPR3 = new System.Windows.Forms.TextBox();
            this.tbPR9 = new System.Windows.Forms.TextBox();
            this.tbPR2 = new System.Windows.Forms.TextBox();
            this.lP0 = new System.Windows.Forms.Label();
            this.dtpPres5 = new System.Windows.Forms.DateTimePicker();
            this.bPirCalib = new System.Windows.Forms.Button();
            this.tbPM4 = new System.Windows.Forms.TextBox();
            this.tbPC5 = new System.Windows.Forms.TextBox();
            this.lP2 = new System.Windows.Forms.Label();
            this.tbPCnt8 = new System.Windows.Forms.TextBox();
            this.lP3 = new System.Windows.Forms.Label();
            this.tbPRC1 = new System.Windows.Forms.TextBox();
            this.tbPM7 = new System.Windows.Forms.TextBox();
            this.tbCoverDeg = new System.Windows.Forms.TextBox();
            this.tbPCnt6 = new System.Windows.Forms.TextBox();
            this.dtpPres4 = new System.Windows.Forms.DateTimePicker();
            this.tbPCnt3 = new System.Windows.Forms.TextBox();
            this.tbPCnt9 = new System.Windows.Forms.TextBox();
            this.tbPCnt1 = new System.Windows.Forms.TextBox();
            this.tbPC3 = new System.Windows.Forms.TextBox();
            this.tbPCnt5 = new System.Windows.Forms.TextBox();
            this.tbPR8 = new System.Windows.Forms.TextBox();
            this.tbPM3 = new System.Windows.Forms.TextBox();
            this.lP1 = new System.Windows.Forms.Label();
            this.lRefPres = new System.Windows.Forms.Label();
            this.tbRefPres = new System.Windows.Forms.TextBox();
            this.tbRefTemp = new System.Windows.Forms.TextBox();
            this.tbPRC2 = new System.Windows.Forms.TextBox();
            this.tbPM8 = new System.Windows.Forms.TextBox();
            this.dtpPres9 = new System.Windows.Forms.DateTimePicker();
            this.dtpPres6 = new System.Windows.Forms.DateTimePicker();
            this.dtpPres3 = new System.Windows.Forms.DateTimePicker();
            this.tbPR4 = new System.Windows.Forms.TextBox();
            this.tbPRC7 = new System.Windows.Forms.TextBox();
            this.tbPR1 = new System.Windows.Forms.TextBox();
            this.tbPC2 = new System.Windows.Forms.TextBox();
            this.tbPR5 = new System.Windows.Forms.TextBox();
            this.tbP4 = new System.Windows.Forms.TextBox();
            this.tbPM2 = new System.Windows.Forms.TextBox();
            this.tbPC6 = new System.Windows.Forms.TextBox();
            this.tbP1 = new System.Windows.Forms.TextBox();
            this.tbPRC9 = new System.Windows.Forms.TextBox();
            this.tbPM9 = new System.Windows.Forms.TextBox();
            this.tbPRC3 = new System.Windows.Forms.TextBox();
            this.tbPRC6 = new System.Windows.Forms.TextBox();
            this.tbPR0 = new System.Windows.Forms.TextBox();
            this.tbPCnt4 = new System.Windows.Forms.TextBox();
            this.dtpPres2 = new System.Windows.Forms.DateTimePicker();
            this.label7 = new System.Windows.Forms.Label();
            this.dtpPres7 = new System.Windows.Forms.DateTimePicker();
            this.tbPRCm_M = new System.Windows.Forms.TextBox();
            this.tbPC1 = new System.Windows.Forms.TextBox();
            this.tbPM1 = new System.Windows.Forms.TextBox();
            this.tbP3 = new System.Windows.Forms.TextBox();
            this.tbPC9 = new System.Windows.Forms.TextBox();
            this.tbPC7 = new System.Windows.Forms.TextBox();
            this.lP4 = new System.Windows.Forms.Label();
            this.tbPM0 = new System.Windows.Forms.TextBox();
            this.tbPC0 = new System.Windows.Forms.TextBox();
            this.tbPRC4 = new System.Windows.Forms.TextBox();
            this.tbPR7 = new System.Windows.Forms.TextBox();
            this.label8 = new System.Windows.Forms.Label();
            this.dtpPres0 = new System.Windows.Forms.DateTimePicker();
            this.dtpPres1 = new System.Windows.Forms.DateTimePicker();
            this.tbPCnt0 = new System.Windows.Forms.TextBox();
            this.tbPCnt7 = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.tbP2 = new System.Windows.Forms.TextBox();
            this.tbPC8 = new System.Windows.Forms.TextBox();
            this.gbLps = new System.Windows.Forms.GroupBox();
            this.bLpsWriteCalib = new System.Windows.Forms.Button();
            this.tbLpsC5 = new System.Windows.Forms.TextBox();
            this.bLpsCalib = new System.Windows.Forms.Button();
            this.tbLpsC6 = new System.Windows.Forms.TextBox();
            this.tbLpsC4 = new System.Windows.Forms.TextBox();
            this.tbLpsC3 = new System.Windows.Forms.TextBox();
            this.tbLpsC2 = new System.Windows.Forms.TextBox();
            this.tbLpsC1 = new System.Windows.Forms.TextBox();
            this.label9 = new System.Windows.Forms.Label();
            this.tbLps3 = new System.Windows.Forms.TextBox();
            this.tbLps1 = new System.Windows.Forms.TextBox();
            this.tbLpsC0 = new System.Windows.Forms.TextBox();
            this.tbLps2 = new System.Windows.Forms.TextBox();
            this.tbLps0 = new System.Windows.Forms.TextBox();
            this.tbLpsM5 = new System.Windows.Forms.TextBox();
            this.tbLpsM6 = new System.Windows.Forms.TextBox();
            this.tbLpsM4 = new System.Windows.Forms.TextBox();
            this.tbLpsM3 = new System.Windows.Forms.TextBox();
            this.tbLpsM2 = new System.Windows.Forms.TextBox();
            this.tbLpsM1 = new System.Windows.Forms.TextBox();
            this.label10 = new System.Windows.Forms.Label();
            this.lLps3 = new System.Windows.Forms.Label();
            this.lLps1 = new System.Windows.Forms.Label();
            this.tbLpsM0 = new System.Windows.Forms.TextBox();
            this.lLps2 = new System.Windows.Forms.Label();
            this.lLps0 = new System.Windows.Forms.Label();
            this.dtpLps5 = new System.Windows.Forms.DateTimePicker();
            this.tbLpsCnt5 = new System.Windows.Forms.TextBox();
            this.tbLpsR5 = new System.Windows.Forms.TextBox();
            this.label12 = new System.Windows.Forms.Label();
            this.dtpLps6 = new System.Windows.Forms.DateTimePicker();
            this.dtpLps4 = new System.Windows.Forms.DateTimePicker();
            this.dtpLps3 = new System.Windows.Forms.DateTimePicker();
            this.dtpLps2 = new System.Windows.Forms.DateTimePicker();
            this.dtpLps1 = new System.Windows.Forms.DateTimePicker();
            this.tbLpsCnt6 = new System.Windows.Forms.TextBox();
            this.dtpLps0 = new System.Windows.Forms.DateTimePicker();
            this.tbLpsR6 = new System.Windows.Forms.TextBox();
            this.tbLpsCnt4 = new System.Windows.Forms.TextBox();
            this.tbLpsR4 = new System.Windows.Forms.TextBox();
            this.tbLpsCnt3 = new System.Windows.Forms.TextBox();
            this.tbLpsR3 = new System.Windows.Forms.TextBox();
            this.tbLpsCnt2 = new System.Windows.Forms.TextBox();
            this.tbLpsR2 = new System.Windows.Forms.TextBox();
            this.tbLpsCnt1 = new System.Windows.Forms.TextBox();
            this.tbLpsR1 = new System.Windows.Forms.TextBox();
            this.label13 = new System.Windows.Forms.Label();
            this.tbLpsCnt0 = new System.Windows.Forms.TextBox();
            this.label14 = new System.Windows.Forms.Label();
            this.tbLpsR0 = new System.Windows.Forms.TextBox();
            this.tbPiraniTemp = new System.Windows.Forms.TabPage();
            this.bPirTempWriteCalib = new System.Windows.Forms.Button();
            this.bPirTempCalib = new System.Windows.Forms.Button();
            this.tbPirA3 = new System.Windows.Forms.TextBox();
            this.tbPirA2 = new System.Windows.Forms.TextBox();
            this.tbPirA1 = new System.Windows.Forms.TextBox();
            this.lPirA3 = new System.Windows.Forms.Label();
            this.tbPirA0 = new System.Windows.Forms.TextBox();
            this.lPirA2 = new System.Windows.Forms.Label();
            this.lPirA1 = new System.Windows.Forms.Label();
            this.lPirA0 = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.tbPirTRC8 = new System.Windows.Forms.TextBox();
            this.dtpPirTemp8 = new System.Windows.Forms.DateTimePicker();
            this.tbPirTR9 = new System.Windows.Forms.TextBox();
            this.tbPirTCC8 = new System.Windows.Forms.TextBox();
            this.tbPirTCC9 = new System.Windows.Forms.TextBox();
            this.tbPirTR8 = new System.Windows.Forms.TextBox();
            this.dtpPirTemp9 = new System.Windows.Forms.DateTimePicker();
            this.tbPirTRC7 = new System.Windows.Forms.TextBox();
            this.tbPirTRC9 = new System.Windows.Forms.TextBox();
            this.tbPirTR0 = new System.Windows.Forms.TextBox();
            this.dtpPirTemp7 = new System.Windows.Forms.DateTimePicker();
            this.tbPirTM0 = new System.Windows.Forms.TextBox();
            this.label15 = new System.Windows.Forms.Label();
            this.tbPirTCC7 = new System.Windows.Forms.TextBox();
            this.label16 = new System.Windows.Forms.Label();
            this.tbPirTCC0 = new System.Windows.Forms.TextBox();
            this.tbPirTR7 = new System.Windows.Forms.TextBox();
            this.tbPirTM1 = new System.Windows.Forms.TextBox();
            this.label17 = new System.Windows.Forms.Label();
            this.tbPirTRC6 = new System.Windows.Forms.TextBox();
            this.tbPirTM2 = new System.Windows.Forms.TextBox();
            this.tbPirTR1 = new System.Windows.Forms.TextBox();
            this.dtpPirTemp6 = new System.Windows.Forms.DateTimePicker();
            this.tbPirTM3 = new System.Windows.Forms.TextBox();
            this.tbPirTCC1 = new System.Windows.Forms.TextBox();
            this.tbPirTCC6 = new System.Windows.Forms.TextBox();
            this.tbPirTM4 = new System.Windows.Forms.TextBox();
            this.tbPirTR2 = new System.Windows.Forms.TextBox();
            this.tbPirTR6 = new System.Windows.Forms.TextBox();
            this.tbPirTM5 = new System.Windows.Forms.TextBox();
            this.tbPirTCC2 = new System.Windows.Forms.TextBox();
            this.tbPirTRC5 = new System.Windows.Forms.TextBox();
            this.tbPirTM6 = new System.Windows.Forms.TextBox();
            this.tbPirTR3 = new System.Windows.Forms.TextBox();
            this.dtpPirTemp5 = new System.Windows.Forms.DateTimePicker();
            this.tbPirTM7 = new System.Windows.Forms.TextBox();
            this.tbPirTCC3 = new System.Windows.Forms.TextBox();
            this.tbPirTCC5 = new System.Windows.Forms.TextBox();
            this.tbPirTM8 = new System.Windows.Forms.TextBox();
            this.tbPirTR4 = new System.Windows.Forms.TextBox();
            this.tbPirTR5 = new System.Windows.Forms.TextBox();
            this.tbPirTM9 = new System.Windows.Forms.TextBox();
            this.tbPirTCC4 = new System.Windows.Forms.TextBox();
            this.tbPirTRCm_M = new System.Windows.Forms.TextBox();
            this.tbPirTC9 = new System.Windows.Forms.TextBox();
            this.tbPirTC0 = new System.Windows.Forms.TextBox();
            this.dtpPirTemp0 = new System.Windows.Forms.DateTimePicker();
            this.label18 = new System.Windows.Forms.Label();
            this.tbPirTC8 = new System.Windows.Forms.TextBox();
            this.label19 = new System.Windows.Forms.Label();
            this.dtpPirTemp1 = new System.Windows.Forms.DateTimePicker();
            this.tbPirTRC4 = new System.Windows.Forms.TextBox();
            this.tbPirTC7 = new System.Windows.Forms.TextBox();
            this.tbPirTC1 = new System.Windows.Forms.TextBox();
            this.dtpPirTemp2 = new System.Windows.Forms.DateTimePicker();
            this.tbPirTRC3 = new System.Windows.Forms.TextBox();
            this.tbPirTC6 = new System.Windows.Forms.TextBox();
            this.tbPirTC2 = new System.Windows.Forms.TextBox();
            this.dtpPirTemp3 = new System.Windows.Forms.DateTimePicker();
            this.tbPirTRC2 = new System.Windows.Forms.TextBox();
            this.tbPirTC3 = new System.Windows.Forms.TextBox();
            this.dtpPirTemp4 = new System.Windows.Forms.DateTimePicker();
            this.tbPirTRC1 = new System.Windows.Forms.TextBox();
            this.tbPirTC5 = new System.Windows.Forms.TextBox();
            this.tbPirTRC0 = new System.Windows.Forms.TextBox();
            this.label20 = new System.Windows.Forms.Label();
            this.tbPirTC4 = new System.Windows.Forms.TextBox();
            this.bPirFile = new System.Windows.Forms.Button();
            this.bCancel = new System.Windows.Forms.Button();
            this.bWrite = new System.Windows.Forms.Button();
            this.bDefault = new System.Windows.Forms.Button();
            this.epError = new System.Windows.Forms.ErrorProvider(this.components);
            this.tBattery = new System.Windows.Forms.Timer(this.components);
            this.gbDTime = new System.Windows.Forms.GroupBox();
            this.lDTime = new System.Windows.Forms.Label();
            this.tbDTime = new System.Windows.Forms.TextBox();
            this.tbDNow = new System.Windows.Forms.TextBox();
            this.lDNow = new System.Windows.Forms.Label();
            this.tcMain.SuspendLayout();
            this.tpTemperature.SuspendLayout();
            this.gbTemperatureParameters.SuspendLayout();
            this.tpPressure.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tbPressureTollerance)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvPressureVsTemperature)).BeginInit();
            this.gbPressureParameters.SuspendLayout();
            this.tpTime.SuspendLayout();
            this.gbTimeParameters.SuspendLayout();
            this.tpIdentification.SuspendLayout();
            this.tpCertificate.SuspendLayout();
            this.tcCertificate.SuspendLayout();
            this.tpCertificateTemperature.SuspendLayout();
            this.gbCertificateTemperatureReference.SuspendLayout();
            this.gbCertificateTemperatureInstrument.SuspendLayout();
            this.tpCertificatePressure.SuspendLayout();
            this.gbCertificatePressureReference.SuspendLayout();
            this.gbCertificatePressureInstrument.SuspendLayout();
            this.tpCertificateHumidity.SuspendLayout();
            this.gbCertificateHumidityReference.SuspendLayout();
            this.gbCertificateHumidityInstrument.SuspendLayout();
            this.tpCertificateTemplates.SuspendLayout();
            this.tpOperator.SuspendLayout();
            this.tpTest.SuspendLayout();
            this.gbValue.SuspendLayout();
            this.gbMission.SuspendLayout();
            this.gbMemory.SuspendLayout();
            this.gbInfo.SuspendLayout();
            this.gbFeatures.SuspendLayout();
            this.gbBounds.SuspendLayout();
            this.gbBattery.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbBattery)).BeginInit();
            this.tbPiraniLps.SuspendLayout();
            this.tcPirani.SuspendLayout();
            this.tbPiraniPres.SuspendLayout();
            this.gbPirani.SuspendLayout();
            this.gbLps.SuspendLayout();
            this.tbPiraniTemp.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.epError)).BeginInit();
            this.gbDTime.SuspendLayout();
            this.SuspendLayout();
            // 
            // tcMain
            // 
            this.tcMain.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tcMain.Controls.Add(this.tpTemperature);
            this.tcMain.Controls.Add(this.tpPressure);
            this.tcMain.Controls.Add(this.tpTime);
            this.tcMain.Controls.Add(this.tpIdentification);
            this.tcMain.Controls.Add(this.tpCertificate);
            this.tcMain.Controls.Add(this.tpTest);
            this.tcMain.Controls.Add(this.tbPiraniLps);
            this.tcMain.Location = new System.Drawing.Point(0, 0);
            this.tcMain.Name = "tcMain";
            this.tcMain.SelectedIndex = 0;
            this.tcMain.Size = new System.Drawing.Size(1042, 674);
            this.tcMain.TabIndex = 0;
            // 
            // tpTemperature
            // 
            this.tpTemperature.Controls.Add(this.tbTC9);
            this.tpTemperature.Controls.Add(this.tbTC8);
            this.tpTemperature.Controls.Add(this.tbTC7);
            this.tpTemperature.Controls.Add(this.tbTC6);
            this.tpTemperature.Controls.Add(this.tbTC5);
            this.tpTemperature.Controls.Add(this.tbTC4);
            this.tpTemperature.Controls.Add(this.tbTC3);
            this.tpTemperature.Controls.Add(this.tbTC2);
            this.tpTemperature.Controls.Add(this.tbTC1);
            this.tpTemperature.Controls.Add(this.lCalibrated);
            this.tpTemperature.Controls.Add(this.tbTC0);
            this.tpTemperature.Controls.Add(this.tbTM9);
            this.tpTemperature.Controls.Add(this.tbTM8);
            this.tpTemperature.Controls.Add(this.tbTM7);
            this.tpTemperature.Controls.Add(this.tbTM6);
            this.tpTemperature.Controls.Add(this.tbTM5);
            this.tpTemperature.Controls.Add(this.tbTM4);
            this.tpTemperature.Controls.Add(this.tbTM3);
            this.tpTemperature.Controls.Add(this.tbTM2);
            this.tpTemperature.Controls.Add(this.tbTM1);
            this.tpTemperature.Controls.Add(this.lMeasured);
            this.tpTemperature.Controls.Add(this.tbTM0);
            this.tpTemperature.Controls.Add(this.tbTRC10);
            this.tpTemperature.Controls.Add(this.dtpT9);
            this.tpTemperature.Controls.Add(this.tbCC9);
            this.tpTemperature.Controls.Add(this.tbTR9);
            this.tpTemperature.Controls.Add(this.tbTRC9);
            this.tpTemperature.Controls.Add(this.dtpT8);
            this.tpTemperature.Controls.Add(this.tbCC8);
            this.tpTemperature.Controls.Add(this.tbTR8);
            this.tpTemperature.Controls.Add(this.tbTRC8);
            this.tpTemperature.Controls.Add(this.dtpT7);
            this.tpTemperature.Controls.Add(this.tbCC7);
            this.tpTemperature.Controls.Add(this.tbTR7);
            this.tpTemperature.Controls.Add(this.tbTRC7);
            this.tpTemperature.Controls.Add(this.dtpT6);
            this.tpTemperature.Controls.Add(this.tbCC6);
            this.tpTemperature.Controls.Add(this.tbTR6);
            this.tpTemperature.Controls.Add(this.tbTRC6);
            this.tpTemperature.Controls.Add(this.dtpT5);
            this.tpTemperature.Controls.Add(this.tbCC5);
            this.tpTemperature.Controls.Add(this.tbTR5);
            this.tpTemperature.Controls.Add(this.tbTRCM_m);
            this.tpTemperature.Controls.Add(this.lTRCM_m);
            this.tpTemperature.Controls.Add(this.tbTRC5);
            this.tpTemperature.Controls.Add(this.tbTRC4);
            this.tpTemperature.Controls.Add(this.tbTRC3);
            this.tpTemperature.Controls.Add(this.tbTRC2);
            this.tpTemperature.Controls.Add(this.lTDifference);
            this.tpTemperature.Controls.Add(this.lTWhen);
            this.tpTemperature.Controls.Add(this.tbTRC1);
            this.tpTemperature.Controls.Add(this.dtpT4);
            this.tpTemperature.Controls.Add(this.dtpT3);
            this.tpTemperature.Controls.Add(this.dtpT2);
            this.tpTemperature.Controls.Add(this.dtpT1);
            this.tpTemperature.Controls.Add(this.dtpT0);
            this.tpTemperature.Controls.Add(this.bCDevice);
            this.tpTemperature.Controls.Add(this.bCCalibratePT10K);
            this.tpTemperature.Controls.Add(this.bCCalibrateNTC);
            this.tpTemperature.Controls.Add(this.bCFile);
            this.tpTemperature.Controls.Add(this.bCCalibrate);
            this.tpTemperature.Controls.Add(this.bCRead);
            this.tpTemperature.Controls.Add(this.tbCC4);
            this.tpTemperature.Controls.Add(this.tbTR4);
            this.tpTemperature.Controls.Add(this.tbCC3);
            this.tpTemperature.Controls.Add(this.tbTR3);
            this.tpTemperature.Controls.Add(this.tbCC2);
            this.tpTemperature.Controls.Add(this.tbTR2);
            this.tpTemperature.Controls.Add(this.tbCC1);
            this.tpTemperature.Controls.Add(this.tbTR1);
            this.tpTemperature.Controls.Add(this.lTCount);
            this.tpTemperature.Controls.Add(this.tbCC0);
            this.tpTemperature.Controls.Add(this.lReference);
            this.tpTemperature.Controls.Add(this.tbTR0);
            this.tpTemperature.Controls.Add(this.gbTemperatureParameters);
            this.tpTemperature.Location = new System.Drawing.Point(4, 25);
            this.tpTemperature.Name = "tpTemperature";
            this.tpTemperature.Padding = new System.Windows.Forms.Padding(3);
            this.tpTemperature.Size = new System.Drawing.Size(1034, 645);
            this.tpTemperature.TabIndex = 0;
            this.tpTemperature.Text = "Temperature";
            this.tpTemperature.UseVisualStyleBackColor = true;
            // 
            // tbTC9
            // 
            this.tbTC9.Location = new System.Drawing.Point(628, 273);
            this.tbTC9.Name = "tbTC9";
            this.tbTC9.Size = new System.Drawing.Size(100, 22);
            this.tbTC9.TabIndex = 90;
            // 
            // tbTC8
            // 
            this.tbTC8.Location = new System.Drawing.Point(628, 245);
            this.tbTC8.Name = "tbTC8";
            this.tbTC8.Size = new System.Drawing.Size(100, 22);
            this.tbTC8.TabIndex = 89;
            // 
            // tbTC7
            // 
            this.tbTC7.Location = new System.Drawing.Point(628, 217);
            this.tbTC7.Name = "tbTC7";
            this.tbTC7.Size = new System.Drawing.Size(100, 22);
            this.tbTC7.TabIndex = 88;
            // 
            // tbTC6
            // 
            this.tbTC6.Location = new System.Drawing.Point(628, 189);
            this.tbTC6.Name = "tbTC6";
            this.tbTC6.Size = new System.Drawing.Size(100, 22);
            this.tbTC6.TabIndex = 87;
            // 
            // tbTC5
            // 
            this.tbTC5.Location = new System.Drawing.Point(628, 161);
            this.tbTC5.Name = "tbTC5";
            this.tbTC5.Size = new System.Drawing.Size(100, 22);
            this.tbTC5.TabIndex = 86;
            // 
            // tbTC4
            // 
            this.tbTC4.Location = new System.Drawing.Point(628, 133);
            this.tbTC4.Name = "tbTC4";
            this.tbTC4.Size = new System.Drawing.Size(100, 22);
            this.tbTC4.TabIndex = 85;
            // 
            // tbTC3
            // 
            this.tbTC3.Location = new System.Drawing.Point(628, 105);
            this.tbTC3.Name = "tbTC3";
            this.tbTC3.Size = new System.Drawing.Size(100, 22);
            this.tbTC3.TabIndex = 84;
            // 
            // tbTC2
            // 
            this.tbTC2.Location = new System.Drawing.Point(628, 77);
            this.tbTC2.Name = "tbTC2";
            this.tbTC2.Size = new System.Drawing.Size(100, 22);
            this.tbTC2.TabIndex = 83;
            // 
            // tbTC1
            // 
            this.tbTC1.Location = new System.Drawing.Point(628, 49);
            this.tbTC1.Name = "tbTC1";
            this.tbTC1.Size = new System.Drawing.Size(100, 22);
            this.tbTC1.TabIndex = 82;
            // 
            // lCalibrated
            // 
            this.lCalibrated.AutoSize = true;
            this.lCalibrated.Location = new System.Drawing.Point(642, 2);
            this.lCalibrated.Name = "lCalibrated";
            this.lCalibrated.Size = new System.Drawing.Size(74, 16);
            this.lCalibrated.TabIndex = 81;
            this.lCalibrated.Text = "Calibrated";
            // 
            // tbTC0
            // 
            this.tbTC0.Location = new System.Drawing.Point(628, 21);
            this.tbTC0.Name = "tbTC0";
            this.tbTC0.Size = new System.Drawing.Size(100, 22);
            this.tbTC0.TabIndex = 80;
            // 
            // tbTM9
            // 
            this.tbTM9.Location = new System.Drawing.Point(522, 273);
            this.tbTM9.Name = "tbTM9";
            this.tbTM9.Size = new System.Drawing.Size(100, 22);
            this.tbTM9.TabIndex = 79;
            // 
            // tbTM8
            // 
            this.tbTM8.Location = new System.Drawing.Point(522, 245);
            this.tbTM8.Name = "tbTM8";
            this.tbTM8.Size = new System.Drawing.Size(100, 22);
            this.tbTM8.TabIndex = 78;
            // 
            // tbTM7
            // 
            this.tbTM7.Location = new System.Drawing.Point(522, 217);
            this.tbTM7.Name = "tbTM7";
            this.tbTM7.Size = new System.Drawing.Size(100, 22);
            this.tbTM7.TabIndex = 77;
            // 
            // tbTM6
            // 
            this.tbTM6.Location = new System.Drawing.Point(522, 189);
            this.tbTM6.Name = "tbTM6";
            this.tbTM6.Size = new System.Drawing.Size(100, 22);
            this.tbTM6.TabIndex = 76;
            // 
            // tbTM5
            // 
            this.tbTM5.Location = new System.Drawing.Point(522, 161);
            this.tbTM5.Name = "tbTM5";
            this.tbTM5.Size = new System.Drawing.Size(100, 22);
            this.tbTM5.TabIndex = 75;
            // 
            // tbTM4
            // 
            this.tbTM4.Location = new System.Drawing.Point(522, 133);
            this.tbTM4.Name = "tbTM4";
            this.tbTM4.Size = new System.Drawing.Size(100, 22);
            this.tbTM4.TabIndex = 74;
            // 
            // tbTM3
            // 
            this.tbTM3.Location = new System.Drawing.Point(522, 105);
            this.tbTM3.Name = "tbTM3";
            this.tbTM3.Size = new System.Drawing.Size(100, 22);
            this.tbTM3.TabIndex = 73;
            // 
            // tbTM2
            // 
            this.tbTM2.Location = new System.Drawing.Point(522, 77);
            this.tbTM2.Name = "tbTM2";
            this.tbTM2.Size = new System.Drawing.Size(100, 22);
            this.tbTM2.TabIndex = 72;
            // 
            // tbTM1
            // 
            this.tbTM1.Location = new System.Drawing.Point(522, 49);
            this.tbTM1.Name = "tbTM1";
            this.tbTM1.Size = new System.Drawing.Size(100, 22);
            this.tbTM1.TabIndex = 71;
            // 
            // lMeasured
            // 
            this.lMeasured.AutoSize = true;
            this.lMeasured.Location = new System.Drawing.Point(536, 2);
            this.lMeasured.Name = "lMeasured";
            this.lMeasured.Size = new System.Drawing.Size(70, 16);
            this.lMeasured.TabIndex = 70;
            this.lMeasured.Text = "Measured";
            // 
            // tbTM0
            // 
            this.tbTM0.Location = new System.Drawing.Point(522, 21);
            this.tbTM0.Name = "tbTM0";
            this.tbTM0.Size = new System.Drawing.Size(100, 22);
            this.tbTM0.TabIndex = 69;
            // 
            // tbTRC10
            // 
            this.tbTRC10.Location = new System.Drawing.Point(734, 273);
            this.tbTRC10.Name = "tbTRC10";
            this.tbTRC10.ReadOnly = true;
            this.tbTRC10.Size = new System.Drawing.Size(100, 22);
            this.tbTRC10.TabIndex = 68;
            // 
            // dtpT9
            // 
            this.dtpT9.Enabled = false;
            this.dtpT9.Format = System.Windows.Forms.DateTimePickerFormat.Time;
            this.dtpT9.Location = new System.Drawing.Point(179, 274);
            this.dtpT9.Name = "dtpT9";
            this.dtpT9.Size = new System.Drawing.Size(125, 22);
            this.dtpT9.TabIndex = 67;
            // 
            // tbCC9
            // 
            this.tbCC9.Location = new System.Drawing.Point(416, 274);
            this.tbCC9.Name = "tbCC9";
            this.tbCC9.Size = new System.Drawing.Size(100, 22);
            this.tbCC9.TabIndex = 66;
            this.tbCC9.Leave += new System.EventHandler(this.tbCC0_Leave);
            // 
            // tbTR9
            // 
            this.tbTR9.Location = new System.Drawing.Point(310, 274);
            this.tbTR9.Name = "tbTR9";
            this.tbTR9.Size = new System.Drawing.Size(100, 22);
            this.tbTR9.TabIndex = 65;
            this.tbTR9.Leave += new System.EventHandler(this.tbCC0_Leave);
            // 
            // tbTRC9
            // 
            this.tbTRC9.Location = new System.Drawing.Point(734, 245);
            this.tbTRC9.Name = "tbTRC9";
            this.tbTRC9.ReadOnly = true;
            this.tbTRC9.Size = new System.Drawing.Size(100, 22);
            this.tbTRC9.TabIndex = 64;
            // 
            // dtpT8
            // 
            this.dtpT8.Enabled = false;
            this.dtpT8.Format = System.Windows.Forms.DateTimePickerFormat.Time;
            this.dtpT8.Location = new System.Drawing.Point(179, 246);
            this.dtpT8.Name = "dtpT8";
            this.dtpT8.Size = new System.Drawing.Size(125, 22);
            this.dtpT8.TabIndex = 63;
            // 
            // tbCC8
            // 
            this.tbCC8.Location = new System.Drawing.Point(416, 246);
            this.tbCC8.Name = "tbCC8";
            this.tbCC8.Size = new System.Drawing.Size(100, 22);
            this.tbCC8.TabIndex = 62;
            this.tbCC8.Leave += new System.EventHandler(this.tbCC0_Leave);
            // 
            // tbTR8
            // 
            this.tbTR8.Location = new System.Drawing.Point(310, 246);
            this.tbTR8.Name = "tbTR8";
            this.tbTR8.Size = new System.Drawing.Size(100, 22);
            this.tbTR8.TabIndex = 61;
            this.tbTR8.Leave += new System.EventHandler(this.tbCC0_Leave);
            // 
            // tbTRC8
            // 
            this.tbTRC8.Location = new System.Drawing.Point(734, 217);
            this.tbTRC8.Name = "tbTRC8";
            this.tbTRC8.ReadOnly = true;
            this.tbTRC8.Size = new System.Drawing.Size(100, 22);
            this.tbTRC8.TabIndex = 60;
            // 
            // dtpT7
            // 
            this.dtpT7.Enabled = false;
            this.dtpT7.Format = System.Windows.Forms.DateTimePickerFormat.Time;
            this.dtpT7.Location = new System.Drawing.Point(179, 218);
            this.dtpT7.Name = "dtpT7";
            this.dtpT7.Size = new System.Drawing.Size(125, 22);
            this.dtpT7.TabIndex = 59;
            // 
            // tbCC7
            // 
            this.tbCC7.Location = new System.Drawing.Point(416, 218);
            this.tbCC7.Name = "tbCC7";
            this.tbCC7.Size = new System.Drawing.Size(100, 22);
            this.tbCC7.TabIndex = 58;
            this.tbCC7.Leave += new System.EventHandler(this.tbCC0_Leave);
            // 
            // tbTR7
            // 
            this.tbTR7.Location = new System.Drawing.Point(310, 218);
            this.tbTR7.Name = "tbTR7";
            this.tbTR7.Size = new System.Drawing.Size(100, 22);
            this.tbTR7.TabIndex = 57;
            this.tbTR7.Leave += new System.EventHandler(this.tbCC0_Leave);
            // 
            // tbTRC7
            // 
            this.tbTRC7.Location = new System.Drawing.Point(734, 189);
            this.tbTRC7.Name = "tbTRC7";
            this.tbTRC7.ReadOnly = true;
            this.tbTRC7.Size = new System.Drawing.Size(100, 22);
            this.tbTRC7.TabIndex = 56;
            // 
            // dtpT6
            // 
            this.dtpT6.Enabled = false;
            this.dtpT6.Format = System.Windows.Forms.DateTimePickerFormat.Time;
            this.dtpT6.Location = new System.Drawing.Point(179, 190);
            this.dtpT6.Name = "dtpT6";
            this.dtpT6.Size = new System.Drawing.Size(125, 22);
            this.dtpT6.TabIndex = 55;
            // 
            // tbCC6
            // 
            this.tbCC6.Location = new System.Drawing.Point(416, 190);
            this.tbCC6.Name = "tbCC6";
            this.tbCC6.Size = new System.Drawing.Size(100, 22);
            this.tbCC6.TabIndex = 54;
            this.tbCC6.Leave += new System.EventHandler(this.tbCC0_Leave);
            // 
            // tbTR6
            // 
            this.tbTR6.Location = new System.Drawing.Point(310, 190);
            this.tbTR6.Name = "tbTR6";
            this.tbTR6.Size = new System.Drawing.Size(100, 22);
            this.tbTR6.TabIndex = 53;
            this.tbTR6.Leave += new System.EventHandler(this.tbCC0_Leave);
            // 
            // tbTRC6
            // 
            this.tbTRC6.Location = new System.Drawing.Point(734, 161);
            this.tbTRC6.Name = "tbTRC6";
            this.tbTRC6.ReadOnly = true;
            this.tbTRC6.Size = new System.Drawing.Size(100, 22);
            this.tbTRC6.TabIndex = 52;
            // 
            // dtpT5
            // 
            this.dtpT5.Enabled = false;
            this.dtpT5.Format = System.Windows.Forms.DateTimePickerFormat.Time;
            this.dtpT5.Location = new System.Drawing.Point(179, 162);
            this.dtpT5.Name = "dtpT5";
            this.dtpT5.Size = new System.Drawing.Size(125, 22);
            this.dtpT5.TabIndex = 51;
            // 
            // tbCC5
            // 
            this.tbCC5.Location = new System.Drawing.Point(416, 162);
            this.tbCC5.Name = "tbCC5";
            this.tbCC5.Size = new System.Drawing.Size(100, 22);
            this.tbCC5.TabIndex = 50;
            this.tbCC5.Leave += new System.EventHandler(this.tbCC0_Leave);
            // 
            // tbTR5
            // 
            this.tbTR5.Location = new System.Drawing.Point(310, 162);
            this.tbTR5.Name = "tbTR5";
            this.tbTR5.Size = new System.Drawing.Size(100, 22);
            this.tbTR5.TabIndex = 49;
            this.tbTR5.Leave += new System.EventHandler(this.tbCC0_Leave);
            // 
            // tbTRCM_m
            // 
            this.tbTRCM_m.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.tbTRCM_m.Location = new System.Drawing.Point(734, 289);
            this.tbTRCM_m.Name = "tbTRCM_m";
            this.tbTRCM_m.ReadOnly = true;
            this.tbTRCM_m.Size = new System.Drawing.Size(100, 22);
            this.tbTRCM_m.TabIndex = 48;
            // 
            // lTRCM_m
            // 
            this.lTRCM_m.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lTRCM_m.AutoSize = true;
            this.lTRCM_m.Location = new System.Drawing.Point(658, 295);
            this.lTRCM_m.Name = "lTRCM_m";
            this.lTRCM_m.Size = new System.Drawing.Size(70, 16);
            this.lTRCM_m.TabIndex = 47;
            this.lTRCM_m.Text = "Max - Min";
            // 
            // tbTRC5
            // 
            this.tbTRC5.Location = new System.Drawing.Point(734, 133);
            this.tbTRC5.Name = "tbTRC5";
            this.tbTRC5.ReadOnly = true;
            this.tbTRC5.Size = new System.Drawing.Size(100, 22);
            this.tbTRC5.TabIndex = 46;
            // 
            // tbTRC4
            // 
            this.tbTRC4.Location = new System.Drawing.Point(734, 105);
            this.tbTRC4.Name = "tbTRC4";
            this.tbTRC4.ReadOnly = true;
            this.tbTRC4.Size = new System.Drawing.Size(100, 22);
            this.tbTRC4.TabIndex = 45;
            // 
            // tbTRC3
            // 
            this.tbTRC3.Location = new System.Drawing.Point(734, 77);
            this.tbTRC3.Name = "tbTRC3";
            this.tbTRC3.ReadOnly = true;
            this.tbTRC3.Size = new System.Drawing.Size(100, 22);
            this.tbTRC3.TabIndex = 44;
            // 
            // tbTRC2
            // 
            this.tbTRC2.Location = new System.Drawing.Point(734, 49);
            this.tbTRC2.Name = "tbTRC2";
            this.tbTRC2.ReadOnly = true;
            this.tbTRC2.Size = new System.Drawing.Size(100, 22);
            this.tbTRC2.TabIndex = 43;
            // 
            // lTDifference
            // 
            this.lTDifference.AutoSize = true;
            this.lTDifference.Location = new System.Drawing.Point(731, 2);
            this.lTDifference.Name = "lTDifference";
            this.lTDifference.Size = new System.Drawing.Size(107, 16);
            this.lTDifference.TabIndex = 42;
            this.lTDifference.Text = "Difference (C-R)";
            // 
            // lTWhen
            // 
            this.lTWhen.AutoSize = true;
            this.lTWhen.Location = new System.Drawing.Point(216, 3);
            this.lTWhen.Name = "lTWhen";
            this.lTWhen.Size = new System.Drawing.Size(45, 16);
            this.lTWhen.TabIndex = 41;
            this.lTWhen.Text = "When";
            // 
            // tbTRC1
            // 
            this.tbTRC1.Location = new System.Drawing.Point(734, 21);
            this.tbTRC1.Name = "tbTRC1";
            this.tbTRC1.ReadOnly = true;
            this.tbTRC1.Size = new System.Drawing.Size(100, 22);
            this.tbTRC1.TabIndex = 40;
            // 
            // dtpT4
            // 
            this.dtpT4.Enabled = false;
            this.dtpT4.Format = System.Windows.Forms.DateTimePickerFormat.Time;
            this.dtpT4.Location = new System.Drawing.Point(179, 134);
            this.dtpT4.Name = "dtpT4";
            this.dtpT4.Size = new System.Drawing.Size(125, 22);
            this.dtpT4.TabIndex = 39;
            // 
            // dtpT3
            // 
            this.dtpT3.Enabled = false;
            this.dtpT3.Format = System.Windows.Forms.DateTimePickerFormat.Time;
            this.dtpT3.Location = new System.Drawing.Point(179, 106);
            this.dtpT3.Name = "dtpT3";
            this.dtpT3.Size = new System.Drawing.Size(125, 22);
            this.dtpT3.TabIndex = 38;
            // 
            // dtpT2
            // 
            this.dtpT2.Enabled = false;
            this.dtpT2.Format = System.Windows.Forms.DateTimePickerFormat.Time;
            this.dtpT2.Location = new System.Drawing.Point(179, 78);
            this.dtpT2.Name = "dtpT2";
            this.dtpT2.Size = new System.Drawing.Size(125, 22);
            this.dtpT2.TabIndex = 37;
            // 
            // dtpT1
            // 
            this.dtpT1.Enabled = false;
            this.dtpT1.Format = System.Windows.Forms.DateTimePickerFormat.Time;
            this.dtpT1.Location = new System.Drawing.Point(179, 50);
            this.dtpT1.Name = "dtpT1";
            this.dtpT1.Size = new System.Drawing.Size(125, 22);
            this.dtpT1.TabIndex = 36;
            // 
            // dtpT0
            // 
            this.dtpT0.Enabled = false;
            this.dtpT0.Format = System.Windows.Forms.DateTimePickerFormat.Time;
            this.dtpT0.Location = new System.Drawing.Point(179, 22);
            this.dtpT0.Name = "dtpT0";
            this.dtpT0.Size = new System.Drawing.Size(125, 22);
            this.dtpT0.TabIndex = 35;
            // 
            // bCDevice
            // 
            this.bCDevice.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.bCDevice.Location = new System.Drawing.Point(179, 390);
            this.bCDevice.Name = "bCDevice";
            this.bCDevice.Size = new System.Drawing.Size(160, 23);
            this.bCDevice.TabIndex = 34;
            this.bCDevice.Text = "Device";
            this.bCDevice.UseVisualStyleBackColor = true;
            this.bCDevice.Click += new System.EventHandler(this.bCDevice_Click);
            // 
            // bCCalibratePT10K
            // 
            this.bCCalibratePT10K.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.bCCalibratePT10K.Location = new System.Drawing.Point(511, 361);
            this.bCCalibratePT10K.Name = "bCCalibratePT10K";
            this.bCCalibratePT10K.Size = new System.Drawing.Size(160, 23);
            this.bCCalibratePT10K.TabIndex = 33;
            this.bCCalibratePT10K.Text = "<< --  Calibrate PT1K";
            this.bCCalibratePT10K.UseVisualStyleBackColor = true;
            this.bCCalibratePT10K.Click += new System.EventHandler(this.bCCalibrate_Click);
            // 
            // bCCalibrateNTC
            // 
            this.bCCalibrateNTC.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.bCCalibrateNTC.Location = new System.Drawing.Point(345, 361);
            this.bCCalibrateNTC.Name = "bCCalibrateNTC";
            this.bCCalibrateNTC.Size = new System.Drawing.Size(160, 23);
            this.bCCalibrateNTC.TabIndex = 32;
            this.bCCalibrateNTC.Text = "<< --  Calibrate NTC";
            this.bCCalibrateNTC.UseVisualStyleBackColor = true;
            this.bCCalibrateNTC.Click += new System.EventHandler(this.bCCalibrate_Click);
            // 
            // bCFile
            // 
            this.bCFile.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.bCFile.Location = new System.Drawing.Point(345, 390);
            this.bCFile.Name = "bCFile";
            this.bCFile.Size = new System.Drawing.Size(160, 23);
            this.bCFile.TabIndex = 31;
            this.bCFile.Text = "File";
            this.bCFile.UseVisualStyleBackColor = true;
            this.bCFile.Click += new System.EventHandler(this.bCFile_Click);
            // 
            // bCCalibrate
            // 
            this.bCCalibrate.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.bCCalibrate.Location = new System.Drawing.Point(179, 361);
            this.bCCalibrate.Name = "bCCalibrate";
            this.bCCalibrate.Size = new System.Drawing.Size(160, 23);
            this.bCCalibrate.TabIndex = 30;
            this.bCCalibrate.Text = "<< --  Calibrate";
            this.bCCalibrate.UseVisualStyleBackColor = true;
            this.bCCalibrate.Click += new System.EventHandler(this.bCCalibrate_Click);
            // 
            // bCRead
            // 
            this.bCRead.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.bCRead.Location = new System.Drawing.Point(511, 390);
            this.bCRead.Name = "bCRead";
            this.bCRead.Size = new System.Drawing.Size(160, 23);
            this.bCRead.TabIndex = 29;
            this.bCRead.Text = "Read";
            this.bCRead.UseVisualStyleBackColor = true;
            this.bCRead.Click += new System.EventHandler(this.bCRead_Click);
            // 
            // tbCC4
            // 
            this.tbCC4.Location = new System.Drawing.Point(416, 134);
            this.tbCC4.Name = "tbCC4";
            this.tbCC4.Size = new System.Drawing.Size(100, 22);
            this.tbCC4.TabIndex = 28;
            this.tbCC4.Leave += new System.EventHandler(this.tbCC0_Leave);
            // 
            // tbTR4
            // 
            this.tbTR4.Location = new System.Drawing.Point(310, 134);
            this.tbTR4.Name = "tbTR4";
            this.tbTR4.Size = new System.Drawing.Size(100, 22);
            this.tbTR4.TabIndex = 27;
            this.tbTR4.Text = "140";
            this.tbTR4.Leave += new System.EventHandler(this.tbCC0_Leave);
            // 
            // tbCC3
            // 
            this.tbCC3.Location = new System.Drawing.Point(416, 106);
            this.tbCC3.Name = "tbCC3";
            this.tbCC3.Size = new System.Drawing.Size(100, 22);
            this.tbCC3.TabIndex = 26;
            this.tbCC3.Leave += new System.EventHandler(this.tbCC0_Leave);
            // 
            // tbTR3
            // 
            this.tbTR3.Location = new System.Drawing.Point(310, 106);
            this.tbTR3.Name = "tbTR3";
            this.tbTR3.Size = new System.Drawing.Size(100, 22);
            this.tbTR3.TabIndex = 25;
            this.tbTR3.Text = "120";
            this.tbTR3.Leave += new System.EventHandler(this.tbCC0_Leave);
            // 
            // tbCC2
            // 
            this.tbCC2.Location = new System.Drawing.Point(416, 78);
            this.tbCC2.Name = "tbCC2";
            this.tbCC2.Size = new System.Drawing.Size(100, 22);
            this.tbCC2.TabIndex = 24;
            this.tbCC2.Leave += new System.EventHandler(this.tbCC0_Leave);
            // 
            // tbTR2
            // 
            this.tbTR2.Location = new System.Drawing.Point(310, 78);
            this.tbTR2.Name = "tbTR2";
            this.tbTR2.Size = new System.Drawing.Size(100, 22);
            this.tbTR2.TabIndex = 23;
            this.tbTR2.Text = "80";
            this.tbTR2.Leave += new System.EventHandler(this.tbCC0_Leave);
            // 
            // tbCC1
            // 
            this.tbCC1.Location = new System.Drawing.Point(416, 50);
            this.tbCC1.Name = "tbCC1";
            this.tbCC1.Size = new System.Drawing.Size(100, 22);
            this.tbCC1.TabIndex = 22;
            InitializeComponentPart2();
            InitializeComponentPart3();
            InitializeComponentPart4();
            InitializeComponentPart5();
        }
        
        #endregion
    }
}
