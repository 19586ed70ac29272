/*
 * Reads a logger's CSV export into memory for the detail form. get_csv_file makes one pass over
 * the file: every line before the "Date" row is a label/value pair that fills origal_all, and
 * every line after it becomes a csv_file in list_all. The delimiter and the humidity layout are
 * fixed by the first header lines and kept in fenhao_douhao and hum_flag for the rest of that
 * pass. The form's graph and report methods then filter list_all into list_middle and build
 * new_all from it. sec_to_time and parse_allow_time_sec convert between second counts and the
 * short duration text used in the files and reports.
 */
using System;
using System.Collections.Generic;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using iTextSharp.text;
using iTextSharp.text.pdf;
using NPOI.HSSF.UserModel;

namespace datalogger
{
    public partial class detail_data : Form
    {
        // Class representing a row in the CSV file
        public class csv_file
        {
            /// <summary>
            /// Date and time are kept as the text read from the file, so the Excel export can write
            /// them back unchanged.
            /// </summary>
            public string date { get; set; }
            public string time { get; set; }
            /// <summary>
            /// Read with Convert.ToSingle and widened to double, so the value carries float
            /// precision; the reports format it to one decimal.
            /// </summary>
            public double temp { get; set; }
            /// <summary>
            /// 0 for every reading of a temperature-only logger, because the parser passes 0 when
            /// hum_flag is 0.
            /// </summary>
            public double hum { get; set; }
            /// <summary>
            /// An empty string means the reading is unmarked. Any other text counts as a mark in
            /// the graph, the PDF and the Excel export.
            /// </summary>
            public string marked { get; set; }
            /// <summary>
            /// Parsed timestamp. The save and temp_update filters compare its Ticks against the two
            /// picker values.
            /// </summary>
            public DateTime dt { get; set; }

            /// <summary>
            /// dt is parsed with Convert.ToDateTime under the current culture. A date or time it
            /// cannot read throws out of the constructor, and the catch in get_csv_file then fails
            /// the whole read.
            /// </summary>
            public csv_file(string date, string time, double temp, double hum, string marked)
            {
                this.date = date;
                this.time = time;
                this.temp = temp;
                this.hum = hum;
                this.marked = marked;
                this.dt = Convert.ToDateTime(date + " " + time);
            }
        }

        // Class representing the details of the logger
        public class detail
        {
            // Config values
            public string serial_number, time_zone, data_points, temp_unit, temp_unit_c_f;
            /// <summary>
            /// Interval text as read, in the "5min" or "1h" form. log_interval_sec holds the same
            /// value in seconds and is the divisor for alarm run lengths and the multiplier for
            /// every reported duration.
            /// </summary>
            public string start_delay, log_interval;
            public double log_interval_sec;

            /// <summary>
            /// log_duration is copied from the file; recorder_time is computed from the selected
            /// readings when saving.
            /// </summary>
            public string log_duration, recorder_time;
            public string stop_mode;

            // Temp Alarm settings
            public string th_temp_alarm_str;
            /// <summary>
            /// When the file has no temperature alarm, save replaces these with the highest and
            /// lowest selected readings, so the graph-scale stretch that includes the limits has no
            /// effect.
            /// </summary>
            public double th_temp_alarm_rang_low, th_temp_alarm_rang_high;
            /// <summary>
            /// Allowed out-of-range time in seconds. Divided by log_interval_sec it gives the
            /// number of readings a run must reach before save counts a violation.
            /// </summary>
            public double th_temp_alarm_allow_time_sec;
            /// <summary>
            /// th_temp_alarm_str is "Yes" or "N/A" and gates every alarm step. th_temp_alarm_type
            /// is "Sin" or "Cum" when an alarm is set and "N/A" otherwise.
            /// </summary>
            public string th_temp_alarm_delay, th_temp_alarm_type, th_temp_alarm_status;
            /// <summary>
            /// Each status is "OK" or "ALARM". Save resets all of them before evaluating the
            /// selected readings.
            /// </summary>
            public string th_temp_low_alarm_status, th_temp_high_alarm_status;
            /// <summary>
            /// Totals are duration text from sec_to_time. First trip times hold the date and time
            /// of the reading that completed the first violation, or "N/A".
            /// </summary>
            public string th_temp_low_alarm_total_time;
            public double th_temp_low_alarm_nums;
            public string th_temp_low_first_trip_time;
            public string th_temp_high_alarm_total_time;
            public double th_temp_high_alarm_nums;
            public string th_temp_high_first_trip_time;

            // Humidity Alarm settings
            public string th_hum_alarm_str;
            /// <summary>
            /// Humidity limits in percent. The low limit is parsed from the text before the first
            /// '%' and the high limit from exactly three characters after '~'.
            /// </summary>
            public double th_hum_alarm_rang_low, th_hum_alarm_rang_high;
            public double th_hum_alarm_allow_time_sec;
            /// <summary>
            /// These fields have the same roles as the temperature alarm fields. They are filled
            /// from the humidity alarm row and evaluated in a separate pass.
            /// </summary>
            public string th_hum_alarm_delay, th_hum_alarm_type, th_hum_alarm_status;
            public string th_hum_low_alarm_status, th_hum_high_alarm_status;
            public string th_hum_low_alarm_total_time;
            public double th_hum_low_alarm_nums;
            public string th_hum_low_first_trip_time;
            public string th_hum_high_alarm_total_time;
            public double th_hum_high_alarm_nums;
            public string th_hum_high_first_trip_time;

            /// <summary>
            /// Free text from the trip information row. It is cleared at the start of each parse,
            /// so a file without the row shows nothing.
            /// </summary>
            public string trip_info;
            /// <summary>
            /// Statistics are kept as text. Values read from the file stay as the file wrote them;
            /// values computed by save or temp_update are formatted to one decimal.
            /// </summary>
            public string highest_temp, lowest_temp, average_temp, mkt_temp;
            /// <summary>
            /// Humidity statistics read from the file lose their last character and are
            /// re-formatted to one decimal.
            /// </summary>
            public string highest_hum, lowest_hum, average_hum;

            // Marker data
            public int mark_nums;
            /// <summary>
            /// Up to eight marked readings, stored as "date time temp" or "date time temp hum".
            /// mark_nums counts the filled slots, and get_csv_file stops adding at eight.
            /// </summary>
            public string[] mark = new string[8];
        }

        // Control Flags
        public bool file_is_created_B, new_file_droped_H_B, new_file_droped_L_B, graph_update_B;

        // Graph variables
        public double max_temp_graph, min_temp_graph;
        /// <summary>
        /// Bounds of the humidity axis. Save and update_param_graph set them to 0 and 100.
        /// </summary>
        public double max_hum_graph, min_hum_graph;
        /// <summary>
        /// Step between the eleven y-axis labels. Only interval_hum_graph has an initializer, so
        /// interval_graph is 0 until a scale is computed.
        /// </summary>
        public int interval_graph, interval_hum_graph = 10;
        /// <summary>
        /// First and last plotted times. The drawing code uses only date1_graph plus multiples of
        /// date1_date2_ticks.
        /// </summary>
        public DateTime date1_graph, date2_graph;
        /// <summary>
        /// One tenth of the plotted time span in ticks, the spacing of the eleven time labels; a 10
        /// hour span gives a 1 hour step.
        /// </summary>
        public long date1_date2_ticks;

        // Graphical components
        public MemoryStream stream_pic = new MemoryStream();

        // Bi-lingual support variables
        public const string serial_number_str = "Serial Number", serial_number_str_cn = "序列号";
        /// <summary>
        /// Each pair is compared with the first field of a header line, so header rows are
        /// recognized in either language.
        /// </summary>
        public const string time_zone_str = "Time Zone", time_zone_str_cn = "时区";
        public const string data_points_str = "Data Points", data_points_str_cn = "数据点数";
        public const string temp_unit_str = "Temp Unit", temp_unit_str_cn = "温度单位";
        public const string start_delay_str = "Start Delay", start_delay_str_cn = "启动延时";
        public const string log_interval_str = "Log Interval", log_interval_str_cn = "记录间隔";
        public const string log_duration_str = "Log Duration", log_duration_str_cn = "记录时长";

        /// <summary>
        /// Alarm rows carry the range in field 1, the allow time and type in field 2 and the status
        /// in field 3.
        /// </summary>
        public const string temp_alarm_str = "Temp alarm Range/Allow time/Alarm status";
        public const string temp_alarm_str_cn = "报警范围/允许时长/状态";
        public const string hum_alarm_str = "Humidity alarm Range/Allow time/Alarm status";
        public const string hum_alarm_str_cn = "报警范围/允许时长/状态";

        /// <summary>
        /// Three spellings are accepted for the trip information row.
        /// </summary>
        public const string trip_info_str = "Trip Information", trip_info_str1 = "Trip Info", trip_info_str_cn = "追溯信息";
        public const string highest_temp_str = "Highest Temp/", highest_temp_str_cn = "最高温度";
        public const string lowest_temp_str = "Lowest Temp", lowest_temp_str_cn = "最低温度";
        public const string averagr_temp_str = "Average Temp", averagr_temp_str_cn = "平均温度";

        /// <summary>
        /// Humidity loggers write combined rows. Field 1 holds the temperature and field 2 the
        /// humidity followed by one trailing character.
        /// </summary>
        public const string highest_temp_hum_str = "Highest Temp/Humidity", highest_temp_hum_str_cn = "最高温度/湿度";
        public const string lowest_temp_hum_str = "Lowest Temp/Humidity", lowest_temp_hum_str_cn = "最低温度/湿度";
        public const string averagr_temp_hum_str = "Average Temp/Humidity", averagr_temp_hum_str_cn = "平均温度/湿度";
        public const string mkt_temp_str = "MKT", mkt_temp_str_cn = "平均动力学温度";

        /// <summary>
        /// When this row's label is matched, every later non-blank line is read as a reading.
        /// </summary>
        public const string date_time_temp_events_str = "Date", date_time_temp_events_str_cn = "日期";

        // PDF document strings
        public string[] pdf_cn_en_data_report = { "温度数据报告", "Data Logger Report" };
        public string[] pdf_cn_en_create_date = { "创建日期:", "Report Creation Time:" };
        public string[] pdf_cn_en_config_msg = { "配置信息", "Device Information" };
        public string[] pdf_cn_en_serial_number = { "序列号:", "Serial Number:" };
        public string[] pdf_cn_en_log_interval = { "记录间隔:", "Log Interval:" };
        public string[] pdf_cn_en_start_delay = { "启动延时:", "Start Delay:" };
        public string[] pdf_cn_en_log_summary = { "记录概要", "Logging Summary" };
        public string[] pdf_cn_en_max = { "最高:", "Highest:" };
        public string[] pdf_cn_en_min = { "最低:", "Lowest:" };
        public string[] pdf_cn_en_avg = { "平均:", "Average:" };
        public string[] pdf_cn_en_first_log = { "启动时间:", "Start Time:" };
        public string[] pdf_cn_en_last_log = { "停止时间:", "Stop Time:" };
        public string[] pdf_cn_en_record_len = { "记录时长:", "Duration Time:" };
        public string[] pdf_cn_en_data_points = { "数据点数:", "Data Points:" };
        public string[] pdf_cn_en_stop_mode = { "停止模式:", "Stop Mode:" };
        public string[] pdf_cn_en_stop_mode1 = { "手动", "Manual" };
        public string[] pdf_cn_en_mark_event = { "标记事件:", "Marked Events:" };
        public string[] pdf_cn_en_alarm = { "报警", "Alarm Zones" };
        public string[] pdf_cn_en_alarm_time_len = { "总时长", "Total Time" };
        public string[] pdf_cn_en_alarm_allow_time_len = { "允许时长", "Allow Time" };
        public string[] pdf_cn_en_alarm_up_times = { " 超温次数", "No. of violation" };
        public string[] pdf_cn_en_alarm_first_triggered = { "首次触发", "First Triggered" };
        public string[] pdf_cn_en_alarm_status = { "状态", "Status" };
        public string[] pdf_cn_en_high = { "高>:", "High>:" };
        public string[] pdf_cn_en_low = { "低<:", "Low <:" };
        public string[] pdf_cn_en_sin = { "连续:", "Sin" };
        public string[] pdf_cn_en_cum = { "累积:", "Cum:" };
        public string[] pdf_cn_en_trip_info = { "追溯信息", "Trip Information" };
        public string[] pdf_cn_en_date_time = { "日期/时间", "Date/Time" };
        public string[] pdf_cn_en_company = { "", "" };
        public string[] pdf_cn_en_date = { " 日期    时间     ", "  Date   Time     " };
        public string[] pdf_cn_en_hum_date = { "日期  时间   ", " Date  Time   " };

        // EXCEL document strings
        public string[] excel_cn_en_utc = { "时区", "Time zone" };
        public string[] excel_cn_en_unit = { "温度单位", "Unit" };
        public string[] excel_cn_en_alarm = { "报警范围/允许时长/状态", "Alarm range/Allow time/Status" };
        public string[] excel_cn_en_max_temp = { "最高温度", "Highest Temp" };
        public string[] excel_cn_en_min_temp = { "最低温度", "Lowest Temp" };
        public string[] excel_cn_en_avg_temp = { "平均温度", "Average Temp" };
        public string[] excel_cn_en_mkt_temp = { "平均动力学温度", "MKT" };
        public string[] excel_cn_en_date = { "日期", "Date" };
        /// <summary>
        /// The parenthesis is left open here; save closes it after appending a space and the time
        /// zone.
        /// </summary>
        public string[] excel_cn_en_time = { "时间(24小时", "Time(24hr" };
        /// <summary>
        /// The temperature and humidity titles are also completed in save, with the unit text and
        /// ")".
        /// </summary>
        public string[] excel_cn_en_temp = { "温度(", "Temperature(" };
        public string[] excel_cn_en_hum = { "湿度(", "Humidity(" };
        public string[] excel_cn_en_event = { "标记事件", "Events" };
        public string[] excel_cn_en_minute = { "分钟", " min" };
        public string[] excel_cn_en_alarm_set = { "N/A", " N/A" };

        // Notice/Error messages
        public string[] file_error = { "注意:保存异常，csv文件不合法或被占用!", "Notice: Save error, csv file is illegal or occupied!" };
        public string[] file_here = { "csv文件拖放到此处", "csv file here." };
        public string[] select_time_error = { "所选的时间范围内没有数据", "No Data" };
        public string[] label_notice_str = { "保存成功,", "Success," };
        public string[] notice_str = { "通知", "Notice" };
        public string[] no_font_notice_error = { "系统缺少simhei.ttf字体", "No simhei.ttf font." };

        // Variables for Presenting File Data
        public detail origal_all = new detail();
        /// <summary>
        /// Values for the selected time range, rebuilt by save and temp_update. After a drop it is
        /// set to the same object as origal_all.
        /// </summary>
        public detail new_all = new detail();
        /// <summary>
        /// Every reading of the last parsed file, in file order. It is cleared at the start of each
        /// parse.
        /// </summary>
        List<csv_file> list_all = new List<csv_file>();
        /// <summary>
        /// Readings inside the picker range, inclusive at both ends. The graph and report code
        /// indexes its first and last element, so it must hold at least one reading when they run.
        /// </summary>
        List<csv_file> list_middle = new List<csv_file>();
        /// <summary>
        /// Path of the last dropped file. Save and temp_update parse it again each time, so they
        /// see the file's current contents.
        /// </summary>
        string file_path_all = "";

        // UI strings
        public string[] groupBox_info_cn_en = { "信息", "Information" };
        public string[] label_serial_cn_en = { "序列号: ", "Serial Number: " };
        public string[] label_highest_cn_en = { "最高: ", "Highest: " };
        public string[] label_lowest_cn_en = { "最低: ", "Lowest: " };
        public string[] label_average_cn_en = { "平均: ", "Average: " };
        public string[] label_start_time_cn_en = { "起始时间:", "Start Time:" };
        public string[] label_stop_time_cn_en = { "结束时间:", "Stop Time:" };
        public string[] save_button_cn_en = { "保存", "SAVE" };
        public string[] label_tuofang_cn_en = { "csv文件拖放到此处", "Drag and drop csv files here" };
        public string[] groupbox_graph_cn_en = { "图形", "Picture" };

        // Variables for CSV File Handling
        private StreamReader sr_all;

        // Log Type
        public int hum_flag = 0; // 0: Temperature only, 1: Temperature and Humidity

        // CSV delimiter
        public int fenhao_douhao = 0;

        public detail_data()
        {
            InitializeComponent();
        }

        // Method to read data from a CSV file and populate the data structures
        public int get_csv_file(string file_path)
        {
            // 0 while header lines are read, 1 once the "Date" row has been seen.
            int getting_row_bool = 0;
            // Only mark_nums and trip_info are reset here. Every other header field keeps the
            // previous file's value unless this file has the matching row.
            list_all.Clear();
            origal_all.mark_nums = 0;
            // A file without a trip information line keeps none of the last file's
            origal_all.trip_info = "";

            // Delimiter state: 0 undetected, 1 semicolon, 2 comma. It is reset so each file is
            // detected afresh.
            fenhao_douhao = 0;

            // A missing file skips parsing and still returns 1, leaving list_all empty.
            if (File.Exists(file_path))
            {
                try
                {
                    // The reader is kept in sr_all so the catch can dispose it when a line fails
                    // to parse.
                    sr_all = new StreamReader(file_path, Encoding.Default);
                    while (!sr_all.EndOfStream)
                    {
                        string m;
                        string[] data;
                        string line = sr_all.ReadLine();
                        // Blank lines are skipped in both the header and the reading section.
                        if (line == "") continue;

                        if (getting_row_bool == 0)
                        {
                            // The first non-blank line decides the delimiter. If its comma-split
                            // first field is a serial number label, the file is comma separated;
                            // otherwise semicolons are assumed.
                            if (fenhao_douhao == 0)
                            {
                                m = line.Split(',')[0];
                                fenhao_douhao = (m == serial_number_str || m == serial_number_str_cn) ? 2 : 1;
                            }

                            // m is the text before the first delimiter. A header line without one
                            // makes IndexOf return -1, Substring throws and the whole read fails.
                            if (fenhao_douhao == 1)
                            {
                                m = line.Substring(0, line.IndexOf(";"));
                                data = line.Split(';');
                            }
                            else
                            {
                                m = line.Substring(0, line.IndexOf(","));
                                data = line.Split(',');
                            }

                            // Parse metadata (serial number, log interval, alarms, etc.)
                            if (m == serial_number_str || m == serial_number_str_cn)
                            {
                                // A serial number starting with 'H' selects the humidity column
                                // layout for all later rows, graphs and reports. An empty serial
                                // makes the index throw.
                                origal_all.serial_number = data[1];
                                hum_flag = (origal_all.serial_number[0] == 'H') ? 1 : 0;
                            }
                            else if (m == time_zone_str || m == time_zone_str_cn)
                            {
                                origal_all.time_zone = data[1];
                            }
                            else if (m == data_points_str || m == data_points_str_cn)
                            {
                                origal_all.data_points = data[1];
                            }
                            else if (m == temp_unit_str || m == temp_unit_str_cn)
                            {
                                origal_all.temp_unit = data[1];
                                // "Celsius" or "°C" maps to ℃; any other unit text maps to ℉.
                                if (origal_all.temp_unit == "Celsius" || origal_all.temp_unit == "°C")
                                    origal_all.temp_unit_c_f = "℃";
                                else
                                    origal_all.temp_unit_c_f = "℉";
                            }
                            else if (m == start_delay_str || m == start_delay_str_cn)
                            {
                                origal_all.start_delay = data[1];
                            }
                            else if (m == log_interval_str || m == log_interval_str_cn)
                            {
                                // Without "min" the interval is read as hours: "2h" gives 7200 s
                                // and "5min" gives 300 s. Text containing neither makes IndexOf
                                // return -1 and Substring throw.
                                origal_all.log_interval = data[1];
                                if (origal_all.log_interval.IndexOf("min") == -1)
                                    origal_all.log_interval_sec = Convert.ToDouble(data[1].Substring(0, data[1].IndexOf('h'))) * 3600;
                                else
                                    origal_all.log_interval_sec = Convert.ToDouble(data[1].Substring(0, data[1].IndexOf("min"))) * 60;
                            }
                            else if (m == log_duration_str || m == log_duration_str_cn)
                            {
                                origal_all.log_duration = data[1];
                            }
                            else if (m == temp_alarm_str || m == temp_alarm_str_cn)
                            {
                                // "N/A" disables the alarm and leaves the stored limits as they
                                // were.
                                if (data[1] == "N/A")
                                {
                                    origal_all.th_temp_alarm_str = "N/A";
                                    origal_all.th_temp_alarm_type = "N/A";
                                }
                                else
                                {
                                    origal_all.th_temp_alarm_str = "Yes";
                                    // Field 1 is split at '~' into low and high: "2~8" gives 2 and
                                    // 8.
                                    origal_all.th_temp_alarm_rang_low = Convert.ToDouble(data[1].Substring(0, data[1].IndexOf('~')));
                                    origal_all.th_temp_alarm_rang_high = Convert.ToDouble(data[1].Substring(data[1].IndexOf('~') + 1));
                                    origal_all.th_temp_alarm_delay = data[2];
                                    origal_all.th_temp_alarm_allow_time_sec = parse_allow_time_sec(data[2]);
                                    // The type is "Sin" when field 2 contains "Sin" or "连续",
                                    // otherwise "Cum".
                                    origal_all.th_temp_alarm_type = (data[2].IndexOf("Sin") != -1 || data[2].IndexOf("连续") != -1) ? "Sin" : "Cum";
                                    origal_all.th_temp_alarm_status = data[3];
                                }
                            }
                            else if (m == hum_alarm_str || m == hum_alarm_str_cn)
                            {
                                if (data[1] == "N/A")
                                {
                                    origal_all.th_hum_alarm_str = "N/A";
                                    origal_all.th_hum_alarm_type = "N/A";
                                }
                                else
                                {
                                    origal_all.th_hum_alarm_str = "Yes";
                                    // The low limit is the text before the first '%' and the high
                                    // limit exactly the three characters after '~'. A range
                                    // without '%' throws.
                                    origal_all.th_hum_alarm_rang_low = Convert.ToDouble(data[1].Substring(0, data[1].IndexOf('%')));
                                    origal_all.th_hum_alarm_rang_high = Convert.ToDouble(data[1].Substring(data[1].IndexOf('~') + 1, 3));
                                    origal_all.th_hum_alarm_delay = data[2];
                                    origal_all.th_hum_alarm_allow_time_sec = parse_allow_time_sec(data[2]);
                                    origal_all.th_hum_alarm_type = (data[2].IndexOf("Sin") != -1 || data[2].IndexOf("连续") != -1) ? "Sin" : "Cum";
                                    origal_all.th_hum_alarm_status = data[3];
                                }
                            }
                            else if (m == trip_info_str || m == trip_info_str_cn || m == trip_info_str1)
                            {
                                origal_all.trip_info = data[1];
                            }
                            else if (m == highest_temp_str || m == highest_temp_str_cn)
                            {
                                origal_all.highest_temp = data[1];
                            }
                            else if (m == lowest_temp_str || m == lowest_temp_str_cn)
                            {
                                origal_all.lowest_temp = data[1];
                            }
                            else if (m == averagr_temp_str || m == averagr_temp_str_cn)
                            {
                                origal_all.average_temp = data[1];
                            }
                            else if (m == mkt_temp_str || m == mkt_temp_str_cn)
                            {
                                origal_all.mkt_temp = data[1];
                            }
                            else if (m == date_time_temp_events_str || m == date_time_temp_events_str_cn)
                            {
                                // This row carries only column titles; from the next line on,
                                // every non-blank line is a reading.
                                getting_row_bool = 1;
                            }
                            else if (m == highest_temp_hum_str || m == highest_temp_hum_str_cn)
                            {
                                origal_all.highest_temp = data[1];
                                // The last character of field 2 is dropped before parsing, so
                                // "65%" becomes 65 and is stored as "65.0".
                                origal_all.highest_hum = Convert.ToDouble(data[2].Substring(0, data[2].Length - 1)).ToString("0.0");
                            }
                            else if (m == lowest_temp_hum_str || m == lowest_temp_hum_str_cn)
                            {
                                origal_all.lowest_temp = data[1];
                                origal_all.lowest_hum = Convert.ToDouble(data[2].Substring(0, data[2].Length - 1)).ToString("0.0");
                            }
                            else if (m == averagr_temp_hum_str || m == averagr_temp_hum_str_cn)
                            {
                                origal_all.average_temp = data[1];
                                origal_all.average_hum = Convert.ToDouble(data[2].Substring(0, data[2].Length - 1)).ToString("0.0");
                            }
                        }
                        else
                        {
                            // Parse data rows (no more metadata)
                            var data_row = line.Split(fenhao_douhao == 1 ? ';' : ',');

                            // The header must carry a valid data point count
                            Convert.ToUInt32(origal_all.data_points);

                            // Dates written as dd/MM/yyyy are turned into yyyy/MM/dd
                            if (data_row[0].Substring(0, 4).IndexOf('/') != -1)
                            {
                                // A '/' within the first four characters marks the day-first
                                // layout. Substring(6,4), (3,2) and (0,2) then take the year,
                                // month and day.
                                data_row[0] = data_row[0].Substring(6, 4) + "/" + data_row[0].Substring(3, 2) + "/" + data_row[0].Substring(0, 2);
                            }

                            // Humidity rows are date, time, temperature, humidity, marker;
                            // temperature rows are date, time, temperature, marker. A row with
                            // fewer fields throws and fails the read.
                            if (hum_flag == 1)
                                list_all.Add(new csv_file(data_row[0], data_row[1], Convert.ToSingle(data_row[2]), Convert.ToSingle(data_row[3]), data_row[4]));
                            else
                                list_all.Add(new csv_file(data_row[0], data_row[1], Convert.ToSingle(data_row[2]), 0, data_row[3]));

                            // Add marked data point if applicable
                            string marked = hum_flag == 1 ? data_row[4] : data_row[3];
                            // Only the first eight marked readings are listed here. Later marks
                            // stay in each reading's marked field, which the graphs use.
                            if (marked != "" && origal_all.mark_nums < 8)
                            {
                                if (hum_flag == 1)
                                    origal_all.mark[origal_all.mark_nums] = data_row[0] + " " + data_row[1] + " " + data_row[2] + " " + data_row[3];
                                else
                                    origal_all.mark[origal_all.mark_nums] = data_row[0] + " " + data_row[1] + " " + data_row[2];
                                origal_all.mark_nums++;
                            }
                        }
                    }
                    // The reader is disposed before returning, so the file is not held open
                    // between reads.
                    sr_all.Dispose();
                    return 1;
                }
                catch (Exception)
                {
                    // Any exception while reading or parsing ends the read with 0. list_all keeps
                    // the readings parsed before the failure.
                    MessageBox.Show(file_error[main_form.worldwide_index]);
                    // Null when the file could not be opened at all
                    sr_all?.Dispose();
                    return 0;
                }
            }
            return 1;
        }

        // Converts an allow time such as "1d", "2h", "30s" or "10min" into seconds
        private static double parse_allow_time_sec(string delay)
        {
            // Units are tested in the order d, h, s, then min. "min" contains none of those
            // letters, so it reaches the last case. Examples: "1d" gives 86400, "1.5h" 5400, "45s"
            // 45 and "10min" 600.
            if (delay.IndexOf('d') != -1)
                return Convert.ToDouble(delay.Substring(0, delay.IndexOf("d"))) * 24 * 3600;
            if (delay.IndexOf('h') != -1)
                return Convert.ToDouble(delay.Substring(0, delay.IndexOf("h"))) * 3600;
            if (delay.IndexOf('s') != -1)
                return Convert.ToDouble(delay.Substring(0, delay.IndexOf("s")));
            return Convert.ToDouble(delay.Substring(0, delay.IndexOf("min"))) * 60;
        }

        /// <summary>
        /// Splits the count with a TimeSpan and joins only the non-zero parts: 93784 gives
        /// "1d2h3min4s", 3600 gives "1h" and 0 gives "0s".
        /// </summary>
        public string sec_to_time(int sec)
        {
            string text = "";
            TimeSpan span = new TimeSpan(0, 0, sec);
            if (span.Days != 0)
                text = span.Days + "d";
            if (span.Hours != 0)
                text += span.Hours + "h";
            if (span.Minutes != 0)
                text += span.Minutes + "min";
            if (span.Seconds != 0)
                text += span.Seconds + "s";
            if (sec == 0)
                text = "0s";
            return text;
        }
    }
}
