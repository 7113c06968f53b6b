/*
 * Talks to a family of data loggers over a SolnoRel packet link and turns their raw memory into
 * timed temperature, pressure and humidity readings. Link runs a two-step handshake to learn
 * model, firmware and memory sizes, then reads the calibration image (E2ROM), the mission settings
 * and the battery level. The E2ROM byte array is the shared state: coeffsFromE2ROM fills the
 * coefficient fields from it, and coeffsToE2ROM writes them back before writeE2ROM or
 * writeCalibration upload it. Logged samples are downloaded into FLASH on a BackgroundWorker as
 * 4-byte records, which getLoggedReading converts with formulas chosen by serial digit and model
 * bits. Save and Load keep the same state in a .DAT file, so conversion and statistics also work
 * without a device.
 */
using System;
using System.IO;
using System.Text;
using System.Collections.Generic;
using System.Linq;
using System.ComponentModel;
using SolnoRel;
using ZalnoTec;

namespace PressureDisk
{

  /// <summary>
  /// One instance stands for one logger, either linked through communication or loaded from a file.
  /// Most methods assume E2ROM has already been filled by readE2ROM or Load.
  /// </summary>
  public class PressureDiskDevice
  {
    /// <summary>
    /// Several names share a value: UNDEFINED and UNKNOWN are both 0, and ANALOGUE and
    /// TEMPSTICKRADIO are both 3, so they compare equal. The values are not contiguous, and PTMICRO
    /// to PTMICRO_XL sit at 340–342.
    /// </summary>
    public enum VelvirexDeviceType
    {
      UNDEFINED = 0,
      UNKNOWN = 0,
      ANALOGUE = 3,
      TEMPSTICKRADIO = 3,
      S_MICRO = 4,
      PRESSUREDISK = 5,
      IT = 6,
      PASTEURCYLJUMBO = 7,
      STERILCYLJUMBO = 8,
      STERILDISKJUMBO = 9,
      STERILDISK = 10,
      STERILCYL = 11,
      STERILCYLRADIO = 12,
      PASTEURDISKJUMBO = 13,
      S_MICRO_L = 14,
      P_MICRO = 15,
      P_MICRO_L = 16,
      PASTEURDISK = 20,
      PASTEURCYL = 21,
      PASTEURCYLRADIO = 22,
      S_MICRO_XL = 24,
      P_MICRO_XL = 26,
      LDISK = 29,
      LDISKHT = 30,
      PT10000CYL = 31,
      S_RADIO = 32,
      P_RADIO = 33,
      PTMICRO = 340,
      PTMICRO_L = 341,
      PTMICRO_XL = 342,
      TCLOG = 40,
      STERILDISKJUMBOFLOAT = 49,
      PRESSUREDISK05 = 50,
      PRESSUREDISKV = 53,
      PRESSUREDISKV05 = 63,
      RHTEMP80 = 70,
      RHTEMP125 = 71,
      RHTEMP80XL = 72,
      RHTEMP125XL = 73,
      PIRANI = 80
    }

    public enum SENSOR
    {
      PIRANI = 2,
      NTC = 1,
      PT = 3,
      TC = 4
    }

    /// <summary>
    /// Maps a type to its display label. ANALOGUE gets "TempStick Radio" because it shares that
    /// value, and PRESSUREDISKV and PRESSUREDISKV05 share one label. Anything not listed, UNDEFINED
    /// included, gives an empty string.
    /// </summary>
    public String Name(VelvirexDeviceType T)
    {
      switch (T)
      {
        case VelvirexDeviceType.TEMPSTICKRADIO:
          return "TempStick Radio";
        case VelvirexDeviceType.PASTEURDISK:
          return "PasteurDisk";
        case VelvirexDeviceType.STERILDISK:
          return "SterilDisk";
        case VelvirexDeviceType.PASTEURCYLRADIO:
          return "PasteurCylRadio";
        case VelvirexDeviceType.STERILCYLRADIO:
          return "SterilCyl Radio";
        case VelvirexDeviceType.S_RADIO:
          return "S-Radio";
        case VelvirexDeviceType.P_RADIO:
          return "P-Radio";
        case VelvirexDeviceType.PASTEURCYL:
          return "PasteurCyl";
        case VelvirexDeviceType.STERILCYL:
          return "SterilCyl";
        case VelvirexDeviceType.LDISK:
          return "L-Disk";
        case VelvirexDeviceType.LDISKHT:
          return "L-Disk HT";
        case VelvirexDeviceType.PT10000CYL:
          return "Pt10000Cyl";
        case VelvirexDeviceType.IT:
          return "IT";
        case VelvirexDeviceType.PASTEURDISKJUMBO:
          return "P-Disk J";
        case VelvirexDeviceType.PASTEURCYLJUMBO:
          return "PasteurCyl Jumbo";
        case VelvirexDeviceType.STERILCYLJUMBO:
          return "SterilCyl Jumbo";
        case VelvirexDeviceType.STERILDISKJUMBO:
          return "S-Disk J";
        case VelvirexDeviceType.RHTEMP80:
          return "RHTemp 80";
        case VelvirexDeviceType.RHTEMP125:
          return "RHTemp 125";
        case VelvirexDeviceType.RHTEMP80XL:
          return "RHTemp 80 XL";
        case VelvirexDeviceType.RHTEMP125XL:
          return "RHTemp 125 XL";
        case VelvirexDeviceType.PRESSUREDISKV05:
          return "PressureDisk V";
        case VelvirexDeviceType.PRESSUREDISK05:
          return "PressureDisk 05";
        case VelvirexDeviceType.PRESSUREDISKV:
          return "PressureDisk V";
        case VelvirexDeviceType.PRESSUREDISK:
          return "PressureDisk";
        case VelvirexDeviceType.PIRANI:
          return "Pirani";
        case VelvirexDeviceType.S_MICRO:
          return "S-Micro";
        case VelvirexDeviceType.P_MICRO:
          return "P-Micro";
        case VelvirexDeviceType.S_MICRO_L:
          return "S-Micro L";
        case VelvirexDeviceType.P_MICRO_L:
          return "P-Micro L";
        case VelvirexDeviceType.S_MICRO_XL:
          return "S-Micro XL";
        case VelvirexDeviceType.P_MICRO_XL:
          return "P-Micro XL";
        case VelvirexDeviceType.PTMICRO:
          return "S-MicroW";
        case VelvirexDeviceType.PTMICRO_L:
          return "S-MicroW L";
        case VelvirexDeviceType.PTMICRO_XL:
          return "S-MicroW XL";
        case VelvirexDeviceType.STERILDISKJUMBOFLOAT:
          return "SD Jumbo ER";
        case VelvirexDeviceType.TCLOG:
          return "TC-Log";
        default:
          return "";
      }
    }

    /// <summary>
    /// Reads single decimal digits of the serial. a is the top (billions) digit and b the
    /// hundred-millions digit that selects the family; c, d and e are the hundred-thousands,
    /// ten-thousands and millions digits that refine it. For example, 1400010000 gives a=1, b=4,
    /// c=0, d=1, e=0, which resolves to S_MICRO_L.
    /// </summary>
    public VelvirexDeviceType TypeFromSerial(UInt32 s)
    {
      byte a = (byte)(s / 1000000000); // type
      byte b = (byte)(s % 1000000000 / 100000000); // BB
      byte c = (byte)(s % 1000000 / 100000);       // C
      byte d = (byte)(s % 100000 / 10000);         // D
      byte e = (byte)(s % 10000000 / 1000000);     // E

      // b is a single digit and each of its ten values has a case that returns, so the UNDEFINED
      // at the end is not reached. Within a family, a top digit without its own case falls back to
      // that family's default subtype.
      switch (b)
      {
        case 0: // Disco
          switch (a)
          {
            case 1:
              return VelvirexDeviceType.STERILDISK;
            case 2:
              return VelvirexDeviceType.PASTEURDISK;
            // Under a top digit of 3, a zero hundred-thousands digit gives the plain L-Disk and
            // any other value gives the HT variant.
            case 3:
              if (c == 0)
                return VelvirexDeviceType.LDISK;
              return VelvirexDeviceType.LDISKHT;
            case 4:
              return VelvirexDeviceType.TCLOG;
            default:
              return VelvirexDeviceType.STERILDISK;
          }
        case 1: // Cilindro
          switch (a)
          {
            case 1:
              return VelvirexDeviceType.STERILCYL;
            case 2:
              return VelvirexDeviceType.PASTEURCYL;
            case 3:
              return VelvirexDeviceType.PT10000CYL;
            default:
              return VelvirexDeviceType.STERILCYL;
          }
        // The millions digit e separates the radio cylinders (0) from S-Radio and P-Radio
        // (non-zero).
        case 2: // Radio
          switch (a)
          {
            case 1:
              if (e == 0)
                return VelvirexDeviceType.STERILCYLRADIO;
              return VelvirexDeviceType.S_RADIO;
            case 2:
              if (e == 0)
                return VelvirexDeviceType.PASTEURCYLRADIO;
              return VelvirexDeviceType.P_RADIO;
            default:
              return VelvirexDeviceType.STERILCYLRADIO;
          }
        case 3: // Tempstick
          return VelvirexDeviceType.TEMPSTICKRADIO;
        // An unmatched d under a=1 or a=2 breaks out to the S_MICRO default, and so does any top
        // digit other than 1–3. Under a=3 the inner switch always returns.
        case 4: // Micro
          switch (a)
          {
            case 1:
              switch (d)
              {
                case 0:
                  return VelvirexDeviceType.S_MICRO;
                case 1:
                  return VelvirexDeviceType.S_MICRO_L;
                case 2:
                  return VelvirexDeviceType.S_MICRO_XL;
              }
              break;
            case 2:
              switch (d)
              {
                case 0:
                  return VelvirexDeviceType.P_MICRO;
                case 1:
                  return VelvirexDeviceType.P_MICRO_L;
                case 2:
                  return VelvirexDeviceType.P_MICRO_XL;
              }
              break;
            case 3:
              switch (d)
              {
                case 1:
                  return VelvirexDeviceType.PTMICRO_L;
                case 2:
                  return VelvirexDeviceType.PTMICRO_XL;
                default:
                  return VelvirexDeviceType.PTMICRO;
              }
          }
          return VelvirexDeviceType.S_MICRO;

        // This family reads the instance's model field instead of the serial: its low byte picks
        // Pirani or the 05 variant. The result therefore depends on whether Link or a constructor
        // has set model. A hundred-thousands digit of 3 then selects the V variants.
        case 5: // Pressure Disk
          if ((model & 0xff) == MODEL_PIRANI)
            return VelvirexDeviceType.PIRANI;
          if ((model & 0xff) == MODEL_PRESSUREDISK05)
            if (c==3)
              return VelvirexDeviceType.PRESSUREDISKV05;
            else
              return VelvirexDeviceType.PRESSUREDISK05;

          if (c==3)
            return VelvirexDeviceType.PRESSUREDISKV;
          else
            return VelvirexDeviceType.PRESSUREDISK;

        case 6: // It
          return VelvirexDeviceType.IT;
        // Here a top digit of 0 selects the 80 range and 1 the 125 range, with other digits
        // falling back to 125. A ten-thousands digit of 2 picks XL.
        case 7: // Rhtemp
          switch (a)
          {
            case 0:
              switch (d)
              {
                case 2:
                  return VelvirexDeviceType.RHTEMP80XL;
                default:
                  return VelvirexDeviceType.RHTEMP80;
              }
            case 1:
              switch (d)
              {
                case 2:
                  return VelvirexDeviceType.RHTEMP125XL;
                default:
                  return VelvirexDeviceType.RHTEMP125;
              }
            default:
              return VelvirexDeviceType.RHTEMP125;
          }
        case 8: // Cyl Jumbo
          switch (a)
          {
            case 1:
            case 3:
              return VelvirexDeviceType.STERILCYLJUMBO;
            case 2:
              return VelvirexDeviceType.PASTEURCYLJUMBO;
            default:
              return VelvirexDeviceType.PASTEURCYLJUMBO;
          }
        // A hundred-thousands digit of 1 overrides the top digit and yields STERILDISKJUMBOFLOAT.
        case 9: // Disk Jumbo
          if (c == 1)
            return VelvirexDeviceType.STERILDISKJUMBOFLOAT;
          switch (a)
          {
            case 1:
            case 3:
              return VelvirexDeviceType.STERILDISKJUMBO;
            case 2:
              return VelvirexDeviceType.PASTEURDISKJUMBO;
            default:
              return VelvirexDeviceType.PASTEURDISKJUMBO;
          }
      }

      return VelvirexDeviceType.UNDEFINED;
    }

		/// <summary>
		/// Feature bits live above the low nibble of the model word; the nibble itself
		/// (DEVICE_MODEL_MASK) holds the model code.
		/// </summary>
		public const ushort BATTERY_MEASURE = 0x100;			// indica se il termoregistratore ha fatto una misura di batteria
		public const ushort HI_SPEED        = 0x200;      // elevata velocità di acquisizione iniziale (utilizzato per PasteurDisk)
    public const ushort FLOAT_COUNT     = 0x400;      // la flash memory contiene campioni in floating point (32 bit per campione)
    public const ushort DECIMAL_COUNT   = 0x800;      // campioni a 12 bit (valori tra 0 e 4095 equivalenti tra -273°C e +273°C) - HY-PD 8''
    public const ushort DEVICE_MODEL_MASK = 0x0F;         // model code nibble (MODEL_PRESSUREDISK, MODEL_HUMYDISK, ...)
    public const ushort DEVICE_MODEL_LOWPOWER = FLOAT_COUNT; // temperature word is a TinyPositiveFloat

    /// <summary>
    /// Mission flags as the main window sets and tests them on Mission.flags. READ_FAILURE and
    /// FIRMWARE_NOT_SUPPORTED are whole-word values, the others single bits.
    /// </summary>
    public static class VelvirexMissionFlags
    {
      public const ushort READ_FAILURE = 0xFFFF;
      public const ushort FIRMWARE_NOT_SUPPORTED = 0xFFFE;
      public const ushort DISABLED = PressureDiskMission.ACQ_FLAG_STOPPED;
      public const ushort MEM_FULL = PressureDiskMission.ACQ_FLAG_MEMFULL;
      /// <summary>
      /// NEW_MISSION is the only value here not taken from PressureDiskMission;
      /// XMR_FLAGS.IS_MANUAL_START reuses it.
      /// </summary>
      public const ushort NEW_MISSION = 0x1000;
      public const ushort TEMPERATURE_TRG = PressureDiskMission.ACQ_FLAG_START_ABOVE;
      public const ushort RH_TEMP_TRG = PressureDiskMission.ACQ_FLAG_START_BELOW;
      public const ushort CAL_WARNING_ENABLE = PressureDiskMission.ACQ_FLAG_CALIB;
    }

    /// <summary>
    /// Mission flag bits as the calibration form shows them.
    /// </summary>
    public static class XMR_FLAGS
    {
      public const ushort IS_STARTED = PressureDiskMission.ACQ_FLAG_STARTED;
      public const ushort IS_STOPPED = PressureDiskMission.ACQ_FLAG_STOPPED;
      public const ushort IS_MEM_FULL = PressureDiskMission.ACQ_FLAG_MEMFULL;
      public const ushort IS_MANUAL_START = VelvirexMissionFlags.NEW_MISSION;
      public const ushort HAS_RADIO = PressureDiskMission.ACQ_FLAG_RADIO;
      public const ushort START_ABOVE = PressureDiskMission.ACQ_FLAG_START_ABOVE;
      public const ushort START_BELOW = PressureDiskMission.ACQ_FLAG_START_BELOW;
    }

    /// <summary>
    /// Null until a constructor or setCommunication supplies it. Check, Link and Unlink return
    /// early on null, while the other exchanges assume it is set.
    /// </summary>
    private SolnoRel.communication communication;
		/// <summary>
		/// Optional progress sink. Every use is guarded by a null test, and the download abort
		/// check runs only while it is set.
		/// </summary>
		public PressureDiskProgress progress;
    /// <summary>
    /// The low nibble is the model code tested by isHumyDisk and isPirani; higher bits are feature
    /// flags such as BATTERY_MEASURE, HI_SPEED, FLOAT_COUNT and DECIMAL_COUNT. It is set by Link,
    /// by the model constructor and by LoadHeader.
    /// </summary>
    public ushort model;
		/// <summary>
		/// High byte is the major firmware version and low byte the minor, as MajorVersion and
		/// MinorVersion split it.
		/// </summary>
		private ushort version;
    public DateTime epoch;
    private UInt32 time;
    public UInt32 flashSize;
    public UInt32 e2romSize;
    /// <summary>
    /// Number of logged 4-byte records. Link caps it at flashSize / 4, and Load recounts it from
    /// FLASH.
    /// </summary>
    public UInt32 totalAcq;
		public UInt32 serial;
		/// <summary>
		/// NaN when the model has no battery measure or the reading failed.
		/// </summary>
		public double BatteryLevel;
    /// <summary>
    /// Divisor for NTC counts: 32768 for integer counts, 1 when FLOAT_COUNT marks counts that are
    /// already ratios. Link, the model constructor and Load recompute it after setting model.
    /// </summary>
    private float unitCount = 32768.0f;

    /// <summary>
    /// getMission and getHumidiskMission replace this object wholesale, even when they fail.
    /// startMission updates its fields from the device's reply.
    /// </summary>
    public PressureDiskMission Mission;

    /// <summary>
    /// Sensor coefficients mirrored from the E2ROM block between OFS_PARALLELRESISTOR and OFS_C1.
    /// The two resistors and ntcA..ntcD drive temperature, and A0..C1 drive the pressure or
    /// humidity surface. A parallelResistor of zero selects the RTD formula.
    /// </summary>
    public float parallelResistor;
    public float comparisonResistor;
    public float ntcA;
    public float ntcB;
    public float ntcC;
    public float ntcD;
    public float rc0;
    public float rc1;
    public float rc2;
    public float rc3;
    public float A0;
    public float A1;
    public float A2;
    public float A3;
    public float B0;
    public float B1;
    public float B2;
    public float C0;
    public float C1;

    /// <summary>
    /// Model codes are compared against the low nibble by isHumyDisk and isPirani, and against the
    /// low byte in TypeFromSerial.
    /// </summary>
    public const ushort MODEL_PRESSUREDISK = 2;
    internal const ushort MODEL_HUMYDISK = 3;
    internal const ushort MODEL_PRESSUREDISK05 = 7;
    internal const ushort MODEL_PIRANI = 8;

    /// <summary>
    /// Byte offsets into the E2ROM image: the serial copy sits at 0 and a 16-byte, zero-terminated
    /// description at OFS_DESCRIPTION.
    /// </summary>
    const int OFS_SERIAL = 0;
    const int OFS_CALIBRATION = 4;
    const int OFS_ADDRESS = 512;
    const int OFS_DESCRIPTION = 514;
    const int OFS_NOTE = 530;

    /// <summary>
    /// Nineteen consecutive 4-byte floats run from offset 4 to 79, followed by the calibration and
    /// expiry times in seconds. The Pirani layout in PiraniCalibration reuses bytes 4 to 0x43 of
    /// this same region.
    /// </summary>
    const int OFS_PARALLELRESISTOR = 4;
    const int OFS_COMPARISONRESISTOR = 8;
    const int OFS_NTCA = 12;
    const int OFS_NTCB = 16;
    const int OFS_NTCC = 20;
    const int OFS_NTCD = 24;
    const int OFS_RC0  = 28;
    const int OFS_RC1  = 32;
    const int OFS_RC2  = 36;
    const int OFS_RC3  = 40;
    const int OFS_A0 = 44;
    const int OFS_A1 = 48;
    const int OFS_A2 = 52;
    const int OFS_A3 = 56;
    const int OFS_B0 = 60;
    const int OFS_B1 = 64;
    const int OFS_B2 = 68;
    const int OFS_C0 = 72;
    const int OFS_C1 = 76;
    const int OFS_DATE_CALIB = 80;
    const int OFS_DATE_EXPIRY = 84;
    /// <summary>
    /// Recovery start (seconds after the E2Calibration epoch) and sample period. recover_available
    /// requires both to be neither 0 nor all ones.
    /// </summary>
    const int OFS_RECOVER_START = 0xec;
    const int OFS_RECOVER_RATE = 0xf0;

    /// <summary>
    /// 16-bit count limits read and written by E2MinCount and E2MaxCount.
    /// </summary>
    const int OFS_MIN_COUNT = 0xfc;
    const int OFS_MAX_COUNT = 0xfe;

    /// <summary>
    /// Raw image of e2romSize bytes. The coefficient fields are decoded from it and written back
    /// into it before any upload.
    /// </summary>
    public Byte[] E2ROM;
    /// <summary>
    /// Downloaded logging memory of flashSize bytes. It is filled with 0xFF before reading so
    /// unread records look empty, and it is null after an aborted download.
    /// </summary>
    public Byte[] FLASH;

    /// <summary>
    /// Created anew by each StartDownload; both download methods report progress through it.
    /// </summary>
    private BackgroundWorker BW;
    /// <summary>
    /// Written by the worker thread, by StartDownload and by AbortDownload on the caller's thread,
    /// and read back through DownloadStatus.
    /// </summary>
    private DOWNLOAD_STATUS pDownloadStatus;

    /// <summary>
    /// Built by coeffsFromE2ROM from the same E2ROM bytes; it stays null until the first successful
    /// decode.
    /// </summary>
    public PiraniCalibration piraniCalibration;

    /// <summary>
    /// Pirani view of E2ROM: sixteen floats at 0x04–0x43. They hold a temperature cubic, a quartic
    /// in log space for Pirani pressure, and a cubic for the LPS pressure path.
    /// </summary>
    public class PiraniCalibration
    {
      const int OFS_PIRANI_20DEG = 0x4;
      const int OFS_REF_20DEG = 0x8;
      const int OFS_CONT_PER_DEG = 0xc;
      const int OFS_A0 = 0x10;
      const int OFS_A1 = 0x14;
      const int OFS_A2 = 0x18;
      const int OFS_A3 = 0x1c;
      const int OFS_P0 = 0x20;
      const int OFS_P1 = 0x24;
      const int OFS_P2 = 0x28;
      const int OFS_P3 = 0x2c;
      const int OFS_P4 = 0x30;
      const int OFS_LPS0 = 0x34;
      const int OFS_LPS1 = 0x38;
      const int OFS_LPS2 = 0x3c;
      const int OFS_LPS3 = 0x40;
      public float Pirani_20deg;
      public float Ref_20deg;
      public float cont_per_deg;
      public float a0;
      public float a1;
      public float a2;
      public float a3;
      public float p0;
      public float p1;
      public float p2;
      public float p3;
      public float p4;
      public float lps0;
      public float lps1;
      public float lps2;
      public float lps3;

      /// <summary>
      /// Every field starts as NaN, so one the image is too short to hold stays NaN. NaN then flows
      /// through the formulas, and countsToPascal falls back to the raw count.
      /// </summary>
      private void Init()
      {
        Pirani_20deg = float.NaN;
        Ref_20deg    = float.NaN;
        cont_per_deg = float.NaN;
        a0           = float.NaN;
        a1           = float.NaN;
        a2           = float.NaN;
        a3           = float.NaN;
        p0           = float.NaN;
        p1           = float.NaN;
        p2           = float.NaN;
        p3           = float.NaN;
        p4           = float.NaN;
        lps0         = float.NaN;
        lps1         = float.NaN;
        lps2         = float.NaN;
        lps3         = float.NaN;
      }

      /// <summary>
      /// Each float is decoded only when raw extends past that field's four bytes; a null raw
      /// leaves every field NaN.
      /// </summary>
      public PiraniCalibration(Byte[] raw)
      {
        Init();
        if (raw != null && raw.Length > OFS_PIRANI_20DEG + sizeof(float))
          Pirani_20deg = BitConverter.ToSingle(raw, OFS_PIRANI_20DEG);
        if (raw != null && raw.Length > OFS_REF_20DEG + sizeof(float))
          Ref_20deg = BitConverter.ToSingle(raw, OFS_REF_20DEG);
        if (raw != null && raw.Length > OFS_CONT_PER_DEG + sizeof(float))
          cont_per_deg = BitConverter.ToSingle(raw, OFS_CONT_PER_DEG);
        if (raw != null && raw.Length > OFS_A0 + sizeof(float))
          a0 = BitConverter.ToSingle(raw, OFS_A0);
        if (raw != null && raw.Length > OFS_A1 + sizeof(float))
          a1 = BitConverter.ToSingle(raw, OFS_A1);
        if (raw != null && raw.Length > OFS_A2 + sizeof(float))
          a2 = BitConverter.ToSingle(raw, OFS_A2);
        if (raw != null && raw.Length > OFS_A3 + sizeof(float))
          a3 = BitConverter.ToSingle(raw, OFS_A3);
        if (raw != null && raw.Length > OFS_P0 + sizeof(float))
          p0 = BitConverter.ToSingle(raw, OFS_P0);
        if (raw != null && raw.Length > OFS_P1 + sizeof(float))
          p1 = BitConverter.ToSingle(raw, OFS_P1);
        if (raw != null && raw.Length > OFS_P2 + sizeof(float))
          p2 = BitConverter.ToSingle(raw, OFS_P2);
        if (raw != null && raw.Length > OFS_P3 + sizeof(float))
          p3 = BitConverter.ToSingle(raw, OFS_P3);
        if (raw != null && raw.Length > OFS_P4 + sizeof(float))
          p4 = BitConverter.ToSingle(raw, OFS_P4);
        if (raw != null && raw.Length > OFS_LPS0 + sizeof(float))
          lps0 = BitConverter.ToSingle(raw, OFS_LPS0);
        if (raw != null && raw.Length > OFS_LPS1 + sizeof(float))
          lps1 = BitConverter.ToSingle(raw, OFS_LPS1);
        if (raw != null && raw.Length > OFS_LPS2 + sizeof(float))
          lps2 = BitConverter.ToSingle(raw, OFS_LPS2);
        if (raw != null && raw.Length > OFS_LPS3 + sizeof(float))
          lps3 = BitConverter.ToSingle(raw, OFS_LPS3);
      }

      /// <summary>
      /// raw must hold at least 0x44 bytes. Only the sixteen 4-byte slots are written; bytes 0–3
      /// are left as they are.
      /// </summary>
      public void ToE2ROM(Byte[] raw)
      {
        Byte[] tmp;
        tmp = BitConverter.GetBytes(Pirani_20deg);
        for (int i = 0; i < tmp.Length; i++)
          raw[OFS_PIRANI_20DEG + i] = tmp[i];
        tmp = BitConverter.GetBytes(Ref_20deg);
        for (int i = 0; i < tmp.Length; i++)
          raw[OFS_REF_20DEG + i] = tmp[i];
        tmp = BitConverter.GetBytes(cont_per_deg);
        for (int i = 0; i < tmp.Length; i++)
          raw[OFS_CONT_PER_DEG + i] = tmp[i];
        tmp = BitConverter.GetBytes(a0);
        for (int i = 0; i < tmp.Length; i++)
          raw[OFS_A0 + i] = tmp[i];
        tmp = BitConverter.GetBytes(a1);
        for (int i = 0; i < tmp.Length; i++)
          raw[OFS_A1 + i] = tmp[i];
        tmp = BitConverter.GetBytes(a2);
        for (int i = 0; i < tmp.Length; i++)
          raw[OFS_A2 + i] = tmp[i];
        tmp = BitConverter.GetBytes(a3);
        for (int i = 0; i < tmp.Length; i++)
          raw[OFS_A3 + i] = tmp[i];
        tmp = BitConverter.GetBytes(p0);
        for (int i = 0; i < tmp.Length; i++)
          raw[OFS_P0 + i] = tmp[i];
        tmp = BitConverter.GetBytes(p1);
        for (int i = 0; i < tmp.Length; i++)
          raw[OFS_P1 + i] = tmp[i];
        tmp = BitConverter.GetBytes(p2);
        for (int i = 0; i < tmp.Length; i++)
          raw[OFS_P2 + i] = tmp[i];
        tmp = BitConverter.GetBytes(p3);
        for (int i = 0; i < tmp.Length; i++)
          raw[OFS_P3 + i] = tmp[i];
        tmp = BitConverter.GetBytes(p4);
        for (int i = 0; i < tmp.Length; i++)
          raw[OFS_P4 + i] = tmp[i];
        tmp = BitConverter.GetBytes(lps0);
        for (int i = 0; i < tmp.Length; i++)
          raw[OFS_LPS0 + i] = tmp[i];
        tmp = BitConverter.GetBytes(lps1);
        for (int i = 0; i < tmp.Length; i++)
          raw[OFS_LPS1 + i] = tmp[i];
        tmp = BitConverter.GetBytes(lps2);
        for (int i = 0; i < tmp.Length; i++)
          raw[OFS_LPS2 + i] = tmp[i];
        tmp = BitConverter.GetBytes(lps3);
        for (int i = 0; i < tmp.Length; i++)
          raw[OFS_LPS3 + i] = tmp[i];
      }

      /// <summary>
      /// Cubic in m = ADC_temp / 65536, so m runs from 0 to just under 1. For example, ADC_temp
      /// 32768 gives m = 0.5 and a result of a0 + a1/2 + a2/4 + a3/8.
      /// </summary>
      public double ComputeTemerature(UInt16 ADC_temp)
      {
        double a, m;

        m = (double)ADC_temp / 65536.0;
        a = a0 + a1 * Math.Pow(m, 1) + a2 * Math.Pow(m, 2) + a3 * Math.Pow(m, 3);

        return a;
      }

      public UInt16 ComputeTemperatureCounts(double t)
      {
        double[] T = new double[] { a0, a1, a2, a3 };
        // The cubic is in counts/65536 (ComputeTemerature), so the root is scaled back to counts.
        return (UInt16)(ZalnoTec.PT100Fit.evalPolyInverse(T, t) * 65536.0);
      }

      // Funzione di correzione della pressione per avere l'equivalente con la temperatuta di riferimento
      double CorrectPressure(UInt16 ADC_pres, UInt16 ADC_temp)
      {
        // The division is done in double, so a zero ADC_temp yields a non-finite value instead of
        // throwing.
        return ((double)ADC_pres * Ref_20deg) / ADC_temp;
      }

      /// <summary>
      /// Removes the 20-degree offset, divides by the per-degree slope, takes log10 of the
      /// reciprocal, and evaluates a quartic whose result is a power of ten. A negative b makes
      /// Log10 return NaN, which countsToPascal replaces with the raw count.
      /// </summary>
      double ComputePressure_Pirani(UInt16 ADC_pres, UInt16 ADC_temp)
      {
        double a, b, c, x, corr_pres;
        corr_pres = CorrectPressure(ADC_pres, ADC_temp);

        b = (corr_pres - Pirani_20deg) / cont_per_deg;
        c = 1 / b;
        x = Math.Log10(c);

        a = p0 + p1 * Math.Pow(x, 1) + p2 * Math.Pow(x, 2) + p3 * Math.Pow(x, 3) + p4 * Math.Pow(x, 4);
        a = Math.Pow(10, a);

        return a;
      }

      /// <summary>
      /// This path only sees counts with bit 15 set, so subtracting 32768 strips that flag and m
      /// lies in [0, 0.5). For example, 0xC000 gives m = 16384 / 65536 = 0.25.
      /// </summary>
      double ComputePressure_Lps(UInt16 ADC_pres)
      {
        double a, m;

        m = ((double)(ADC_pres - 32768)) / 65536.0;
        a = lps0 + lps1 * Math.Pow(m, 1) + lps2 * Math.Pow(m, 2) + lps3 * Math.Pow(m, 3);

        return a;
      }

      public double ComputePressure(ushort p, ushort t)
      {
        // indica se i dati di calibrazione sono LPS o Pirani
        if ((p & 0x8000) != 0x0)
          return ComputePressure_Lps(p);
        // With bit 15 clear the Pirani path is taken, and it also needs the temperature count.
        return ComputePressure_Pirani(p, t);
      }

    }

    /// <summary>
    /// This is a single connect probe with command 0x5AA5 and a 500 ms timeout. Only
    /// SolnoRel.error is turned into false; other exceptions propagate.
    /// </summary>
    public bool Check()
    {
      SolnoRel.packetNET_CONNECT SEND = new SolnoRel.packetNET_CONNECT();
      SolnoRel.packetNET_CONNECT RECV = new SolnoRel.packetNET_CONNECT();
      if (communication == null)
        return false;

      SEND.command = 0x5AA5;
      try
      {
        communication.exchangePacket(SEND, RECV, 500);
        return true;
      }
      catch (SolnoRel.error)
      {
      }
      return false;
    }

    /// <summary>
    /// Sends connect command 0 until one exchange succeeds. It makes up to 17 attempts (i from 0 to
    /// 16) with 1 s timeouts and rethrows the last SolnoRel.error. Link opens with the same
    /// exchange.
    /// </summary>
    public void Unlink()
    {
      if (communication == null)
        return;

      SolnoRel.packetNET_CONNECT SEND = new SolnoRel.packetNET_CONNECT();
      SolnoRel.packetNET_CONNECT RECV = new SolnoRel.packetNET_CONNECT();

      if (progress != null) progress.showProgressStart(16);
      for (int i = 0; ; i++)
      {
        SEND.command = 0;
        try
        {
          communication.exchangePacket(SEND, RECV, 1000);
          break;
        }
        catch (SolnoRel.error e)
        {
          if (i >= 16)
            throw e;
        }
        if (progress != null) progress.showProgress(i);
      }
      if (progress != null) progress.showProgressStop();
    }

    /// <summary>
    /// Two-step handshake followed by a full read of device state. The command-0 exchange, retried
    /// as in Unlink, learns model and version. The 0xFFFF exchange echoes them and must be answered
    /// with 0xFFFF; its reply carries clock, memory sizes, sample count and serial.
    /// </summary>
    public bool Link()
    {
      if (communication == null)
        return false;

      SolnoRel.packetNET_CONNECT SEND = new SolnoRel.packetNET_CONNECT();
      SolnoRel.packetNET_CONNECT RECV = new SolnoRel.packetNET_CONNECT();

      if (progress != null) progress.showProgressStart(16);
      for (int i = 0; ; i++)
      {
        SEND.command = 0;
        try
        {
          communication.exchangePacket(SEND, RECV, 1000);
          break;
        }
        catch (SolnoRel.error e)
        {
          if (i >= 16)
            throw e;
        }
        if (progress != null) progress.showProgress(i);
      }
      if (progress != null) progress.showProgress(16);

      model = RECV.model;
      version = RECV.version;
      // unitCount has to follow model before readE2ROM decodes coefficients and before any count
      // conversion.
      if ((model & FLOAT_COUNT) == FLOAT_COUNT)
        unitCount = 1.0f;
      else
        unitCount = 32768.0f;

      SEND.command = 0xFFFF;
      SEND.model = model;
      SEND.version = version;
      communication.exchangePacket(SEND, RECV, 500);
      if (RECV.command != 0xFFFF)
      {
        throw new SolnoRel.error("CONNECT FAIL");
      }

      epoch = RECV.epoch;
      time = RECV.time;
      flashSize = RECV.flashSize;
      e2romSize = RECV.e2romSize;
      totalAcq = RECV.totalAcq;

      // Alcune versioni di firmware itemporizzavano in un modo strano!
      if (isHumyDisk && version <= 0x0200)
        totalAcq /= 2;

      // Alcune versioni di firmware ritornano un conteggio dei campioni maggiore del massimo possibile
      if (totalAcq > flashSize / 4)
        totalAcq = flashSize / 4;

      serial = RECV.serial;

      // readE2ROM must run before getMission, because recover_available inside getMission reads
      // E2ROM. Both calls rely on isHumyDisk, which depends on the model set above.
      readE2ROM();
      getMission();

      // A false return here only means the model has no battery measure; BatteryLevel then stays
      // NaN.
      GetBatteryLevel();

      if (progress != null) progress.showProgressStop();

      return true;
    }

    /// <summary>
    /// True when bit 0x100 or any of bits 0x1000–0x8000 of model is set; the mask 0xf100 includes
    /// BATTERY_MEASURE.
    /// </summary>
    public bool IsQuarzed
    {
      get
      {
        return ((model & 0xf100) != 0);
      }
    }

    public Byte MajorVersion
    {
      get
      { return (Byte)((version & 0xff00) >> 8); }
    }

    public Byte MinorVersion
    {
      get
      { return (byte)(version & 0xff); }
    }

    /// <summary>
    /// The minor byte is printed as two decimal digits of its value, so version 0x0305 shows "3.05"
    /// and 0x0210 shows "2.16".
    /// </summary>
    public string Version
    {
      get
      {
        return MajorVersion.ToString() + "." + MinorVersion.ToString("00");
      }
    }

    /// <summary>
    /// Fills a new image from 256-byte replies requested by sequence 0, 1, 2 and so on; 1024 bytes
    /// take sequences 0 to 3. A timeout repeats the same sequence, and only errorTIMEOUT is caught
    /// here. More than 10 consecutive timeouts return false, leaving E2ROM part-filled and the
    /// coefficients unchanged.
    /// </summary>
    public bool readE2ROM()
    {
      bool RV = false;
      SolnoRel.packetNET_READ_E2ROM SEND = new SolnoRel.packetNET_READ_E2ROM();
      SolnoRel.packetNET_READ_E2ROM RECV = new SolnoRel.packetNET_READ_E2ROM();
      // Allocated before the loop, so a failed read still replaces any previous image.
      E2ROM = new Byte[e2romSize];

      UInt16 s = 0;
      UInt32 flashp = 0;
      int lc = 0;
      if (progress != null) progress.showProgressStart((int)e2romSize);
      try
      {
        while (flashp < e2romSize)
        {
          SEND.sequence = s;
          try
          {
            communication.exchangePacket(SEND, RECV, 1000);
            lc = 0;
            for (int i = 0; i < 256; i++)
            {
              // The last reply can carry more than the bytes still needed; the surplus is dropped.
              if (flashp >= e2romSize)
                break;
              E2ROM[flashp++] = RECV.content[i];
            }
            if (progress != null) progress.showProgress((int)flashp);
            s++;
          }
          catch (SolnoRel.errorTIMEOUT)
          {
            lc++;
          }
          if (lc > 10)
            return false;
        }
        // Coefficients are decoded only once the whole image has arrived. With e2romSize 0 the
        // array is empty, readf throws, and coeffsFromE2ROM falls back to DefaultCalibration.
        coeffsFromE2ROM();
        RV = true;
      }
      finally
      {
        if (progress != null) progress.showProgressStop();
      }
      return RV;
    }

    /// <summary>
    /// Writes the coefficient fields into E2ROM first, then uploads the whole image in 64-byte
    /// blocks numbered from 0, padding past the end with 0xFF. For e2romSize 100, block 1 carries
    /// bytes 64–99 plus 28 pad bytes.
    /// </summary>
    public bool writeE2ROM()
    {
      bool RV = false;
      SolnoRel.packetNET_WRITE_E2ROM SEND = new SolnoRel.packetNET_WRITE_E2ROM();
      SolnoRel.packetNET_WRITE_E2ROM RECV = new SolnoRel.packetNET_WRITE_E2ROM();
      UInt16 s = 0;
      UInt32 flashp = 0;
      int lc = 0;

      coeffsToE2ROM();

      if (progress != null) progress.showProgressStart((int)e2romSize);
      try
      {
        while (flashp < e2romSize)
        {
          SEND.sequence = s;
          for (int i = 0; i < 64; i++)
          {
            if (flashp >= e2romSize)
              SEND.content[i] = 255;
            else
              SEND.content[i] = E2ROM[flashp++];
          }

          try
          {
            communication.exchangePacket(SEND, RECV, 2000);
            lc = 0;
            if (progress != null) progress.showProgress((int)flashp);
            s++;
          }
          catch (SolnoRel.errorTIMEOUT)
          {
            // As in readE2ROM, a timed-out block is sent again under its own sequence, and more
            // than 10 consecutive timeouts give false.
            lc++;
            // The fill loop has already moved flashp past this block, so rewinding to s × 64
            // restarts at the first byte of the unacknowledged block.
            flashp = (UInt32)s * 64;
          }
          if (lc > 10)
            return false;
        }
        RV = true;
      }
      finally
      {
        if (progress != null) progress.showProgressStop();
      }
      return RV;
    }


    /// <summary>
    /// Firmware below major version 3 skips this and reports success. Otherwise it sends at most
    /// the first 256 bytes of E2ROM, padded with 0xFF, as 64-byte blocks under sequence values
    /// 0x55aa to 0x55ad. Timeouts rewind and retry as in writeE2ROM.
    /// </summary>
    public bool writeCalibration()
    {
      if (MajorVersion < 3)
        return true;

      bool RV = false;
      SolnoRel.packetNET_WRITE_CALIBRATION SEND = new SolnoRel.packetNET_WRITE_CALIBRATION();
      SolnoRel.packetNET_WRITE_CALIBRATION RECV = new SolnoRel.packetNET_WRITE_CALIBRATION();
      UInt16 sequence = 0x55aa;
      UInt32 flashp = 0;
      int lc = 0;

      coeffsToE2ROM();

      if (progress != null) progress.showProgressStart(4);
      try
      {
        while (flashp < e2romSize && sequence <= 0x55ad)
        {
          SEND.sequence = sequence;
          for (int i = 0; i < 64; i++)
          {
            if (flashp >= e2romSize)
              SEND.content[i] = 255;
            else
              SEND.content[i] = E2ROM[flashp++];
          }

          try
          {
            communication.exchangePacket(SEND, RECV, 2000);
            lc = 0;
            // Progress runs from 0 to 3 against the four steps set in showProgressStart.
            if (progress != null) progress.showProgress(sequence - 0x55aa);
            sequence++;
          }
          catch (SolnoRel.errorTIMEOUT)
          {
            lc++;
            flashp = (UInt32)(sequence - 0x55aa) * 64;
          }
          if (lc > 10)
            return false;
        }
        RV = true;
      }
      finally
      {
        if (progress != null) progress.showProgressStop();
      }
      return RV;
    }

    /// <summary>
    /// Returns null until an image exists. It picks a view of the bytes at 0xf4: the PT10K layout
    /// when no parallel resistor is calibrated, the float NTC layout for FLOAT_COUNT models, and
    /// the integer NTC layout otherwise.
    /// </summary>
    public DIAGNOSTIC getDIAGNOSTIC()
    {
      if (E2ROM == null)
        return null;

      if (parallelResistor == 0.0f)
        return new DIAGNOSTIC_PT10K(E2ROM, 0xf4);

      if ((model & FLOAT_COUNT) == FLOAT_COUNT)
        return new DIAGNOSTIC_NTC_FLOAT(E2ROM, 0xf4);

      return new DIAGNOSTIC_NTC(E2ROM, 0xf4);
    }

    /// <summary>
    /// Copies the view's bytes back at 0xf4, silently dropping any that fall beyond the end of
    /// E2ROM; E2ROM must not be null. The device only receives the change through writeE2ROM.
    /// </summary>
    public void setDIAGNOSTIC(DIAGNOSTIC d)
    {
      Byte[] T = d.get();
      for (int i = 0; i < T.Length; i++)
        if ((0xf4 + i) < E2ROM.Length)
          E2ROM[0xf4 + i] = T[i];
    }

    /// <summary>
    /// DefaultCalibration runs while model is still 0, so unitCount starts at 32768. Constructors
    /// that set model afterwards must recompute it.
    /// </summary>
    private void Init()
    {
      progress = null;
      communication = null;

      model = 0;
      version = 0;
      epoch = DateTime.Now;
      time = 0;
      flashSize = 0;
      e2romSize = 0;
      totalAcq = 0;
      serial = 0;
      BatteryLevel = double.NaN;

      DefaultCalibration();

      pDownloadStatus = DOWNLOAD_STATUS.DNL_NONE;
      BW = null;
      Mission = new PressureDiskMission();
    }

    public PressureDiskDevice()
    {
      Init();
    }

    /// <summary>
    /// Recomputes unitCount because Init chose it for model 0.
    /// </summary>
    public PressureDiskDevice(UInt16 model)
    {
      Init();
      this.model = model;

      if ((model & FLOAT_COUNT) == FLOAT_COUNT)
        unitCount = 1.0f;
      else
        unitCount = 32768.0f;
    }

    /// <summary>
    /// Load's bool result is discarded here, so the caller cannot tell from the constructor whether
    /// the file was accepted.
    /// </summary>
    public PressureDiskDevice(String FileName)
    {
      Init();
      Load(FileName);
    }

    /// <summary>
    /// Only stores the link; Link must be called before model, memory sizes or E2ROM are known.
    /// </summary>
    public PressureDiskDevice(SolnoRel.communication communication)
    {
      Init();
      this.communication = communication;
    }

    public void setCommunication(communication communication)
    {
      this.communication = communication;
    }


    public override String ToString()
    {
      if (isHumyDisk)
        return "RHTemp";
      else
      {
        String s = "PressureDisk";
        if ((model & FLOAT_COUNT) == FLOAT_COUNT)
          s += " ER";
        return s;
      }
    }

    /// <summary>
    /// Serial copy kept in the first four E2ROM bytes, separate from the serial field filled by the
    /// handshake. The getter gives 0 without an image, and the setter needs an allocated E2ROM.
    /// </summary>
    public uint E2serial
    {
      get
      {
        if (E2ROM == null)
          return 0;
        return BitConverter.ToUInt32(E2ROM, OFS_SERIAL);
      }
      set
      {
        Byte[] tmp = BitConverter.GetBytes(value);
        for (int i = 0; i < 4; i++)
          E2ROM[i] = tmp[i];
      }
    }

    /// <summary>
    /// Stored as an unsigned count of seconds after the fixed epoch built below; a time one day
    /// after that epoch is stored as 86400. Without an image the getter returns the current time.
    /// </summary>
    public DateTime E2Calibration
    {
      get
      {
        if (E2ROM == null)
          return DateTime.Now;
        UInt32 s = BitConverter.ToUInt32(E2ROM, OFS_DATE_CALIB);
        DateTime d = new DateTime(2000, 1, 1);
        return d.AddSeconds(s);
      }
      // Truncates to whole seconds and needs E2ROM allocated.
      set
      {
        DateTime epoch = new DateTime(2000, 1, 1);
        TimeSpan diff = value - epoch;
        UInt32 s = (UInt32)diff.TotalSeconds;
        Byte[] tmp = BitConverter.GetBytes(s);
        for (int i = 0; i < 4; i++)
          E2ROM[OFS_DATE_CALIB + i] = tmp[i];
      }
    }

    /// <summary>
    /// Same encoding as E2Calibration, at OFS_DATE_EXPIRY.
    /// </summary>
    public DateTime E2Expiry
    {
      get
      {
        if (E2ROM == null)
          return DateTime.Now;
        UInt32 s = BitConverter.ToUInt32(E2ROM, OFS_DATE_EXPIRY);
        DateTime d = new DateTime(2000, 1, 1);
        return d.AddSeconds(s);
      }
      set
      {
        DateTime epoch = new DateTime(2000, 1, 1);
        TimeSpan diff = value - epoch;
        UInt32 s = (UInt32)diff.TotalSeconds;
        Byte[] tmp = BitConverter.GetBytes(s);
        for (int i = 0; i < 4; i++)
          E2ROM[OFS_DATE_EXPIRY + i] = tmp[i];
      }
    }

    /// <summary>
    /// Holds up to 16 single-byte characters, ending at the first zero byte. The setter keeps only
    /// the low byte of each char, truncates to 16 and zero-pads, so "ABC" becomes three bytes
    /// followed by thirteen zeros. A full 16-character text has no terminator and is read back
    /// whole.
    /// </summary>
    public String E2description
    {
      get
      {
        if (E2ROM == null)
          return "";
        StringBuilder sb = new StringBuilder();
        for (int i = 0; i < 16; i++)
        {
          char c = (char)E2ROM[OFS_DESCRIPTION + i];
          if (c == (char)0)
            break;
          sb.Append(c);
        }

        return sb.ToString();
      }
      set
      {
        for (int i = 0; i < 16; i++)
        {
          E2ROM[OFS_DESCRIPTION + i] = (i < value.Length) ? (byte)value[i] : (byte)0;
        }
      }
    }

    /// <summary>
    /// Raw 16-bit words at 0xfc and 0xfe; both accessors need E2ROM loaded.
    /// </summary>
    public UInt16 E2MinCount
    {
      get
      {
        return BitConverter.ToUInt16(E2ROM, OFS_MIN_COUNT);
      }
      set
      {
        Byte[] tmp = BitConverter.GetBytes(value);
        for (int i = 0; i < tmp.Length; i++)
          E2ROM[OFS_MIN_COUNT + i] = tmp[i];
      }
    }

    public UInt16 E2MaxCount
    {
      get
      {
        return BitConverter.ToUInt16(E2ROM, OFS_MAX_COUNT);
      }
      set
      {
        Byte[] tmp = BitConverter.GetBytes(value);
        for (int i = 0; i < tmp.Length; i++)
          E2ROM[OFS_MAX_COUNT + i] = tmp[i];
      }
    }


    /// <summary>
    /// True only when both the start and rate words hold a value other than 0 or 0xffffffff.
    /// </summary>
    public bool recover_available
    {
      get
      {
        UInt32 t;
        t = BitConverter.ToUInt32(E2ROM, OFS_RECOVER_START);
        if (t == 0xffffffff || t == 0)
          return false;

        t = BitConverter.ToUInt32(E2ROM, OFS_RECOVER_RATE);
        if (t == 0xffffffff || t == 0)
          return false;

        return true;
      }
    }

    /// <summary>
    /// Firmware 1.06 (version word 0x0106) or later.
    /// </summary>
    public bool can_recover
    {
      get
      {
        if (version >= 0x0106)
          return true;
        return false;
      }
    }

    public UInt32 E2RecoverStart
    {
      get
      {
        return BitConverter.ToUInt32(E2ROM, OFS_RECOVER_START);
      }
    }

    public UInt32 E2RecoverRate
    {
      get
      {
        return BitConverter.ToUInt32(E2ROM, OFS_RECOVER_RATE);
      }
    }

    /// <summary>
    /// Clears BatteryLevel first so a skipped or failed reading never leaves an old value. It
    /// returns false only when the model lacks BATTERY_MEASURE; a failed exchange is swallowed and
    /// still returns true, with BatteryLevel NaN.
    /// </summary>
    public bool GetBatteryLevel()
    {
      BatteryLevel = double.NaN;

      if ((model & BATTERY_MEASURE) == 0)
        return false;

      SolnoRel.packet SENT = new SolnoRel.packet();
      SolnoRel.packet RECV = new SolnoRel.packet();

      SENT.type = 0xba;
      SENT.size = 0;
      try
      {
        // Sends packet type 0xba with an empty payload and reads the first 16-bit word of the
        // reply. A zero reading leaves NaN instead of dividing by zero; a reading of 416 gives
        // 1248.06 / 416, about 3.0.
        communication.exchangePacketB(SENT, RECV, 10000);
        UInt16 mv = RECV.contentReadUInt16(0);
        if (RECV.contentReadUInt16(0) != 0)
        {
          BatteryLevel = 1248.06 / mv;
        }
      }
      catch (SolnoRel.error)
      {
      }

      return true;
    }

    /// <summary>
    /// Directory of the running assembly, taken from its CodeBase URI and unescaped into a
    /// file-system path.
    /// </summary>
    private string AssemblyDirectory
    {
      get
      {
        string codeBase = System.Reflection.Assembly.GetExecutingAssembly().CodeBase;
        UriBuilder uri = new UriBuilder(codeBase);
        string path = Uri.UnescapeDataString(uri.Path);
        return Path.GetDirectoryName(path);
      }
    }

    /// <summary>
    /// Binds by reflection to a VelvirexRecovery.dll next to this assembly and does nothing when
    /// the file is absent. Every failure inside, including missing types or methods and
    /// communication errors, is swallowed. With a real serial the current image is offered to the
    /// Repository type; with serial 0xffffffff a stored image is fetched from the Recovery type and
    /// written to the device.
    /// </summary>
    public void VelvirexRecovery()
    {
      System.Reflection.Assembly asm;
      Type ti;
      System.Reflection.MethodInfo mi;
      System.Reflection.MethodInfo mi1;
      Object res;
      Object o;

      // Caricamento degli algoritmi di Recovery (personalizzati per ogni utente)
      String VelvirexRecoveryLocation = Path.Combine(AssemblyDirectory, "VelvirexRecovery.dll");

      if (File.Exists(VelvirexRecoveryLocation))
      {
        try
        {
          asm = System.Reflection.Assembly.LoadFile(VelvirexRecoveryLocation);

          if (asm != null)
          {
            if (serial != 0xffffffff)
            {
              ti = asm.GetType("VelvirexRecovery.Repository");

              // Instance
              o = Activator.CreateInstance(ti);

              // Methods
              mi = ti.GetMethod("get", new Type[] { typeof(UInt32), typeof(DateTime) });
              // get is looked up by its (UInt32, DateTime) signature. A null result means there is
              // no record for this serial and calibration time, so the current E2ROM is handed to
              // put.
              res = mi.Invoke(o, new object[] { serial, E2Calibration });

              // if record HAS NOT been found, put EEPROM image in Repository
              if (res == null)
              {
                mi1 = ti.GetMethod("put");
                mi1.Invoke(o, new object[] { E2ROM });
              }
            }
            else
            {
              ti = asm.GetType("VelvirexRecovery.Recovery");

              // Instance
              o = Activator.CreateInstance(ti);

              // Methods
              mi = ti.GetMethod("get", new Type[0]);
              res = mi.Invoke(o, new object[] { });

              // if a recovered EEPROM image is available, write it back to the device
              if (res != null)
              {
                Byte[] recovered = (Byte[])res;
                // Only an image of the same length as the current one is used, which also skips
                // this step when no E2ROM has been read.
                if (E2ROM != null && recovered.Length == E2ROM.Length)
                {
                  E2ROM = recovered;
                  // The decode has to come before the writes: writeE2ROM and writeCalibration both
                  // call coeffsToE2ROM, which would otherwise overwrite the recovered bytes with
                  // the old coefficient fields.
                  coeffsFromE2ROM();
                  writeE2ROM();
                  writeCalibration();
                }
              }
            }
          }
        }
        catch (Exception) { }
      }
    }

    /// <summary>
    /// Reads, then writes, the RH/temperature mission packet. A first exchange with size 0, tried
    /// up to five times, learns the reply size this firmware uses. That size is echoed in the write
    /// so the packet matches the device's layout, and five failed tries throw errorTIMEOUT.
    /// </summary>
    public void startHumidiskMission(PressureDiskMission mission)
    {
      SolnoRel.packetNET_START_MISSION_RHTEMP_V2 SENT = new SolnoRel.packetNET_START_MISSION_RHTEMP_V2();
      SolnoRel.packetNET_START_MISSION_RHTEMP_V2 RECV = new SolnoRel.packetNET_START_MISSION_RHTEMP_V2();

      SENT.size = 0;

      int p;
      for (p = 0; p < 5; p++)
      { try { communication.exchangePacket(SENT, RECV, 1000); break; } catch (Exception) { } }
      if (p == 5)
        throw new errorTIMEOUT();

      SENT.size = RECV.size;

      // This packet has no averages2 slot, so that value is not sent.
      SENT.start = mission.start;
      SENT.period = mission.period;
      SENT.flags = mission.flags;
      SENT.epoch = mission.epoch;
      SENT.time = mission.time;
      SENT.next = mission.next;
      SENT.averages = mission.averages;
      SENT.stop = mission.stop;
      SENT.checkPeriod = mission.checkPeriod;
      SENT.checkTrigger = mission.checkTrigger;

      communication.exchangePacket(SENT, RECV, 5000);

      // Spins the calling thread for about one second after the write; only then is Mission
      // updated from the reply.
      long t = System.Environment.TickCount;
      do { } while (System.Environment.TickCount - t < 1000);

      Mission.start = RECV.start;
      Mission.period = RECV.period;
      Mission.flags = RECV.flags;
      Mission.epoch = RECV.epoch;
      Mission.time = RECV.time;
      Mission.next = RECV.next;

      // Variables available since software v2.x
      Mission.averages = 3;
      Mission.averages2 = 2;
      Mission.stop = 0xffffffff;
      Mission.checkTrigger = 0;
      Mission.checkPeriod = 60;

      // Reply fields are used only when the reply is long enough to contain them; otherwise the
      // defaults just set remain. In this packet the size thresholds are 22 for stop, 26 for
      // averages, 28 for checkPeriod and 30 for checkTrigger.
      if (RECV.size > 26) Mission.averages = RECV.averages;
      if (RECV.size > 22) Mission.stop = RECV.stop;
      if (RECV.size > 28) Mission.checkPeriod = RECV.checkPeriod;
      if (RECV.size > 30) Mission.checkTrigger = RECV.checkTrigger;

    }

    /// <summary>
    /// Runs the recovery hook first, which may rewrite E2ROM on the device. RH/temperature models
    /// then go to startHumidiskMission; all others take the same read-size-then-write sequence on
    /// the standard mission packet.
    /// </summary>
    public void startMission(PressureDiskMission mission)
    {
      VelvirexRecovery();
      
      if (isHumyDisk)
      {
        startHumidiskMission(mission);
        return;
      }

      SolnoRel.packetNET_START_MISSION SENT = new SolnoRel.packetNET_START_MISSION();
      SolnoRel.packetNET_START_MISSION RECV = new SolnoRel.packetNET_START_MISSION();

      SENT.size = 0;

      int p;
      for (p = 0; p < 5; p++)
      { try { communication.exchangePacket(SENT, RECV, 1000); break; } catch (Exception) { } }
      if (p == 5)
        throw new errorTIMEOUT();

      SENT.size = RECV.size;

      SENT.start = mission.start;
      SENT.period = mission.period;
      SENT.flags = mission.flags;
      SENT.epoch = mission.epoch;
      SENT.time = mission.time;
      SENT.next = mission.next;
      SENT.averages = mission.averages;
      SENT.averages2 = mission.averages2;
      SENT.stop = mission.stop;
      SENT.checkPeriod = mission.checkPeriod;
      SENT.checkTrigger = mission.checkTrigger;

      communication.exchangePacket(SENT, RECV, 5000);
      long t = System.Environment.TickCount;
      do { } while (System.Environment.TickCount - t < 1000);

      Mission.start = RECV.start;
      Mission.period = RECV.period;
      Mission.flags = RECV.flags;
      Mission.epoch = RECV.epoch;
      Mission.time = RECV.time;
      Mission.next = RECV.next;

      // Variables available since software v2.x
      Mission.averages = 3;
      Mission.averages2 = 2;
      Mission.stop = 0xffffffff;
      Mission.checkTrigger = 0;
      Mission.checkPeriod = 60;

      // Size thresholds for the standard packet are 22 for averages, 24 for averages2, 26 for
      // stop, 30 for checkPeriod and 32 for checkTrigger. A short reply keeps the defaults.
      if (RECV.size > 22) Mission.averages = RECV.averages;
      if (RECV.size > 24) Mission.averages2 = RECV.averages2;
      if (RECV.size > 26) Mission.stop = RECV.stop;
      if (RECV.size > 30) Mission.checkPeriod = RECV.checkPeriod;
      if (RECV.size > 32) Mission.checkTrigger = RECV.checkTrigger;
    }

    public UInt16 stopMission()
    {
      SolnoRel.packetNET_STOP_MISSION SENT = new SolnoRel.packetNET_STOP_MISSION();
      SolnoRel.packetNET_STOP_MISSION RECV = new SolnoRel.packetNET_STOP_MISSION();

      try
      {
        communication.exchangePacket(SENT, RECV, 1000);
        return RECV.flags;
      }
      catch (Exception)
      {
      }
      // Communication errors and short replies are ignored and reported as a read failure.
      return VelvirexMissionFlags.READ_FAILURE;
    }

    /// <summary>
    /// Reads the RH/temperature mission, trying up to five times. Mission is replaced by a new
    /// object before the failure test, so after five failures the property holds a default mission
    /// while the method returns null.
    /// </summary>
    public PressureDiskMission getHumidiskMission()
    {
      SolnoRel.packetNET_START_MISSION_RHTEMP_V2 SENT = new SolnoRel.packetNET_START_MISSION_RHTEMP_V2();
      SolnoRel.packetNET_START_MISSION_RHTEMP_V2 RECV = new SolnoRel.packetNET_START_MISSION_RHTEMP_V2();

      SENT.size = 0;

      int p;
      for (p = 0; p < 5; p++)
      { try { communication.exchangePacket(SENT, RECV, 1000); break; } catch (Exception) { } }

      Mission = new PressureDiskMission();

      if (p == 5)
        return null;

      Mission.start = RECV.start;
      Mission.period = RECV.period;
      Mission.flags = RECV.flags;
      Mission.epoch = RECV.epoch;
      Mission.time = RECV.time;
      Mission.next = RECV.next;

      // Variables available since software v2.x
      Mission.averages = 3;
      Mission.averages2 = 2;
      Mission.stop = 0xffffffff;
      Mission.checkTrigger = 0;
      Mission.checkPeriod = 60;

      // This packet has no second averages field, so averages2 mirrors averages.
      if (RECV.size > 26)
      {
        Mission.averages = RECV.averages;
        Mission.averages2 = Mission.averages;
      }

      // can_stop and the later capability flags are derived from the reply length; stop is copied
      // whatever the length.
      if (RECV.size > 22)
        Mission.can_stop = true;
      Mission.stop = RECV.stop;

      if (RECV.size > 30)
      {
        Mission.can_trigger = true;
        Mission.checkPeriod = RECV.checkPeriod;
      }

      if (RECV.size > 32)
      {
        Mission.can_start_manually = true;
        Mission.checkTrigger = RECV.checkTrigger;
      }

      // A device reporting no flags but holding recovery words in E2ROM is presented as a mission
      // with flag 0x4000. It starts E2RecoverStart seconds after the fixed epoch and samples every
      // E2RecoverRate seconds; a start of 3600, for instance, places it one hour after that epoch.
      // recover_available reads E2ROM, so the image must already be loaded.
      if (Mission.flags == 0 && can_recover && recover_available)
      {
        Mission.epoch = new DateTime(2000, 1, 1).AddSeconds(E2RecoverStart);
        Mission.start = 0;
        Mission.period = E2RecoverRate;
        Mission.flags = 0x4000;
      }

      return Mission;
    }

    /// <summary>
    /// Same steps as getHumidiskMission but on the standard packet, which also carries averages2;
    /// RH/temperature models are handed over to that method.
    /// </summary>
    public PressureDiskMission getMission()
    {
      if (isHumyDisk)
      {
        return getHumidiskMission();
      }

      SolnoRel.packetNET_START_MISSION SENT = new SolnoRel.packetNET_START_MISSION();
      SolnoRel.packetNET_START_MISSION RECV = new SolnoRel.packetNET_START_MISSION();

      SENT.size = 0;

      int p;
      for (p = 0; p < 5; p++)
      { try { communication.exchangePacket(SENT, RECV, 1000); break; } catch (Exception) { } }

      Mission = new PressureDiskMission();

      if (p == 5)
        return null;

      Mission.start = RECV.start;
      Mission.period = RECV.period;
      Mission.flags = RECV.flags;
      Mission.epoch = RECV.epoch;
      Mission.time = RECV.time;
      Mission.next = RECV.next;

      // Variables available since software v2.x
      Mission.averages = 3;
      Mission.averages2 = 2;
      Mission.stop = 0xffffffff;
      Mission.checkTrigger = 0;
      Mission.checkPeriod = 60;

      if (RECV.size > 22) Mission.averages = RECV.averages;
      if (RECV.size > 24) Mission.averages2 = RECV.averages2;

      // In this packet, averages needs a size above 22, averages2 above 24, can_stop above 26,
      // checkPeriod above 30 and checkTrigger above 32.
      if (RECV.size > 26)
        Mission.can_stop = true;
      Mission.stop = RECV.stop;

      if (RECV.size > 30)
      {
        Mission.can_trigger = true;
        Mission.checkPeriod = RECV.checkPeriod;
      }

      if (RECV.size > 32)
      {
        Mission.can_start_manually = true;
        Mission.checkTrigger = RECV.checkTrigger;
      }

      if (Mission.flags == 0 && can_recover && recover_available)
      {
        Mission.epoch = new DateTime(2000, 1, 1).AddSeconds(E2RecoverStart);
        Mission.start = 0;
        Mission.period = E2RecoverRate;
        Mission.flags = 0x4000;
      }

      return Mission;
    }

    /// <summary>
    /// Takes an instant reading of both channels, each as an error and value pair. Returns null
    /// when the exchange fails or when filling the result throws.
    /// </summary>
    public PressureDiskRead getCurrentRead()
    {
      SolnoRel.packetNET_SPOT_READ SENT = new SolnoRel.packetNET_SPOT_READ();
      SolnoRel.packetNET_SPOT_READ RECV = new SolnoRel.packetNET_SPOT_READ();

      try
      {
        communication.exchangePacket(SENT, RECV, 2000);
      }
      catch (Exception)
      {
        return null;
      }

      try
      {
        PressureDiskRead B = new PressureDiskRead();
        B.error[0] = RECV.error1;
        B.value[0] = RECV.value1;
        B.error[1] = RECV.error2;
        B.value[1] = RECV.value2;
        return B;
      }
      catch (Exception)
      {
      }
      return null;
    }

    /// <summary>
    /// Picks the formula in a fixed order: Pirani by the serial's top digit, then the
    /// RH/temperature scale, then the DECIMAL_COUNT encoding, then TinyPositiveFloat decoding
    /// followed by RTD or NTC. Because of this order, a Pirani serial takes the Pirani path
    /// whatever the model.
    /// </summary>
    public float countsToCelsius(UInt16 counts)
    {

      if (sensorFromSerial(this.serial) == SENSOR.PIRANI)
        return (float)piraniCalibration.ComputeTemerature(counts);
      if (isHumyDisk)
      {
        double a = HYTCount2Celsius(counts);
        // A top serial digit of 0 caps the RH/temperature reading at 90 °C.
        if (((byte)(serial / 1000000000)) == 0 && a > 90)
          a = 90;
        return (float)a;
      }
      else
      {
        float c = (float)counts;
        // DECIMAL_COUNT counts are tenths of a degree offset by 274; for example, 2940 gives 294.0
        // − 274 = 20.0 °C.
        if ((model & DECIMAL_COUNT) == DECIMAL_COUNT)
          return (((float)counts / 10.0f - 274.0f));
        if ((model & FLOAT_COUNT) == FLOAT_COUNT)
          c = (float)new ZalnoTec.TinyPositiveFloat(counts);
        // RTD is used when the serial says PT or no parallel resistor is calibrated; otherwise
        // NTC.
        if (sensorFromSerial(this.serial) == SENSOR.PT || parallelResistor == 0.0f)
          return countsToCelsiusRTD(c);
        return countsToCelsiusNTC(c);
      }
    }

    /// <summary>
    /// For counts already held as floats: it skips the RH/temperature, DECIMAL_COUNT and
    /// TinyPositiveFloat steps of the UInt16 overload and goes straight to Pirani, RTD or NTC.
    /// </summary>
    public float countsToCelsius(float counts)
    {
      if (sensorFromSerial(this.serial) == SENSOR.PIRANI)
        return (float)piraniCalibration.ComputeTemerature((ushort)counts);
      if (sensorFromSerial(this.serial) == SENSOR.PT || parallelResistor == 0.0f)
        return countsToCelsiusRTD(counts);
      return countsToCelsiusNTC(counts);
    }

    /// <summary>
    /// Follows the Pirani, RH/temperature and TinyPositiveFloat, RTD or NTC branches of
    /// countsToCelsius(UInt16) and adds 273.15. getLoggedReading uses it to feed the pressure
    /// surface.
    /// </summary>
    public float countsToKelvin(UInt16 counts)
    {
      if (sensorFromSerial(this.serial) == SENSOR.PIRANI)
        return (float)piraniCalibration.ComputeTemerature(counts) + 273.15f;
      if (isHumyDisk)
      {
        double a = HYTCount2Celsius(counts);
        if (((byte)(serial / 1000000000)) == 0 && a > 90)
          a = 90;
        return ((float)a + 273.15f);
      }
      else
      {
        float c = (float)counts;
        if ((model & FLOAT_COUNT) == FLOAT_COUNT)
          c = (float)new ZalnoTec.TinyPositiveFloat(counts);
        if (sensorFromSerial(this.serial) == SENSOR.PT || parallelResistor == 0.0f)
          return countsToCelsiusRTD(c) + 273.15f;
        return countsToCelsiusNTC(c) + 273.15f;
      }
    }

    public float countsToKelvin(float counts)
    {
      if (sensorFromSerial(this.serial) == SENSOR.PIRANI)
        return (float)piraniCalibration.ComputeTemerature((ushort)counts) + 273.15f;
      if (sensorFromSerial(this.serial) == SENSOR.PT || parallelResistor == 0.0f)
        return countsToCelsiusRTD(counts) + 273.15f;
      return countsToCelsiusNTC(counts) + 273.15f;
    }

    /// <summary>
    /// For Pirani serials, N and t are the raw pressure and temperature counts handed to
    /// piraniCalibration. Otherwise r is a surface that is cubic in t and quadratic in N;
    /// getLoggedReading passes t in kelvin.
    /// </summary>
    public float countsToPascal(float N, float t)
    {
      float r = float.NaN;

      if (sensorFromSerial(this.serial) == SENSOR.PIRANI)
      {
        r = (float)piraniCalibration.ComputePressure((ushort)N, (ushort)t);
      }
      else
      {
        // With t = 0 this reduces to A0 + B0·N + C0·N². For example, the default coefficients and
        // N = 100 give 6267.56 + 5196.55 − 0.26 ≈ 11463.85.
        r = A0 + A1 * t + A2 * t * t + A3 * t * t * t 
          + (B0 + B1 * t + B2 * t * t) * N 
          + (C0 + C1 * t) * N * N;
      }

      // A NaN result, such as one from missing Pirani coefficients, returns the raw count N;
      // negative results are clamped to 0.
      if (float.IsNaN(r))
        return N;
      if (r < 0.0f)
        r = 0.0f;
      return r;
    }

    /// <summary>
    /// Evaluates the Steinhart–Hart-style cubic ntcA + ntcB·x + ntcC·x² + ntcD·x³ in Horner form,
    /// which gives 1/T for x = ln R; celsiusToCountsNTC inverts it.
    /// </summary>
    private double celsiusToCountsHelperNTC(double x)
    {
      double y = ntcD;
      y = y * x + ntcC;
      y = y * x + ntcB;
      y = y * x + ntcA;
      return y;
    }

    /// <summary>
    /// counts / unitCount is the ratio to the comparison resistor, so a becomes the measured
    /// resistance; 32768 integer counts give exactly comparisonResistor. A calibrated parallel
    /// resistor is removed as 1/(1/a − 1/Rp) before ln R goes through the cubic, which yields 1/T
    /// in kelvin.
    /// </summary>
    private float countsToCelsiusNTC(float counts)
    {
      double a = counts / unitCount * comparisonResistor;
      if (parallelResistor != 0.0)
      {
        a = 1 / a - 1 / parallelResistor;
        a = 1 / a;
      }
      a = Math.Log(a);
      double b = ntcD;

      b = b * a + ntcC;
      b = b * a + ntcB;
      b = b * a + ntcA;

      a = 1 / b - 273.15;
      return (float)a;
    }

    /// <summary>
    /// Treats the five stored values as coefficients in ascending powers of counts / 32768, the
    /// same form PT100Fit.evalPoly takes in evalPolyInverse. Unlike the NTC path it always divides
    /// by 32768, not by unitCount.
    /// </summary>
    private float countsToCelsiusRTD(float counts)
    {
      return (float)PT100Fit.evalPoly(new double[] { ntcA, ntcB, ntcC, ntcD, comparisonResistor }, counts / 32768.0);
    }

    /// <summary>
    /// Reads the top decimal digit of the serial: 2 is Pirani, 3 PT, 4 TC, and anything else NTC.
    /// For example, 3012345678 is PT.
    /// </summary>
    static public SENSOR sensorFromSerial(uint s)
    {
      switch ((byte)(s / 1000000000))
      {
        case 2:
          return SENSOR.PIRANI;
        case 3:
          return SENSOR.PT;
        case 4:
          return SENSOR.TC;
      }
      return SENSOR.NTC;
    }

    /// <summary>
    /// Inverts countsToCelsiusNTC numerically with target y = 1/T. The bracket [lox, hix] widens in
    /// steps of 10 until helper(lox) ≤ y ≤ helper(hix), which presumes the cubic rises with x. It
    /// is then bisected up to 1000 times or until narrower than 1e-6.
    /// </summary>
    public double celsiusToCountsNTC(double celsius)
    {
      double y = 1 / (celsius + 273.15);

      double lox = -10.0;
      double hix = 10.0;

      while ((celsiusToCountsHelperNTC(lox) > y))
      {
        lox -= 10;
      }
      while ((celsiusToCountsHelperNTC(hix) < y))
      {
        hix += 10;
      }

      for (int i = 0; i < 1000; i++)
      {
        double nx = (lox + hix) / 2.0;
        if (celsiusToCountsHelperNTC(nx) < y)
          lox = nx;
        else
          hix = nx;

        if ((hix - lox) < 1e-6)
          break;
      }
      double x = (lox + hix) / 2.0;

      // x is ln R. The parallel resistor is put back (R in parallel with Rp) and the result is
      // scaled by unitCount / comparisonResistor, undoing each forward step. celsiusToCounts sends
      // a zero parallelResistor to the RTD path instead.
      x = Math.Exp(x);
      x = 1.0 / (1 / x + 1 / parallelResistor);
      return x * this.unitCount / comparisonResistor;
    }

    /// <summary>
    /// Inverse of countsToCelsiusRTD through PT100Fit.evalPolyInverse, scaled back up by 32768.
    /// </summary>
    public double celsiusToCountsRTD(double celsius)
    {
      return PT100Fit.evalPolyInverse(new double[] { ntcA, ntcB, ntcC, ntcD, comparisonResistor }, celsius) * 32768.0;
    }

    /// <summary>
    /// Uses the same branch order as countsToCelsius: Pirani, RH/temperature, RTD, then NTC.
    /// </summary>
    public double celsiusToCounts(double celsius)
    {
      if (sensorFromSerial(this.serial) == SENSOR.PIRANI)
        return (double)piraniCalibration.ComputeTemperatureCounts(celsius);
      if (isHumyDisk)
        return (double)Celsius2HYTCount(celsius);
      if (sensorFromSerial(this.serial) == SENSOR.PT || parallelResistor == 0.0f)
        return celsiusToCountsRTD(celsius);
      return celsiusToCountsNTC(celsius);
    }

    /// <summary>
    /// Built-in coefficients used until E2ROM is decoded, or whenever decoding fails.
    /// parallelResistor 0 routes temperature through the RTD formula, and unitCount follows the
    /// current model.
    /// </summary>
    private void DefaultCalibration()
    {
      if ((model & FLOAT_COUNT) == FLOAT_COUNT)
        unitCount = 1.0f;
      else
        unitCount = 32768.0f;
      parallelResistor = 0;
      comparisonResistor = 1.6200f;
      ntcA = 0.0039083f;
      ntcB = -0.00000057750f;
      ntcC = -0.000000000004183f;
      ntcD = 0.0f;
      rc0 = 1.024f;
      rc1 = 0.0f;
      rc2 = 0.0f;
      rc3 = 0.0f;
      A0 = 6267.55860f;
      A1 = -92.14423f;
      A2 = 0.21374981f;
      A3 = -0.00019603845f;
      B0 = 51.965504f;
      B1 = 0.010620991f;
      B2 = 0.00000091750350f;
      C0 = -0.00002565935f;
      C1 = -0.00000006948844f;
    }

    /// <summary>
    /// Throws when E2ROM is null or shorter than offset + 4; coeffsFromE2ROM turns that into a
    /// fallback to DefaultCalibration.
    /// </summary>
    private float readf(int offset)
    {
      return BitConverter.ToSingle(E2ROM, offset);
    }

    /// <summary>
    /// Overwrites the four bytes at offset; E2ROM must be allocated and long enough.
    /// </summary>
    private void writef(float value, int offset)
    {
      Byte[] tmp = BitConverter.GetBytes(value);
      for (int i = 0; i < 4; i++)
        E2ROM[offset + i] = tmp[i];
    }

    /// <summary>
    /// The NTC/pressure fields and the Pirani view are both read from the same bytes, whatever the
    /// model. Any exception, such as from a null or short image, discards the partial values and
    /// restores the whole default set; piraniCalibration then keeps its previous value.
    /// </summary>
    public void coeffsFromE2ROM()
    {
      try
      {
        parallelResistor = readf(OFS_PARALLELRESISTOR);
        comparisonResistor = readf(OFS_COMPARISONRESISTOR);
        ntcA = readf(OFS_NTCA);
        ntcB = readf(OFS_NTCB);
        ntcC = readf(OFS_NTCC);
        ntcD = readf(OFS_NTCD);
        rc0 = readf(OFS_RC0);
        rc1 = readf(OFS_RC1);
        rc2 = readf(OFS_RC2);
        rc3 = readf(OFS_RC3);
        if ((rc0 == 0.0) && (rc1 == 1.0) && (rc2 == 0.0) && (rc3 == 0.0))
        { rc0 = 1; rc1 = 0; }
        A0 = readf(OFS_A0);
        A1 = readf(OFS_A1);
        A2 = readf(OFS_A2);
        A3 = readf(OFS_A3);
        B0 = readf(OFS_B0);
        B1 = readf(OFS_B1);
        B2 = readf(OFS_B2);
        C0 = readf(OFS_C0);
        C1 = readf(OFS_C1);
        piraniCalibration = new PiraniCalibration(E2ROM);
      }
      catch (Exception)
      {
        this.DefaultCalibration();
      }
    }

    /// <summary>
    /// Pirani models, chosen by model code, write only the Pirani layout, which occupies the same
    /// bytes; all other models write the nineteen coefficient floats. The conversion methods choose
    /// Pirani by serial digit instead.
    /// </summary>
    public void coeffsToE2ROM()
    {
      if (isPirani)
      {
        piraniCalibration.ToE2ROM(E2ROM);
        return;
      }

      writef(parallelResistor, OFS_PARALLELRESISTOR);
      writef(comparisonResistor, OFS_COMPARISONRESISTOR);
      writef(ntcA, OFS_NTCA);
      writef(ntcB, OFS_NTCB);
      writef(ntcC, OFS_NTCC);
      writef(ntcD, OFS_NTCD);
      writef(rc0, OFS_RC0);
      writef(rc1, OFS_RC1);
      writef(rc2, OFS_RC2);
      writef(rc3, OFS_RC3);
      writef(A0, OFS_A0);
      writef(A1, OFS_A1);
      writef(A2, OFS_A2);
      writef(A3, OFS_A3);
      writef(B0, OFS_B0);
      writef(B1, OFS_B1);
      writef(B2, OFS_B2);
      writef(C0, OFS_C0);
      writef(C1, OFS_C1);
    }

    /// <summary>
    /// Reads totalAcq × 4 bytes, capped at flashSize, in blocks of up to 2040 bytes. The reader
    /// port is reopened with 100000 and restored with 9600 in the finally block, even on error. For
    /// totalAcq 100 the limit is 400 bytes, and a single block covers it.
    /// </summary>
    private bool fastDownload()
    {
      UInt32 limit = totalAcq * 4;
      if (limit > flashSize)
        limit = flashSize;

      uint flashp = 0;
      FLASH = new byte[flashSize];

      // Riempio la memoria con i codici di cella vuota
      // Nel caso in cui la lettura rilevi un problema il contenuto
      // della memoria saràil suo riempimento iniziale e non 0 come per il 
      // firmware
      for (int i = 0; i < flashSize; i++)
        FLASH[i] = 0xff;

      // With nothing to read the download is done at once; the status must say so, as a form
      // thread waiting on it cannot receive the worker's completion.
      if (limit == 0)
      {
        pDownloadStatus = DOWNLOAD_STATUS.DNL_DONE;
        return true;
      }

      SolnoRel.packetNET_READ_FLASH_BIG SEND = new SolnoRel.packetNET_READ_FLASH_BIG();
      SolnoRel.packetNET_READ_FLASH_BIG RECV = new SolnoRel.packetNET_READ_FLASH_BIG();
      int count = 0;

      pDownloadStatus = DOWNLOAD_STATUS.DNL_RUNNING;
      BW.ReportProgress(0);

      SolnoRel.device dev = communication.getReaderPort();

      if (!(dev is SolnoRel.deviceRS232HD))
        throw new SolnoRel.errorNOPORT();

      (dev as SolnoRel.deviceRS232HD).reopen(100000);
      (dev as SolnoRel.deviceRS232HD).signal(false);

      try
      {
        while (flashp < limit)
        {
          // count grows by 255 per block, so count / 255 is simply the block index 0, 1, 2 and so
          // on.
          SEND.sequence = (UInt16)(count / 255);
          // Each block gets up to six tries with 1.5 s timeouts; the sixth timeout sets DNL_ERROR
          // and rethrows. Other exceptions skip this loop and end up in BW_DoWork.
          for (int p = 0; ; p++)
          {
            try
            {
              communication.exchangePacket(SEND, RECV, 1500);
              break;
            }
            catch (errorTIMEOUT te)
            {
              if (p >= 5)
              {
                pDownloadStatus = DOWNLOAD_STATUS.DNL_ERROR;
                throw te;
              }
            }
          }

          for (int j = 0; j < 2040; j++)
          {
            FLASH[flashp++] = RECV.contentReadByte(j);
            if (flashp >= limit)
              break;
          }
          count += 255;

          // An abort from AbortDownload is seen only here, after each block, and only when a
          // progress sink exists. It clears FLASH and returns false.
          if (progress != null)
          {
            if (pDownloadStatus == DOWNLOAD_STATUS.DNL_ABORTED)
            {
              progress.showProgressStop();
              FLASH = null;
              return false;
            }
            // Percentage of the byte limit; 200 of 400 bytes reports 50.
            BW.ReportProgress((int)((flashp * 100) / limit));
          }
        }
      }
      finally
      {
        (dev as SolnoRel.deviceRS232HD).reopen(9600);
        (dev as SolnoRel.deviceRS232HD).signal(false);
      }
      pDownloadStatus = DOWNLOAD_STATUS.DNL_DONE;

      return true;
    }

    /// <summary>
    /// Standard-speed path at the current port settings, using 255-byte blocks and 1 s timeouts.
    /// The limit, 0xFF fill, retry and abort rules match fastDownload; for example, 400 bytes take
    /// two blocks of 255 and 145 bytes.
    /// </summary>
    private bool slowDownload()
    {
      UInt32 limit = totalAcq * 4;
      if (limit > flashSize)
        limit = flashSize;

      uint flashp = 0;
      FLASH = new byte[flashSize];

      // Riempio la memoria con i codici di cella vuota
      // Nel caso in cui la lettura rilevi un problema il contenuto
      // della memoria saràil suo riempimento iniziale e non 0 come per il 
      // firmware
      for (int i = 0; i < flashSize; i++)
        FLASH[i] = 0xff;

      if (limit == 0)
      {
        pDownloadStatus = DOWNLOAD_STATUS.DNL_DONE;
        return true;
      }

      SolnoRel.packetNET_READ_FLASH SEND = new SolnoRel.packetNET_READ_FLASH();
      SolnoRel.packetNET_READ_FLASH RECV = new SolnoRel.packetNET_READ_FLASH();
      int count = 0;

      pDownloadStatus = DOWNLOAD_STATUS.DNL_RUNNING;
      BW.ReportProgress(0);

      while (flashp < limit)
      {
        SEND.sequence = (UInt16)(count / 255);
        for (int p = 0; ; p++)
        {
          try
          {
            communication.exchangePacket(SEND, RECV, 1000);
            break;
          }
          catch (errorTIMEOUT te)
          {
            if (p >= 5)
            {
              pDownloadStatus = DOWNLOAD_STATUS.DNL_ERROR;
              throw te;
            }
          }
        }

        for (int j = 0; j < 255; j++)
        {
          FLASH[flashp++] = RECV.contentReadByte(j);
          if (flashp >= limit)
            break;
        }
        count += 255;

        if (progress != null)
        {
          if (pDownloadStatus == DOWNLOAD_STATUS.DNL_ABORTED)
          {
            FLASH = null;
            return false;
          }
          // Progress here counts requested bytes, so after the first 255 bytes of a 400-byte limit
          // it reports 63.
          BW.ReportProgress((int)((count * 100) / limit));
        }
      }

      pDownloadStatus = DOWNLOAD_STATUS.DNL_DONE;

      return true;
    }

    private void BW_DoWork(object sender, DoWorkEventArgs e)
    {
      try
      {
        // The fast path needs both the HI_SPEED model bit and an RS232HD reader port. Anything
        // thrown ends the download as DNL_ERROR.
        if ((model & HI_SPEED) > 0 && communication.getReaderPort() is SolnoRel.deviceRS232HD)
          fastDownload();
        else
          slowDownload();
      }
      catch (Exception)
      {
        pDownloadStatus = DOWNLOAD_STATUS.DNL_ERROR;
      }
    }

    /// <summary>
    /// Passes the worker's percentage on to the progress sink.
    /// </summary>
    private void BW_ProgressChanged(object sender, ProgressChangedEventArgs e)
    {
      if (progress != null)
        progress.showProgress(e.ProgressPercentage);
    }

    /// <summary>
    /// Stops the progress display and turns a status still at DNL_RUNNING into DNL_DONE; ABORTED
    /// and ERROR are left as they are.
    /// </summary>
    private void BW_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
    {
      if (progress != null)
        progress.showProgressStop();
      if (pDownloadStatus == DOWNLOAD_STATUS.DNL_RUNNING)
        pDownloadStatus = DOWNLOAD_STATUS.DNL_DONE;
    }

    /// <summary>
    /// Runs the recovery hook, then starts a fresh BackgroundWorker on each call. The status is set
    /// to DNL_RUNNING before RunWorkerAsync, so a caller polling DownloadStatus straight away
    /// cannot see the previous result.
    /// </summary>
    public void StartDownload()
    {
      VelvirexRecovery();
      if (progress != null)
        progress.showProgressStart(100);

      BW = new BackgroundWorker();
      BW.DoWork += BW_DoWork;
      BW.ProgressChanged += BW_ProgressChanged;
      BW.WorkerReportsProgress = true;
      BW.RunWorkerCompleted += BW_RunWorkerCompleted;

      pDownloadStatus = DOWNLOAD_STATUS.DNL_RUNNING;
      BW.RunWorkerAsync();
    }

    /// <summary>
    /// Only raises a flag. The worker stops after its current block, and only while progress is
    /// set.
    /// </summary>
    public void AbortDownload()
    {
      pDownloadStatus = DOWNLOAD_STATUS.DNL_ABORTED;
    }

    public DOWNLOAD_STATUS DownloadStatus
    {
      get { return pDownloadStatus; }
    }

    /// <summary>
    /// NONE after Init, RUNNING from StartDownload, then one of DONE, ABORTED or ERROR.
    /// </summary>
    public enum DOWNLOAD_STATUS
    {
      DNL_NONE = 0,
      DNL_RUNNING = 1,
      DNL_DONE = 2,
      DNL_ABORTED = 3,
      DNL_ERROR = 4
    }

    /// <summary>
    /// Model code 3 in the low nibble, whatever the feature bits; for example, 0x0403 is an
    /// RH/temperature model with FLOAT_COUNT.
    /// </summary>
    public bool isHumyDisk
    {
      get { return ((model & DEVICE_MODEL_MASK) == MODEL_HUMYDISK); }
    }

    public bool isPirani
    {
      get { return ((model & DEVICE_MODEL_MASK) == MODEL_PIRANI); }
    }

    /// <summary>
    /// For RH/temperature models, a zero ntcA marks that ntcB..ntcD hold a quadratic temperature
    /// correction.
    /// </summary>
    public bool RHTempUseTCalibration()
    {
      return (ntcA == 0);
    }


    /// <summary>
    /// Solves poly(C, x) = y by Newton–Raphson in [−140, 140] to 1e-8 within 100 iterations. The
    /// derivative is built as CD[i] = (i + 1)·C[i + 1], so C = {b, c, d} gives CD = {c, 2d}. Any
    /// failure returns NaN.
    /// </summary>
    private double evalPolyInverse(double[] C, double y)
    {
      Func<double, double> f = delegate(double x)
      {
        return PT100Fit.evalPoly(C, x) - y;
      };

      double[] CD = new double[C.Length - 1];
      for (int i = 0; i < CD.Length; i++)
        CD[i] = C[i + 1] * (i + 1);

      Func<double, double> fd = delegate(double x)
      {
        return PT100Fit.evalPoly(CD, x);
      };

      try
      {
        return MathNet.Numerics.RootFinding.NewtonRaphson.FindRoot(f, fd, -140, 140, 1e-8, 100);
      }
      catch (Exception)
      {
        return double.NaN;
      }
    }

    // conversion from celsius to Temperature counts
    public UInt16 Celsius2HYTCount(double t)
    {
      // The correction is inverted first, then the raw scale applied. For example, 20.42 °C
      // becomes (20.42 + 40) × 99.297 ≈ 5999.5, truncated to 5999.
      if (RHTempUseTCalibration())
      {
        double[] Coeffs = new double[3];
        Coeffs[0] = ntcB;
        Coeffs[1] = ntcC;
        Coeffs[2] = ntcD;
        t = evalPolyInverse(Coeffs, t);
      }
      t = (t + 40.0) * 99.297;
      return (UInt16)t;
    }

    // conversion from Temperature counts to celsius
    public double HYTCount2Celsius(UInt16 c, bool noCal = false)
    {
      double t;
      // Raw scale of 99.297 counts per degree starting at −40 °C; 6000 counts give about 20.42 °C.
      t = c / 99.297 - 40;

      // noCal returns the uncorrected value; otherwise t is replaced by ntcB + ntcC·t + ntcD·t².
      if (!noCal && RHTempUseTCalibration())
        t = (((ntcD * t + ntcC) * t) + ntcB);

      // A top serial digit of 0 caps the result at 90 °C.
      if (((byte)(serial / 1000000000)) == 0 && t > 90)
        t = 90;

      return t;
    }

    /// <summary>
    /// Both resistor fields at zero mark that A0..C1 hold an RH correction surface.
    /// </summary>
    public bool RHTempUseHCalibration()
    {
      return (parallelResistor == 0.0 && comparisonResistor == 0.0);
    }

    /// <summary>
    /// Raw RH is c / 163.84, so 16384 counts are 100 % and 8192 are 50 %. With calibration, the
    /// surface is evaluated on the raw count c and on t, which getLoggedReading passes in kelvin; a
    /// NaN result keeps the raw value. Only the upper end is clamped, at 100.
    /// </summary>
    public double HYTCount2RH(UInt16 c, float t, bool noCal = false)
    {
      double r;
      r = c / 163.840;
      // Use calibration coefficients
      if (!noCal && RHTempUseHCalibration())
      {
        float B = B0 + B1 * t;
        float A = A0 + A1 * t;
        float x = A + A2 * t * t + A3 * t * t * t + (B + B2 * t * t) * c + (C0 + C1 * t) * c * c;
        if (!float.IsNaN(x))
          r = x;
      }
      if (r > 100) r = 100;
      return r;
    }

    const double T4P_A = 42.6776;
    const double T4P_B = -3892.7;
    const double T4P_C = -9.48654;
    /// <summary>
    /// Divides P by 1000, computes t = A + B / (ln P + C) in kelvin, and converts to °C. For
    /// example, P = 1000 gives ln 1 = 0 and t ≈ 42.68 + 410.34 = 453.02 K, about 179.87 °C.
    /// </summary>
    public static double Temperature4Pressure(double P)
    {
      try
      {
        P /= 1000.0;
        double l = Math.Log(P);

        double t = T4P_A + T4P_B / (l + T4P_C);

        return t - 273.15;
      }
      catch (Exception)
      {
        return 0;
      }
    }

    /// <summary>
    /// Decodes record n, the 4 bytes at 4n: a temperature count then a pressure or RH count, each
    /// stored low byte first. Returns null when FLASH is missing, when the record would reach the
    /// end of FLASH, or when both words read 0xFFFF, as unfilled memory does after the 0xFF
    /// prefill.
    /// </summary>
    public PressureDiskLog getLoggedReading(UInt32 n)
    {
      if (FLASH == null || (n * 4 + 4) >= FLASH.Length)
        return null;

      // The timestamp is the mission epoch plus start + period × n seconds; start 60, period 30
      // and n 2 give 120 s after the epoch.
      DateTime w = Mission.epoch.AddSeconds(Mission.start + Mission.period * n);

      n *= 4;
      UInt16 t_count = FLASH[n + 1];         // odd  memory address
      t_count <<= 8;
      t_count |= FLASH[n];

      UInt16 p_count = FLASH[2 + n + 1];     // even memory address
      p_count <<= 8;
      p_count |= FLASH[2 + n];

      // empty cell detection
      if ((t_count == 0xffff) && (p_count == 0xffff))
        return null;

      // For RH models the second word is humidity, corrected with the temperature in kelvin.
      if (isHumyDisk)
      {
        double c = HYTCount2Celsius(t_count);
        if (((byte)(serial / 1000000000)) == 0 && c > 90)
          c = 90;
        return new PressureDiskLog(w, c, HYTCount2RH(p_count, (float)(c + 273.15f)), t_count, p_count);
      }
      else
      {
        // Pirani pressure needs the raw temperature count, while the other models pass kelvin to
        // the pressure surface.
        if (isPirani)
          return new PressureDiskLog(w, countsToCelsius(t_count), countsToPascal(p_count, t_count), t_count, p_count);
        return new PressureDiskLog(w, countsToCelsius(t_count), countsToPascal(p_count, countsToKelvin(t_count)), t_count, p_count);
      }
    }

    static public PressureDiskStat GetStat(List<PressureDiskLog> pdl, DateTime From, DateTime To)
    {
      return null;
    }

    /// <summary>
    /// Walks the records from the first one strictly after From while they are earlier than To, so
    /// a record exactly at From or To is not counted. Returns null when To ≤ From or no record
    /// follows From. If the first record is already at or past To, LogCount stays 0 and no averages
    /// are computed.
    /// </summary>
    public PressureDiskStat GetStat(DateTime From, DateTime To)
    {
      if (To <= From)
        return null;

      PressureDiskStat R = new PressureDiskStat();

      PressureDiskLog first = null;

      // Cerco il primo campione dopo FROM
      UInt32 index = 0;
      while (true)
      {
        first = getLoggedReading(index);
        if (first == null || first.When > From)
          break;
        index++;
      }

      if (first == null)
        return null;

      R.FirstOn = first.When;

      double sumTempCount = 0, sumPressureCount = 0, NTCT;

      while (first.When < To)
      {
        R.LastOn = first.When;

        R.AvgT += first.T;
        R.AvgP += first.P;
        if (R.MinT > first.T)
          R.MinT = first.T;
        if (R.MaxT < first.T)
          R.MaxT = first.T;

        if (R.MinP > first.P)
          R.MinP = first.P;
        if (R.MaxP < first.P)
          R.MaxP = first.P;

        // A temperature derived from each record's pressure is averaged and bounded alongside the
        // measured one.
        NTCT = Temperature4Pressure(first.P / 1000);

        R.AvgTT += NTCT;
        if (R.MinTT > NTCT)
          R.MinTT = NTCT;
        if (R.MaxTT < NTCT)
          R.MaxTT = NTCT;

        float tc = first.TC;
        // For FLOAT_COUNT models, temperature counts are decoded from TinyPositiveFloat so the
        // count statistics hold real values.
        if ((model & FLOAT_COUNT) == FLOAT_COUNT)
          tc = (float)new ZalnoTec.TinyPositiveFloat((UInt16)tc);

        sumTempCount += tc;
        sumPressureCount += first.PC;

        if (R.MinTCount > tc)
          R.MinTCount = tc;
        if (R.MaxTCount < tc)
          R.MaxTCount = tc;

        if (R.MinPCount > first.PC)
          R.MinPCount = first.PC;
        if (R.MaxPCount < first.PC)
          R.MaxPCount = first.PC;

        R.LogCount++;

        index++;

        first = getLoggedReading(index);
        if (first == null || first.When > To)
          break;
      }


      if (R.LogCount > 0)
      {
        R.AvgT /= R.LogCount;
        R.AvgP /= R.LogCount;
        R.AvgTT /= R.LogCount;
        R.AvgTCount = (float)(sumTempCount / R.LogCount);
        R.AvgPCount = (UInt16)(sumPressureCount / R.LogCount);
        // MidOn holds the span from first to last record as a DateTime counted from
        // DateTime.MinValue; records 30 minutes apart give 30 minutes past MinValue.
        R.MidOn = new DateTime((R.LastOn - R.FirstOn).Ticks);
      }

      return R;
    }

    /// <summary>
    /// Writes serial-epoch.DAT into dir, creating dir if needed, and returns the file path, or ""
    /// on any failure. The file holds the device fields (model, version, epoch ticks, time,
    /// flashSize, e2romSize, serial), then the mission fields in the order LoadHeader reads them,
    /// then all of E2ROM and FLASH.
    /// </summary>
    public string Save(string dir)
    {
      // Verifica presenza directory
      try
      {
        if (!System.IO.Directory.Exists(dir))
          System.IO.Directory.CreateDirectory(dir);
      }
      catch (Exception)
      {
        return "";
      }

      try
      {
        Byte[] tmp;
        // The file name is serial-missionEpoch.DAT, with a 24-hour clock.
        string fn = dir + Path.DirectorySeparatorChar + serial.ToString() + "-" + Mission.epoch.ToString("yyyyMMddHHmmss") + ".DAT";
        System.IO.Stream S = System.IO.File.OpenWrite(fn);

        tmp = BitConverter.GetBytes(model);
        S.Write(tmp, 0, tmp.Length);
        tmp = BitConverter.GetBytes(version);
        S.Write(tmp, 0, tmp.Length);
        tmp = BitConverter.GetBytes(epoch.Ticks);
        S.Write(tmp, 0, tmp.Length);
        tmp = BitConverter.GetBytes(time);
        S.Write(tmp, 0, tmp.Length);
        tmp = BitConverter.GetBytes(flashSize);
        S.Write(tmp, 0, tmp.Length);
        tmp = BitConverter.GetBytes(e2romSize);
        S.Write(tmp, 0, tmp.Length);
        tmp = BitConverter.GetBytes(serial);
        S.Write(tmp, 0, tmp.Length);

        tmp = BitConverter.GetBytes(Mission.start);
        S.Write(tmp, 0, tmp.Length);
        tmp = BitConverter.GetBytes(Mission.period);
        S.Write(tmp, 0, tmp.Length);
        tmp = BitConverter.GetBytes(Mission.flags);
        S.Write(tmp, 0, tmp.Length);
        tmp = BitConverter.GetBytes(Mission.epoch.Ticks);
        S.Write(tmp, 0, tmp.Length);
        tmp = BitConverter.GetBytes(Mission.time);
        S.Write(tmp, 0, tmp.Length);
        tmp = BitConverter.GetBytes(Mission.next);
        S.Write(tmp, 0, tmp.Length);
        tmp = BitConverter.GetBytes(Mission.averages);
        S.Write(tmp, 0, tmp.Length);
        tmp = BitConverter.GetBytes(Mission.averages2);
        S.Write(tmp, 0, tmp.Length);
        tmp = BitConverter.GetBytes(Mission.stop);
        S.Write(tmp, 0, tmp.Length);

        // E2ROM must exist; a null image throws, and Save returns "".
        S.Write(E2ROM, 0, E2ROM.Length);

        // Without a download, a zero-filled FLASH of flashSize is written, so the file length
        // still matches e2romSize + flashSize after the header.
        if (FLASH == null)
          FLASH = new Byte[flashSize];
        S.Write(FLASH, 0, FLASH.Length);

        S.Close();

        return fn;
      }
      catch (Exception)
      {
        return "";
      }
    }

    /// <summary>
    /// Reads the fields in Save's order, sizing each buffer from the field's own type. Both epochs
    /// are reset to a zero-tick DateTime so AddTicks restores the stored ticks exactly. Read counts
    /// are not checked; Load ensures at least 62 bytes before calling.
    /// </summary>
    public bool LoadHeader(System.IO.Stream ins)
    {
      epoch = new DateTime();
      Mission.epoch = new DateTime();
      try
      {
        Byte[] tmp = BitConverter.GetBytes(model);
        ins.Read(tmp, 0, tmp.Length);
        model = BitConverter.ToUInt16(tmp, 0);

        tmp = BitConverter.GetBytes(version);
        ins.Read(tmp, 0, tmp.Length);
        version = BitConverter.ToUInt16(tmp, 0);

        tmp = BitConverter.GetBytes(epoch.Ticks);
        ins.Read(tmp, 0, tmp.Length);
        epoch = epoch.AddTicks(BitConverter.ToInt64(tmp, 0));

        tmp = BitConverter.GetBytes(time);
        ins.Read(tmp, 0, tmp.Length);
        time = BitConverter.ToUInt32(tmp, 0);

        tmp = BitConverter.GetBytes(flashSize);
        ins.Read(tmp, 0, tmp.Length);
        flashSize = BitConverter.ToUInt32(tmp, 0);

        tmp = BitConverter.GetBytes(e2romSize);
        ins.Read(tmp, 0, tmp.Length);
        e2romSize = BitConverter.ToUInt32(tmp, 0);

        tmp = BitConverter.GetBytes(serial);
        ins.Read(tmp, 0, tmp.Length);
        serial = BitConverter.ToUInt32(tmp, 0);

        tmp = BitConverter.GetBytes(Mission.start);
        ins.Read(tmp, 0, tmp.Length);
        Mission.start = BitConverter.ToUInt32(tmp, 0);

        tmp = BitConverter.GetBytes(Mission.period);
        ins.Read(tmp, 0, tmp.Length);
        Mission.period = BitConverter.ToUInt32(tmp, 0);

        tmp = BitConverter.GetBytes(Mission.flags);
        ins.Read(tmp, 0, tmp.Length);
        Mission.flags = BitConverter.ToUInt16(tmp, 0);

        tmp = BitConverter.GetBytes(Mission.epoch.Ticks);
        ins.Read(tmp, 0, tmp.Length);
        Mission.epoch = Mission.epoch.AddTicks(BitConverter.ToInt64(tmp, 0));

        tmp = BitConverter.GetBytes(Mission.time);
        ins.Read(tmp, 0, tmp.Length);
        Mission.time = BitConverter.ToUInt32(tmp, 0);

        tmp = BitConverter.GetBytes(Mission.next);
        ins.Read(tmp, 0, tmp.Length);
        Mission.next = BitConverter.ToUInt32(tmp, 0);

        tmp = BitConverter.GetBytes(Mission.averages);
        ins.Read(tmp, 0, tmp.Length);
        Mission.averages = BitConverter.ToUInt16(tmp, 0);

        tmp = BitConverter.GetBytes(Mission.averages2);
        ins.Read(tmp, 0, tmp.Length);
        Mission.averages2 = BitConverter.ToUInt16(tmp, 0);

        tmp = BitConverter.GetBytes(Mission.stop);
        ins.Read(tmp, 0, tmp.Length);
        Mission.stop = BitConverter.ToUInt32(tmp, 0);

      }
      catch (Exception)
      {
        return false;
      }

      return true;
    }

    /// <summary>
    /// Accepts a file only if it holds the header plus e2romSize + flashSize bytes. It then
    /// restores both images, the coefficients and unitCount, recounts totalAcq from FLASH, and
    /// gives a mission with no period a default one.
    /// </summary>
    public bool Load(String fn)
    {
      System.IO.Stream S = System.IO.File.OpenRead(fn);
      // A file shorter than the 62-byte header (an empty one too) is not a mission.
      if (S.Length < 62 || !LoadHeader(S))
      {
        S.Close();
        return false;
      }

      long remaining = S.Length - S.Position;
      if ((long)e2romSize + (long)flashSize > remaining)
      {
        S.Close();
        return false;
      }

      E2ROM = new Byte[e2romSize];
      FLASH = new Byte[flashSize];

      S.Read(E2ROM, 0, E2ROM.Length);
      S.Read(FLASH, 0, FLASH.Length);
      S.Close();

      coeffsFromE2ROM();

      // The loaded model decides the NTC divisor, whether or not coefficient decoding fell back to
      // the defaults.
      if ((model & FLOAT_COUNT) == FLOAT_COUNT)
        unitCount = 1.0f;
      else
        unitCount = 32768.0f;

      // totalAcq becomes the index of the first empty record, and getLoggedReading's own bounds
      // stop the scan before the end of FLASH. For example, ten records followed by 0xFFFF words
      // give 10.
      totalAcq = 0;
      for (; totalAcq < flashSize / 2; totalAcq++)
        if (getLoggedReading(totalAcq) == null)
          break;

      // A period of 0 would stamp every record with the same time, so a default mission starting
      // now with a 30 s period is used instead.
      if (Mission.period == 0)
      {
        Mission.epoch = DateTime.Now;
        Mission.time = 0;
        Mission.start = 0;
        Mission.period = 30;
      }

      return true;
    }
  }

}
