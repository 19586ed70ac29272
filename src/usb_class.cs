using System;
using System.Collections.Concurrent;
using System.IO;
using System.Threading;

namespace datalogger
{
    /// <summary>
    /// The HID link to the logger. Every transfer is a 65-byte report, both ways:
    ///   [0]      report id (0)
    ///   [1]      command: 1 write config, 2 read config, 3 read device information,
    ///            6 write trip note, 16 erase
    ///   [2]      host: flags; logger: status (0 ok)
    ///   [3..4]   total length of the transfer (little endian)
    ///   [5..8]   address of this chunk within the transfer (little endian)
    ///   [9..10]  bytes of data in this report (at most 50)
    ///   [13..62] data
    /// A write of n bytes goes out in 50-byte chunks, and the logger answers each chunk with
    /// one report of the same command. A read (commands 2 and 3) is one request, answered by
    /// as many reports as the length needs.
    /// The device node is named by the environment variable DATALOGGER_DEVICE.
    /// </summary>
    public class usb_class
    {
        public const int report_len = 65;
        public const int data_offset = 13;
        public const int data_len = 50;

        #region config and device information
        public class hid_config_buf
        {
            public byte[] all_data = new byte[192];
        }

        public class hid_config
        {
            public hid_config_buf buf = new hid_config_buf();
        }

        /// <summary>
        /// Device information (command 3), in the order of its data bytes:
        /// type (2 ASCII), serial (7 ASCII), version, battery mV (ushort), temperature in
        /// 0.1 °C (short), humidity in 0.1 % (ushort), memory points (uint), single use,
        /// pdf done, factory year (ushort), month, day.
        /// </summary>
        public class hid_read
        {
            public string device_type = "";
            public string serial = "";
            public byte version;
            public double voltage;
            public double temp;
            public double hum;
            public uint max_points;
            public byte single_use;
            public byte pdf_is_ok;
            public int fac_year, fac_month, fac_day;
        }

        public hid_config s_hid_config = new hid_config();
        public hid_config s_back_hid_config = new hid_config();
        public hid_read s_hid_read = new hid_read();
        #endregion

        public int HidHandle = 0;

        private FileStream stream;
        private BlockingCollection<byte[]> reports = new BlockingCollection<byte[]>();

        #region connect
        /// <summary>
        /// Opens the logger; 0 when there is none. An open link is kept.
        /// </summary>
        public int usb_connect()
        {
            if (HidHandle != 0)
            {
                return 1;
            }
            string path = Environment.GetEnvironmentVariable("DATALOGGER_DEVICE");
            if (string.IsNullOrEmpty(path) || !File.Exists(path))
            {
                return 0;
            }
            try
            {
                stream = new FileStream(path, FileMode.Open, FileAccess.ReadWrite, FileShare.ReadWrite, 1);
            }
            catch (Exception)
            {
                return 0;
            }
            reports = new BlockingCollection<byte[]>();
            Thread reader = new Thread(read_reports);
            reader.IsBackground = true;
            reader.Start(stream);
            HidHandle = 1;
            return 1;
        }

        /// <summary>
        /// Collects the logger's reports; the link closes when the logger goes away.
        /// </summary>
        private void read_reports(object state)
        {
            FileStream fs = (FileStream)state;
            try
            {
                while (true)
                {
                    byte[] report = new byte[report_len];
                    int got = 0;
                    while (got < report_len)
                    {
                        int n = fs.Read(report, got, report_len - got);
                        if (n <= 0)
                        {
                            throw new IOException("logger closed");
                        }
                        got += n;
                    }
                    reports.Add(report);
                }
            }
            catch (Exception)
            {
                if (stream == fs)
                {
                    Dispose();
                }
            }
        }

        public void Dispose()
        {
            HidHandle = 0;
            if (stream != null)
            {
                FileStream fs = stream;
                stream = null;
                try { fs.Dispose(); } catch (Exception) { }
            }
        }
        #endregion

        #region transfer
        /// <summary>
        /// Sends one report: the command, the transfer's length, this chunk's address and up to
        /// 50 bytes of data.
        /// </summary>
        public bool usb_write_cmd(byte cmd, uint addr, byte flags, ushort len, byte[] data, ref uint Length)
        {
            Length = 0;
            if (HidHandle == 0 || stream == null)
            {
                return false;
            }
            // An answer left from an earlier, timed-out request is dropped.
            byte[] stale;
            while (reports.TryTake(out stale))
            {
            }
            byte[] report = new byte[report_len];
            int count = Math.Min(data_len, data.Length);
            report[1] = cmd;
            report[2] = flags;
            report[3] = (byte)len;
            report[4] = (byte)(len >> 8);
            BitConverter.GetBytes(addr).CopyTo(report, 5);
            report[9] = (byte)count;
            Array.Copy(data, 0, report, data_offset, count);
            try
            {
                stream.Write(report, 0, report_len);
                stream.Flush();
            }
            catch (Exception)
            {
                Dispose();
                return false;
            }
            Length = report_len;
            return true;
        }

        /// <summary>
        /// Waits up to timeout ms for the logger's next report.
        /// </summary>
        public bool usb_read_data(byte[] buf, int len, ref uint Length, int timeout)
        {
            Length = 0;
            byte[] report;
            if (!reports.TryTake(out report, timeout))
            {
                return false;
            }
            Array.Copy(report, buf, Math.Min(len, report_len));
            Length = (uint)Math.Min(len, report_len);
            return true;
        }
        #endregion
    }
}
