/*
 * Drives the detail_data viewer end to end. logger_file writes a small logger CSV into the test's
 * own directory, drop hands that path to the viewer's drag-and-drop handler, and the tests read
 * labels, date pickers and saved output through the reflection helpers. Save tests first copy a
 * TrueType font in as simhei.ttf, because without it a save shows only the font notice and writes
 * no PDF. Saved reports are checked by turning the PDF into text and by opening the workbook with
 * NPOI, while ui.answering_dialogs closes and collects every dialog so that no test blocks.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;
using NPOI.HSSF.UserModel;
using Xunit;

namespace datalogger.Tests
{
    /// <summary>
    /// The data viewer, on small logger files made here.
    /// </summary>
    public class data_viewer_tests : in_work_dir
    {
        /// <summary>
        /// Readings in file order, one every 5 minutes: the highest is 9.5 at index 4 and the
        /// lowest 1.0 at index 9, and indexes 5 to 12 hold 8 values that sum to 35.7.
        /// </summary>
        static readonly double[] temps = { 5.0, 5.5, 6.0, 9.0, 9.5, 9.2, 7.0, 5.0, 3.0, 1.0, 1.5, 4.0, 5.0 };

        /// <summary>
        /// A logger file: 13 readings 5 min apart from 2026/01/05 08:00, the fourth marked.
        /// </summary>
        string logger_file(bool hum, string bad_line = null)
        {
            // Header lines come first as key,value pairs; the Trip Information line is the one a
            // later test strips out.
            List<string> lines = new List<string>
            {
                "Serial Number," + (hum ? "HS0000008" : "TS0000007"),
                "Time Zone,UTC+8", "Data Points,13", "Temp Unit,°C", "Start Delay,0min",
                "Log Interval,5min", "Log Duration,1h",
                "Temp alarm Range/Allow time/Alarm status,2.0~8.0,10min Sin,ALARM",
                "Trip Information,vaccine box",
            };
            // Humidity files get a humidity alarm line and paired Temp/Humidity summaries, while
            // temperature files get single-value summaries.
            if (hum)
                lines.AddRange(new[] { "Humidity alarm Range/Allow time/Alarm status,30.0%~70.0%,10min Cum,OK",
                    "Highest Temp/Humidity,9.5,61.0%", "Lowest Temp/Humidity,1.0,40.0%", "Average Temp/Humidity,5.1,50.0%" });
            else
                lines.AddRange(new[] { "Highest Temp/,9.5", "Lowest Temp,1.0", "Average Temp,5.1" });
            // An empty line separates the header block from the column heading, which gains a
            // Humidity column only for humidity files.
            lines.AddRange(new[] { "MKT,5.3", "", hum ? "Date,Time,Temperature,Humidity,Event" : "Date,Time,Temperature,Event" });
            for (int i = 0; i < temps.Length; i++)
            {
                // Reading i is stamped 5 × i minutes after 08:00, so the last reading (i = 12)
                // falls at 09:00:00.
                string time = new DateTime(2026, 1, 5, 8, 0, 0).AddMinutes(5 * i).ToString("HH:mm:ss");
                // Humidity is 40 + i, so reading 3 holds 43.0, and only that row ends in ",1" as
                // its event; every other row ends with an empty event field.
                lines.Add("2026/01/05," + time + "," + temps[i].ToString("0.0") + (hum ? "," + (40 + i).ToString("0.0") : "") + (i == 3 ? ",1" : ","));
            }
            // The extra line goes after the readings so that a malformed data row can be tested.
            if (bad_line != null)
                lines.Add(bad_line);
            // The file name depends only on hum, so a second call in one test overwrites the first
            // file.
            string path = Path.Combine(dir, hum ? "hum.csv" : "temp.csv");
            File.WriteAllLines(path, lines);
            return path;
        }

        static detail_data open_viewer()
        {
            detail_data viewer = new detail_data();
            viewer.Show();
            return viewer;
        }

        static void drop(detail_data viewer, string path)
        {
            // The path travels as FileDrop data, and the handler is called directly with a null
            // sender, as a real drop would call it.
            DataObject data = new DataObject(DataFormats.FileDrop, new[] { path });
            ui.call(viewer, "panel_drop_youxiao_DragDrop", null, new DragEventArgs(data, 0, 0, 0, DragDropEffects.Move, DragDropEffects.Move));
        }

        static string text(detail_data viewer, string control)
        {
            return ui.get<Control>(viewer, control).Text;
        }

        [Fact]
        public void the_data_menu_opens_the_viewer()
        {
            main_form form = open_main_form();
            // The one dialog caught must be the viewer's prompt for a csv file.
            var dialogs = ui.answering_dialogs(() => ui.raise(form, "DataToolStripMenuItem_Click"));
            Assert.Contains("csv file here.", Assert.Single(dialogs));
        }

        [Fact]
        public void a_temperature_file_loads_with_its_summary()
        {
            detail_data viewer = open_viewer();
            drop(viewer, logger_file(false));
            Assert.Equal("Serial Number: TS0000007", text(viewer, "label_serial"));
            Assert.Equal("Highest: 9.5℃", text(viewer, "label_highest"));
            Assert.Equal("Lowest: 1.0℃", text(viewer, "label_lowest"));
            // The stop picker takes the time of the last reading, 09:00.
            Assert.Equal(new DateTime(2026, 1, 5, 9, 0, 0), ui.get<DateTimePicker>(viewer, "stop_dateTimePicker").Value);
        }

        [Fact]
        public void a_humidity_file_loads_with_its_summary_and_a_range_recomputes_it()
        {
            detail_data viewer = open_viewer();
            drop(viewer, logger_file(true));
            // On a humidity file the label shows temperature and then humidity.
            Assert.Equal("Highest: 9.5℃  61.0%", text(viewer, "label_highest"));

            // Starting at 08:25 keeps readings 5 to 12: temperatures from 9.2 down to 1.0, average
            // 35.7 / 8 = 4.46 shown as 4.5, and humidity from 45 to 52, average 48.5.
            ui.get<DateTimePicker>(viewer, "start_dateTimePicker").Value = new DateTime(2026, 1, 5, 8, 25, 0);
            Assert.Equal("Highest: 9.2℃  52.0%", text(viewer, "label_highest"));
            Assert.Equal("Lowest: 1.0℃  45.0%", text(viewer, "label_lowest"));
            Assert.Equal("Average: 4.5℃  48.5%", text(viewer, "label_average_temp"));
        }

        [Fact]
        public void save_writes_the_pdf_report_and_the_workbook()
        {
            // The save looks for simhei.ttf in the working directory, so a system CJK font is
            // copied in under that name.
            File.Copy("/usr/share/fonts/truetype/arphic-gbsn00lp/gbsn00lp.ttf", "simhei.ttf");
            detail_data viewer = open_viewer();
            drop(viewer, logger_file(false));
            ui.get<DateTimePicker>(viewer, "start_dateTimePicker").Value = new DateTime(2026, 1, 5, 8, 25, 0);
            // A successful save shows no dialog at all.
            Assert.Empty(ui.answering_dialogs(() => ui.raise(viewer, "save_button_Click")));

            string[] pdf = Directory.GetFiles(dir, "TS0000007-*.pdf");
            Process to_text = Process.Start(new ProcessStartInfo("pdftotext", "-layout \"" + Assert.Single(pdf) + "\" -") { UseShellExecute = false, RedirectStandardOutput = true });
            string report = to_text.StandardOutput.ReadToEnd();
            to_text.WaitForExit();
            // The text conversion ends each page with a form feed, so two form feeds mean two
            // pages.
            Assert.Equal(2, report.Split('\f').Length - 1);
            Assert.Contains("TS0000007", report);
            // 9.2 is the highest reading only from 08:25 on, so the report follows the chosen
            // range and not the whole file.
            Assert.Contains("9.2℃", report);
            Assert.Contains("vaccine box", report);

            using (FileStream xls = File.OpenRead(Assert.Single(Directory.GetFiles(dir, "TS0000007-*.xls"))))
            {
                HSSFWorkbook workbook = new HSSFWorkbook(xls);
                NPOI.SS.UserModel.ISheet data = workbook.GetSheetAt(0);
                Assert.Equal("TS0000007", data.GetRow(1).GetCell(1).StringCellValue);
                // For a temperature file, data rows start at row 19, and the range holds 8
                // readings, so the last row index is 19 + 8 - 1 = 26.
                Assert.Equal(19 + 8 - 1, data.LastRowNum);
                Assert.Equal("2026/01/05", data.GetRow(19).GetCell(0).StringCellValue);
                Assert.Equal("08:25:00", data.GetRow(19).GetCell(1).StringCellValue);
                Assert.Equal("9.2", data.GetRow(19).GetCell(2).StringCellValue);
                // The second sheet holds the chart as its only picture.
                Assert.Equal("data curve", workbook.GetSheetName(1));
                Assert.Single(workbook.GetAllPictures());
            }
        }

        [Fact]
        public void a_humidity_file_saves_its_humidity_column()
        {
            File.Copy("/usr/share/fonts/truetype/arphic-gbsn00lp/gbsn00lp.ttf", "simhei.ttf");
            detail_data viewer = open_viewer();
            drop(viewer, logger_file(true));
            Assert.Empty(ui.answering_dialogs(() => ui.raise(viewer, "save_button_Click")));

            Assert.Single(Directory.GetFiles(dir, "HS0000008-*.pdf"));
            using (FileStream xls = File.OpenRead(Assert.Single(Directory.GetFiles(dir, "HS0000008-*.xls"))))
            {
                NPOI.SS.UserModel.ISheet data = new HSSFWorkbook(xls).GetSheetAt(0);
                // Humidity data starts one row lower, at row 20, and with no range set all 13
                // readings are written, so the last row index is 32.
                Assert.Equal(20 + 13 - 1, data.LastRowNum);
                // Row 23 is reading 3, the marked one: humidity 40 + 3 and event 1.
                Assert.Equal("43.0", data.GetRow(23).GetCell(3).StringCellValue);
                Assert.Equal("1", data.GetRow(23).GetCell(4).StringCellValue);
            }
        }

        [Fact]
        public void a_file_without_trip_information_saves_both_reports()
        {
            File.Copy("/usr/share/fonts/truetype/arphic-gbsn00lp/gbsn00lp.ttf", "simhei.ttf");
            string path = logger_file(false);
            // Rewrites the file without its Trip Information line before the drop.
            File.WriteAllLines(path, Array.FindAll(File.ReadAllLines(path), line => !line.StartsWith("Trip")));
            detail_data viewer = open_viewer();
            drop(viewer, path);
            Assert.Empty(ui.answering_dialogs(() => ui.raise(viewer, "save_button_Click")));
            Assert.Single(Directory.GetFiles(dir, "TS0000007-*.pdf"));
            Assert.Single(Directory.GetFiles(dir, "TS0000007-*.xls"));
        }

        [Fact]
        public void a_file_another_program_holds_shows_the_file_error()
        {
            string path = logger_file(false);
            detail_data viewer = open_viewer();
            // FileShare.None blocks every other open while the using block lasts, so the viewer's
            // read fails.
            using (new FileStream(path, FileMode.Open, FileAccess.ReadWrite, FileShare.None))
            {
                var dialogs = ui.answering_dialogs(() => drop(viewer, path));
                Assert.Contains(viewer.file_error[1], dialogs[0]);
            }
        }

        [Fact]
        public void a_file_with_a_bad_line_shows_the_file_error()
        {
            detail_data viewer = open_viewer();
            // "warm" sits where a temperature number is expected, so the appended row cannot be
            // parsed.
            var dialogs = ui.answering_dialogs(() => drop(viewer, logger_file(false, "2026/01/05,09:05:00,warm,")));
            Assert.Contains(viewer.file_error[1], dialogs[0]);
        }

        [Fact]
        public void without_the_font_save_shows_the_notice_and_writes_no_report()
        {
            // No font has been copied in, so the save must stop at the notice.
            detail_data viewer = open_viewer();
            drop(viewer, logger_file(false));
            var dialogs = ui.answering_dialogs(() => ui.raise(viewer, "save_button_Click"));
            Assert.Contains(viewer.no_font_notice_error[1], Assert.Single(dialogs));
            Assert.Empty(Directory.GetFiles(dir, "*.pdf"));
        }
    }
}
