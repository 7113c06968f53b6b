namespace SolnoRel
{
	public class packetNET_START_MISSION_RHTEMP_V2 : packetNET_START_MISSION_BASE
	{
		/// <summary>
		/// Offset di stop
		/// </summary>
		public const int OFS_STOP = 22;

		/// <summary>
		/// Offset di averages
		/// </summary>
		public const int OFS_AVERAGES = 26;

		/// <summary>
		/// Offset di checkPeriod
		/// </summary>
		public const int OFS_CHECKPERIOD = 28;

		/// <summary>
		/// Offset di checkTrigger
		/// </summary>
		public const int OFS_CHECKTRIGGER = 30;

		/// <summary>
		/// Inizializzazione
		/// </summary>
		public packetNET_START_MISSION_RHTEMP_V2()
		{
			// As in packetNET_START_MISSION, stop starts at all ones so an unset limit is the
			// largest value.
			stop = 0xffffffff;
		}

		/// <summary>
		/// Numero di campioni dopo il quale fermarsi. 
		/// Valori > di averages vengono limitati al valore di averages
		/// </summary>
		public uint stop
		{
			get
			{
				checkGet();
				return contentReadUInt32(OFS_STOP);
			}

			set
			{
				checkSet();
				contentWriteUInt32(value, OFS_STOP);
			}
		}

		/// <summary>
		/// Numero di medie
		/// </summary>
		public ushort averages
		{
			get
			{
				checkGet();
				return contentReadUInt16(OFS_AVERAGES);
			}

			set
			{
				checkSet();
				contentWriteUInt16(value, OFS_AVERAGES);
			}
		}

		/// <summary>
		/// Controllo di presenza normale, trigger, etc.
		/// </summary>
		public ushort checkPeriod
		{
			get
			{
				checkGet();
				// When fewer than SIZE bytes are present the field reads as 0 instead of being
				// read from content.
				if (size == SIZE)
					return contentReadUInt16(OFS_CHECKPERIOD);
				else
					return 0;
			}

			set
			{
				checkSet();
				contentWriteUInt16(value, OFS_CHECKPERIOD);
			}
		}

		/// <summary>
		/// Controlli di presenza trigger
		/// </summary>
		public ushort checkTrigger
		{
			get
			{
				checkGet();
				if (size == SIZE)
					return contentReadUInt16(OFS_CHECKTRIGGER);
				else
					return 0;
			}

			set
			{
				checkSet();
				contentWriteUInt16(value, OFS_CHECKTRIGGER);
			}
		}

		/// <summary>
		/// Dimensione della parte implementata
		/// </summary>
		public override int SIZE
		{
			get
			{
				// This layout puts stop first (offset 22, 4 bytes) and ends with checkTrigger at
				// 30, so 30 + 2 gives 32.
				return 32;
			}
		}
	}
}
