// Stand-in for the USB temperature/humidity logger (a device, not rebuilt here). It reads the
// program's 65-byte reports on standard input and answers on standard output, in the layout
// written at the top of src/usb_class.cs; socat puts it on a device node:
//   socat PTY,link=/tmp/logger,rawer EXEC:"mono logger_device.exe --type HS"
// It keeps what it is sent (erase, trip note, config) and logs each command to standard error.
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace logger_device
{
    static class Program
    {
        const int report_len = 65, data_offset = 13, data_len = 50;

        static byte[] config = new byte[192];
        static byte[] trip_note = new byte[0];
        static Dictionary<byte, byte[]> incoming = new Dictionary<byte, byte[]>();
        static Dictionary<string, string> option = new Dictionary<string, string>
        {
            { "--type", "HS" }, { "--serial", "0000001" }, { "--version", "1" }, { "--voltage", "3.00" },
            { "--temp", "25.0" }, { "--hum", "50.0" }, { "--points", "16000" }, { "--single-use", "0" },
            { "--pdf", "0" }, { "--factory", "" },
        };

        static int Main(string[] args)
        {
            for (int i = 0; i + 1 < args.Length; i += 2)
            {
                if (!option.ContainsKey(args[i]))
                {
                    Console.Error.WriteLine("unknown option " + args[i]);
                    return 2;
                }
                option[args[i]] = args[i + 1];
            }
            Stream input = Console.OpenStandardInput();
            Stream output = Console.OpenStandardOutput();
            byte[] report = new byte[report_len];
            while (read_report(input, report))
            {
                foreach (byte[] answer in handle(report))
                {
                    output.Write(answer, 0, report_len);
                    output.Flush();
                }
            }
            return 0;
        }

        static bool read_report(Stream input, byte[] report)
        {
            for (int got = 0; got < report_len; )
            {
                int n = input.Read(report, got, report_len - got);
                if (n <= 0)
                    return false;
                got += n;
            }
            return true;
        }

        static List<byte[]> handle(byte[] report)
        {
            byte cmd = report[1];
            int total = BitConverter.ToUInt16(report, 3);
            int addr = (int)BitConverter.ToUInt32(report, 5);
            int count = report[9];
            List<byte[]> answers = new List<byte[]>();
            switch (cmd)
            {
                case 2:
                    Console.Error.WriteLine("read config");
                    for (int at = 0; at < config.Length; at += data_len)
                        answers.Add(answer(cmd, 0, config, at, Math.Min(data_len, config.Length - at)));
                    break;
                case 3:
                    Console.Error.WriteLine("information");
                    answers.Add(answer(cmd, 0, information(), 0, 26));
                    break;
                case 1:
                case 6:
                case 16:
                    // A write comes in chunks; it is kept once its last chunk is in.
                    if (addr == 0 || !incoming.ContainsKey(cmd))
                        incoming[cmd] = new byte[total];
                    Array.Copy(report, data_offset, incoming[cmd], addr, Math.Min(count, total - addr));
                    if (addr + count >= total)
                        store(cmd, incoming[cmd]);
                    answers.Add(answer(cmd, 0, new byte[0], 0, 0));
                    break;
                default:
                    Console.Error.WriteLine("unknown command " + cmd);
                    answers.Add(answer(cmd, 1, new byte[0], 0, 0));
                    break;
            }
            return answers;
        }

        static void store(byte cmd, byte[] data)
        {
            if (cmd == 16)
            {
                config = new byte[192];
                trip_note = new byte[0];
                Console.Error.WriteLine("erase");
            }
            else if (cmd == 6)
            {
                trip_note = data;
                Console.Error.WriteLine("trip note " + data.Length + " bytes: " + Encoding.UTF8.GetString(data));
            }
            else
            {
                Array.Copy(data, config, Math.Min(data.Length, config.Length));
                Console.Error.WriteLine("config " + data.Length + " bytes, S/N " + Encoding.ASCII.GetString(config, 0, 9));
            }
        }

        static byte[] answer(byte cmd, byte status, byte[] data, int at, int count)
        {
            byte[] report = new byte[report_len];
            report[1] = cmd;
            report[2] = status;
            BitConverter.GetBytes((ushort)data.Length).CopyTo(report, 3);
            BitConverter.GetBytes((uint)at).CopyTo(report, 5);
            report[9] = (byte)count;
            Array.Copy(data, at, report, data_offset, count);
            return report;
        }

        /// <summary>
        /// type (2), serial (7), version, battery mV, temperature 0.1 °C, humidity 0.1 %,
        /// memory points, single use, pdf done, factory year, month, day.
        /// </summary>
        static byte[] information()
        {
            byte[] info = new byte[26];
            Encoding.ASCII.GetBytes((option["--type"] + "  ").Substring(0, 2)).CopyTo(info, 0);
            Encoding.ASCII.GetBytes((option["--serial"] + "0000000").Substring(0, 7)).CopyTo(info, 2);
            info[9] = byte.Parse(option["--version"]);
            BitConverter.GetBytes((ushort)Math.Round(double.Parse(option["--voltage"]) * 1000)).CopyTo(info, 10);
            BitConverter.GetBytes((short)Math.Round(double.Parse(option["--temp"]) * 10)).CopyTo(info, 12);
            BitConverter.GetBytes((ushort)Math.Round(double.Parse(option["--hum"]) * 10)).CopyTo(info, 14);
            BitConverter.GetBytes(uint.Parse(option["--points"])).CopyTo(info, 16);
            info[20] = byte.Parse(option["--single-use"]);
            info[21] = byte.Parse(option["--pdf"]);
            if (option["--factory"] != "")
            {
                DateTime factory = DateTime.Parse(option["--factory"]);
                BitConverter.GetBytes((ushort)factory.Year).CopyTo(info, 22);
                info[24] = (byte)factory.Month;
                info[25] = (byte)factory.Day;
            }
            return info;
        }
    }
}
