/*
 * Declares the state of the Calibration form. It holds four summary index constants, device,
 * certificate and process log objects, and instrument, reference and operator records for
 * temperature, pressure and humidity. It also holds Pirani and Lps calibration data, sample and
 * report buffers, and the Windows Forms controls for the identification, temperature, pressure,
 * time, certificate, test, operator and Pirani/Lps tabs. Fields of reference type, which include
 * every System.Windows.Forms field, stay null until code of the class assigns them, so readers
 * must run after that. Numbered controls form parallel rows, and the suffix digit serves as the
 * row index.
 */
using System.Windows.Forms;

// Calibration
namespace PressureDisk
{
    public partial class Calibration : Form
    {
        // measurement summary index
        private const int S_HUMIDITY = 0;
        /// <summary>
        /// With S_HUMIDITY at 0 and S_COUNTS and S_TGROUP below, the indices run 0 to 3 without
        /// gaps. A container indexed by them needs four slots, and S_TGROUP at 3 is the highest. A
        /// new entry would take 4, and every such container would have to grow by one.
        /// </summary>
        private const int S_TEMPERATURE = 1;
        private const int S_COUNTS = 2;
        /// <summary>
        /// Being const, these values are substituted wherever they are read, so only the names tie
        /// a slot to its meaning. Swapping two values silently swaps which slot each reading uses.
        /// </summary>
        private const int S_TGROUP = 3;

        // data
        private PressureDiskDevice PDD;
        /// <summary>
        /// PDD above and PDC here have no initializer, so each holds the default of its declared
        /// type until code assigns it.
        /// </summary>
        private PressureDiskCertificate PDC;
        /// <summary>
        /// The explicit null equals the default a field would get anyway. Code reading ProcessLog
        /// must still expect null until a log object has been assigned.
        /// </summary>
        private PressureCalib.Process.PROCESSLOG ProcessLog = null;

        // CYNENIA
        private RalriLix.CYNENIA.INSTRUMENT CYNENIATemperatureInstrument;
        /// <summary>
        /// The CYNENIA records come as instrument and reference pairs, one pair each for
        /// temperature, pressure and humidity. They match by name the ucCYNENIAInstrument and
        /// ucCYNENIAReference controls of the same quantity declared further down.
        /// </summary>
        private RalriLix.CYNENIA.REFERENCE CYNENIATemperatureReference;
        private RalriLix.CYNENIA.INSTRUMENT CYNENIAPressureInstrument;
        private RalriLix.CYNENIA.REFERENCE CYNENIAPressureReference;
        private RalriLix.CYNENIA.INSTRUMENT CYNENIAHumidityInstrument;
        private RalriLix.CYNENIA.REFERENCE CYNENIAHumidityReference;
        /// <summary>
        /// A single operator record serves all three quantities, and it corresponds by name to
        /// ucCYNENIAOperator1 and bOperator.
        /// </summary>
        private RalriLix.CYNENIA.OPERATOR CYNENIAOperator;
        
        /// <summary>
        /// Pirani and Lps data are kept in two separate CalibrationData objects, both null at
        /// construction. Any method using one must run after it is assigned or test it for null
        /// first.
        /// </summary>
        private CalibrationData PiraniCalibrationData = null;
        private CalibrationData LpsCalibrationData = null;

        /// <summary>
        /// TMS and HCS are lists of doubles, so they can grow one value at a time, unlike the
        /// fixed-size sample array. Both are null until created.
        /// </summary>
        private System.Collections.Generic.List<double> TMS;
        private System.Collections.Generic.List<double> HCS;
        /// <summary>
        /// sample is rectangular, so every row has the same column count, fixed when the array is
        /// created. An index outside either bound throws IndexOutOfRangeException.
        /// </summary>
        private double[,] sample;
        /// <summary>
        /// A StringBuilder appends text in place instead of building a new string at each step. Its
        /// content becomes a string only when ToString is called.
        /// </summary>
        private System.Text.StringBuilder report;
        /// <summary>
        /// cellColor is jagged, so each inner Color array is created separately and may differ in
        /// length. The outer array and each row must both exist before a color is stored, and a row
        /// never created is null.
        /// </summary>
        private System.Drawing.Color[][] cellColor;

        /// <summary>
        /// TBCC is a TextBox held in a field of its own, apart from the controls group below, and
        /// it is null until a TextBox is assigned to it.
        /// </summary>
        private System.Windows.Forms.TextBox TBCC;

        // controls
        private System.Windows.Forms.TabControl tcMain;
        /// <summary>
        /// TabPage fields such as tpTemperature, tpPressure, tpTime, tpIdentification,
        /// tpCertificate, tpTest and tpOperator appear only once added to a TabControl's TabPages
        /// collection. The order in that collection sets the order of the tabs.
        /// </summary>
        private System.Windows.Forms.TabPage tpTemperature;
        private System.Windows.Forms.TabPage tpPressure;
        private System.Windows.Forms.Button bCancel;
        private System.Windows.Forms.TabPage tpTime;
        private System.Windows.Forms.GroupBox gbTimeParameters;
        private System.Windows.Forms.Button bTimeDefault;
        /// <summary>
        /// The time parameters RC0 to RC3 are declared highest first, each TextBox followed by its
        /// label. A TextBox holds only text, so any number typed into one has to be parsed, and a
        /// failed parse must be handled by whatever reads it.
        /// </summary>
        private System.Windows.Forms.TextBox tbRC3;
        private System.Windows.Forms.Label lRC3;
        private System.Windows.Forms.TextBox tbRC2;
        private System.Windows.Forms.Label lRC2;
        private System.Windows.Forms.TextBox tbRC1;
        private System.Windows.Forms.Label lRC1;
        private System.Windows.Forms.TextBox tbRC0;
        private System.Windows.Forms.Label lRC0;
        private System.Windows.Forms.GroupBox gbPressureParameters;
        private System.Windows.Forms.Button bWrite;
        /// <summary>
        /// Default buttons exist per group: bTimeDefault, bPressureDefault,
        /// bTemperaturePT10KDefault and bTemperatureNTCDefault, plus the general bDefault declared
        /// here.
        /// </summary>
        private System.Windows.Forms.Button bDefault;
        private System.Windows.Forms.Button bPressureDefault;
        /// <summary>
        /// The pressure parameters A0 to A3 are numbered boxes, each paired with a label of the
        /// same suffix, and the suffix is the only link between a box and its label.
        /// </summary>
        private System.Windows.Forms.TextBox tbA3;
        private System.Windows.Forms.Label lA3;
        private System.Windows.Forms.TextBox tbA2;
        private System.Windows.Forms.Label lA2;
        private System.Windows.Forms.TextBox tbA1;
        private System.Windows.Forms.Label lA1;
        private System.Windows.Forms.TextBox tbA0;
        private System.Windows.Forms.Label lA0;
        private System.Windows.Forms.GroupBox gbTemperatureParameters;
        private System.Windows.Forms.Button bTemperaturePT10KDefault;
        private System.Windows.Forms.TextBox tbD;
        private System.Windows.Forms.Label lD;
        private System.Windows.Forms.TextBox tbC;
        private System.Windows.Forms.Label lC;
        private System.Windows.Forms.TextBox tbB;
        private System.Windows.Forms.Label lB;
        /// <summary>
        /// tbA, with tbB, tbC and tbD, is a different field from tbA0 to tbA3 and from tbB0 to
        /// tbB2. Only the presence of a digit tells them apart, so a reference must use the exact
        /// name.
        /// </summary>
        private System.Windows.Forms.TextBox tbA;
        private System.Windows.Forms.Label lA;
        private System.Windows.Forms.TextBox tbCR;
        private System.Windows.Forms.Label lCR;
        /// <summary>
        /// tbPR, with no digit, is separate from the numbered tbPR0 to tbPR9 of the Pirani pressure
        /// table further down.
        /// </summary>
        private System.Windows.Forms.TextBox tbPR;
        private System.Windows.Forms.Label lPR;
        private System.Windows.Forms.Button bTemperatureNTCDefault;
        /// <summary>
        /// An ErrorProvider shows an icon beside a control once SetError gives that control a
        /// message, and it removes the icon when the message is cleared. One instance can therefore
        /// flag several input boxes at the same time.
        /// </summary>
        private System.Windows.Forms.ErrorProvider epError;
        private System.Windows.Forms.Button bPCalibrate;
        private System.Windows.Forms.Button bPRead;
        private System.Windows.Forms.TabPage tpIdentification;
        private System.Windows.Forms.TextBox tbDescription;
        private System.Windows.Forms.Label lName;
        private System.Windows.Forms.Label lSerial;
        private System.Windows.Forms.Label lSR;
        /// <summary>
        /// Several identification items come as a ComboBox and a TextBox with the same suffix: SR,
        /// SF, SE and SL. ST, SM and SSSSS have only a TextBox each.
        /// </summary>
        private System.Windows.Forms.ComboBox cbSR;
        private System.Windows.Forms.Label lST;
        private System.Windows.Forms.TextBox tbST;
        private System.Windows.Forms.Label lSF;
        private System.Windows.Forms.ComboBox cbSF;
        private System.Windows.Forms.Label lSM;
        private System.Windows.Forms.TextBox tbSM;
        private System.Windows.Forms.Label lSL;
        private System.Windows.Forms.TextBox tbSL;
        private System.Windows.Forms.Label lSSSSS;
        private System.Windows.Forms.TextBox tbSSSSS;
        private System.Windows.Forms.Label lCalibrationDate;
        private System.Windows.Forms.Button bCalibrationDateNow;
        /// <summary>
        /// DateTimePicker.Value is a DateTime, and setting it outside the MinDate to MaxDate range
        /// throws ArgumentOutOfRangeException. An expiry date derived from the calibration date
        /// must stay inside that range.
        /// </summary>
        private System.Windows.Forms.DateTimePicker dtpCalibrationDateExpiry;
        private System.Windows.Forms.Label lCalibrationExpiryDate;
        private System.Windows.Forms.DateTimePicker dtpCalibrationDate;
        private System.Windows.Forms.TextBox tbSR;
        private System.Windows.Forms.TextBox tbSF;
        private System.Windows.Forms.Button bCCalibrate;
        private System.Windows.Forms.Button bCRead;
        /// <summary>
        /// The temperature table pairs rows by suffix 0 to 9 across tbTR, tbCC and dtpT, with tbTM
        /// and tbTC using the same indices. tbTRC is numbered 1 to 10, so row 0 of tbTR lines up
        /// with tbTRC1 and row 9 with tbTRC10. A loop matching them by number needs an offset of
        /// one.
        /// </summary>
        private System.Windows.Forms.TextBox tbCC4;
        private System.Windows.Forms.TextBox tbTR4;
        private System.Windows.Forms.TextBox tbCC3;
        private System.Windows.Forms.TextBox tbTR3;
        private System.Windows.Forms.TextBox tbCC2;
        private System.Windows.Forms.TextBox tbTR2;
        private System.Windows.Forms.TextBox tbCC1;
        private System.Windows.Forms.TextBox tbTR1;
        private System.Windows.Forms.Label lTCount;
        private System.Windows.Forms.TextBox tbCC0;
        private System.Windows.Forms.Label lReference;
        private System.Windows.Forms.TextBox tbTR0;
        private System.Windows.Forms.Button bCFile;
        private System.Windows.Forms.Button bPFile;
        /// <summary>
        /// The C0 and C1 boxes here and the B0 to B2 boxes below follow the same pattern as the A
        /// and RC groups: a TextBox and a label sharing one suffix.
        /// </summary>
        private System.Windows.Forms.TextBox tbC1;
        private System.Windows.Forms.Label lC1;
        private System.Windows.Forms.TextBox tbC0;
        private System.Windows.Forms.Label lC0;
        private System.Windows.Forms.TextBox tbB2;
        private System.Windows.Forms.Label lB2;
        private System.Windows.Forms.TextBox tbB1;
        private System.Windows.Forms.Label lB1;
        private System.Windows.Forms.TextBox tbB0;
        private System.Windows.Forms.Label lB0;
        /// <summary>
        /// A DataGridView stores cells under Rows and Columns. A cell's colors are set through its
        /// Style, and indexing a row or column beyond the current count throws
        /// ArgumentOutOfRangeException.
        /// </summary>
        private System.Windows.Forms.DataGridView dgvPressureVsTemperature;
        /// <summary>
        /// bCCalibratePT10K and bCCalibrateNTC sit beside the general bCCalibrate. They mirror the
        /// two temperature default buttons, one for each of the PT10K and NTC cases.
        /// </summary>
        private System.Windows.Forms.Button bCCalibratePT10K;
        private System.Windows.Forms.Button bCCalibrateNTC;
        private System.Windows.Forms.Button bCDevice;
        private System.Windows.Forms.Button bPDevice;
        private System.Windows.Forms.TabPage tpCertificate;
        private System.Windows.Forms.DateTimePicker dtpT4;
        private System.Windows.Forms.DateTimePicker dtpT3;
        private System.Windows.Forms.DateTimePicker dtpT2;
        private System.Windows.Forms.DateTimePicker dtpT1;
        private System.Windows.Forms.DateTimePicker dtpT0;
        private System.Windows.Forms.Button bPrintSave;
        /// <summary>
        /// A Windows Forms Timer raises Tick on the UI thread through the message loop, so its
        /// handler may touch controls without Invoke. A handler that blocks also freezes the form,
        /// and Tick fires only while Enabled is true.
        /// </summary>
        private System.Windows.Forms.Timer tBattery;
        private System.Windows.Forms.TabPage tpTest;
        private System.Windows.Forms.GroupBox gbBattery;
        private System.Windows.Forms.Label lVMax;
        private System.Windows.Forms.Label lVMin;
        private System.Windows.Forms.Label lVMaxMin;
        private System.Windows.Forms.Label lMaxMin;
        private System.Windows.Forms.Label lMin;
        private System.Windows.Forms.Label lMax;
        private System.Windows.Forms.Label lBattery;
        /// <summary>
        /// cBattery is a CheckBox. In this class both the c and cb prefixes appear on check boxes,
        /// cb also marks combo boxes, and cRead2Count is a Button, so the declared type, not the
        /// prefix, tells what a field is.
        /// </summary>
        private System.Windows.Forms.CheckBox cBattery;
        /// <summary>
        /// Three similar boxes are spelled with different casing: tbTRCM_m here and tbPRCm_M and
        /// tbPirTRCm_M below. C# names are case-sensitive, so each must be written exactly as
        /// declared.
        /// </summary>
        private System.Windows.Forms.TextBox tbTRCM_m;
        private System.Windows.Forms.Label lTRCM_m;
        private System.Windows.Forms.TextBox tbTRC5;
        private System.Windows.Forms.TextBox tbTRC4;
        private System.Windows.Forms.TextBox tbTRC3;
        private System.Windows.Forms.TextBox tbTRC2;
        private System.Windows.Forms.Label lTDifference;
        private System.Windows.Forms.Label lTWhen;
        private System.Windows.Forms.TextBox tbTRC1;
        /// <summary>
        /// Path and folder fields such as this one, tbCertificateFolder, tbXMLCertificateFolder,
        /// tbTemplatePath, tbProductImages and tbProductCodes are plain TextBox values. The TextBox
        /// itself does not check that a typed path exists.
        /// </summary>
        private System.Windows.Forms.TextBox tbOfficePath;
        private System.Windows.Forms.Button bOfficeIcon;
        private System.Windows.Forms.TextBox tbTemperatureSystem;
        private System.Windows.Forms.TextBox tbPressureSystem;
        /// <summary>
        /// Pressure, humidity and temperature each have a Reference box, a SIT box and a System
        /// box, all declared in scattered places. Each quantity also has its own uncertainty box
        /// further down.
        /// </summary>
        private System.Windows.Forms.TextBox tbPressureReference;
        private System.Windows.Forms.TextBox tbPressureSIT;
        private System.Windows.Forms.TextBox tbTechnician;
        private System.Windows.Forms.TextBox tbCertificateFolder;
        private System.Windows.Forms.Label lCertificateFolder;
        private System.Windows.Forms.Button bPressureCalib;
        private System.Windows.Forms.TextBox tbTRC7;
        private System.Windows.Forms.DateTimePicker dtpT6;
        private System.Windows.Forms.TextBox tbCC6;
        private System.Windows.Forms.TextBox tbTR6;
        private System.Windows.Forms.TextBox tbTRC6;
        private System.Windows.Forms.DateTimePicker dtpT5;
        private System.Windows.Forms.TextBox tbCC5;
        private System.Windows.Forms.TextBox tbTR5;
        private System.Windows.Forms.Button bSerialize;
        private System.Windows.Forms.Button bRotronic;
        /// <summary>
        /// Despite the tb prefix, tbPressureTollerance is a TrackBar, whose Value is an int kept
        /// between Minimum and Maximum. Setting Value outside that range throws
        /// ArgumentOutOfRangeException.
        /// </summary>
        private System.Windows.Forms.TrackBar tbPressureTollerance;
        private System.Windows.Forms.Label lPressureTolleranceValue;
        private System.Windows.Forms.TextBox tbSE;
        private System.Windows.Forms.Label lSE;
        private System.Windows.Forms.ComboBox cbSE;
        /// <summary>
        /// The bounds come in Celsius and counts pairs. Absolute minimum, minimum threshold,
        /// maximum threshold and absolute maximum each have a Celsius box and a counts box, while
        /// minimum time and maximum time have one box each.
        /// </summary>
        private System.Windows.Forms.GroupBox gbBounds;
        private System.Windows.Forms.Button bReset;
        private System.Windows.Forms.TextBox tbAbsoluteMinCounts;
        private System.Windows.Forms.TextBox tbAbsoluteMinCelsius;
        private System.Windows.Forms.TextBox tbMinTime;
        private System.Windows.Forms.TextBox tbMinThresholdCounts;
        private System.Windows.Forms.TextBox tbMinThresholdCelsius;
        private System.Windows.Forms.TextBox tbMaxThresholdCounts;
        private System.Windows.Forms.TextBox tbMaxThresholdCelsius;
        private System.Windows.Forms.TextBox tbMaxTime;
        private System.Windows.Forms.TextBox tbAbsoluteMaxCounts;
        private System.Windows.Forms.TextBox tbAbsoluteMaxCelsius;
        private System.Windows.Forms.Label lCounts;
        /// <summary>
        /// Labels named label1 through label20 carry no role in their names. Which text a given one
        /// shows must be checked on the form itself.
        /// </summary>
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label lAbsoluteMin;
        private System.Windows.Forms.Label lMinTime;
        private System.Windows.Forms.Label lMinThreshold;
        private System.Windows.Forms.Label lMaxThreshold;
        private System.Windows.Forms.Label lMaxTime;
        private System.Windows.Forms.Label lAbsoluteMax;
        private System.Windows.Forms.GroupBox gbInfo;
        private System.Windows.Forms.GroupBox gbFeatures;
        /// <summary>
        /// Each feature is a separate CheckBox with its own Checked flag. Nothing in these
        /// declarations ties the flags together or rules out any combination.
        /// </summary>
        private System.Windows.Forms.CheckBox cbFloatPrecision;
        private System.Windows.Forms.CheckBox cbManualStart;
        private System.Windows.Forms.CheckBox cbTrigger;
        private System.Windows.Forms.CheckBox cbStop;
        private System.Windows.Forms.CheckBox cbHiSpeed;
        private System.Windows.Forms.TextBox tbE2Rom;
        private System.Windows.Forms.Label lE2Rom;
        private System.Windows.Forms.TextBox tbFlash;
        private System.Windows.Forms.Label lFlash;
        private System.Windows.Forms.TextBox tbVersion;
        private System.Windows.Forms.Label lVersion;
        private System.Windows.Forms.TextBox tbType;
        private System.Windows.Forms.Label lType;
        private System.Windows.Forms.TextBox tbModel;
        private System.Windows.Forms.Label lModel;
        private System.Windows.Forms.Button bTollerances;
        private System.Windows.Forms.CheckBox cbCanAverage;
        private System.Windows.Forms.CheckBox cbQuartzed;
        private System.Windows.Forms.CheckBox cbMeasureBattery;
        private System.Windows.Forms.CheckBox cbRecoverable;
        private System.Windows.Forms.CheckBox cbCanRecover;
        private System.Windows.Forms.GroupBox gbMemory;
        /// <summary>
        /// ProgressBar.Value must stay between Minimum and Maximum, which default to 0 and 100, or
        /// setting it throws. A raw memory figure must be scaled, or Maximum matched to it, before
        /// it is shown; for example 300 used of 1200 maps to 25 on the default scale.
        /// </summary>
        private System.Windows.Forms.ProgressBar pbMemory;
        /// <summary>
        /// Memory figures come in three kinds, total, maximum and remaining, each with a plain box
        /// and a Length box. Only the plain boxes have labels.
        /// </summary>
        private System.Windows.Forms.TextBox tbMemoryRemainingAcqLength;
        private System.Windows.Forms.TextBox tbMemoryTotalAcqLength;
        private System.Windows.Forms.TextBox tbMemoryMaxAcqLength;
        private System.Windows.Forms.TextBox tbMemoryRemainingAcq;
        private System.Windows.Forms.Label lMemoryRemainingAcq;
        private System.Windows.Forms.TextBox tbMemoryMaxAcq;
        private System.Windows.Forms.Label lMemoryMaxAcq;
        private System.Windows.Forms.TextBox tbMemoryTotalAcq;
        private System.Windows.Forms.Label lMemoryTotalAcq;
        /// <summary>
        /// Mission state is shown through seven check boxes, from started to start-below. Text
        /// boxes cover epoch, start, period, next, averages, check period and check trigger, and
        /// start has two boxes, one for a date-time and one for seconds.
        /// </summary>
        private System.Windows.Forms.GroupBox gbMission;
        private System.Windows.Forms.CheckBox cMissionStartBelow;
        private System.Windows.Forms.CheckBox cMissionStartAbove;
        private System.Windows.Forms.CheckBox cMissionRadio;
        private System.Windows.Forms.CheckBox cMissionManualStart;
        private System.Windows.Forms.CheckBox cMissionMemFull;
        private System.Windows.Forms.CheckBox cMissionStopped;
        private System.Windows.Forms.CheckBox cMissionStarted;
        private System.Windows.Forms.TextBox tbMissionCheckTrigger;
        private System.Windows.Forms.Label lMissionCheckTrigger;
        private System.Windows.Forms.TextBox tbMissionCheckPeriod;
        private System.Windows.Forms.Label lMissionCheckPeriod;
        private System.Windows.Forms.TextBox tbMissionAverages;
        private System.Windows.Forms.Label lMissionAverages;
        private System.Windows.Forms.TextBox tbMissionNext;
        private System.Windows.Forms.Label lMissionNext;
        private System.Windows.Forms.TextBox tbMissionPeriod;
        private System.Windows.Forms.Label lMissionPeriod;
        private System.Windows.Forms.TextBox tbMissionStartSeconds;
        private System.Windows.Forms.TextBox tbMissionStartDateTime;
        private System.Windows.Forms.Label lMissionStart;
        private System.Windows.Forms.TextBox tbMissionEpoch;
        private System.Windows.Forms.Label lMissionEpoch;
        /// <summary>
        /// The pb prefix marks this PictureBox and also the ProgressBar pbMemory, so the two are
        /// told apart only by their declared types.
        /// </summary>
        private System.Windows.Forms.PictureBox pbBattery;
        private System.Windows.Forms.TextBox tbTRC8;
        private System.Windows.Forms.DateTimePicker dtpT7;
        private System.Windows.Forms.TextBox tbCC7;
        private System.Windows.Forms.TextBox tbTR7;
        private System.Windows.Forms.Button bLoadPE2;
        private System.Windows.Forms.Button bSavePE2;
        private System.Windows.Forms.CheckBox cPT2K;
        private System.Windows.Forms.ComboBox cbSL;
        private System.Windows.Forms.TextBox tbHumiditySIT;
        private System.Windows.Forms.Label lHumiditySIT;
        private System.Windows.Forms.TextBox tbHumidityReference;
        private System.Windows.Forms.Label lHumidityReference;
        /// <summary>
        /// tcCertificate groups the pressure, humidity, temperature and templates certificate
        /// pages, separately from the main tab control.
        /// </summary>
        private System.Windows.Forms.TabControl tcCertificate;
        private System.Windows.Forms.TabPage tpCertificatePressure;
        private System.Windows.Forms.TabPage tpCertificateHumidity;
        private System.Windows.Forms.Button bLoadDAT;
        private System.Windows.Forms.Button bCYNENIAPressure;
        private System.Windows.Forms.Button bCYNENIAHumidity;
        private System.Windows.Forms.Button cRead2Count;
        private System.Windows.Forms.Button bCelsius2Count;
        private System.Windows.Forms.Button bCount2Celsius;
        private System.Windows.Forms.TextBox tbCelsius;
        private System.Windows.Forms.TextBox tbCount;
        private System.Windows.Forms.GroupBox gbValue;
        /// <summary>
        /// rPH and rC are radio buttons, and radio buttons sharing one container uncheck each other
        /// automatically. If they sit in the same container, at most one of the two is checked at a
        /// time.
        /// </summary>
        private System.Windows.Forms.RadioButton rPH;
        private System.Windows.Forms.RadioButton rC;
        private System.Windows.Forms.TextBox tbPHC;
        private System.Windows.Forms.TextBox tbTRC10;
        private System.Windows.Forms.DateTimePicker dtpT9;
        private System.Windows.Forms.TextBox tbCC9;
        private System.Windows.Forms.TextBox tbTR9;
        private System.Windows.Forms.TextBox tbTRC9;
        private System.Windows.Forms.DateTimePicker dtpT8;
        private System.Windows.Forms.TextBox tbCC8;
        private System.Windows.Forms.TextBox tbTR8;
        private System.Windows.Forms.TextBox tbTemperatureSeparation;
        private System.Windows.Forms.Label lTemperatureSeparation;
        private System.Windows.Forms.TabPage tpCertificateTemperature;
        private System.Windows.Forms.TabPage tpCertificateTemplates;
        /// <summary>
        /// tbCTemplate is paired by name with lCPressureTemplate and bCTemplate, while the humidity
        /// template has its own box, button and label.
        /// </summary>
        private System.Windows.Forms.TextBox tbCTemplate;
        private System.Windows.Forms.Button bCTemplate;
        private System.Windows.Forms.Label lCPressureTemplate;
        private System.Windows.Forms.TextBox tbCHumidityTemplate;
        private System.Windows.Forms.Button bCHumidityTemplate;
        private System.Windows.Forms.Label lCHumidityTemplate;
        private System.Windows.Forms.GroupBox gbCertificateTemperatureReference;
        private System.Windows.Forms.TextBox tbTemperatureReference;
        private System.Windows.Forms.Button bCYNENIATemperature;
        private System.Windows.Forms.TextBox tbTemperatureSIT;
        private System.Windows.Forms.GroupBox gbCertificateTemperatureInstrument;
        private System.Windows.Forms.Button bCertificateTemperatureInstrument;
        /// <summary>
        /// An ImageList supplies images by index or key. A TabControl uses one through its
        /// ImageList property and each page's ImageIndex or ImageKey.
        /// </summary>
        private System.Windows.Forms.ImageList ilCertificateTab;
        private RalriLix.ucCYNENIAInstrument ucCYNENIATemperatureInstrument;
        private RalriLix.ucCYNENIAReference ucCYNENIATemperatureReference;
        private System.Windows.Forms.GroupBox gbCertificatePressureInstrument;
        private System.Windows.Forms.Button bCertificatePressureInstrument;
        private RalriLix.ucCYNENIAInstrument ucCYNENIAPressureInstrument;
        private System.Windows.Forms.GroupBox gbCertificatePressureReference;
        private RalriLix.ucCYNENIAReference ucCYNENIAPressureReference;
        private System.Windows.Forms.GroupBox gbCertificateHumidityInstrument;
        private System.Windows.Forms.Button bCertificateHumidityInstrument;
        private RalriLix.ucCYNENIAInstrument ucCYNENIAHumidityInstrument;
        private System.Windows.Forms.TextBox tbHumiditySystem;
        private System.Windows.Forms.GroupBox gbCertificateHumidityReference;
        private RalriLix.ucCYNENIAReference ucCYNENIAHumidityReference;
        private System.Windows.Forms.TabPage tpOperator;
        private System.Windows.Forms.Button bOperator;
        private RalriLix.ucCYNENIAOperator ucCYNENIAOperator1;
        private System.Windows.Forms.Button bCertificateSaveFolderBrowse;
        /// <summary>
        /// ucItemPD and ucItemHD are two instances of the same ucItem control type, so whatever
        /// state that type holds is kept separately for each.
        /// </summary>
        private TempstickManager.ucItem ucItemPD;
        private System.Windows.Forms.Button bProductImages;
        private System.Windows.Forms.Label lProductImages;
        private System.Windows.Forms.TextBox tbProductImages;
        private System.Windows.Forms.Button bProductCodes;
        private System.Windows.Forms.Label lProductCodes;
        private System.Windows.Forms.TextBox tbProductCodes;
        private TempstickManager.ucItem ucItemHD;
        private System.Windows.Forms.Button bXMLCertificateFolder;
        private System.Windows.Forms.Label lXMLCertificateFolder;
        private System.Windows.Forms.TextBox tbXMLCertificateFolder;
        private System.Windows.Forms.TextBox tbTC9;
        private System.Windows.Forms.TextBox tbTC8;
        private System.Windows.Forms.TextBox tbTC7;
        private System.Windows.Forms.TextBox tbTC6;
        private System.Windows.Forms.TextBox tbTC5;
        private System.Windows.Forms.TextBox tbTC4;
        private System.Windows.Forms.TextBox tbTC3;
        private System.Windows.Forms.TextBox tbTC2;
        private System.Windows.Forms.TextBox tbTC1;
        private System.Windows.Forms.Label lCalibrated;
        private System.Windows.Forms.TextBox tbTC0;
        private System.Windows.Forms.TextBox tbTM9;
        private System.Windows.Forms.TextBox tbTM8;
        private System.Windows.Forms.TextBox tbTM7;
        private System.Windows.Forms.TextBox tbTM6;
        private System.Windows.Forms.TextBox tbTM5;
        private System.Windows.Forms.TextBox tbTM4;
        private System.Windows.Forms.TextBox tbTM3;
        private System.Windows.Forms.TextBox tbTM2;
        private System.Windows.Forms.TextBox tbTM1;
        private System.Windows.Forms.Label lMeasured;
        private System.Windows.Forms.TextBox tbTM0;
        /// <summary>
        /// The three uncertainty boxes and their labels keep the spelling Uncertanity, and any
        /// reference to them must use that spelling.
        /// </summary>
        private System.Windows.Forms.TextBox tbTemperatureUncertanity;
        private System.Windows.Forms.Label lTemperatureUncertanity;
        private System.Windows.Forms.TextBox tbPressureUncertanity;
        private System.Windows.Forms.Label lPressureUncertanity;
        private System.Windows.Forms.TextBox tbHumidityUncertanity;
        private System.Windows.Forms.Label lHumidityUncertanity;
        private System.Windows.Forms.Label lCustomTemplate;
        private System.Windows.Forms.ComboBox cbCustomTemplates;
        private System.Windows.Forms.CheckBox cFirst;
        private System.Windows.Forms.Label lTemplatePath;
        private System.Windows.Forms.Button bTemplatePath;
        private System.Windows.Forms.TextBox tbTemplatePath;
        private System.Windows.Forms.GroupBox gbDTime;
        private System.Windows.Forms.TextBox tbDNow;
        private System.Windows.Forms.Label lDNow;
        private System.Windows.Forms.TextBox tbDTime;
        private System.Windows.Forms.Label lDTime;
        /// <summary>
        /// Despite the tb prefix, tbPiraniLps is a TabPage, as are tbPiraniPres and tbPiraniTemp
        /// inside tcPirani.
        /// </summary>
        private System.Windows.Forms.TabPage tbPiraniLps;
        private System.Windows.Forms.GroupBox gbLps;
        private System.Windows.Forms.TextBox tbRefTemp;
        private System.Windows.Forms.Label lRefTemp;
        /// <summary>
        /// The Pirani pressure table pairs rows by suffix 0 to 9 across tbPR, tbPCnt, dtpPres,
        /// tbPRC, tbPM and tbPC. Here tbPRC starts at 0, unlike tbTRC, so a loop written for the
        /// temperature table needs its offset removed before it can serve this one.
        /// </summary>
        private System.Windows.Forms.TextBox tbPC9;
        private System.Windows.Forms.TextBox tbPC8;
        private System.Windows.Forms.TextBox tbPC7;
        private System.Windows.Forms.TextBox tbPC6;
        private System.Windows.Forms.TextBox tbPC5;
        private System.Windows.Forms.TextBox tbPC4;
        private System.Windows.Forms.TextBox tbPC3;
        private System.Windows.Forms.TextBox tbPC2;
        private System.Windows.Forms.TextBox tbPC1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox tbPC0;
        private System.Windows.Forms.TextBox tbPM9;
        private System.Windows.Forms.TextBox tbPM8;
        private System.Windows.Forms.TextBox tbPM7;
        private System.Windows.Forms.TextBox tbPM6;
        private System.Windows.Forms.TextBox tbPM5;
        private System.Windows.Forms.TextBox tbPM4;
        private System.Windows.Forms.TextBox tbPM3;
        private System.Windows.Forms.TextBox tbPM2;
        private System.Windows.Forms.TextBox tbPM1;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox tbPM0;
        private System.Windows.Forms.TextBox tbPRC9;
        private System.Windows.Forms.DateTimePicker dtpPres9;
        private System.Windows.Forms.TextBox tbPCnt9;
        private System.Windows.Forms.TextBox tbPR9;
        private System.Windows.Forms.TextBox tbPRC8;
        private System.Windows.Forms.DateTimePicker dtpPres8;
        private System.Windows.Forms.TextBox tbPCnt8;
        private System.Windows.Forms.TextBox tbPR8;
        private System.Windows.Forms.TextBox tbPRC7;
        private System.Windows.Forms.DateTimePicker dtpPres7;
        private System.Windows.Forms.TextBox tbPCnt7;
        private System.Windows.Forms.TextBox tbPR7;
        private System.Windows.Forms.TextBox tbPRC6;
        private System.Windows.Forms.DateTimePicker dtpPres6;
        private System.Windows.Forms.TextBox tbPCnt6;
        private System.Windows.Forms.TextBox tbPR6;
        private System.Windows.Forms.TextBox tbPRC5;
        private System.Windows.Forms.DateTimePicker dtpPres5;
        private System.Windows.Forms.TextBox tbPCnt5;
        private System.Windows.Forms.TextBox tbPR5;
        private System.Windows.Forms.TextBox tbPRCm_M;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox tbPRC4;
        private System.Windows.Forms.TextBox tbPRC3;
        private System.Windows.Forms.TextBox tbPRC2;
        private System.Windows.Forms.TextBox tbPRC1;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.TextBox tbPRC0;
        private System.Windows.Forms.DateTimePicker dtpPres4;
        private System.Windows.Forms.DateTimePicker dtpPres3;
        private System.Windows.Forms.DateTimePicker dtpPres2;
        private System.Windows.Forms.DateTimePicker dtpPres1;
        private System.Windows.Forms.DateTimePicker dtpPres0;
        private System.Windows.Forms.TextBox tbPCnt4;
        private System.Windows.Forms.TextBox tbPR4;
        private System.Windows.Forms.TextBox tbPCnt3;
        private System.Windows.Forms.TextBox tbPR3;
        private System.Windows.Forms.TextBox tbPCnt2;
        private System.Windows.Forms.TextBox tbPR2;
        private System.Windows.Forms.TextBox tbPCnt1;
        private System.Windows.Forms.TextBox tbPR1;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.TextBox tbPCnt0;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.TextBox tbPR0;
        private System.Windows.Forms.TextBox tbCoverDeg;
        private System.Windows.Forms.TextBox tbRefPres;
        private System.Windows.Forms.Label lContDeg;
        private System.Windows.Forms.Label lRefPres;
        /// <summary>
        /// Coefficient boxes differ in count: tbP0 to tbP4 give five and tbLps0 to tbLps3 give
        /// four, each with a label of the same suffix.
        /// </summary>
        private System.Windows.Forms.TextBox tbP4;
        private System.Windows.Forms.TextBox tbP3;
        private System.Windows.Forms.TextBox tbLps1;
        private System.Windows.Forms.TextBox tbP2;
        private System.Windows.Forms.TextBox tbLps0;
        private System.Windows.Forms.Label lP4;
        private System.Windows.Forms.Label lP3;
        private System.Windows.Forms.Label lP2;
        private System.Windows.Forms.Label lLps1;
        private System.Windows.Forms.Label lLps0;
        private System.Windows.Forms.Button bPirFile;
        private System.Windows.Forms.Button bPirCalib;
        /// <summary>
        /// The Lps table pairs rows by suffix 0 to 6 across tbLpsR, tbLpsCnt, dtpLps, tbLpsM and
        /// tbLpsC. That makes seven rows, against ten in the other tables, so a loop sized for ten
        /// would reach names that do not exist.
        /// </summary>
        private System.Windows.Forms.TextBox tbLpsC5;
        private System.Windows.Forms.TextBox tbLpsC4;
        private System.Windows.Forms.TextBox tbLpsC3;
        private System.Windows.Forms.TextBox tbLpsC2;
        private System.Windows.Forms.TextBox tbLpsC1;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.TextBox tbLpsC0;
        private System.Windows.Forms.TextBox tbLpsM5;
        private System.Windows.Forms.TextBox tbLpsM4;
        private System.Windows.Forms.TextBox tbLpsM3;
        private System.Windows.Forms.TextBox tbLpsM2;
        private System.Windows.Forms.TextBox tbLpsM1;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.TextBox tbLpsM0;
        private System.Windows.Forms.DateTimePicker dtpLps5;
        private System.Windows.Forms.TextBox tbLpsCnt5;
        private System.Windows.Forms.TextBox tbLpsR5;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.DateTimePicker dtpLps4;
        private System.Windows.Forms.DateTimePicker dtpLps3;
        private System.Windows.Forms.DateTimePicker dtpLps2;
        private System.Windows.Forms.DateTimePicker dtpLps1;
        private System.Windows.Forms.DateTimePicker dtpLps0;
        private System.Windows.Forms.TextBox tbLpsCnt4;
        private System.Windows.Forms.TextBox tbLpsR4;
        private System.Windows.Forms.TextBox tbLpsCnt3;
        private System.Windows.Forms.TextBox tbLpsR3;
        private System.Windows.Forms.TextBox tbLpsCnt2;
        private System.Windows.Forms.TextBox tbLpsR2;
        private System.Windows.Forms.TextBox tbLpsCnt1;
        private System.Windows.Forms.TextBox tbLpsR1;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.TextBox tbLpsCnt0;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.TextBox tbLpsR0;
        private System.Windows.Forms.TextBox tbLpsC6;
        private System.Windows.Forms.TextBox tbLpsM6;
        private System.Windows.Forms.DateTimePicker dtpLps6;
        private System.Windows.Forms.TextBox tbLpsCnt6;
        private System.Windows.Forms.TextBox tbLpsR6;
        private System.Windows.Forms.TextBox tbP1;
        private System.Windows.Forms.TextBox tbP0;
        private System.Windows.Forms.Label lP1;
        private System.Windows.Forms.Label lP0;
        /// <summary>
        /// Write buttons come separately for Pirani pressure, Pirani temperature and Lps. Each sits
        /// beside a calibrate button of the same group.
        /// </summary>
        private System.Windows.Forms.Button bPirWriteCalib;
        private System.Windows.Forms.Button bLpsWriteCalib;
        private System.Windows.Forms.Button bLpsCalib;
        private System.Windows.Forms.TextBox tbLps3;
        private System.Windows.Forms.TextBox tbLps2;
        private System.Windows.Forms.Label lLps3;
        private System.Windows.Forms.Label lLps2;
        private System.Windows.Forms.TabControl tcPirani;
        private System.Windows.Forms.TabPage tbPiraniPres;
        private System.Windows.Forms.TabPage tbPiraniTemp;
        private System.Windows.Forms.Button bPirTempWriteCalib;
        private System.Windows.Forms.Button bPirTempCalib;
        /// <summary>
        /// The Pirani temperature coefficients A0 to A3 are distinct from tbA0 to tbA3 on the
        /// pressure tab, and only the Pir prefix separates them.
        /// </summary>
        private System.Windows.Forms.TextBox tbPirA3;
        private System.Windows.Forms.TextBox tbPirA2;
        private System.Windows.Forms.TextBox tbPirA1;
        private System.Windows.Forms.Label lPirA3;
        private System.Windows.Forms.TextBox tbPirA0;
        private System.Windows.Forms.Label lPirA2;
        private System.Windows.Forms.Label lPirA1;
        private System.Windows.Forms.Label lPirA0;
        private System.Windows.Forms.Label label11;
        /// <summary>
        /// The Pirani temperature table pairs rows by suffix 0 to 9 across tbPirTR, tbPirTCC,
        /// dtpPirTemp, tbPirTRC, tbPirTM and tbPirTC, with tbPirTRC starting at 0. Its one summary
        /// box is tbPirTRCm_M.
        /// </summary>
        private System.Windows.Forms.TextBox tbPirTRC8;
        private System.Windows.Forms.DateTimePicker dtpPirTemp8;
        private System.Windows.Forms.TextBox tbPirTR9;
        private System.Windows.Forms.TextBox tbPirTCC8;
        private System.Windows.Forms.TextBox tbPirTCC9;
        private System.Windows.Forms.TextBox tbPirTR8;
        private System.Windows.Forms.DateTimePicker dtpPirTemp9;
        private System.Windows.Forms.TextBox tbPirTRC7;
        private System.Windows.Forms.TextBox tbPirTRC9;
        private System.Windows.Forms.TextBox tbPirTR0;
        private System.Windows.Forms.DateTimePicker dtpPirTemp7;
        private System.Windows.Forms.TextBox tbPirTM0;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.TextBox tbPirTCC7;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.TextBox tbPirTCC0;
        private System.Windows.Forms.TextBox tbPirTR7;
        private System.Windows.Forms.TextBox tbPirTM1;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.TextBox tbPirTRC6;
        private System.Windows.Forms.TextBox tbPirTM2;
        private System.Windows.Forms.TextBox tbPirTR1;
        private System.Windows.Forms.DateTimePicker dtpPirTemp6;
        private System.Windows.Forms.TextBox tbPirTM3;
        private System.Windows.Forms.TextBox tbPirTCC1;
        private System.Windows.Forms.TextBox tbPirTCC6;
        private System.Windows.Forms.TextBox tbPirTM4;
        private System.Windows.Forms.TextBox tbPirTR2;
        private System.Windows.Forms.TextBox tbPirTR6;
        private System.Windows.Forms.TextBox tbPirTM5;
        private System.Windows.Forms.TextBox tbPirTCC2;
        private System.Windows.Forms.TextBox tbPirTRC5;
        private System.Windows.Forms.TextBox tbPirTM6;
        private System.Windows.Forms.TextBox tbPirTR3;
        private System.Windows.Forms.DateTimePicker dtpPirTemp5;
        private System.Windows.Forms.TextBox tbPirTM7;
        private System.Windows.Forms.TextBox tbPirTCC3;
        private System.Windows.Forms.TextBox tbPirTCC5;
        private System.Windows.Forms.TextBox tbPirTM8;
        private System.Windows.Forms.TextBox tbPirTR4;
        private System.Windows.Forms.TextBox tbPirTR5;
        private System.Windows.Forms.TextBox tbPirTM9;
        private System.Windows.Forms.TextBox tbPirTCC4;
        private System.Windows.Forms.TextBox tbPirTRCm_M;
        private System.Windows.Forms.TextBox tbPirTC9;
        private System.Windows.Forms.TextBox tbPirTC0;
        private System.Windows.Forms.DateTimePicker dtpPirTemp0;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.TextBox tbPirTC8;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.DateTimePicker dtpPirTemp1;
        private System.Windows.Forms.TextBox tbPirTRC4;
        private System.Windows.Forms.TextBox tbPirTC7;
        private System.Windows.Forms.TextBox tbPirTC1;
        private System.Windows.Forms.DateTimePicker dtpPirTemp2;
        private System.Windows.Forms.TextBox tbPirTRC3;
        private System.Windows.Forms.TextBox tbPirTC6;
        private System.Windows.Forms.TextBox tbPirTC2;
        private System.Windows.Forms.DateTimePicker dtpPirTemp3;
        private System.Windows.Forms.TextBox tbPirTRC2;
        private System.Windows.Forms.TextBox tbPirTC3;
        private System.Windows.Forms.DateTimePicker dtpPirTemp4;
        private System.Windows.Forms.TextBox tbPirTRC1;
        private System.Windows.Forms.TextBox tbPirTC5;
        private System.Windows.Forms.TextBox tbPirTRC0;
        private System.Windows.Forms.Label label20;
        private System.Windows.Forms.TextBox tbPirTC4;
        /// <summary>
        /// gbPirani, like the other group boxes, only groups child controls visually. The controls
        /// added to it are drawn and moved together with it.
        /// </summary>
        private System.Windows.Forms.GroupBox gbPirani;
    }
}
