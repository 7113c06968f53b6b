/*
 * Collects LOG entries in a bounded queue shared by all Diagnostic instances and saves that queue
 * to a binary file in the given folder after each change. It also publishes pending entries to an
 * MQTT broker on a timer. Constructors call Init, then set the broker settings, source and folder,
 * then call Start. Start reloads the file when the queue is empty and, when no mutex named after
 * the source already exists, creates one and starts a one-minute timer. Each tick runs Handle,
 * which connects, publishes up to five entries and removes each one only after the broker confirms
 * it.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Runtime.Serialization.Formatters.Binary;
using System.Text;
using System.Threading;
using uPLibrary.Networking.M2Mqtt;
using uPLibrary.Networking.M2Mqtt.Messages;
using uPLibrary.Networking.M2Mqtt.Utility;

namespace SelvaLin
{
    /// <summary>
    /// Each instance keeps its own source, folder and broker settings, but the queue and the mutex
    /// are static, so entries added through any instance land in one queue.
    /// </summary>
    public class Diagnostic : IDisposable
    {
        private string source;

        public string Source
        {
            get { return source; }
        }

        #region Debug

        /// <summary>
        /// Empty strings are skipped; Debug.WriteLine only writes in builds where DEBUG is defined.
        /// </summary>
        private void debug(string d)
        {
            if (d.Equals(string.Empty)) return;
            System.Diagnostics.Debug.WriteLine(d);
        }

        #endregion Debug

        #region Init-Start

        /// <summary>
        /// Init clears source and folder, so constructors must call it before assigning their
        /// arguments. Because the queue is static, it is created only on the first construction,
        /// and later instances reuse the entries already queued.
        /// </summary>
        private void Init()
        {
            sendDiagnostic = true;
            serving = false;
            source = string.Empty;
            folder = string.Empty;

            if (logs == null) logs = new FixedSizedQueue<LOG>(LOG_MAX_COUNT);
        }

        /// <summary>
        /// Static, so every lock in this class synchronizes on this shared queue; Start may replace
        /// it with the deserialized copy.
        /// </summary>
        private static FixedSizedQueue<LOG> logs = null;

        private const string LOG_FILE_NAME = "logs.bin";

        private string folder;

        /// <summary>
        /// Queue capacity: once 1000 entries are held, each new one drops the oldest.
        /// </summary>
        private const int LOG_MAX_COUNT = 1000;

        private void Start()
        {
            string f = Path.Combine(folder, LOG_FILE_NAME);

            try
            {
                // The file is read only while the queue is still empty, so a later instance does
                // not replace entries already loaded or added in this process.
                if (System.IO.File.Exists(f))
                    if (logs.Count == 0)
                    {
                        using (var streamReader = System.IO.File.OpenRead(f))
                        {
                            // If deserialization fails the exception is swallowed and the existing
                            // queue stays in place.
                            try
                            {
                                var binaryFormatter = new BinaryFormatter();
                                logs = (FixedSizedQueue<LOG>)binaryFormatter.Deserialize(streamReader);
                            }
                            catch (Exception)
                            {
                            }
                        }
                    }
            }
            catch (Exception)
            {
            }

            try
            {
                // This succeeds when a mutex with this source name already exists, and then
                // nothing below runs: this instance never starts a timer, though entries it adds
                // are still queued and saved.
                Mutex.OpenExisting(source);
            }
            catch
            {
                // Routes the MQTT library's trace output into debug, formatting each message with
                // its arguments.
                Trace.TraceLevel = TraceLevel.Verbose | TraceLevel.Frame;
                Trace.TraceListener = (str, args) => debug(string.Format(str, args));
                // The first argument requests initial ownership of the named mutex; the static
                // field keeps it referenced after Start returns.
                mutex = new Mutex(true, source);

                StateObj = new StateObjClass();
                StateObj.TimerCanceled = false;

                // The timer first fires TIMER_INTERVAL (60000 ms) after creation and then every
                // 60000 ms. StateObj carries the timer reference so that Handle can dispose the
                // timer after Dispose sets TimerCanceled.
                TimerCallback tcb = Handle;
                System.Threading.Timer stateTimer = new System.Threading.Timer(tcb, StateObj, TIMER_INTERVAL, TIMER_INTERVAL);
                StateObj.TimerReference = stateTimer;
            }

        }

        #endregion Init

        #region Save

        /// <summary>
        /// Rewrites logs.bin from the whole queue. It runs after every Add and after any tick that
        /// removed entries. IO or serialization failures are swallowed, so the file can lag behind
        /// memory.
        /// </summary>
        private void Save()
        {
            string f = Path.Combine(folder, LOG_FILE_NAME);

            try
            {
                // Monitor locks are reentrant, so Add can call this while it already holds the
                // same lock.
                lock (logs)
                {
                    using (var streamWriter = System.IO.File.OpenWrite(f))
                    {
                        try
                        {
                            var binaryFormatter = new BinaryFormatter();
                            binaryFormatter.Serialize(streamWriter, logs);
                        }
                        catch (Exception)
                        {
                        }
                    }
                }
            }
            catch (Exception)
            {
            }
        }

        #endregion Save

        #region Constructors-Dispose

        /// <summary>
        /// Field initializers run before the constructor body, so the longer constructors overwrite
        /// these defaults after Init has run.
        /// </summary>
        private string MQTT_SERVER = "203.0.113.10";
        private string MQTT_TOPIC = "SelvaLin";
        private string MQTT_USER = "<MQTT_USER>";
        private string MQTT_USER_PASSWORD = "<MQTT_PASSWORD>";

        /// <summary>
        /// Each constructor follows the same order: Init, then the assignments, then Start, which
        /// needs folder and source already set.
        /// </summary>
        public Diagnostic(string source, string folder)
        {
            Init();

            this.source = source;
            this.folder = folder;

            Start();
        }

        public Diagnostic(string server, string source, string folder)
        {
            Init();

            MQTT_SERVER = server;
            this.source = source;
            this.folder = folder;

            Start();
        }

        public Diagnostic(string server, string topic, string source, string folder)
        {
            Init();

            MQTT_SERVER = server;
            MQTT_TOPIC = topic;
            this.source = source;
            this.folder = folder;

            Start();
        }

        public Diagnostic(string server, string topic, string user, string password, string source, string folder)
        {
            Init();

            MQTT_SERVER = server;
            MQTT_TOPIC = topic;
            MQTT_USER = user;
            MQTT_USER_PASSWORD = password;
            this.source = source;
            this.folder = folder;

            Start();
        }

        #endregion Constructors

        #region Timer

        private static Mutex mutex;
        /// <summary>
        /// Init sets this to true, and it can be changed only through SendDiagnostic. While it is
        /// false, ticks return at once, but Add still queues and saves entries.
        /// </summary>
        private bool sendDiagnostic;
        private const int TIMER_INTERVAL = 60000;
        /// <summary>
        /// At most this many entries are published per tick, so 12 pending entries take three
        /// ticks: 5, 5, then 2.
        /// </summary>
        private const int MULTIPLE_LOG_TO_SEND = 5;

        private StateObjClass StateObj;

        private class StateObjClass
        {
            public System.Threading.Timer TimerReference;
            public bool TimerCanceled;
        }

        /// <summary>
        /// Makes a tick return at once while an earlier tick is still running, for example when
        /// waiting for confirmations pushes a tick past one minute.
        /// </summary>
        private bool serving;

        /// <summary>
        /// mid holds the id returned by the latest Publish. The published callback sets next when
        /// the confirmed id matches mid, and Handle polls next.
        /// </summary>
        private ushort mid;
        private bool next;

        /// <summary>
        /// Enqueuing can drop the oldest entry when the queue is full. The whole queue is then
        /// saved at once, so every call rewrites the file.
        /// </summary>
        public void Add(LOG L)
        {
            lock (logs)
            {
                logs.Enqueue(L);
                debug(L.ToString());

                Save();
            }
        }

        public bool SendDiagnostic
        {
            set { sendDiagnostic = value; }
        }

        /// <summary>
        /// Timer callback. It runs only when sending is enabled and no earlier tick is still
        /// running, and it holds the queue lock while connecting and publishing, so Add calls wait
        /// until it finishes.
        /// </summary>
        private void Handle(Object StateObj)
        {
            if (serving || !sendDiagnostic) return;

            try
            {
                serving = true;
                bool done = false;
                StateObjClass state = (StateObjClass)StateObj;
                debug(DateTime.Now.ToString() + " L>Handling");

                lock (logs)
                {
                    if (logs.Count > 0)
                    {
                        try
                        {
                            uPLibrary.Networking.M2Mqtt.MqttClient client = null;
                            try
                            {
                                // Each tick uses a new client with a fresh random client id and
                                // disconnects at the end of the tick.
                                client = new uPLibrary.Networking.M2Mqtt.MqttClient(MQTT_SERVER);
                                client.MqttMsgPublished += Mqtt_MqttMsgPublished;
                                client.Connect(Guid.NewGuid().ToString(), MQTT_USER, MQTT_USER_PASSWORD);

                                if (client.IsConnected)
                                {
                                    LOG l = null;
                                    for (int i = 0; i < MULTIPLE_LOG_TO_SEND; i++)
                                    {
                                        // The entry is peeked, not dequeued, so it stays queued
                                        // until its publish is confirmed. After a timeout or an
                                        // exception it is retried on a later tick.
                                        if (logs.TryPeek(out l))
                                        {
                                            try
                                            {
                                                next = false;
                                                // Publishes at QoS 1 with the retain flag set; the
                                                // payload is LOG.ToString text encoded as UTF-8.
                                                mid = client.Publish(MQTT_TOPIC, Encoding.UTF8.GetBytes(l.ToString()), MqttMsgBase.QOS_LEVEL_AT_LEAST_ONCE, true);

                                                DateTime start = DateTime.Now;
                                                // Polls every 100 ms for up to 10 seconds. Without a
                                                // matching confirmation the loop stops, and the
                                                // remaining entries wait for the next tick.
                                                while (!next && (DateTime.Now - start).TotalSeconds < 10)
                                                {
                                                    Thread.Sleep(100);
                                                }
                                                if (!next) break;

                                                logs.TryDequeue(out l);
                                                done = true;
                                            }
                                            catch (Exception ex2)
                                            {
                                                debug(DateTime.Now.ToString() + " L>Exception :" + ex2.Message);
                                                break;
                                            }
                                        }
                                        // Stops early once the queue is empty; otherwise the loop
                                        // runs up to MULTIPLE_LOG_TO_SEND times.
                                        if (logs.Count <= 0) break;
                                    }
                                    client.MqttMsgPublished -= Mqtt_MqttMsgPublished;
                                    client.Disconnect();
                                }
                            }
                            catch (Exception ex3)
                            {
                                if (client != null)
                                {
                                    try
                                    {
                                        if (client.IsConnected) client.Disconnect();
                                    }
                                    catch (Exception ex4)
                                    {
                                        debug(DateTime.Now.ToString() + " L>Exception :" + ex4.Message);
                                    }
                                    client = null;
                                }
                                debug(DateTime.Now.ToString() + " L>Exception :" + ex3.Message);
                            }
                        }
                        catch (Exception ex)
                        {
                            debug(DateTime.Now.ToString() + " L>Exception :" + ex.Message);
                        }
                    }
                }
                // Saves only when at least one entry was removed, so a tick that sent nothing
                // leaves the file untouched.
                if (done) Save();

                debug(DateTime.Now.ToString() + " L>Done");

                // Dispose only sets this flag; the timer itself is disposed here, on a later tick
                // that reaches this point.
                if (state.TimerCanceled)
                {
                    state.TimerReference.Dispose();
                    return;
                }
            }
            finally
            {
                serving = false;
            }
        }



        /// <summary>
        /// Runs on the MQTT client's side. A confirmation for any other message id sets next back
        /// to false.
        /// </summary>
        private void Mqtt_MqttMsgPublished(object sender, MqttMsgPublishedEventArgs e)
        {
            next = ((e.MessageId == mid));
        }

        /// <summary>
        /// Only flags cancellation; the timer keeps running until a tick reaches the check in
        /// Handle.
        /// </summary>
        public void Dispose()
        {
            if (StateObj != null) StateObj.TimerCanceled = true;
        }

        #endregion Timer
    }


    /// <summary>
    /// A ConcurrentQueue that trims itself to Size on Enqueue; it is marked serializable so that
    /// Save and Start can store and reload it.
    /// </summary>
    [Serializable]
    public class FixedSizedQueue<T> : ConcurrentQueue<T>
    {
        public int Size { get; private set; }

        private readonly object syncObject = new object();

        public FixedSizedQueue(int size)
        {
            Size = size;
        }

        /// <summary>
        /// This hides ConcurrentQueue.Enqueue rather than overriding it, so trimming happens only
        /// through a FixedSizedQueue reference. Items are removed from the front until Count is at
        /// most Size; with Size 1000, adding a 1001st entry evicts the oldest.
        /// </summary>
        public new void Enqueue(T obj)
        {
            base.Enqueue(obj);
            lock (syncObject)
            {
                while (base.Count > Size)
                {
                    T outObj;
                    base.TryDequeue(out outObj);
                }
            }
        }
    }

    /// <summary>
    /// One diagnostic event with fixed header fields and a keyed Data map; ToString renders it as
    /// the JSON-style text that Handle publishes.
    /// </summary>
    [Serializable]
    public class LOG
    {
        public const string TYPE_START = "START";
        public const string TYPE_STOP = "STOP";
        public const string TYPE_DOWNLOAD = "DOWNLOAD";
        public const string TYPE_RECOVERY = "RECOVERY";
        public const string TYPE_RESET = "RESET";

        public const string DATA_DATALOGGER = "datalogger";
        public const string DATA_SERIAL = "serial";
        public const string DATA_FIRMWARE = "firmware";
        public const string DATA_CALIBRATION = "calibration";
        public const string DATA_RATE = "rate";
        public const string DATA_FLAGS = "flags";
        public const string DATA_BATTERY = "battery";
        public const string DATA_RECORD_FIRST = "record_first";
        public const string DATA_RECORD_COUNT = "record_count";
        public const string DATA_VALUE_MAX = "value_max";
        public const string DATA_VALUE_MIN = "value_min";
        public const string DATA_VALUE_ERROR = "value_error";
        public const string DATA_VALUE2_MAX = "value2_max";
        public const string DATA_VALUE2_MIN = "value2_min";
        public const string DATA_VALUE2_ERROR = "value2_error";

        private DateTime when;

        public DateTime When
        {
            get { return when; }
            set { when = value; }
        }

        private string source;

        public string Source
        {
            get { return source; }
        }

        private string id;

        public string Id
        {
            get { return id; }
        }

        private string version;

        public string Version
        {
            get { return version; }
        }

        private string type;

        public string Type
        {
            get { return type; }
        }

        private Dictionary<string, object> data;

        public Dictionary<string, object> Data
        {
            get { return data; }
        }

        /// <summary>
        /// Adds the key or replaces its value, so repeating a key keeps only the last value.
        /// </summary>
        public void DataAdd(string key, object value)
        {
            if (!data.ContainsKey(key)) data.Add(key, value);
            else data[key] = value;
        }

        private void Init()
        {
            // Timestamps are stored in UTC, so the "o" format in ToString ends with Z.
            when = DateTime.Now.ToUniversalTime();
            source = string.Empty;
            id = string.Empty;
            version = string.Empty;
            type = string.Empty;
            data = new Dictionary<string, object>();
        }

        public LOG(string source, string id, string version, string type)
        {
            Init();
            this.source = source;
            this.id = id;
            this.version = version;
            this.type = type;
        }

        public override string ToString()
        {
            // Pins "." as the decimal separator so that numbers render the same under any current
            // culture.
            var numberFormat = new System.Globalization.CultureInfo("en-US", false).NumberFormat;
            numberFormat.NumberDecimalSeparator = ".";

            StringBuilder sb = new StringBuilder();

            sb.AppendLine("{");
            sb.AppendLine("\t\"log\":{");
            sb.AppendLine("\t\t\"When\": \"" + when.ToString("o") + "\",");
            sb.AppendLine("\t\t\"Source\": \"" + source + "\",");
            sb.AppendLine("\t\t\"Id\": \"" + id + "\",");
            sb.AppendLine("\t\t\"Version\": \"" + version + "\",");
            sb.AppendLine("\t\t\"Type\": \"" + type + "\",");
            sb.AppendLine("\t\t\"Data\": {");

            // d holds the previous entry's line. It is written with a trailing comma only when
            // another entry follows, and the last line is written after the loop without one.
            string d = string.Empty;

            foreach (KeyValuePair<string, object> pair in data)
            {
                if (!d.Equals(string.Empty))
                {
                    sb.AppendLine(d + ",");
                }

                // Double and Single values are written unquoted with exactly two decimals, so
                // 3.14159f becomes 3.14.
                if ((pair.Value is Double) || (pair.Value is Single))
                {
                    double v = double.NaN;
                    if (pair.Value is Double) v = (double)pair.Value;
                    if (pair.Value is Single) v = (Single)pair.Value;
                    if (!double.IsNaN(v))
                    {
                        d = "\t\t\t\"" + pair.Key + "\": " + v.ToString("0.00", numberFormat);
                    }
                }
                else if ((pair.Value is DateTime))
                {
                    DateTime t = (DateTime)pair.Value;
                    // DateTime values use the round-trip "o" format, quoted.
                    d = "\t\t\t\"" + pair.Key + "\": \"" + t.ToString("o") + "\"";
                }
                else if ((pair.Value is ulong) || (pair.Value is UInt32) || (pair.Value is uint) || (pair.Value is UInt16) || (pair.Value is Int32) || (pair.Value is Int64) || (pair.Value is Int16) || (pair.Value is int))
                {
                    // The listed integer types are written unquoted; types not listed, such as
                    // byte, fall through to the quoted branch.
                    d = "\t\t\t\"" + pair.Key + "\": " + pair.Value.ToString();
                }
                else
                {
                    // Everything else, including strings and booleans, is quoted using its
                    // ToString text.
                    d = "\t\t\t\"" + pair.Key + "\": \"" + pair.Value.ToString() + "\"";
                }
            }
            if (!d.Equals(string.Empty)) sb.AppendLine(d);

            sb.AppendLine("\t\t}");
            sb.AppendLine("\t}");
            sb.AppendLine("}");

            return sb.ToString();
        }
    }
}
