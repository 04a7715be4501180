// Stand-in for the USB HID wrapper and the logger device: a simulated temperature/humidity logger
// that answers the program's frames (shared/logger-protocol.md) from the state it holds.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;

namespace USB_HID
{
    /// <summary>
    /// The simulated logger. Frames are AA cmd N payload cs EE, cs = low byte of AA+cmd+N+payload.
    /// Readings come from the file named by the LOGGER_READINGS environment variable, one
    /// "temperature,humidity" line each (°C and %RH, e.g. 25.3,55.0); without it there are none.
    /// </summary>
    public static class SimulatedLogger
    {
        public const ushort VID = 0x464D;
        public const ushort PID = 0x0402;
        const int PerPackage = 14;

        static readonly object sync = new object();
        static byte[] identity;          // E0 payload, 50 bytes
        static byte[] settings;          // E1 payload, 47 bytes; count, clock and start are filled in on read
        static byte[] alarms;            // E2 payload = D2 payload, 46 bytes
        static byte[] trip;              // E3 payload = D3 payload, 50 bytes
        static TimeSpan clockOffset;     // device clock = UtcNow + clockOffset
        static DateTime startUtc;        // UTC time of the first reading; shown as startUtc + clockOffset
        static IList<(double Temperature, double Humidity)> readings;

        /// <summary>Whether the logger is plugged in; when false the wrapper finds no device.</summary>
        public static bool Plugged { get; set; }

        /// <summary>The readings a download returns. Setting them dates the first one back from now.</summary>
        public static IList<(double Temperature, double Humidity)> Readings
        {
            get { lock (sync) return readings; }
            set
            {
                lock (sync)
                {
                    readings = value ?? new List<(double, double)>();
                    startUtc = DateTime.UtcNow.AddMinutes(-readings.Count * Interval);
                }
            }
        }

        static SimulatedLogger() { Reset(); }

        /// <summary>Plugs the logger in and restores the default settings and the readings file.</summary>
        public static void Reset()
        {
            lock (sync)
            {
                Plugged = true;
                identity = new byte[50];
                Array.Copy(System.Text.Encoding.ASCII.GetBytes("TH-LOGGER"), identity, 9);
                PutBE(identity, 20, 32000, 4);                       // MaxCapacity
                identity[24] = 0;                                    // ExternalSensorEnable
                identity[25] = identity[26] = identity[27] = 1;      // pause, repeat start, temp report
                identity[28] = 6;                                    // WarningCount
                identity[29] = 0;                                    // SecondEnable: interval in minutes
                for (int i = 30; i < 48; i++) identity[i] = 0xFF;    // Mark[9] = FFFF
                PutBE(identity, 48, 7, 2);                           // UseTimes
                settings = new byte[] {
                    0x01, 0x02, 0x00, 0x30, 0x39, 0x41,  // DeviceNo 010212345A
                    0x00, 0x1E,                          // WorkDays 30
                    0, 0, 0, 0,                          // RecordCount (filled in on read)
                    0x00, 0x05, 0x00, 0x00,              // Interval 5 min, Delayed 0
                    0x08, 0x00, 0x1E, 0x02,              // TimeZone +8, AlarmChar, AlarmHigh 30, AlarmLow 2
                    0x01, 0x00, 0x02, 0x02, 0x00, 0x00,  // auto stop, °C, T+H, YY-MM-DD, PDF, language 0
                    0xFF, 0xFF,                          // reserved
                    0x01, 0x00, 0x00, 0x00, 0x01, 0x64,  // StartUpType, TempReport, Pause, RepeatUse, SensorType, power 100 %
                    0, 0, 0, 0, 0, 0,                    // clock (filled in on read)
                    0x02,                                // DeviceState: recording
                    0, 0, 0, 0, 0, 0 };                  // StartTime (filled in on read)
                alarms = new byte[46];
                for (int i = 0; i < 46; i++) alarms[i] = 0xFF;
                Array.Copy(new byte[] { 0x21, 0x01, 0x2C, 0, 0, 0x20, 0x00, 0x14, 0, 0 }, alarms, 10); // high T 30.0, low T 2.0
                alarms[30] = 0x01;                                   // soft password: none
                alarms[38] = 0x02;                                   // document password: none
                trip = new byte[50];
                clockOffset = TimeSpan.FromHours(8);                 // the zone of TimeZone 0x08
                Readings = Load(Environment.GetEnvironmentVariable("LOGGER_READINGS"));
            }
        }

        static DateTime DeviceNow { get { return DateTime.UtcNow + clockOffset; } }
        static int Interval { get { return settings[12] << 8 | settings[13]; } }

        static List<(double, double)> Load(string path)
        {
            List<(double, double)> list = new List<(double, double)>();
            if (string.IsNullOrEmpty(path)) return list;
            if (!File.Exists(path)) { Console.Error.WriteLine("SimulatedLogger: no readings file " + path); return list; }
            int lineNo = 0;
            foreach (string line in File.ReadAllLines(path))
            {
                lineNo++;
                if (line.Trim().Length == 0 || line.TrimStart().StartsWith("#")) continue;
                string[] parts = line.Split(',');
                double t, h;
                if (parts.Length == 2
                    && double.TryParse(parts[0].Trim(), NumberStyles.Float, CultureInfo.InvariantCulture, out t)
                    && double.TryParse(parts[1].Trim(), NumberStyles.Float, CultureInfo.InvariantCulture, out h))
                    list.Add((t, h));
                else
                    Console.Error.WriteLine("SimulatedLogger: " + path + ":" + lineNo + " skipped, not 'temperature,humidity'");
            }
            return list;
        }

        /// <summary>Handles one frame written to the device and returns the frames it answers with.</summary>
        internal static List<byte[]> Answer(byte[] f)
        {
            List<byte[]> replies = new List<byte[]>();
            if (f == null || f.Length < 5 || f[0] != 0xAA || f.Length < f[2] + 5 || f[f[2] + 4] != 0xEE)
            {
                Console.Error.WriteLine("SimulatedLogger: ignored " + Hex(f));
                return replies;
            }
            byte cmd = f[1];
            int n = f[2];
            byte[] p = new byte[n];
            Array.Copy(f, 3, p, 0, n);
            if (Sum(cmd, p) != f[n + 3])
                Console.Error.WriteLine("SimulatedLogger: bad checksum, acted on anyway " + Hex(f));
            lock (sync)
            {
                if (cmd == 0xD0 && n == 0) replies.Add(Frame(0xE0, identity));
                else if (cmd == 0xD1 && n == 0) replies.Add(Frame(0xE1, BaseImage()));
                else if (cmd == 0xD2 && n == 0) replies.Add(Frame(0xE2, alarms));
                else if (cmd == 0xD3 && n == 0) replies.Add(Frame(0xE3, trip));
                else if (cmd == 0xD4 && n == 0)
                    for (int pk = 0; pk * PerPackage < readings.Count; pk++) replies.Add(Package(pk));
                else if (cmd == 0xD4 && n == 2)
                {
                    int pk = p[0] << 8 | p[1];
                    if (pk * PerPackage < readings.Count) replies.Add(Package(pk));
                }
                else if (cmd == 0xD5 && n == 0)
                {
                    settings[40] = 0x03;                             // stopped; the readings stay
                    replies.Add(Frame(0xE5, new byte[0]));
                }
                else if (cmd == 0xD1 && n == 41) { WriteBase(p); replies.Add(Frame(0xE1, new byte[] { 0xBC })); }
                else if (cmd == 0xD2 && n == 46) { alarms = p; replies.Add(Frame(0xE2, new byte[] { 0xBC })); }
                else if (cmd == 0xD3 && n == 50) { trip = p; replies.Add(Frame(0xE3, new byte[] { 0xBC })); }
                else Console.Error.WriteLine("SimulatedLogger: unknown command " + Hex(f));
            }
            return replies;
        }

        // E1 payload: the settings with the record count, the clock and the start time filled in.
        static byte[] BaseImage()
        {
            byte[] e1 = (byte[])settings.Clone();
            PutBE(e1, 8, readings.Count, 4);
            PutTime(e1, 34, DeviceNow);
            PutTime(e1, 41, startUtc + clockOffset);
            return e1;
        }

        // D1 payload byte p is E1 payload byte p. Device number, record count, reserved, power and
        // state are placeholders and stay; bytes 34-39 set the clock.
        static void WriteBase(byte[] p)
        {
            for (int i = 0; i < 34; i++)
                if (i > 5 && (i < 8 || i > 11) && i != 26 && i != 27 && i != 33) settings[i] = p[i];
            try
            {
                DateTime now = new DateTime(2000 + p[34], p[35], p[36], p[37], p[38], p[39]);
                clockOffset = now - DateTime.UtcNow;
            }
            catch (ArgumentException) { Console.Error.WriteLine("SimulatedLogger: D1 clock invalid, kept"); }
            // New settings begin a new trip: one more use, recording from now, the readings file read again.
            PutBE(identity, 48, (identity[48] << 8 | identity[49]) + 1, 2);
            settings[40] = 0x02;
            readings = Load(Environment.GetEnvironmentVariable("LOGGER_READINGS"));
            startUtc = DateTime.UtcNow;
        }

        // E4: package number (BE), then up to 14 records of LE temperature and humidity in tenths.
        static byte[] Package(int pk)
        {
            int first = pk * PerPackage;
            int k = Math.Min(PerPackage, readings.Count - first);
            byte[] p = new byte[2 + 4 * k];
            PutBE(p, 0, pk, 2);
            for (int i = 0; i < k; i++)
            {
                int t = (int)Math.Round(readings[first + i].Temperature * 10);
                int h = (int)Math.Round(readings[first + i].Humidity * 10);
                p[2 + 4 * i] = (byte)t; p[3 + 4 * i] = (byte)(t >> 8);
                p[4 + 4 * i] = (byte)h; p[5 + 4 * i] = (byte)(h >> 8);
            }
            return Frame(0xE4, p);
        }

        static byte[] Frame(byte cmd, byte[] payload)
        {
            byte[] f = new byte[payload.Length + 5];
            f[0] = 0xAA; f[1] = cmd; f[2] = (byte)payload.Length;
            Array.Copy(payload, 0, f, 3, payload.Length);
            f[payload.Length + 3] = Sum(cmd, payload);
            f[payload.Length + 4] = 0xEE;
            return f;
        }

        static byte Sum(byte cmd, byte[] payload)
        {
            int s = 0xAA + cmd + payload.Length;
            foreach (byte b in payload) s += b;
            return (byte)s;
        }

        static void PutBE(byte[] b, int at, int value, int size)
        {
            for (int i = size - 1; i >= 0; i--, value >>= 8) b[at + i] = (byte)value;
        }

        static void PutTime(byte[] b, int at, DateTime t)
        {
            b[at] = (byte)(t.Year % 100); b[at + 1] = (byte)t.Month; b[at + 2] = (byte)t.Day;
            b[at + 3] = (byte)t.Hour; b[at + 4] = (byte)t.Minute; b[at + 5] = (byte)t.Second;
        }

        static string Hex(byte[] b)
        {
            return b == null ? "(null)" : BitConverter.ToString(b).Replace("-", "");
        }
    }
}
