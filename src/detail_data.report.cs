/*
 * Handles the detail form's events and builds its saved output. save_button_Click parses the
 * dropped CSV again, keeps the readings between the two pickers, and fills new_all with
 * statistics, alarm counts and MKT for them. It then writes a PDF report and an .xls workbook,
 * named after the serial number and the save time, into the working directory, and refreshes both
 * graphs. Dropping a file parses it, shows the file's own summary, moves the pickers to its first
 * and last reading and redraws; later picker changes re-filter through temp_update. The _B flags
 * link these steps: the drop flags stop programmatic picker changes from re-filtering, and
 * file_is_created_B lets the notice label open the output folder only after a save.
 */
using NPOI.HSSF.UserModel; // NPOI for Excel manipulation
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using iTextSharp.text;
using iTextSharp.text.pdf;

namespace datalogger
{
    public partial class detail_data : Form
    {
        // Saves the selected time range as a PDF report and an Excel workbook
        private void save_button_Click(object sender, EventArgs e)
        {
            // The pickers' text is parsed with the current culture; their custom format includes
            // seconds, so the range is exact to the second.
            DateTime start_dt_time = DateTime.Parse(start_dateTimePicker.Text);
            DateTime stop_dt_time = DateTime.Parse(stop_dateTimePicker.Text);
            // Declared outside the try, so the catch can close whichever file was opened before a
            // failure.
            FileStream pdf_stream = null, xls_stream = null;
            try
            {
                int lang = main_form.worldwide_index;

                // The file is parsed again on every save, so list_all and origal_all match the
                // file's current contents.
                if (get_csv_file(file_path_all) == 0)
                {
                    MessageBox.Show(file_error[lang]);
                    return;
                }

                // Config values are copied field by field from the parse into new_all. Marks are
                // copied slot by slot up to mark_nums, and slots past that keep older text that is
                // never printed.
                new_all.serial_number = origal_all.serial_number;
                new_all.time_zone = origal_all.time_zone;
                new_all.temp_unit = origal_all.temp_unit;
                new_all.temp_unit_c_f = origal_all.temp_unit_c_f;
                new_all.start_delay = origal_all.start_delay;
                new_all.log_interval = origal_all.log_interval;
                new_all.log_interval_sec = origal_all.log_interval_sec;
                new_all.log_duration = origal_all.log_duration;
                new_all.th_temp_alarm_str = origal_all.th_temp_alarm_str;
                new_all.th_temp_alarm_allow_time_sec = origal_all.th_temp_alarm_allow_time_sec;
                new_all.th_temp_alarm_delay = origal_all.th_temp_alarm_delay;
                new_all.th_temp_alarm_type = origal_all.th_temp_alarm_type;
                new_all.th_hum_alarm_str = origal_all.th_hum_alarm_str;
                new_all.th_hum_alarm_allow_time_sec = origal_all.th_hum_alarm_allow_time_sec;
                new_all.th_hum_alarm_delay = origal_all.th_hum_alarm_delay;
                new_all.th_hum_alarm_type = origal_all.th_hum_alarm_type;
                new_all.trip_info = origal_all.trip_info;
                new_all.mark_nums = origal_all.mark_nums;
                for (int i = 0; i < new_all.mark_nums; i++)
                {
                    new_all.mark[i] = origal_all.mark[i];
                }

                // Filter data based on time
                list_middle = list_all.Where(p => p.dt.Ticks >= start_dt_time.Ticks && p.dt.Ticks <= stop_dt_time.Ticks).ToList();
                // The filter keeps readings whose time is at or between the two picker values, so
                // readings exactly at the start or stop time are included. An empty range stops
                // the save before any file is created.
                if (list_middle.Count == 0)
                {
                    MessageBox.Show(select_time_error[lang]);
                    return;
                }

                // Highest and lowest always come from the range. Humidity is 0 throughout for
                // temperature-only loggers, so their humidity statistics come out as "0.0" and are
                // not shown.
                new_all.highest_temp = list_middle.Max(p => p.temp).ToString("0.0");
                new_all.lowest_temp = list_middle.Min(p => p.temp).ToString("0.0");
                new_all.highest_hum = list_middle.Max(p => p.hum).ToString("0.0");
                new_all.lowest_hum = list_middle.Min(p => p.hum).ToString("0.0");
                // When the range holds every reading, the averages printed in the file are reused
                // instead of recomputed.
                if (list_all.Count == list_middle.Count)
                {
                    new_all.average_temp = origal_all.average_temp;
                    new_all.average_hum = origal_all.average_hum;
                }
                else
                {
                    new_all.average_temp = list_middle.Average(p => p.temp).ToString("0.0");
                    new_all.average_hum = list_middle.Average(p => p.hum).ToString("0.0");
                }

                // Without alarm limits the graph range follows the data
                if (new_all.th_temp_alarm_str == "N/A")
                {
                    // The graph scale below is stretched to include the alarm limits. Without an
                    // alarm the limits become the range's own extremes, so the stretch changes
                    // nothing. This writes to origal_all as well as new_all.
                    origal_all.th_temp_alarm_rang_high = list_middle.Max(p => p.temp);
                    origal_all.th_temp_alarm_rang_low = list_middle.Min(p => p.temp);
                }
                new_all.th_temp_alarm_rang_low = origal_all.th_temp_alarm_rang_low;
                new_all.th_temp_alarm_rang_high = origal_all.th_temp_alarm_rang_high;
                if (new_all.th_hum_alarm_str == "N/A")
                {
                    origal_all.th_hum_alarm_rang_high = list_middle.Max(p => p.hum);
                    origal_all.th_hum_alarm_rang_low = list_middle.Min(p => p.hum);
                }
                new_all.th_hum_alarm_rang_low = origal_all.th_hum_alarm_rang_low;
                new_all.th_hum_alarm_rang_high = origal_all.th_hum_alarm_rang_high;

                // Temperature alarm evaluation and MKT sum
                double mkt_sum = 0;
                // Readings a run must reach to count as a violation, truncated: a 30 min allow
                // time at a 5 min interval gives 1800 / 300 = 6. An allow time shorter than the
                // interval gives 0, so every out-of-range reading counts.
                int allow_points = (int)(new_all.th_temp_alarm_allow_time_sec / new_all.log_interval_sec);
                // Runs restart after each violation; totals count every out-of-range reading and
                // give the total time.
                int low_run = 0, low_total = 0, high_run = 0, high_total = 0;
                new_all.th_temp_high_alarm_nums = 0;
                new_all.th_temp_low_alarm_nums = 0;
                new_all.th_temp_alarm_status = "OK";
                new_all.th_temp_high_alarm_status = "OK";
                new_all.th_temp_low_alarm_status = "OK";
                new_all.th_temp_high_first_trip_time = "N/A";
                new_all.th_temp_low_first_trip_time = "N/A";
                new_all.th_temp_high_alarm_total_time = "0s";
                new_all.th_temp_low_alarm_total_time = "0s";
                // The first reading of the range is skipped by the alarm checks but still included
                // in the MKT sum.
                for (int i = 0; i < list_middle.Count; i++)
                {
                    // Sums exp(−10000 / (t + 273.15)) over every reading; the mean of this sum
                    // gives the MKT below.
                    mkt_sum += Math.Exp(-10000 / (list_middle[i].temp + 273.15));
                    if (new_all.th_temp_alarm_str == "Yes" && i != 0)
                    {
                        // Above the high limit the run and the total both grow. Once the run
                        // reaches allow_points a violation is counted, the first one records its
                        // reading's date and time, and the run restarts. With allow_points 3,
                        // seven consecutive high readings give two violations and a total of 7.
                        if (list_middle[i].temp > new_all.th_temp_alarm_rang_high)
                        {
                            high_run++;
                            high_total++;
                            if (high_run >= allow_points)
                            {
                                new_all.th_temp_high_alarm_nums++;
                                if (new_all.th_temp_high_alarm_nums == 1)
                                    new_all.th_temp_high_first_trip_time = list_middle[i].date + " " + list_middle[i].time;
                                new_all.th_temp_alarm_status = "ALARM";
                                new_all.th_temp_high_alarm_status = "ALARM";
                                high_run = 0;
                            }
                        }
                        else if (list_middle[i].temp < new_all.th_temp_alarm_rang_low)
                        {
                            // Below the low limit the same counting applies to the low run and
                            // total, independently of the high side.
                            low_run++;
                            low_total++;
                            if (low_run >= allow_points)
                            {
                                new_all.th_temp_low_alarm_nums++;
                                if (new_all.th_temp_low_alarm_nums == 1)
                                    new_all.th_temp_low_first_trip_time = list_middle[i].date + " " + list_middle[i].time;
                                new_all.th_temp_alarm_status = "ALARM";
                                new_all.th_temp_low_alarm_status = "ALARM";
                                low_run = 0;
                            }
                        }
                        else if (new_all.th_temp_alarm_type == "Sin")
                        {
                            // Only "Sin" clears the runs on an in-range reading, so it needs an
                            // unbroken run. "Cum" keeps counting across in-range readings until
                            // the run reaches allow_points. A reading beyond the opposite limit
                            // clears neither run.
                            high_run = 0;
                            low_run = 0;
                        }
                    }
                }
                // Totals convert readings to time: 7 readings at 300 s give 2100 s, shown as
                // "35min". Without an alarm the totals stay "0s".
                if (new_all.th_temp_alarm_str == "Yes")
                {
                    new_all.th_temp_high_alarm_total_time = sec_to_time((int)(high_total * new_all.log_interval_sec));
                    new_all.th_temp_low_alarm_total_time = sec_to_time((int)(low_total * new_all.log_interval_sec));
                }
                // A save of the whole file reuses the file's MKT; a partial range computes it from
                // mkt_sum.
                if (list_all.Count == list_middle.Count)
                {
                    new_all.mkt_temp = origal_all.mkt_temp;
                }
                else
                {
                    // MKT = -10000 / ln(mean term) - 273.15, rounded to one decimal.
                    new_all.mkt_temp = (-10000 / Math.Log(mkt_sum / list_middle.Count) - 273.15).ToString("0.0");
                }

                // Humidity alarm evaluation
                allow_points = (int)(new_all.th_hum_alarm_allow_time_sec / new_all.log_interval_sec);
                // The humidity pass repeats the temperature logic with its own allow time, limits
                // and type. Without a humidity alarm only the reset values remain.
                low_run = 0;
                low_total = 0;
                high_run = 0;
                high_total = 0;
                new_all.th_hum_high_alarm_nums = 0;
                new_all.th_hum_low_alarm_nums = 0;
                new_all.th_hum_alarm_status = "OK";
                new_all.th_hum_high_alarm_status = "OK";
                new_all.th_hum_low_alarm_status = "OK";
                new_all.th_hum_high_first_trip_time = "N/A";
                new_all.th_hum_low_first_trip_time = "N/A";
                new_all.th_hum_high_alarm_total_time = "0s";
                new_all.th_hum_low_alarm_total_time = "0s";
                for (int i = 0; i < list_middle.Count; i++)
                {
                    if (new_all.th_hum_alarm_str == "Yes" && i != 0)
                    {
                        if (list_middle[i].hum > new_all.th_hum_alarm_rang_high)
                        {
                            high_run++;
                            high_total++;
                            if (high_run >= allow_points)
                            {
                                new_all.th_hum_high_alarm_nums++;
                                if (new_all.th_hum_high_alarm_nums == 1)
                                    new_all.th_hum_high_first_trip_time = list_middle[i].date + " " + list_middle[i].time;
                                new_all.th_hum_alarm_status = "ALARM";
                                new_all.th_hum_high_alarm_status = "ALARM";
                                high_run = 0;
                            }
                        }
                        else if (list_middle[i].hum < new_all.th_hum_alarm_rang_low)
                        {
                            low_run++;
                            low_total++;
                            if (low_run >= allow_points)
                            {
                                new_all.th_hum_low_alarm_nums++;
                                if (new_all.th_hum_low_alarm_nums == 1)
                                    new_all.th_hum_low_first_trip_time = list_middle[i].date + " " + list_middle[i].time;
                                new_all.th_hum_alarm_status = "ALARM";
                                new_all.th_hum_low_alarm_status = "ALARM";
                                low_run = 0;
                            }
                        }
                        else if (new_all.th_hum_alarm_type == "Sin")
                        {
                            high_run = 0;
                            low_run = 0;
                        }
                    }
                }
                if (new_all.th_hum_alarm_str == "Yes")
                {
                    new_all.th_hum_high_alarm_total_time = sec_to_time((int)(high_total * new_all.log_interval_sec));
                    new_all.th_hum_low_alarm_total_time = sec_to_time((int)(low_total * new_all.log_interval_sec));
                }

                // The duration runs from the first to the last reading: 289 readings at 300 s give
                // 288 × 300 = 86400 s, shown as "1d".
                if (list_middle.Count > 0)
                    new_all.recorder_time = sec_to_time((int)((list_middle.Count - 1) * new_all.log_interval_sec));
                else
                    new_all.recorder_time = sec_to_time((int)(list_middle.Count * new_all.log_interval_sec));

                // The on-screen summary switches from the file's values to the range's values.
                label_serial.Text = label_serial_cn_en[lang] + new_all.serial_number;
                if (hum_flag == 1)
                {
                    label_highest.Text = label_highest_cn_en[lang] + new_all.highest_temp + new_all.temp_unit_c_f + "  " + new_all.highest_hum + "%";
                    label_lowest.Text = label_lowest_cn_en[lang] + new_all.lowest_temp + new_all.temp_unit_c_f + "  " + new_all.lowest_hum + "%";
                    label_average_temp.Text = label_average_cn_en[lang] + new_all.average_temp + new_all.temp_unit_c_f + "  " + new_all.average_hum + "%";
                }
                else
                {
                    label_highest.Text = label_highest_cn_en[lang] + new_all.highest_temp + new_all.temp_unit_c_f;
                    label_lowest.Text = label_lowest_cn_en[lang] + new_all.lowest_temp + new_all.temp_unit_c_f;
                    label_average_temp.Text = label_average_cn_en[lang] + new_all.average_temp + new_all.temp_unit_c_f;
                }

                DateTime now = DateTime.Now;
                // Suffix of "-" plus the save time's year, month, day, hour, minute and second as
                // digits only, so saves in different seconds get different file names.
                string time_suffix = "-" + now.Year.ToString("0000") + now.Month.ToString("00") + now.Day.ToString("00") + now.Hour.ToString("00") + now.Minute.ToString("00") + now.Second.ToString("00");

                // PDF report
                iTextSharp.text.Rectangle page_size = new iTextSharp.text.Rectangle(0f, 0f, 596f, 842f);
                // The page is 596×842 points. iTextSharp measures from the bottom-left corner, so
                // larger y values are higher on the page.
                Document document = new Document(page_size);
                BaseFont base_font = null;
                // The font is looked up in the working directory first and then in the Windows
                // fonts folder. Without either, the save stops before any file is created.
                string font_path = Directory.GetCurrentDirectory() + "\\simhei.ttf";
                if (!File.Exists(font_path))
                {
                    if (!File.Exists("c:\\\\windows\\\\fonts\\\\simhei.ttf"))
                    {
                        MessageBox.Show(no_font_notice_error[lang], notice_str[lang]);
                        return;
                    }
                    // Identity-H with embedding lets the report show any character the font
                    // contains, the Chinese labels included.
                    base_font = BaseFont.CreateFont("c:\\windows\\fonts\\simhei.ttf", "Identity-H", true);
                }
                else
                {
                    base_font = BaseFont.CreateFont(font_path, "Identity-H", true);
                }
                // A relative name, so the PDF goes to the working directory that
                // label_notice_Click later opens.
                pdf_stream = new FileStream(new_all.serial_number + time_suffix + ".pdf", FileMode.Create);
                PdfWriter writer = PdfWriter.GetInstance(document, pdf_stream);
                // The PDF is encrypted with printing and copying as its only permissions. No user
                // password is set, so it opens without one.
                writer.SetEncryption(true, null, " ", PdfWriter.ALLOW_PRINTING | PdfWriter.ALLOW_COPY);
                // Total pages are one summary page plus one data page per 600 readings or part of
                // 600. For 1500 readings 1500 % 600 = 300, giving 1500 / 600 + 2 = 4 pages; 1200
                // readings give 1200 / 600 + 1 = 3 pages.
                int page_count = list_middle.Count % 600 == 0 ? list_middle.Count / 600 + 1 : list_middle.Count / 600 + 2;
                document.Open();

                // Horizontal rules separate the device information, summary, marks, alarm and trip
                // information blocks; the rule at y 45 is the footer line.
                PdfContentByte content = writer.DirectContent;
                content.SetLineWidth(0.5f);
                content.SetColorStroke(iTextSharp.text.BaseColor.Black);
                content.MoveTo(53f, 704f);
                content.LineTo(543f, 704f);
                content.MoveTo(53f, 637f);
                content.LineTo(543f, 637f);
                content.MoveTo(53f, 558f);
                content.LineTo(543f, 558f);
                content.MoveTo(53f, 493f);
                content.LineTo(543f, 493f);
                content.MoveTo(53f, 411f);
                content.LineTo(543f, 411f);
                content.MoveTo(50f, 45f);
                content.LineTo(568f, 45f);
                content.MoveTo(50f, 45f);
                content.LineTo(568f, 45f);
                content.Stroke();

                // Text uses the writer's direct content too; each group of ShowText calls is
                // wrapped in BeginText and EndText.
                PdfContentByte text = writer.DirectContent;
                text.BeginText();
                text.SetFontAndSize(base_font, 18f);
                text.SetColorFill(iTextSharp.text.BaseColor.Black);
                text.SetTextMatrix(53f, 772f);
                text.ShowText(pdf_cn_en_data_report[lang]);
                text.SetFontAndSize(base_font, 9f);
                text.SetTextMatrix(53f, 758f);
                text.ShowText(title_textBox.Text);
                text.SetFontAndSize(base_font, 9f);
                text.SetTextMatrix(53f, 744f);
                // The creation time shown is the last selected reading's date and time, not the
                // moment of saving.
                text.ShowText(pdf_cn_en_create_date[lang] + list_middle[list_middle.Count - 1].date + " " + list_middle[list_middle.Count - 1].time);
                text.SetTextMatrix(53f, 730f);
                text.SetColorFill(iTextSharp.text.BaseColor.Red);
                // A red line giving the time zone and the date format used throughout the report.
                text.ShowText(new_all.time_zone + " [YY/MM/DD HH:MM:SS]");

                // Device information
                text.SetTextMatrix(53f, 707f);
                // Device information uses label columns at x 53, 230 and 408 with values 70 points
                // to the right of each.
                text.SetFontAndSize(base_font, 11f);
                text.SetColorFill(iTextSharp.text.BaseColor.Black);
                text.ShowText(pdf_cn_en_config_msg[lang]);
                text.SetTextMatrix(53f, 693f);
                text.SetFontAndSize(base_font, 9f);
                text.ShowText(pdf_cn_en_serial_number[lang]);
                text.SetTextMatrix(123f, 693f);
                text.ShowText(new_all.serial_number);
                text.SetTextMatrix(53f, 679f);
                text.ShowText("VER:");
                text.SetTextMatrix(123f, 679f);
                text.ShowText("V2.3");
                text.SetTextMatrix(230f, 693f);
                text.ShowText(pdf_cn_en_log_interval[lang]);
                text.SetTextMatrix(300f, 693f);
                text.ShowText(new_all.log_interval);
                text.SetTextMatrix(408f, 693f);
                text.ShowText(pdf_cn_en_start_delay[lang]);
                text.SetTextMatrix(478f, 693f);
                text.ShowText(new_all.start_delay);

                // Logging summary
                text.SetTextMatrix(53f, 641f);
                text.SetFontAndSize(base_font, 11f);
                text.ShowText(pdf_cn_en_log_summary[lang]);
                text.SetTextMatrix(53f, 626f);
                text.SetFontAndSize(base_font, 9f);
                text.ShowText(pdf_cn_en_max[lang]);
                text.SetTextMatrix(123f, 626f);
                text.ShowText(new_all.highest_temp + new_all.temp_unit_c_f);
                // Humidity values sit in a second column at x 173, beside the temperature value.
                if (hum_flag == 1)
                {
                    text.SetTextMatrix(173f, 626f);
                    text.ShowText(new_all.highest_hum + "%");
                }
                text.SetTextMatrix(53f, 612f);
                text.ShowText(pdf_cn_en_min[lang]);
                text.SetTextMatrix(123f, 612f);
                text.ShowText(new_all.lowest_temp + new_all.temp_unit_c_f);
                if (hum_flag == 1)
                {
                    text.SetTextMatrix(173f, 612f);
                    text.ShowText(new_all.lowest_hum + "%");
                }
                text.SetTextMatrix(53f, 598f);
                text.ShowText(pdf_cn_en_avg[lang]);
                text.SetTextMatrix(123f, 598f);
                text.ShowText(new_all.average_temp + new_all.temp_unit_c_f);
                if (hum_flag == 1)
                {
                    text.SetTextMatrix(173f, 598f);
                    text.ShowText(new_all.average_hum + "%");
                }
                text.SetTextMatrix(53f, 584f);
                text.ShowText("MKT:");
                text.SetTextMatrix(123f, 584f);
                text.ShowText(new_all.mkt_temp + new_all.temp_unit_c_f);
                text.SetTextMatrix(230f, 626f);
                text.ShowText(pdf_cn_en_first_log[lang]);
                text.SetTextMatrix(300f, 626f);
                // Start and stop are the first and last selected readings, printed with the
                // four-digit year because the base is 0.
                text.ShowText(pdf_time_text(DateTime.Parse(list_middle[0].date + " " + list_middle[0].time), 0));
                text.SetTextMatrix(230f, 612f);
                text.ShowText(pdf_cn_en_last_log[lang]);
                text.SetTextMatrix(300f, 612f);
                text.ShowText(pdf_time_text(DateTime.Parse(list_middle[list_middle.Count - 1].date + " " + list_middle[list_middle.Count - 1].time), 0));
                text.SetTextMatrix(230f, 598f);
                text.ShowText(pdf_cn_en_record_len[lang]);
                text.SetTextMatrix(300f, 598f);
                text.ShowText(new_all.recorder_time);
                text.SetTextMatrix(230f, 584f);
                text.ShowText(pdf_cn_en_data_points[lang]);
                text.SetTextMatrix(300f, 584f);
                // The printed count is the size of the selected range, not the count from the file
                // header.
                text.ShowText(list_middle.Count.ToString());

                // Marked events
                text.SetTextMatrix(53f, 560f);
                text.SetFontAndSize(base_font, 11f);
                text.ShowText(pdf_cn_en_mark_event[lang]);
                text.SetTextMatrix(53f, 546f);
                text.SetFontAndSize(base_font, 9f);
                // Marks come from the whole file as collected by get_csv_file, not only those
                // inside the selected range.
                if (new_all.mark_nums == 0)
                {
                    text.ShowText("N/A");
                }
                else
                {
                    // Eight slots: three per column in the first two columns and two in the last;
                    // mark i goes to slot i. The temperature unit is appended to every mark line.
                    float[] mark_text_x = { 53f, 53f, 53f, 226f, 226f, 226f, 400f, 400f };
                    float[] mark_text_y = { 546f, 532f, 518f, 546f, 532f, 518f, 546f, 532f };
                    text.SetRgbColorFill(0, 200, 18);
                    for (int i = 0; i < new_all.mark_nums; i++)
                    {
                        text.SetTextMatrix(mark_text_x[i], mark_text_y[i]);
                        text.ShowText((i + 1).ToString() + "." + new_all.mark[i] + new_all.temp_unit_c_f);
                    }
                }

                // Alarm zones
                text.SetColorFill(iTextSharp.text.BaseColor.Black);
                // Alarm table header. The columns are the limit, total time, allow time, violation
                // count, first trip time and status.
                text.SetFontAndSize(base_font, 11f);
                text.SetTextMatrix(53f, 496f);
                text.ShowText(pdf_cn_en_alarm[lang]);
                text.SetTextMatrix(143f, 496f);
                text.ShowText(pdf_cn_en_alarm_time_len[lang]);
                text.SetTextMatrix(228f, 496f);
                text.ShowText(pdf_cn_en_alarm_allow_time_len[lang]);
                text.SetTextMatrix(300f, 496f);
                text.ShowText(pdf_cn_en_alarm_up_times[lang]);
                text.SetTextMatrix(413f, 496f);
                text.ShowText(pdf_cn_en_alarm_first_triggered[lang]);
                text.SetTextMatrix(513f, 496f);
                text.ShowText(pdf_cn_en_alarm_status[lang]);
                text.SetFontAndSize(base_font, 9f);
                // The high and low temperature rows are at y 481 and 467; humidity rows follow at
                // 453 and 439.
                text.SetTextMatrix(53f, 481f);
                if (new_all.th_temp_alarm_str == "Yes")
                {
                    // Limits are printed with default double formatting here, unlike the
                    // one-decimal legend and Excel text.
                    text.ShowText(pdf_cn_en_high[lang] + new_all.th_temp_alarm_rang_high + new_all.temp_unit_c_f);
                    text.SetTextMatrix(143f, 481f);
                    text.ShowText(new_all.th_temp_high_alarm_total_time);
                    text.SetTextMatrix(228f, 481f);
                    // In Chinese the Sin or Cum word inside the allow time is replaced; the number
                    // and unit stay as read.
                    text.ShowText(alarm_delay_text(new_all.th_temp_alarm_delay, new_all.th_temp_alarm_type));
                    text.SetTextMatrix(323f, 481f);
                    text.ShowText(new_all.th_temp_high_alarm_nums.ToString());
                    text.SetTextMatrix(413f, 481f);
                    text.ShowText(new_all.th_temp_high_first_trip_time);
                    text.SetTextMatrix(513f, 481f);
                    text.ShowText(new_all.th_temp_high_alarm_status);
                    text.SetTextMatrix(53f, 467f);
                    text.ShowText(pdf_cn_en_low[lang] + new_all.th_temp_alarm_rang_low + new_all.temp_unit_c_f);
                    text.SetTextMatrix(143f, 467f);
                    text.ShowText(new_all.th_temp_low_alarm_total_time);
                    text.SetTextMatrix(228f, 467f);
                    text.ShowText(alarm_delay_text(new_all.th_temp_alarm_delay, new_all.th_temp_alarm_type));
                    text.SetTextMatrix(323f, 467f);
                    text.ShowText(new_all.th_temp_low_alarm_nums.ToString());
                    text.SetTextMatrix(413f, 467f);
                    text.ShowText(new_all.th_temp_low_first_trip_time);
                    text.SetTextMatrix(513f, 467f);
                    text.ShowText(new_all.th_temp_low_alarm_status);
                }
                else
                {
                    // Without a temperature alarm only "N/A" is printed in the first row.
                    text.ShowText("N/A");
                }
                if (hum_flag == 1)
                {
                    text.SetFontAndSize(base_font, 9f);
                    text.SetTextMatrix(53f, 453f);
                    if (new_all.th_hum_alarm_str == "Yes")
                    {
                        text.ShowText(pdf_cn_en_high[lang] + new_all.th_hum_alarm_rang_high + "%");
                        text.SetTextMatrix(143f, 453f);
                        text.ShowText(new_all.th_hum_high_alarm_total_time);
                        text.SetTextMatrix(228f, 453f);
                        text.ShowText(alarm_delay_text(new_all.th_hum_alarm_delay, new_all.th_hum_alarm_type));
                        text.SetTextMatrix(323f, 453f);
                        text.ShowText(new_all.th_hum_high_alarm_nums.ToString());
                        text.SetTextMatrix(413f, 453f);
                        text.ShowText(new_all.th_hum_high_first_trip_time);
                        text.SetTextMatrix(513f, 453f);
                        text.ShowText(new_all.th_hum_high_alarm_status);
                        text.SetTextMatrix(53f, 439f);
                        text.ShowText(pdf_cn_en_low[lang] + new_all.th_hum_alarm_rang_low + "%");
                        text.SetTextMatrix(143f, 439f);
                        text.ShowText(new_all.th_hum_low_alarm_total_time);
                        text.SetTextMatrix(228f, 439f);
                        text.ShowText(alarm_delay_text(new_all.th_hum_alarm_delay, new_all.th_hum_alarm_type));
                        text.SetTextMatrix(323f, 439f);
                        text.ShowText(new_all.th_hum_low_alarm_nums.ToString());
                        text.SetTextMatrix(413f, 439f);
                        text.ShowText(new_all.th_hum_low_first_trip_time);
                        text.SetTextMatrix(513f, 439f);
                        text.ShowText(new_all.th_hum_low_alarm_status);
                    }
                    else
                    {
                        text.ShowText("N/A");
                    }
                }

                // Trip information, wrapped into at most six lines
                text.SetColorFill(iTextSharp.text.BaseColor.Black);
                text.SetFontAndSize(base_font, 11f);
                text.SetTextMatrix(53f, 415f);
                text.ShowText(pdf_cn_en_trip_info[lang]);
                text.SetFontAndSize(base_font, 9f);
                // line_width counts the width units of the line being built; trip_line collects
                // its characters.
                StringBuilder trip_line = new StringBuilder();
                int line_no = 0;
                int line_width = 0;
                // Wraps the trip information by width units: characters in the code range tested
                // below count 2 and all others 1, and a line is flushed once the count passes 75.
                // After five flushed lines the loop stops and the remainder printed is empty, so
                // at most five lines appear and the rest is dropped.
                for (int i = 0; i < new_all.trip_info.Length; i++)
                {
                    trip_line.Append(new_all.trip_info[i]);
                    int code = new_all.trip_info[i];
                    line_width += code > 19968 && code < 40869 ? 2 : 1;
                    if (line_width > 75)
                    {
                        text.SetTextMatrix(53f, 399 - 14 * line_no);
                        text.ShowText(trip_line.ToString().Trim());
                        trip_line.Clear();
                        line_no++;
                        if (line_no > 4)
                            break;
                        line_width = 0;
                    }
                }
                // Prints the text left after the loop on the next free line; after the break this
                // is empty.
                text.SetTextMatrix(53f, 399 - 14 * line_no);
                text.ShowText(trip_line.ToString().Trim());
                // Page number of the summary page, out of page_count.
                text.SetTextMatrix(540f, 20f);
                text.ShowText("1/" + page_count.ToString());

                // Graph axis titles
                text.SetFontAndSize(base_font, 10f);
                // Unit headings above the graph's y-axis. Humidity loggers move the temperature
                // heading left and add an RH heading.
                if (hum_flag == 1)
                    text.SetTextMatrix(30f, 330f);
                else
                    text.SetTextMatrix(35f, 330f);
                text.ShowText("[" + new_all.temp_unit_c_f + "]");
                if (hum_flag == 1)
                {
                    text.SetTextMatrix(61f, 330f);
                    text.ShowText("[RH%]");
                }
                text.SetFontAndSize(base_font, 10f);
                text.SetTextMatrix(500f, 60f);
                text.ShowText(pdf_cn_en_date_time[lang]);
                text.EndText();

                // Graph frame and grid
                content.SetColorStroke(iTextSharp.text.BaseColor.Black);
                content.SetLineWidth(0.5f);
                // The graph frame is 460×220 points with its corner at (80, 100). Nine vertical
                // grid lines sit 46 apart and nineteen horizontal ones 11 apart, so each 22 point
                // label step spans two grid rows.
                content.Rectangle(80f, 100f, 460f, 220f);
                content.Stroke();
                content.SetColorStroke(iTextSharp.text.BaseColor.LightGray);
                content.SetLineWidth(0.4f);
                content.SetLineDash(3f, 3f, 0f);
                for (int i = 1; i < 10; i++)
                {
                    content.MoveTo(80 + 46 * i, 100f);
                    content.LineTo(80 + 46 * i, 320f);
                }
                for (int i = 1; i < 20; i++)
                {
                    content.MoveTo(80f, 100 + 11 * i);
                    content.LineTo(540f, 100 + 11 * i);
                }
                content.Stroke();

                // Calculate the temperature scale
                double max_temp = list_middle.Max(p => p.temp);
                double min_temp = list_middle.Min(p => p.temp);
                // The scale is stretched to include both temperature limits before the step is
                // chosen.
                if (max_temp < new_all.th_temp_alarm_rang_high)
                    max_temp = new_all.th_temp_alarm_rang_high;
                if (min_temp > new_all.th_temp_alarm_rang_low)
                    min_temp = new_all.th_temp_alarm_rang_low;
                // Worked example: readings 18.7 to 25.3 with limits 2 and 8 give min 2, step
                // (int)(23.3 / 10 + 2) = 4, bottom floor(2) − 2 = 0 and top 40. Since the step is
                // at least a tenth of the span plus 1, the top always exceeds the stretched
                // maximum.
                int interval = (int)((max_temp - min_temp) / 10 + 2);
                min_temp = Math.Floor(min_temp) - 2;
                max_temp = min_temp + 10 * interval;

                text.BeginText();
                text.SetFontAndSize(base_font, 7f);
                // Eleven labels run upward from the bottom value, 22 points apart. For humidity
                // loggers the temperature column moves left to x 35 and the humidity labels take x
                // 66.
                for (int i = 0; i < 11; i++)
                {
                    if (hum_flag == 1)
                        text.SetTextMatrix(35f, 100 + i * 22 - 2);
                    else
                        text.SetTextMatrix(62f, 100 + i * 22 - 2);
                    text.ShowText((min_temp + interval * i).ToString());
                }
                // The humidity scale is fixed at 0 to 100 for humidity loggers and stays 0 to 0
                // otherwise, which is then passed to the graph fields only for humidity loggers.
                double max_hum = 0;
                double min_hum = 0;
                if (hum_flag == 1)
                {
                    max_hum = 100;
                    min_hum = 0;
                    text.SetFontAndSize(base_font, 7f);
                    for (int i = 0; i < 11; i++)
                    {
                        text.SetTextMatrix(66f, 100 + i * 22 - 2);
                        text.ShowText((10 * i).ToString());
                    }
                }
                text.EndText();

                // Temperature curve
                double temp_range = max_temp - min_temp;
                content.SetLineWidth(0.5f);
                if (hum_flag == 1)
                    content.SetColorStroke(iTextSharp.text.BaseColor.Red);
                else
                    content.SetColorStroke(iTextSharp.text.BaseColor.Blue);
                content.SetLineDash(3f, 0f, 0f);
                // Temperature to page height: y = 100 + (t − bottom) × 220 / span. With bottom 0
                // and span 40, a reading of 20 lands at y 210.
                double start_y = 100 + (list_middle[0].temp - min_temp) * 220 / temp_range;
                double start_x = 80;
                // Points are spread by index over the 460 point width: 5 readings give steps of
                // 115. A single reading gets step 460 and sits at x 80.
                double step = list_middle.Count > 1 ? 460.0 / (list_middle.Count - 1) : 460.0 / list_middle.Count;
                double[] mark_x = new double[8];
                int mark_count = 0;
                // The path starts at the first reading and each LineTo adds the next point; the
                // first LineTo repeats the start point.
                content.MoveTo((float)start_x, (float)start_y);
                for (int i = 0; i < list_middle.Count; i++)
                {
                    double point_y = 100 + (list_middle[i].temp - min_temp) * 220 / temp_range;
                    if (list_middle[i].marked != "" && mark_count < 8)
                    {
                        mark_x[mark_count] = 80 + i * step;
                        mark_count++;
                    }
                    content.LineTo((float)(80 + i * step), (float)point_y);
                }
                content.Stroke();

                // Humidity curve
                if (hum_flag == 1)
                {
                    start_x = 80;
                    // Humidity uses the fixed 0 to 100 scale, so 50% lands at 100 + 50 × 2.2 =
                    // 210.
                    start_y = 100 + (list_middle[0].hum - 0) * 220 / 100;
                    content.SetColorStroke(iTextSharp.text.BaseColor.Blue);
                    content.MoveTo((float)start_x, (float)start_y);
                    for (int i = 0; i < list_middle.Count; i++)
                    {
                        double point_y = 100 + list_middle[i].hum * 220 / 100;
                        content.LineTo((float)(80 + i * step), (float)point_y);
                    }
                }
                // This Stroke draws the humidity path; for temperature-only loggers there is no
                // new path to draw.
                content.Stroke();

                // Marked events
                content.SetLineWidth(0.2f);
                content.SetRgbColorStroke(0, 200, 18);
                // Each mark is a vertical line through the graph that bends to its number above
                // the frame. Mark i's number sits at x 110 + 40i, so the third mark's number is at
                // x 190.
                for (int i = 0; i < mark_count; i++)
                {
                    content.MoveTo((float)mark_x[i], 100.5f);
                    content.LineTo((float)mark_x[i], 320.5f);
                    content.LineTo(110 + i * 40, 330f);
                }
                content.Stroke();
                text.BeginText();
                text.SetRgbColorFill(0, 200, 18);
                text.SetFontAndSize(base_font, 7f);
                for (int i = 0; i < mark_count; i++)
                {
                    text.SetTextMatrix(110 + i * 40, 330f);
                    text.ShowText((i + 1).ToString());
                }
                text.EndText();

                // Temperature alarm limits
                if (new_all.th_temp_alarm_str == "Yes")
                {
                    // Dashed limit lines with a legend sample and value above the graph's top
                    // right. For humidity loggers the legend is raised by 10 points to leave room
                    // for the humidity legend.
                    content.SetLineWidth(1f);
                    content.SetLineDash(4f, 3f, 0f);
                    double offset = (new_all.th_temp_alarm_rang_high - min_temp) * 220 / temp_range;
                    content.SetColorStroke(iTextSharp.text.BaseColor.Red);
                    content.MoveTo(80f, (float)(100 + offset));
                    content.LineTo(540f, (float)(100 + offset));
                    if (hum_flag == 1)
                    {
                        content.MoveTo(435f, 343f);
                        content.LineTo(452f, 343f);
                    }
                    else
                    {
                        content.MoveTo(435f, 333f);
                        content.LineTo(452f, 333f);
                    }
                    content.Stroke();
                    text.BeginText();
                    text.SetFontAndSize(base_font, 7f);
                    text.SetColorFill(iTextSharp.text.BaseColor.Red);
                    if (hum_flag == 1)
                        text.SetTextMatrix(455f, 341f);
                    else
                        text.SetTextMatrix(455f, 331f);
                    text.ShowText("[" + new_all.th_temp_alarm_rang_high + new_all.temp_unit_c_f + "]");
                    text.EndText();

                    offset = (new_all.th_temp_alarm_rang_low - min_temp) * 220 / temp_range;
                    if (hum_flag == 1)
                        content.SetColorStroke(iTextSharp.text.BaseColor.Red);
                    else
                        content.SetColorStroke(iTextSharp.text.BaseColor.Blue);
                    content.MoveTo(80f, (float)(100 + offset));
                    content.LineTo(540f, (float)(100 + offset));
                    if (hum_flag == 1)
                    {
                        content.MoveTo(490f, 343f);
                        content.LineTo(507f, 343f);
                    }
                    else
                    {
                        content.MoveTo(490f, 333f);
                        content.LineTo(507f, 333f);
                    }
                    content.Stroke();
                    text.BeginText();
                    text.SetFontAndSize(base_font, 7f);
                    if (hum_flag == 1)
                    {
                        text.SetColorFill(iTextSharp.text.BaseColor.Red);
                        text.SetTextMatrix(509f, 341f);
                    }
                    else
                    {
                        text.SetColorFill(iTextSharp.text.BaseColor.Blue);
                        text.SetTextMatrix(509f, 331f);
                    }
                    text.ShowText("[" + new_all.th_temp_alarm_rang_low + new_all.temp_unit_c_f + "]");
                    text.EndText();

                    // Drawn while page 1 is current, so the box lands on the summary page. It
                    // shows ALARM when any evaluated alarm tripped in the range, and appears only
                    // when some alarm is configured.
                    if (hum_flag == 1)
                        draw_status_box(content, text, base_font, new_all.th_temp_alarm_status == "ALARM" || new_all.th_hum_alarm_status == "ALARM");
                    else
                        draw_status_box(content, text, base_font, new_all.th_temp_alarm_status == "ALARM");
                }

                // Humidity alarm limits
                if (hum_flag == 1 && new_all.th_hum_alarm_str == "Yes")
                {
                    content.SetLineWidth(1f);
                    content.SetLineDash(4f, 3f, 0f);
                    // Humidity limits use the fixed scale: a limit of 70 lands at 100 + 70 × 2.2 =
                    // 254.
                    double offset = (new_all.th_hum_alarm_rang_high - 0) * 220 / 100;
                    content.SetColorStroke(iTextSharp.text.BaseColor.Blue);
                    content.MoveTo(80f, (float)(100 + offset));
                    content.LineTo(540f, (float)(100 + offset));
                    content.MoveTo(435f, 333f);
                    content.LineTo(452f, 333f);
                    content.Stroke();
                    text.BeginText();
                    text.SetFontAndSize(base_font, 7f);
                    text.SetColorFill(iTextSharp.text.BaseColor.Blue);
                    text.SetTextMatrix(455f, 331f);
                    text.ShowText("[" + new_all.th_hum_alarm_rang_high + "%]");
                    text.EndText();

                    offset = (new_all.th_hum_alarm_rang_low - 0) * 220 / 100;
                    content.SetColorStroke(iTextSharp.text.BaseColor.Blue);
                    content.MoveTo(80f, (float)(100 + offset));
                    content.LineTo(540f, (float)(100 + offset));
                    content.MoveTo(490f, 333f);
                    content.LineTo(507f, 333f);
                    content.Stroke();
                    text.BeginText();
                    text.SetFontAndSize(base_font, 7f);
                    text.SetColorFill(iTextSharp.text.BaseColor.Blue);
                    text.SetTextMatrix(509f, 331f);
                    text.ShowText("[" + new_all.th_hum_alarm_rang_low + "%]");
                    text.EndText();

                    draw_status_box(content, text, base_font, new_all.th_temp_alarm_status == "ALARM" || new_all.th_hum_alarm_status == "ALARM");
                }

                // Time axis
                DateTime first_time = DateTime.Parse(list_middle[0].date + " " + list_middle[0].time);
                DateTime last_time = DateTime.Parse(list_middle[list_middle.Count - 1].date + " " + list_middle[list_middle.Count - 1].time);
                // A 10 hour span gives one hour per label. A single reading gives a zero step, so
                // every label shows the same time.
                long tick_step = (last_time.Ticks - first_time.Ticks) / 10;
                text.BeginText();
                text.SetColorFill(iTextSharp.text.BaseColor.Black);
                // Eleven labels 46 points apart, each centred under a grid line, with the date on
                // one line and the time below it.
                for (int i = 0; i < 11; i++)
                {
                    text.SetTextMatrix(66 + 46 * i, 87f);
                    DateTime axis_time = first_time.AddTicks(tick_step * i);
                    // The year is printed as two digits by subtracting 2000.
                    text.ShowText((axis_time.Year - 2000).ToString("00") + "/" + axis_time.Month.ToString("00") + "/" + axis_time.Day.ToString("00"));
                    text.SetTextMatrix(66 + 46 * i, 79f);
                    text.ShowText(axis_time.Hour.ToString("00") + ":" + axis_time.Minute.ToString("00") + ":" + axis_time.Second.ToString("00"));
                }
                text.SetFontAndSize(base_font, 9f);
                text.SetColorFill(iTextSharp.text.BaseColor.Gray);
                text.SetTextMatrix(50f, 35f);
                text.ShowText(pdf_cn_en_company[lang]);
                text.EndText();

                // Data pages, 600 readings each
                int index = 0;
                // Each data page has six columns of 100 rows; page_count − 1 data pages follow the
                // summary page.
                for (int page = 0; page < page_count - 1; page++)
                {
                    document.NewPage();
                    // A small filled triangle at the top left, the table frame, and column lines
                    // every 80 points from x 150 to 470.
                    content.MoveTo(50f, 780f);
                    content.LineTo(66f, 780f);
                    content.LineTo(58f, 770f);
                    content.Fill();
                    content.SetLineWidth(0.3f);
                    content.Rectangle(70f, 60f, 480f, 720f);
                    for (int x = 150; x <= 470; x += 80)
                    {
                        content.MoveTo(x, 60f);
                        content.LineTo(x, 780f);
                    }
                    content.MoveTo(70f, 765f);
                    content.LineTo(550f, 765f);
                    content.MoveTo(50f, 45f);
                    content.LineTo(568f, 45f);
                    content.Stroke();

                    text.BeginText();
                    text.SetFontAndSize(base_font, 9f);
                    text.SetColorFill(iTextSharp.text.BaseColor.Gray);
                    text.SetTextMatrix(50f, 35f);
                    text.ShowText(pdf_cn_en_company[lang]);
                    text.SetColorFill(iTextSharp.text.BaseColor.Black);
                    text.SetTextMatrix(540f, 20f);
                    // Data pages are numbered from 2, since page 1 is the summary.
                    text.ShowText((page + 2).ToString() + "/" + page_count.ToString());
                    text.SetFontAndSize(base_font, 7f);
                    for (int column = 0; column < 6; column++)
                    {
                        text.SetTextMatrix(71 + 80 * column, 768f);
                        if (hum_flag == 1)
                            text.ShowText(pdf_cn_en_hum_date[lang] + new_all.temp_unit_c_f + "   %");
                        else
                            text.ShowText(pdf_cn_en_date[lang] + new_all.temp_unit_c_f);
                    }
                    // Humidity rows use a smaller font so the extra value fits in each 80 point
                    // column.
                    if (hum_flag == 1)
                        text.SetFontAndSize(base_font, 5f);
                    else
                        text.SetFontAndSize(base_font, 6f);
                    for (int column = 0; column < 6; column++)
                    {
                        for (int row = 0; row < 100; row++)
                        {
                            // Row y runs from 758 for row 0 down to 65 for row 99, 7 points per
                            // row.
                            text.SetTextMatrix(71 + 80 * column, 765 - 7 * (row + 1));
                            // index = page × 600 + column × 100 + row, so data page 1, column 2,
                            // row 5 shows reading 805. Positions past the last reading stay blank.
                            index = page * 600 + column * 100 + row;
                            if (index < list_middle.Count)
                            {
                                text.SetColorFill(iTextSharp.text.BaseColor.Black);
                                // Black by default. For temperature-only loggers with an alarm,
                                // readings above the limit are red and below it blue; a marked
                                // reading is green whatever its value.
                                if (hum_flag != 1 && new_all.th_temp_alarm_str == "Yes")
                                {
                                    if (list_middle[index].temp > new_all.th_temp_alarm_rang_high)
                                        text.SetColorFill(iTextSharp.text.BaseColor.Red);
                                    else if (list_middle[index].temp < new_all.th_temp_alarm_rang_low)
                                        text.SetColorFill(iTextSharp.text.BaseColor.Blue);
                                }
                                if (list_middle[index].marked != "")
                                {
                                    text.SetRgbColorFill(0, 200, 18);
                                }
                                DateTime row_time = DateTime.Parse(list_middle[index].date + " " + list_middle[index].time);
                                if (hum_flag == 1)
                                {
                                    // The two-digit year comes from base 2000; the humidity value
                                    // goes to its own position at x 135 within the column.
                                    text.ShowText(pdf_time_text(row_time, 2000) + "  " + list_middle[index].temp.ToString("0.0"));
                                    text.SetTextMatrix(135 + 80 * column, 765 - 7 * (row + 1));
                                    text.ShowText(list_middle[index].hum.ToString("0.0"));
                                }
                                else
                                {
                                    text.ShowText(pdf_time_text(row_time, 2000) + "   " + list_middle[index].temp.ToString("0.0"));
                                }
                            }
                            else
                            {
                                text.ShowText("");
                            }
                        }
                    }
                    text.EndText();
                }
                // Closing the document writes out the rest of the PDF.
                document.Close();

                // Graph parameters for the picture box and the Excel picture
                max_temp_graph = max_temp;
                // The on-screen and workbook graphs receive the PDF graph's scale, so all three
                // drawings share axes. creat_graph must run after these assignments and before
                // stream_pic is read below.
                min_temp_graph = min_temp;
                if (hum_flag == 1)
                {
                    max_hum_graph = max_hum;
                    min_hum_graph = min_hum;
                }
                interval_hum_graph = 10;
                interval_graph = interval;
                date1_graph = first_time;
                date2_graph = last_time;
                date1_date2_ticks = tick_step;
                // Renders the workbook picture into stream_pic.
                creat_graph();
                pictureBox_graph.Refresh();

                // Excel workbook
                xls_stream = new FileStream(new_all.serial_number + time_suffix + ".xls", FileMode.Create);
                // An .xls workbook built with NPOI's HSSF classes. The first sheet, named after
                // the serial number, holds the data; the second holds the graph picture.
                HSSFWorkbook workbook = new HSSFWorkbook();
                HSSFSheet data_sheet = (HSSFSheet)workbook.CreateSheet(new_all.serial_number);
                HSSFSheet graph_sheet;
                if (lang == 0)
                {
                    graph_sheet = (HSSFSheet)workbook.CreateSheet("曲线图");
                    data_sheet.DefaultColumnWidth = 24;
                }
                else
                {
                    graph_sheet = (HSSFSheet)workbook.CreateSheet("data curve");
                    // DefaultColumnWidth is counted in characters: 24 for Chinese and 30 for
                    // English.
                    data_sheet.DefaultColumnWidth = 30;
                }
                HSSFCellStyle cell_style = (HSSFCellStyle)workbook.CreateCellStyle();
                cell_style.Alignment = NPOI.SS.UserModel.HorizontalAlignment.Left;
                HSSFFont cell_font = (HSSFFont)workbook.CreateFont();
                // FontHeight is in twentieths of a point, so 220 is 11 pt.
                cell_font.FontHeight = 220;
                cell_font.FontName = "Arial";
                cell_style.SetFont(cell_font);
                // header_rows is the index of the first reading row, and every row and cell is
                // created up front so later writes can call GetRow and GetCell directly. For a
                // temperature logger rows 0–8 hold settings, 11–15 the trip information and
                // statistics, 18 the column titles and 19 onward the readings. A humidity logger's
                // extra alarm row moves everything after row 8 down by one.
                int header_rows = 19;
                int columns = 4;
                if (hum_flag == 1)
                {
                    columns = 5;
                    header_rows = 20;
                }
                for (int r = 0; r < header_rows + list_middle.Count; r++)
                {
                    data_sheet.CreateRow(r);
                    for (int c = 0; c < columns; c++)
                    {
                        data_sheet.GetRow(r).CreateCell(c);
                        data_sheet.GetRow(r).GetCell(c).CellStyle = cell_style;
                    }
                }
                workbook.CreateCellStyle();

                int row_no = 0;
                data_sheet.GetRow(row_no).GetCell(0).SetCellValue(title_textBox.Text);
                row_no++;
                data_sheet.GetRow(row_no).GetCell(0).SetCellValue(pdf_cn_en_serial_number[lang].TrimEnd(':'));
                data_sheet.GetRow(row_no).GetCell(1).SetCellValue(new_all.serial_number);
                row_no++;
                data_sheet.GetRow(row_no).GetCell(0).SetCellValue(excel_cn_en_utc[lang].TrimEnd(':'));
                data_sheet.GetRow(row_no).GetCell(1).SetCellValue(new_all.time_zone);
                row_no++;
                data_sheet.GetRow(row_no).GetCell(0).SetCellValue(pdf_cn_en_data_points[lang].TrimEnd(':'));
                data_sheet.GetRow(row_no).GetCell(1).SetCellValue(list_middle.Count);
                row_no++;
                data_sheet.GetRow(row_no).GetCell(0).SetCellValue(excel_cn_en_unit[lang].TrimEnd(':'));
                // The unit text is also used in the temperature column title below.
                string unit_text;
                if (new_all.temp_unit == "Celsius" || new_all.temp_unit == "°C")
                    unit_text = "°C";
                else
                    unit_text = "°F";
                data_sheet.GetRow(row_no).GetCell(1).SetCellValue(unit_text);
                row_no++;
                data_sheet.GetRow(row_no).GetCell(0).SetCellValue(pdf_cn_en_start_delay[lang].TrimEnd(':'));
                data_sheet.GetRow(row_no).GetCell(1).SetCellValue(new_all.start_delay);
                row_no++;
                data_sheet.GetRow(row_no).GetCell(0).SetCellValue(pdf_cn_en_log_interval[lang].TrimEnd(':'));
                data_sheet.GetRow(row_no).GetCell(1).SetCellValue(new_all.log_interval);
                row_no++;
                data_sheet.GetRow(row_no).GetCell(0).SetCellValue(pdf_cn_en_record_len[lang].TrimEnd(':'));
                data_sheet.GetRow(row_no).GetCell(1).SetCellValue(new_all.recorder_time);
                row_no++;
                data_sheet.GetRow(row_no).GetCell(0).SetCellValue(excel_cn_en_alarm[lang].TrimEnd(':'));
                if (new_all.th_temp_alarm_str == "Yes")
                {
                    data_sheet.GetRow(row_no).GetCell(1).SetCellValue(new_all.th_temp_alarm_rang_low.ToString("0.0") + "~" + new_all.th_temp_alarm_rang_high.ToString("0.0"));
                    // The allow time is shown in minutes with the type: 1800 s gives "30 min(Sin)"
                    // in English.
                    TimeSpan allow_time = new TimeSpan(0, 0, 0, (int)new_all.th_temp_alarm_allow_time_sec);
                    string type_text = new_all.th_temp_alarm_type == "Sin" ? pdf_cn_en_sin[lang].Trim(':') : pdf_cn_en_cum[lang].Trim(':');
                    data_sheet.GetRow(row_no).GetCell(2).SetCellValue(allow_time.TotalMinutes.ToString() + excel_cn_en_minute[lang] + "(" + type_text + ")");
                    data_sheet.GetRow(row_no).GetCell(3).SetCellValue(new_all.th_temp_alarm_status);
                }
                else
                {
                    data_sheet.GetRow(row_no).GetCell(1).SetCellValue(excel_cn_en_alarm_set[lang]);
                }
                if (hum_flag == 1)
                {
                    row_no++;
                    data_sheet.GetRow(row_no).GetCell(0).SetCellValue(excel_cn_en_alarm[lang].TrimEnd(':'));
                    if (new_all.th_hum_alarm_str == "Yes")
                    {
                        data_sheet.GetRow(row_no).GetCell(1).SetCellValue(new_all.th_hum_alarm_rang_low.ToString("0.0") + "~" + new_all.th_hum_alarm_rang_high.ToString("0.0"));
                        TimeSpan allow_time = new TimeSpan(0, 0, 0, (int)new_all.th_hum_alarm_allow_time_sec);
                        string type_text = new_all.th_hum_alarm_type == "Sin" ? pdf_cn_en_sin[lang].Trim(':') : pdf_cn_en_cum[lang].Trim(':');
                        data_sheet.GetRow(row_no).GetCell(2).SetCellValue(allow_time.TotalMinutes.ToString() + excel_cn_en_minute[lang] + "(" + type_text + ")");
                        data_sheet.GetRow(row_no).GetCell(3).SetCellValue(new_all.th_hum_alarm_status);
                    }
                    else
                    {
                        data_sheet.GetRow(row_no).GetCell(1).SetCellValue(excel_cn_en_alarm_set[lang]);
                    }
                }
                // Two rows are left empty before the trip information, and again before the column
                // titles.
                row_no += 3;
                data_sheet.GetRow(row_no).GetCell(0).SetCellValue(pdf_cn_en_trip_info[lang].TrimEnd(':'));
                data_sheet.GetRow(row_no).GetCell(1).SetCellValue(new_all.trip_info);
                row_no++;
                data_sheet.GetRow(row_no).GetCell(0).SetCellValue(excel_cn_en_max_temp[lang].TrimEnd(':'));
                data_sheet.GetRow(row_no).GetCell(1).SetCellValue(new_all.highest_temp);
                if (hum_flag == 1)
                    data_sheet.GetRow(row_no).GetCell(2).SetCellValue(new_all.highest_hum);
                row_no++;
                data_sheet.GetRow(row_no).GetCell(0).SetCellValue(excel_cn_en_min_temp[lang].TrimEnd(':'));
                data_sheet.GetRow(row_no).GetCell(1).SetCellValue(new_all.lowest_temp);
                if (hum_flag == 1)
                    data_sheet.GetRow(row_no).GetCell(2).SetCellValue(new_all.lowest_hum);
                row_no++;
                data_sheet.GetRow(row_no).GetCell(0).SetCellValue(excel_cn_en_avg_temp[lang].TrimEnd(':'));
                data_sheet.GetRow(row_no).GetCell(1).SetCellValue(new_all.average_temp);
                if (hum_flag == 1)
                    data_sheet.GetRow(row_no).GetCell(2).SetCellValue(new_all.average_hum);
                row_no++;
                data_sheet.GetRow(row_no).GetCell(0).SetCellValue(excel_cn_en_mkt_temp[lang].TrimEnd(':'));
                data_sheet.GetRow(row_no).GetCell(1).SetCellValue(new_all.mkt_temp);
                row_no += 3;
                data_sheet.GetRow(row_no).GetCell(0).SetCellValue(excel_cn_en_date[lang].TrimEnd(':'));
                // The titles close the parentheses left open in the label arrays, for example the
                // time title plus " " + zone + ")".
                data_sheet.GetRow(row_no).GetCell(1).SetCellValue(excel_cn_en_time[lang].TrimEnd(':') + " " + new_all.time_zone + ")");
                data_sheet.GetRow(row_no).GetCell(2).SetCellValue(excel_cn_en_temp[lang].TrimEnd(':') + " " + unit_text + ")");
                if (hum_flag == 1)
                {
                    data_sheet.GetRow(row_no).GetCell(3).SetCellValue(excel_cn_en_hum[lang].TrimEnd(':') + " %)");
                    data_sheet.GetRow(row_no).GetCell(4).SetCellValue(excel_cn_en_event[lang].TrimEnd(':'));
                }
                else
                {
                    data_sheet.GetRow(row_no).GetCell(3).SetCellValue(excel_cn_en_event[lang].TrimEnd(':'));
                }
                // Readings are written as text cells: date and time as read, values to one
                // decimal, and the marker text last.
                for (int i = 0; i < list_middle.Count; i++)
                {
                    row_no++;
                    data_sheet.GetRow(row_no).GetCell(0).SetCellValue(list_middle[i].date);
                    data_sheet.GetRow(row_no).GetCell(1).SetCellValue(list_middle[i].time);
                    data_sheet.GetRow(row_no).GetCell(2).SetCellValue(list_middle[i].temp.ToString("0.0"));
                    // The event goes to column 3 for temperature loggers and to column 4 when
                    // humidity takes column 3.
                    HSSFCell event_cell = (HSSFCell)data_sheet.GetRow(row_no).GetCell(3);
                    if (hum_flag == 1)
                    {
                        data_sheet.GetRow(row_no).GetCell(3).SetCellValue(list_middle[i].hum.ToString("0.0"));
                        event_cell = (HSSFCell)data_sheet.GetRow(row_no).GetCell(4);
                    }
                    event_cell.SetCellValue(list_middle[i].marked);
                }

                // Put the graph picture on the second sheet
                byte[] picture_bytes = new byte[stream_pic.Length];
                // The PNG from creat_graph is copied out of stream_pic and added to the workbook.
                // It is anchored at the graph sheet's top-left cell, and Resize sets it to the
                // image's own size.
                stream_pic.Seek(0, SeekOrigin.Begin);
                stream_pic.Read(picture_bytes, 0, picture_bytes.Length);
                int picture_index = workbook.AddPicture(picture_bytes, NPOI.SS.UserModel.PictureType.PNG);
                HSSFPatriarch patriarch = (HSSFPatriarch)graph_sheet.CreateDrawingPatriarch();
                HSSFClientAnchor anchor = new HSSFClientAnchor(0, 0, 0, 0, 0, 0, 0, 0);
                HSSFPicture picture = (HSSFPicture)patriarch.CreatePicture(anchor, picture_index);
                picture.Resize();
                // The workbook is written only after every cell is set.
                workbook.Write(xls_stream);
                xls_stream.Close();

                // The notice gives both file names under one base with ".xls|pdf"; the hand cursor
                // and underline mark it as clickable.
                label_notice.Text = label_notice_str[lang] + new_all.serial_number + time_suffix + ".xls|pdf";
                label_notice.Cursor = Cursors.Hand;
                label_notice.Font = new System.Drawing.Font(label_notice.Font.Name, label_notice.Font.Size, System.Drawing.FontStyle.Underline);
                // Enables label_notice_Click to open the folder of the reports.
                file_is_created_B = true;
            }
            catch (Exception ex)
            {
                // A save that stops half way leaves neither file open
                pdf_stream?.Close();
                xls_stream?.Close();
                MessageBox.Show(file_error[main_form.worldwide_index]);
                // The full exception text follows the general message.
                MessageBox.Show(ex.ToString());
            }
        }

        // Formats a time as year/month/day hour:minute:second for the PDF
        private static string pdf_time_text(DateTime time, int year_base)
        {
            // year_base 0 keeps the four-digit year; 2000 leaves two digits for years from 2000 to
            // 2099.
            return (time.Year - year_base).ToString("00") + "/" + time.Month.ToString("00") + "/" + time.Day.ToString("00") + " "
                + time.Hour.ToString("00") + ":" + time.Minute.ToString("00") + ":" + time.Second.ToString("00");
        }

        // Allow time text for the PDF alarm table, localized in Chinese
        private string alarm_delay_text(string delay, string type)
        {
            // Index 0 selects Chinese. Only the Sin or Cum word is replaced; the number and unit
            // stay as read.
            if (main_form.worldwide_index == 0)
            {
                if (type == "Sin")
                    return delay.Replace("Sin", "连续");
                return delay.Replace("Cum", "累积");
            }
            return delay;
        }

        // Draws the ALARM / OK box in the top right corner of the PDF
        private void draw_status_box(PdfContentByte content, PdfContentByte text, BaseFont base_font, bool alarm)
        {
            // A 40 point frame at the top right of the current page. The alarm case draws a red
            // cross and the other case a green check, then a thick white band across the symbol on
            // which the word is printed.
            content.SetLineWidth(0.5f);
            content.SetLineDash(3f, 0f, 0f);
            content.SetColorStroke(iTextSharp.text.BaseColor.Black);
            content.Rectangle(469f, 752f, 40f, 40f);
            content.Stroke();
            if (alarm)
            {
                content.SetLineWidth(4f);
                content.SetLineDash(3f, 0f, 0f);
                content.SetColorStroke(iTextSharp.text.BaseColor.Red);
                content.MoveTo(475f, 758f);
                content.LineTo(503f, 786f);
                content.MoveTo(475f, 786f);
                content.LineTo(503f, 758f);
                content.Stroke();
                content.SetLineWidth(9f);
                content.SetColorStroke(iTextSharp.text.BaseColor.White);
                content.MoveTo(473f, 772f);
                content.LineTo(508f, 772f);
                content.Stroke();
                text.BeginText();
                text.SetFontAndSize(base_font, 8f);
                text.SetColorFill(iTextSharp.text.BaseColor.Red);
                text.SetTextMatrix(479f, 769f);
                text.ShowText("ALARM");
                text.EndText();
            }
            else
            {
                content.SetLineWidth(4f);
                content.SetLineDash(3f, 0f, 0f);
                content.SetRgbColorStroke(0, 200, 18);
                content.MoveTo(472f, 775f);
                content.LineTo(485f, 760f);
                content.LineTo(503f, 788f);
                content.Stroke();
                content.SetLineWidth(9f);
                content.SetColorStroke(iTextSharp.text.BaseColor.White);
                content.MoveTo(473f, 768f);
                content.LineTo(508f, 768f);
                content.Stroke();
                text.BeginText();
                text.SetFontAndSize(base_font, 8f);
                text.SetRgbColorFill(0, 200, 18);
                text.SetTextMatrix(481f, 765f);
                text.ShowText("OK");
                text.EndText();
            }
        }

        private void panel_drop_DragEnter(object sender, DragEventArgs e)
        {
        }

        private void panel_drop_DragDrop(object sender, DragEventArgs e)
        {
        }

        /// <summary>
        /// Applies the chosen language to the captions. Clearing the notice and file_is_created_B
        /// stops the label from opening a folder until a save succeeds.
        /// </summary>
        private void detail_data_Load(object sender, EventArgs e)
        {
            groupBox_info.Text = groupBox_info_cn_en[main_form.worldwide_index];
            label_serial.Text = label_serial_cn_en[main_form.worldwide_index];
            label_highest.Text = label_highest_cn_en[main_form.worldwide_index];
            label_lowest.Text = label_lowest_cn_en[main_form.worldwide_index];
            label_average_temp.Text = label_average_cn_en[main_form.worldwide_index];
            label_start.Text = label_start_time_cn_en[main_form.worldwide_index];
            label_stop.Text = label_stop_time_cn_en[main_form.worldwide_index];
            save_button.Text = save_button_cn_en[main_form.worldwide_index];
            groupBox2.Text = groupbox_graph_cn_en[main_form.worldwide_index];
            label_notice.Text = "";
            label_notice.Cursor = Cursors.Default;
            label_notice.Font = new System.Drawing.Font(label_notice.Font.Name, label_notice.Font.Size, System.Drawing.FontStyle.Regular);
            file_is_created_B = false;
            label_tuofang.Text = file_here[main_form.worldwide_index];
        }

        // Drag-and-drop of a CSV file
        private void panel_drop_youxiao_DragDrop(object sender, DragEventArgs e)
        {
            // All dropped paths are appended to listBox1, but only the first one is parsed.
            string[] files = (string[])e.Data.GetData(DataFormats.FileDrop);
            listBox1.Items.AddRange(files);
            file_path_all = files[0];
            // After a failed parse the notice is cleared and opening the folder is disabled.
            if (get_csv_file(file_path_all) == 0)
            {
                label_notice.Text = "";
                label_notice.Cursor = Cursors.Default;
                label_notice.Font = new System.Drawing.Font(label_notice.Font.Name, label_notice.Font.Size, System.Drawing.FontStyle.Regular);
                file_is_created_B = false;
                MessageBox.Show(file_error[main_form.worldwide_index]);
                return;
            }

            // Both flags are raised before the pickers are moved, so each ValueChanged handler
            // swallows its change instead of calling temp_update while only one picker has been
            // updated.
            new_file_droped_H_B = true;
            new_file_droped_L_B = true;
            // The summary shows the file's own header statistics, not values computed from the
            // readings.
            label_serial.Text = label_serial_cn_en[main_form.worldwide_index] + origal_all.serial_number;
            if (hum_flag == 1)
            {
                label_highest.Text = label_highest_cn_en[main_form.worldwide_index] + origal_all.highest_temp + origal_all.temp_unit_c_f + "  " + origal_all.highest_hum + "%";
                label_lowest.Text = label_lowest_cn_en[main_form.worldwide_index] + origal_all.lowest_temp + origal_all.temp_unit_c_f + "  " + origal_all.lowest_hum + "%";
                label_average_temp.Text = label_average_cn_en[main_form.worldwide_index] + origal_all.average_temp + origal_all.temp_unit_c_f + "  " + origal_all.average_hum + "%";
            }
            else
            {
                label_highest.Text = label_highest_cn_en[main_form.worldwide_index] + origal_all.highest_temp + origal_all.temp_unit_c_f;
                label_lowest.Text = label_lowest_cn_en[main_form.worldwide_index] + origal_all.lowest_temp + origal_all.temp_unit_c_f;
                label_average_temp.Text = label_average_cn_en[main_form.worldwide_index] + origal_all.average_temp + origal_all.temp_unit_c_f;
            }
            // The pickers move to the first and last reading; a file with no readings leaves them
            // unchanged.
            if (list_all.Count > 0)
            {
                start_dateTimePicker.Value = Convert.ToDateTime(list_all[0].date + " " + list_all[0].time);
                stop_dateTimePicker.Value = Convert.ToDateTime(list_all[list_all.Count - 1].date + " " + list_all[list_all.Count - 1].time);
            }
            // A picker already at its value raised no ValueChanged, so its flag is cleared here
            new_file_droped_H_B = false;
            new_file_droped_L_B = false;
            // The notice shows the loaded path and is not clickable until a save.
            label_notice.Text = file_path_all;
            label_notice.Cursor = Cursors.Default;
            label_notice.Font = new System.Drawing.Font(label_notice.Font.Name, label_notice.Font.Size, System.Drawing.FontStyle.Regular);
            file_is_created_B = false;
            // The whole file is shown: list_middle and list_all are now the same list and new_all
            // the same object as origal_all, so later writes through new_all also change
            // origal_all.
            list_middle = list_all;
            new_all = origal_all;
            // update_param_graph takes Max and Min and indexes the first reading, so it needs at
            // least one reading in the list.
            update_param_graph(list_all);
        }

        private void panel_drop_youxiao_DragEnter(object sender, DragEventArgs e)
        {
            // Any file drop shows the move cursor; whether the file can be read is decided by
            // get_csv_file on drop.
            if (e.Data.GetDataPresent(DataFormats.FileDrop))
            {
                e.Effect = DragDropEffects.Move;
            }
            else
            {
                e.Effect = DragDropEffects.None;
            }
        }

        private void panel_drop_youxiao_Paint(object sender, PaintEventArgs e)
        {
        }

        private void panel_drop_youxiao_Click(object sender, EventArgs e)
        {
        }

        // Opens the folder the reports were saved in, the working directory
        private void label_notice_Click(object sender, EventArgs e)
        {
            // The reports are written under relative names, so they are in the working directory.
            string path = Directory.GetCurrentDirectory();
            // Opens it only after a save in this form has succeeded.
            if (file_is_created_B)
            {
                // Passes the folder path to Process.Start.
                Process.Start(path);
            }
        }

        // Method to handle start and stop time changes
        private void start_dateTimePicker_ValueChanged(object sender, EventArgs e)
        {
            // A change made by the drop handler is consumed once by clearing the flag; any later
            // change re-filters.
            if (!new_file_droped_L_B)
            {
                temp_update();
            }
            else
            {
                new_file_droped_L_B = false;
            }
        }

        private void stop_dateTimePicker_ValueChanged(object sender, EventArgs e)
        {
            if (!new_file_droped_H_B)
            {
                temp_update();
            }
            else
            {
                new_file_droped_H_B = false;
            }
        }

        // Method to update the data based on selected time range
        public void temp_update()
        {
            // Reads both pickers, parses the file again and recomputes only the on-screen
            // statistics and graph. Alarms and MKT are computed only by save.
            DateTime start_dt_time = DateTime.Parse(start_dateTimePicker.Text);
            DateTime stop_dt_time = DateTime.Parse(stop_dateTimePicker.Text);
            try
            {
                if (get_csv_file(file_path_all) == 0)
                {
                    MessageBox.Show(file_error[main_form.worldwide_index]);
                    return;
                }

                // Filter data based on time
                list_middle = list_all.Where(p => p.dt.Ticks >= start_dt_time.Ticks && p.dt.Ticks <= stop_dt_time.Ticks).ToList();

                // An empty range shows "--" and keeps the previous graph, because
                // update_param_graph is not reached.
                if (list_middle.Count == 0)
                {
                    label_highest.Text = label_highest_cn_en[main_form.worldwide_index] + "--";
                    label_lowest.Text = label_lowest_cn_en[main_form.worldwide_index] + "--";
                    label_average_temp.Text = label_average_cn_en[main_form.worldwide_index] + "--";
                    label_notice.Text = select_time_error[main_form.worldwide_index];
                    return;
                }
                label_notice.Text = file_path_all;

                // Update highest, lowest and average values
                new_all.temp_unit_c_f = origal_all.temp_unit_c_f;
                // Averages here always come from the range, while save reuses the file's averages
                // when the range holds every reading.
                new_all.highest_temp = list_middle.Max(p => p.temp).ToString("0.0");
                new_all.lowest_temp = list_middle.Min(p => p.temp).ToString("0.0");
                new_all.average_temp = list_middle.Average(p => p.temp).ToString("0.0");
                if (hum_flag == 1)
                {
                    new_all.highest_hum = list_middle.Max(p => p.hum).ToString("0.0");
                    new_all.lowest_hum = list_middle.Min(p => p.hum).ToString("0.0");
                    new_all.average_hum = list_middle.Average(p => p.hum).ToString("0.0");
                }
                // Limits come from the fresh parse, so the graph scale stretches to include them.
                new_all.th_temp_alarm_rang_high = origal_all.th_temp_alarm_rang_high;
                new_all.th_temp_alarm_rang_low = origal_all.th_temp_alarm_rang_low;
                if (hum_flag == 1)
                {
                    new_all.th_hum_alarm_rang_high = origal_all.th_hum_alarm_rang_high;
                    new_all.th_hum_alarm_rang_low = origal_all.th_hum_alarm_rang_low;
                }

                if (hum_flag == 1)
                {
                    label_highest.Text = label_highest_cn_en[main_form.worldwide_index] + new_all.highest_temp + new_all.temp_unit_c_f + "  " + new_all.highest_hum + "%";
                    label_lowest.Text = label_lowest_cn_en[main_form.worldwide_index] + new_all.lowest_temp + new_all.temp_unit_c_f + "  " + new_all.lowest_hum + "%";
                    label_average_temp.Text = label_average_cn_en[main_form.worldwide_index] + new_all.average_temp + new_all.temp_unit_c_f + "  " + new_all.average_hum + "%";
                }
                else
                {
                    label_highest.Text = label_highest_cn_en[main_form.worldwide_index] + new_all.highest_temp + new_all.temp_unit_c_f;
                    label_lowest.Text = label_lowest_cn_en[main_form.worldwide_index] + new_all.lowest_temp + new_all.temp_unit_c_f;
                    label_average_temp.Text = label_average_cn_en[main_form.worldwide_index] + new_all.average_temp + new_all.temp_unit_c_f;
                }

                update_param_graph(list_middle);
            }
            catch (Exception e)
            {
                // Shows the raw exception; labels keep whatever was set before the failure.
                MessageBox.Show(e.ToString());
            }
        }

        // Method to update graph parameters
        public void update_param_graph(List<csv_file> list)
        {
            // Calculate max and min temperatures for the graph
            double max_temp = list.Max(p => p.temp);
            // Uses the same scale rule as the PDF graph in save, stores the result in the graph
            // fields and repaints. The list must not be empty.
            double min_temp = list.Min(p => p.temp);

            // Adjust graph ranges based on alarm settings
            if (max_temp < new_all.th_temp_alarm_rang_high)
                max_temp = new_all.th_temp_alarm_rang_high;

            if (min_temp > new_all.th_temp_alarm_rang_low)
                min_temp = new_all.th_temp_alarm_rang_low;

            // With readings 18.7 to 25.3 and limits 20 and 24, nothing is stretched: step
            // (int)(6.6 / 10 + 2) = 2, bottom floor(18.7) − 2 = 16, top 36.
            int interval = (int)((max_temp - min_temp) / 10 + 2);
            min_temp = Math.Floor(min_temp) - 2;
            max_temp = min_temp + 10 * interval;

            DateTime first_time = DateTime.Parse(list[0].date + " " + list[0].time);
            DateTime last_time = DateTime.Parse(list[list.Count - 1].date + " " + list[list.Count - 1].time);
            // A span of 10 hours gives a step of one hour between the eleven time labels.
            long tick_step = (last_time.Ticks - first_time.Ticks) / 10;

            // Set graph parameters
            max_temp_graph = max_temp;
            min_temp_graph = min_temp;
            interval_graph = interval;
            date1_graph = first_time;
            date2_graph = last_time;
            date1_date2_ticks = tick_step;
            // Humidity uses a fixed 0 to 100 scale in steps of 10, so its labels read 100, 90, ...
            // 0.
            if (hum_flag == 1)
            {
                max_hum_graph = 100;
                min_hum_graph = 0;
                interval_hum_graph = 10;
            }

            pictureBox_graph.Refresh(); // Refresh the picture box to replot the graph
        }

        private void start_dateTimePicker_MouseUp(object sender, MouseEventArgs e)
        {
        }

        private void start_dateTimePicker_MouseDown(object sender, MouseEventArgs e)
        {
        }

        private void pictureBox_graph_Click(object sender, EventArgs e)
        {
        }

        private void title_textBox_TextChanged(object sender, EventArgs e)
        {
        }
    }
}
