using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using MySql.Data.MySqlClient;

namespace RalriLix
{
    /// <summary>
    /// Static lookups against the lab database (CYNENIADatabase setting, tables in
    /// db/CYNENIA.sql) into the RalriLix row types. As in ZalnoTec.CYNENIA, a failed connection
    /// or query shows up only as null or an empty list.
    /// </summary>
    public class CYNENIA : RalriLix
    {
        private static List<T> Read<T>(string sql, string name, object value, Func<IDataReader, T> row)
        {
            List<T> rows = new List<T>();
            try
            {
                using (MySqlConnection cn = new MySqlConnection(PressureDisk.Properties.Settings.Default.CYNENIADatabase))
                {
                    cn.Open();
                    MySqlCommand command = new MySqlCommand(sql, cn);
                    if (name != null) command.Parameters.AddWithValue(name, value);
                    using (MySqlDataReader result = command.ExecuteReader())
                    {
                        while (result.Read()) rows.Add(row(result));
                    }
                }
            }
            catch (Exception err)
            {
                Console.WriteLine(err.Message);
            }
            return rows;
        }

        public static REFERENCE getReference(long id)
        {
            return Read("SELECT * FROM REFERENCE WHERE RID=@ID", "@ID", id, r => new REFERENCE(r)).FirstOrDefault();
        }

        /// <summary>
        /// Only references whose validity end (RTO) is now or later are returned, ordered by serial.
        /// </summary>
        public static List<REFERENCE> getReference(REFERENCE.TYPE type)
        {
            return Read("SELECT * FROM REFERENCE WHERE RTYPE=@TYPE ORDER BY RSERIAL", "@TYPE", ((char)type).ToString(), r => new REFERENCE(r))
                .FindAll(reference => reference.To >= DateTime.Now);
        }

        public static List<OPERATOR> getOperator()
        {
            return Read("SELECT * FROM OPERATOR", null, null, r => new OPERATOR(r));
        }

        public static OPERATOR getOperator(long id)
        {
            return Read("SELECT * FROM OPERATOR WHERE OID=@ID", "@ID", id, r => new OPERATOR(r)).FirstOrDefault();
        }

        public static INSTRUMENT getInstrument(long id)
        {
            return Read("SELECT * FROM INSTRUMENT WHERE IID=@ID ORDER BY ISERIAL", "@ID", id, r => new INSTRUMENT(r)).FirstOrDefault();
        }

        public static List<INSTRUMENT> getInstrument(INSTRUMENT.TYPE type)
        {
            return Read("SELECT * FROM INSTRUMENT WHERE ITYPE=@TYPE", "@TYPE", ((char)type).ToString(), r => new INSTRUMENT(r));
        }
    }
}
