/*
 * Reads reference, instrument and operator records from a MySQL database and turns each row into a
 * small data object. Each static query opens its own connection, runs one parameterised SELECT,
 * builds objects through the nested classes' row constructors, and closes the connection. The
 * overloads without a connection string take it from the CYNENIADatabase setting. Every exception
 * is swallowed, so a failure shows up only as a null single result or as an empty or shortened
 * list. The row constructors start from Init defaults and overwrite only the columns that are not
 * null, and they ignore cast errors in the same way.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO;
using MySql.Data.MySqlClient;

namespace ZalnoTec
{
    public class CYNENIA
    {
        /// <summary>
        /// Returns the REFERENCE whose RID equals id. It returns null when no row matches, when the
        /// connection cannot be opened, or when the query fails.
        /// </summary>
        public static CYNENIA.REFERENCE getReference(string connection, long id)
        {
            CYNENIA.REFERENCE reference = null;
            try
            {
                MySqlConnection cn = new MySqlConnection(connection);
                cn.Open();
                try
                {
                    MySqlCommand command = new MySqlCommand("SELECT * FROM REFERENCE WHERE RID=@ID", cn);
                    command.Parameters.AddWithValue("@ID", id);
                    using (MySqlDataReader result = command.ExecuteReader())
                    {
                        // Only the first matching row is turned into an object.
                        if (result.HasRows && result.Read())
                        {
                            reference=new REFERENCE(result);
                        }
                        result.Close();
                    }
                }
                catch (Exception) { }
                // Because of the inner catch, this Close still runs after a failed query. If Open
                // itself fails, control goes straight to the outer catch.
                cn.Close();
            }
            catch (Exception) { }
            return reference;
        }

        public static CYNENIA.REFERENCE getReference(long id)
        {
            return CYNENIA.getReference(PressureDisk.Properties.Settings.Default.CYNENIADatabase, id);
        }

        /// <summary>
        /// Returns references of the given type whose To date has not yet passed, sorted by
        /// RSERIAL. If reading fails partway, the rows already added are still returned.
        /// </summary>
        public static List<CYNENIA.REFERENCE> getReference(string connection, CYNENIA.REFERENCE.TYPE type)
        {
            List<CYNENIA.REFERENCE> references=new List<CYNENIA.REFERENCE>();
            try
            {
                MySqlConnection cn = new MySqlConnection(connection);
                cn.Open();
                try
                {
                    MySqlCommand command = new MySqlCommand("SELECT * FROM REFERENCE WHERE RTYPE=@TYPE ORDER BY RSERIAL", cn);
                    // Maps the enum to the one-letter RTYPE code, so HUMIDITY queries RTYPE='H'.
                    // TEMPERATURE and NONE both fall through to 'T'.
                    char code = 'T';
                    switch (type)
                    {
                        case REFERENCE.TYPE.HUMIDITY: code = 'H'; break;
                        case REFERENCE.TYPE.PRESSURE: code = 'P'; break;
                    }
                    command.Parameters.AddWithValue("@TYPE", code);
                    using (MySqlDataReader result = command.ExecuteReader())
                    {
                        while (result.Read())
                        {
                            CYNENIA.REFERENCE reference = new REFERENCE(result);
                            // Keeps only references still valid now. A row with a null RTO keeps
                            // To at DateTime.MinValue, so it is always dropped, and a reference
                            // whose To was yesterday is also left out.
                            if(reference!=null && reference.To>=DateTime.Now)
                                references.Add(reference);
                        }
                        result.Close();
                    }
                }
                catch (Exception) { }
                cn.Close();
            }
            catch (Exception) { }
            return references;
        }

        /// <summary>
        /// Uses temperature references when no type is given.
        /// </summary>
        public static List<CYNENIA.REFERENCE> getReference(CYNENIA.REFERENCE.TYPE type=CYNENIA.REFERENCE.TYPE.TEMPERATURE)
        {
            return CYNENIA.getReference(PressureDisk.Properties.Settings.Default.CYNENIADatabase, type);
        }

        /// <summary>
        /// Returns every OPERATOR row, unfiltered and in the order the database returns them. On
        /// error it returns whatever was read before the failure.
        /// </summary>
        public static List<CYNENIA.OPERATOR> getOperator(string connection)
        {
            List<CYNENIA.OPERATOR> operators=new List<CYNENIA.OPERATOR>();
            try
            {
                MySqlConnection cn = new MySqlConnection(connection);
                cn.Open();
                try
                {
                    MySqlCommand command = new MySqlCommand("SELECT * FROM OPERATOR", cn);
                    using (MySqlDataReader result = command.ExecuteReader())
                    {
                        while (result.Read())
                        {
                            CYNENIA.OPERATOR operat = new OPERATOR(result);
                            if (operat!=null) operators.Add(operat);
                        }
                        result.Close();
                    }
                }
                catch (Exception) { }
                cn.Close();
            }
            catch (Exception) { }
            return operators;
        }

        public static List<CYNENIA.OPERATOR> getOperator()
        {
            return CYNENIA.getOperator(PressureDisk.Properties.Settings.Default.CYNENIADatabase);
        }

        /// <summary>
        /// Works like the reference lookup by id: it returns the first row whose IID equals id, or
        /// null when nothing matches or an error occurs. The ORDER BY only matters if several rows
        /// share the id.
        /// </summary>
        public static CYNENIA.INSTRUMENT getInstrument(string connection, long id)
        {
            CYNENIA.INSTRUMENT instrument = null;
            try
            {
                MySqlConnection cn = new MySqlConnection(connection);
                cn.Open();
                try
                {
                    MySqlCommand command = new MySqlCommand("SELECT * FROM INSTRUMENT WHERE IID=@ID ORDER BY ISERIAL", cn);
                    command.Parameters.AddWithValue("@ID", id);
                    using (MySqlDataReader result = command.ExecuteReader())
                    {
                        if (result.HasRows && result.Read())
                        {
                            instrument = new CYNENIA.INSTRUMENT(result);
                        }
                    }
                }
                catch (Exception) { }
                cn.Close();
            }
            catch (Exception) { }
            return instrument;
        }
        
        public static CYNENIA.INSTRUMENT getInstrument(long id)
        {
            return CYNENIA.getInstrument(PressureDisk.Properties.Settings.Default.CYNENIADatabase,id);
        }

        /// <summary>
        /// ALL runs the query with no filter, and any other type filters on ITYPE. CLIMATICCHAMBER
        /// becomes 'C', while TEMPERATURE and NONE both become 'T'.
        /// </summary>
        public static List<CYNENIA.INSTRUMENT> getInstrument(string connection, CYNENIA.INSTRUMENT.TYPE type)
        {
            List<CYNENIA.INSTRUMENT> instruments=new List<CYNENIA.INSTRUMENT>();
            try
            {
                MySqlConnection cn = new MySqlConnection(connection);
                cn.Open();
                try
                {
                    MySqlCommand command=new MySqlCommand("SELECT * FROM INSTRUMENT", cn);
                    if (type != INSTRUMENT.TYPE.ALL)
                    {
                        // This replaces the unfiltered command built above, so only one command
                        // ever runs.
                        command = new MySqlCommand("SELECT * FROM INSTRUMENT WHERE ITYPE=@TYPE", cn);
                        char code='T';
                        switch (type)
                        {
                            case INSTRUMENT.TYPE.CLIMATICCHAMBER: code = 'C'; break;
                        }
                        command.Parameters.AddWithValue("@TYPE", code);
                    }
                    using (MySqlDataReader result = command.ExecuteReader())
                    {
                        while (result.Read())
                        {
                            CYNENIA.INSTRUMENT instrument = new CYNENIA.INSTRUMENT(result);
                            if(instrument!=null)
                                instruments.Add(instrument);
                        }
                        result.Close();
                    }
                }
                catch (Exception) { }
                cn.Close();
            }
            catch (Exception) { }
            return instruments;
        }

        /// <summary>
        /// Uses temperature instruments when no type is given; pass ALL to get every row.
        /// </summary>
        public static List<CYNENIA.INSTRUMENT> getInstrument(CYNENIA.INSTRUMENT.TYPE type = CYNENIA.INSTRUMENT.TYPE.TEMPERATURE)
        {
            return CYNENIA.getInstrument(PressureDisk.Properties.Settings.Default.CYNENIADatabase, type);
        }


        public class REFERENCE
        {
            /// <summary>
            /// Each member's byte value is the character code of its one-letter database type. The
            /// queries and the row constructor still map between the two explicitly through switch
            /// statements.
            /// </summary>
            public enum TYPE : byte { NONE=(byte)'N', TEMPERATURE=(byte)'T', HUMIDITY=(byte)'H', PRESSURE=(byte)'P' };
            public int Id;
            public CYNENIA.REFERENCE.TYPE Type;
            public DateTime From, To;
            public string Brand, Description, Model, Serial, Sensor, SensorSerial, Certificate;
            public double Min, Max;
            public string PDFLink;
            public string Note;

            /// <summary>
            /// The defaults mark missing data: Id is -1, Type is NONE, the limits are NaN and the
            /// strings are empty. From is set later than To, so an unfilled reference has an empty
            /// validity window and fails the To &gt;= now check.
            /// </summary>
            private void Init()
            {
                Id = -1;
                Type = CYNENIA.REFERENCE.TYPE.NONE;
                From = DateTime.MaxValue;
                To = DateTime.MinValue;
                Brand = String.Empty;
                Description = String.Empty;
                Model = String.Empty;
                Serial = String.Empty;
                Sensor = String.Empty;
                SensorSerial = String.Empty;
                Certificate = String.Empty;
                Min=Double.NaN;
                Max=Double.NaN;
                PDFLink = String.Empty;
                Note = String.Empty;
            }

            public REFERENCE() { Init(); }

            /// <summary>
            /// Reads the columns in a fixed order and casts each one to the expected type. DBNull
            /// columns keep their defaults. The first cast that fails ends parsing silently, for
            /// example RMIN coming back as something other than a double. That field and every
            /// later one then keep their Init values.
            /// </summary>
            public REFERENCE(IDataReader row)
            {
                Init();
                try
                {
                    if (!(row["RID"] is DBNull)) Id = (int)row["RID"];
                    string type = String.Empty;
                    if (!(row["RTYPE"] is DBNull)) type = (string)row["RTYPE"];
                    // Any RTYPE other than T, H or P leaves Type at NONE.
                    switch (type)
                    {
                        case "T": Type = CYNENIA.REFERENCE.TYPE.TEMPERATURE; break;
                        case "H": Type = CYNENIA.REFERENCE.TYPE.HUMIDITY; break;
                        case "P": Type = CYNENIA.REFERENCE.TYPE.PRESSURE; break;
                    }
                    if (!(row["RFROM"] is DBNull)) From=(DateTime)row["RFROM"];
                    if (!(row["RTO"] is DBNull)) To=(DateTime)row["RTO"];
                    if (!(row["RBRAND"] is DBNull)) Brand=(string)row["RBRAND"];
                    if (!(row["RDESCRIPTION"] is DBNull)) Description=(string)row["RDESCRIPTION"];
                    if (!(row["RMODEL"] is DBNull)) Model=(string)row["RMODEL"];
                    if (!(row["RSERIAL"] is DBNull)) Serial=(string)row["RSERIAL"];
                    if (!(row["RSENSOR"] is DBNull)) Sensor=(string)row["RSENSOR"];
                    if (!(row["RSENSORSERIAL"] is DBNull)) SensorSerial=(string)row["RSENSORSERIAL"];
                    if (!(row["RCERTIFICATE"] is DBNull)) Certificate=(string)row["RCERTIFICATE"];
                    if (!(row["RMIN"] is DBNull)) Min=(double)row["RMIN"];
                    if (!(row["RMAX"] is DBNull)) Max = (double)row["RMAX"];
                    if (!(row["RPDFLINK"] is DBNull)) PDFLink=(string)row["RPDFLINK"];
                    if (!(row["RNOTE"] is DBNull)) Note=(string)row["RNOTE"];
                }
                catch (Exception) { }
            }

            /// <summary>
            /// Joins seven fields with single spaces and keeps the empty ones. A reference with
            /// only Brand "X" therefore gives "X" followed by six spaces.
            /// </summary>
            public override string ToString()
            {
                return Brand+" "+Description+" "+Model+" "+Serial+" "+Sensor+" "+SensorSerial+" "+Certificate;
            }
        }

        /// <summary>
        /// Holds an instrument record built the same way as REFERENCE, Init defaults first and then
        /// overwritten from the row. It has only a start date and no limits.
        /// </summary>
        public class INSTRUMENT
        {
            /// <summary>
            /// ALL only chooses the query in getInstrument. Rows never map to it, and they map to
            /// NONE only when ITYPE is missing or unknown.
            /// </summary>
            public enum TYPE : byte { NONE=(byte)'N', TEMPERATURE = (byte)'T', CLIMATICCHAMBER= (byte)'C', ALL=(byte)'A' };
            public int Id;
            public CYNENIA.INSTRUMENT.TYPE Type;
            public DateTime From;
            public string Brand, Description, Model, Serial;

            private void Init()
            {
                Id = -1;
                Type = CYNENIA.INSTRUMENT.TYPE.NONE;
                From = DateTime.MaxValue;
                Brand = String.Empty;
                Description = String.Empty;
                Model = String.Empty;
                Serial = String.Empty;
            }

            public INSTRUMENT() { Init(); }

            /// <summary>
            /// Parses by the same rule as REFERENCE: a DBNull column keeps its default, and a
            /// failed cast stops parsing at that column.
            /// </summary>
            public INSTRUMENT(IDataReader row)
            {
                Init();
                try
                {
                    if (!(row["IID"] is DBNull)) Id = (int)row["IID"];
                    string type = String.Empty;
                    if (!(row["ITYPE"] is DBNull)) type = (string)row["ITYPE"];
                    switch (type)
                    {
                        case "T": Type = CYNENIA.INSTRUMENT.TYPE.TEMPERATURE; break;
                        case "C": Type = CYNENIA.INSTRUMENT.TYPE.CLIMATICCHAMBER; break;
                    }
                    if (!(row["IFROM"] is DBNull)) From=(DateTime)row["IFROM"];
                    if (!(row["IBRAND"] is DBNull)) Brand=(string)row["IBRAND"];
                    if (!(row["IDESCRIPTION"] is DBNull)) Description=(string)row["IDESCRIPTION"];
                    if (!(row["IMODEL"] is DBNull)) Model=(string)row["IMODEL"];
                    if (!(row["ISERIAL"] is DBNull)) Serial=(string)row["ISERIAL"];
                }
                catch (Exception) { }
            }

            public override string ToString()
            {
                return Brand + " " + Description + " " + Model + " " + Serial;
            }

        }

        /// <summary>
        /// Holds an operator record; Signature is a decoded image, or null when there is none or it
        /// could not be read.
        /// </summary>
        public class OPERATOR
        {
            public int Id;
            public string Tag;
            public string Name;
            public System.Drawing.Image Signature;

            private void Init()
            {
                Id = -1;
                Tag = String.Empty;
                Name = String.Empty;
                Signature = null;
            }

            public OPERATOR() { Init(); }

            /// <summary>
            /// The columns are read in order, so a failure while reading OSIGNATURE still keeps the
            /// Id, Tag and Name already set.
            /// </summary>
            public OPERATOR(IDataReader row)
            {
                Init();
                try
                {
                    if (!(row["OID"] is DBNull)) Id = (int)row["OID"];
                    if (!(row["OTAG"] is DBNull)) Tag=(string)row["OTAG"];
                    if (!(row["ONAME"] is DBNull)) Name=(string)row["ONAME"];
                    // The image is copied out of a stream that the using block then disposes; a bad
                    // blob stops parsing here, leaving Signature null.
                    if (!(row["OSIGNATURE"] is DBNull))
                    {
                        byte[] signature = (byte[])row["OSIGNATURE"];
                        using (MemoryStream ms = new MemoryStream(signature))
                        using (System.Drawing.Image image = System.Drawing.Image.FromStream(ms))
                        {
                            Signature = new Bitmap(image);
                        }
                    }
                }
                catch (Exception) { }
            }

            /// <summary>
            /// Only Name is used, so two operators with the same name produce the same text.
            /// </summary>
            public override string ToString()
            {
                return Name;
            }

        }

    }

}
