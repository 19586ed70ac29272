/*
 * Talks to a USB data logger from the main form and shares language and dialog state with the
 * other forms. hardware_check asks the logger for its facts through usb_class and stores them in
 * the HW_* fields. It also sets the battery and pass/fail indicators and stages the voltage and
 * reading columns for record.csv in temp_vol_tmp. main_config_message turns the form's settings
 * into the shared config block, the trip note into Message_buf and a CSV row into s_all.str.
 * write_data_to_device then sends such a buffer to the logger in data_len-sized chunks and checks
 * each reply. Every text is a two-element array picked by worldwide_index.
 */
using System;
using System.Globalization;
using System.Drawing;
using System.IO;
using System.Text;
using System.Windows.Forms;

namespace datalogger
{
    public partial class main_form : Form
    {
        public main_form()
        {
            // Creates the designer controls that hardware_check and main_config_message read, so
            // it must run before either is called.
            InitializeComponent();
        }

        #region shared with the other forms
        /// <summary>
        /// Static, so every form reads the same choice; it is the index into each two-element text
        /// array below and is also written as config byte 36.
        /// </summary>
        public static int worldwide_index = 1;          //0 中文, 1 English
        public static string open_sercty = "";
        public static string msgbox_str = "";
        public static string msgbox_str_select = "";
        public static bool msgbox_int_back = false;
        public static bool msgbox_int_select = false;
        public static bool msgbox_auto_config_select = false;
        public static bool auto_config_flag = false;
        #endregion

        #region state
        /// <summary>
        /// Carries one configuration's results from main_config_message: the trip note's byte
        /// length and the CSV row built from the form.
        /// </summary>
        public class config_all
        {
            /// <summary>
            /// Byte count of the whole encoded trip note; main_config_message also writes it into
            /// config bytes 82..83.
            /// </summary>
            public ushort message_len;
            /// <summary>
            /// Each column is followed by a comma, so more columns can be appended directly after
            /// it.
            /// </summary>
            public string str = "";                     //record.csv 的一行
        }

        public string version_str = "";
        public string title_str = "";
        public string worldwide = "en";
        public config_all s_all = new config_all();
        /// <summary>
        /// main_config_message zero-fills this and copies at most its 255 bytes of the encoded trip
        /// note into it.
        /// </summary>
        public byte[] Message_buf = new byte[255];
        private StreamWriter sw;
        private Color notice_device_color = Color.Black;
        private string notice_device_msg = "";
        public bool battery_low = false;
        /// <summary>
        /// Four comma-terminated CSV fields from the last hardware_check: voltage, reading, low
        /// limit and high limit.
        /// </summary>
        public string temp_vol_tmp = "";
        /// <summary>
        /// Holds the report sizes, the offset of data in a reply and the shared s_hid_read and
        /// s_hid_config records that the methods below fill and read.
        /// </summary>
        public usb_class usb_class = new usb_class();

        private about_box about_dialog
        {
            // Each read builds a new dialog, so it shows version_str as it is at that moment.
            get { return new about_box("About ZallaVan", version_str + Environment.NewLine + "ZallaVan"); }
        }

        private about_box about_cn_dialog
        {
            get { return new about_box("关于ZallaVan", version_str + Environment.NewLine + "ZallaVan"); }
        }
        #endregion

        #region device facts (set by hardware_check)
        public string HW_device_type = "";
        public string HW_device_type_str = "";
        public string HW_device_type_en_str = "";
        /// <summary>
        /// A logger whose two-character type equals this counts as a humidity logger in
        /// hardware_check.
        /// </summary>
        public const string HW_Temp_Hum_Serial_Head = "HS";
        public int HW_hum_enable = 0;
        public int HW_version = 0;
        public string HW_logo_en_str = "";
        /// <summary>
        /// Kept until a successful hardware_check overwrites it with the value the logger reports.
        /// </summary>
        public UInt32 HW_max_points = 16000;
        /// <summary>
        /// The two Fahrenheit bounds match these: 85 °C × 9/5 + 32 = 185 °F, and -40 is the same in
        /// both scales.
        /// </summary>
        public int HW_min_temp_level_C = -40, HW_max_temp_level_C = 85;
        public int HW_min_temp_level_F = -40, HW_max_temp_level_F = 185;
        public int HW_single_use = 0;
        /// <summary>
        /// Reset to 0 at the start of each hardware_check and set to 1 only after the logger's
        /// reply has been parsed.
        /// </summary>
        public int HW_device_check_ok = 0;
        public bool HW_device_fac_date_enable = false;
        /// <summary>
        /// Days left of the 365 suggested days since the factory date; only updated when the logger
        /// reports a nonzero year.
        /// </summary>
        public int HW_can_used_time_len = 0;
        #endregion

        #region text
        /// <summary>
        /// Every array here is indexed by worldwide_index: element 0 is the Chinese text and
        /// element 1 the English one.
        /// </summary>
        public string[] waring_str = { "警告", "Warning" };
        public string[] notice_str = { "通知", "Notice" };
        public string[] error_str = { "错误", "Error" };
        public string[] sure_str = { "确定", "OK" };
        public string[] waring_barcode_len_str = { "注意:序列号必须为9位!", "Notice: The S/N must have 9 characters!" };
        public string[] waring_start_mode_temp_null_str = { "注意:启动温度不能为空!", "Notice: The start temperature can not be empty!" };
        public string[] waring_start_mode_temp_high_low__str = { "注意:启动低温不能高于启动高温!", "Notice: The low start temperature can not be above the high one!" };
        public string[] waring_start_delay_null_str = { "注意:启动延时不能为空!", "Notice: The start delay can not be empty!" };
        public string[] waring_record_interval_null_str = { "注意:记录间隔不能为空!", "Notice: The log interval can not be empty!" };
        public string[] waring_record_cycle_null_str = { "注意:记录周期不能为空!", "Notice: The log cycle can not be empty!" };
        public string[] waring_record_interval_zero_str = { "注意:记录间隔不能为0!", "Notice: The log interval can not be 0!" };
        public string[] waring_record_cycle_zero_str = { "注意:记录周期不能为0!", "Notice: The log cycle can not be 0!" };
        public string[] waring_interval_more_then_cycle_str = { "注意:记录间隔不能大于记录周期!", "Notice: The log interval can not be longer than the log cycle!" };
        public string[] waring_more_then_max_points_str = { "注意:记录点数超过设备最大点数", "Notice: The points exceed the device's maximum" };
        public string[] waring_more_then_max_points_str1 = { "注意:记录点数超过设备最大点数", "Notice: The points exceed the device's maximum of " };
        public string[] waring_more_then_max_points_str2 = { ",请修改记录间隔或记录周期!", ", change the log interval or the log cycle!" };
        public string[] waring_alarm_delay_null_str = { "注意:报警延时不能为空!", "Notice: The alarm delay can not be empty!" };
        public string[] waring_alarm_null_str = { "注意:报警温度不能为空!", "Notice: The alarm temperature can not be empty!" };
        public string[] waring_hum_alarm_high_null_str = { "注意:高湿限不能为空!", "Notice: The humidity alarm high can not be empty!" };
        public string[] waring_hum_alarm_low_null_str = { "注意:低湿限不能为空!", "Notice: The humidity alarm low can not be empty!" };
        public string[] waring_hum_alarm_low_more_then_high_str = { "注意:低湿限必须小于高湿限!", "Notice: The humidity alarm low must be below the alarm high!" };
        public string[] waring_message_line_more_then_4_str = { "注意:追溯信息不能超过4行!", "Notice: The trip information can not have more than 4 lines!" };
        public string[] waring_chinese_is_not_allow_str = { "注意:追溯信息不能包含中文!", "Notice: Chinese characters are not allowed in the trip information!" };
        public string[] waring_csv_error_str = { "注意:record.csv文件被打开,请先关闭!", "Notice: record.csv is open in another program, close it first!" };
        public string[] waring_device_null_str = { "注意:未检测到设备!", "Notice: No device detected!" };
        public string[] waring_single_use_str = { "注意:设备不可用!", "Notice: The device is not available!" };
        public string[] waring_device_connect_str = { "设备已连接.", "Device connected." };
        public string[] waring_device_no_connect_str = { "注意:设备未连接!", "Notice: No device connected!" };
        public string[] waring_device_check_str = { "警告:硬件校验失败!", "Warning: Hardware check failed!" };
        public string[] waring_device_check_battery_low_str = { "警告:设备电量低!", "Warning: Battery low!" };
        public string[] waring_device_get_device_msg_str = { "错误:获取设备信息失败!", "Error: Could not read the device information!" };
        public string[] waring_device_error_read_config_data_str = { "错误:读取配置信息失败!", "Error: Could not read the configuration!" };
        public string[] waring_device_write_error_str = { "错误:写入设备失败!", "Error: Could not write to the device!" };
        public string[] waring_device_msg_too_long_str = { "注意:追溯信息过长!", "Notice: The trip information is too long!" };
        public string[] ok_device_config_str = { "配置成功!", "Configuration done!" };
        public string[] ok_device_state_str = { "设备状态正常.", "Device status OK." };
        public string[] notice_device_flash_erasing_str = { "正在擦除设备数据...", "Erasing the device data..." };
        public string[] notice_device_flash_erase_ok_str = { "设备数据擦除完成.", "Device data erased." };
        public string[] Notice_device_format_flash_str = { "点击确认之后，设备之前的数据将全部丢失!是否继续?", "After OK, all data on the device will be lost! Continue?" };
        public string[] Notice_device_format_flash_select_str = { "不再显示.", "Don't show again." };
        public string[] Notice_device_auto_config_format_flash_str = { "自动配置将擦除设备之前的全部数据!是否继续?", "Auto Config erases all data on the device! Continue?" };
        public string[] HW_single_str = { "(一次性设备)", " (single use)" };
        public string[] HW_single_can_usb_days = { "天可用", " days left" };
        public string[] HW_suggest_use_time_len_single_can_not_use_str = { "已超过建议使用时长,不能再使用!", " Its suggested time of use is over, it can not be used again!" };
        public string[] HW_type_str = { "温度记录仪", "Temperature Logger" };
        public string[] HW_type_hum_str = { "温湿度记录仪", "Temperature Humidity Logger" };
        #endregion

        #region msgbox_error_show
        /// <summary>
        /// Shows an error with its caption and a single button.
        /// </summary>
        public void msgbox_error_show(string str, string caption, string button_str)
        {
            // A modal dialog built in code, with a fixed 384×120 client area, a 360×60 label for
            // the text and one centred button.
            Form box = new Form();
            Label label = new Label();
            Button button = new Button();
            label.Text = str;
            label.SetBounds(12, 12, 360, 60);
            button.Text = button_str;
            button.SetBounds(150, 80, 90, 28);
            // Giving the button a DialogResult makes a click close the modal dialog, and
            // AcceptButton lets Enter do the same.
            button.DialogResult = DialogResult.OK;
            box.Text = caption;
            box.ClientSize = new Size(384, 120);
            box.FormBorderStyle = FormBorderStyle.FixedDialog;
            box.StartPosition = FormStartPosition.CenterParent;
            box.MaximizeBox = false;
            box.MinimizeBox = false;
            box.AcceptButton = button;
            box.Controls.Add(label);
            box.Controls.Add(button);
            // ShowDialog blocks until the box closes; a form shown modally is not disposed on
            // close, so it is disposed here.
            box.ShowDialog();
            box.Dispose();
        }
        #endregion

        #region device
        /// <summary>
        /// Reads the logger's information (command 3) and checks its battery voltage,
        /// temperature and humidity against the textBox_device_* ranges.
        /// 0: no answer, 1: a value out of its range, 2: passed.
        /// </summary>
        public int hardware_check()
        {
            // Suggested days of use after the factory date, used to count down
            // HW_can_used_time_len.
            const int use_days = 365;                    //出厂后建议使用天数
            // Command 3 carries no payload, so the request buffer stays all zero.
            byte[] buf = new byte[usb_class.report_len];
            byte[] r_buf = new byte[usb_class.report_len];
            uint Length = 0;
            // Cleared first, so a failed exchange leaves it at 0.
            HW_device_check_ok = 0;
            // Send, then wait up to 2000 ms for a reply, then require the reply to echo command 3
            // in byte 1. If any step fails the method returns 0 at once and every HW_* field
            // except HW_device_check_ok keeps its old value.
            if (!usb_class.usb_write_cmd(3, 0, 0, usb_class.data_len, buf, ref Length) || !usb_class.usb_read_data(r_buf, usb_class.report_len, ref Length, 2000) || r_buf[1] != 3)
            {
                label_hardware_status.Text = "";
                return 0;
            }
            // Reply fields start at data_offset: 2 type chars, 7 serial chars, version, then
            // little-endian voltage, temperature, humidity, max points, two flags and the factory
            // date.
            int o = usb_class.data_offset;
            usb_class.hid_read d = usb_class.s_hid_read;
            d.device_type = Encoding.ASCII.GetString(r_buf, o, 2);
            d.serial = Encoding.ASCII.GetString(r_buf, o + 2, 7);
            d.version = r_buf[o + 9];
            // The readings are scaled integers. For example, 2950 mV gives 2.95 V, a signed -155
            // gives -15.5°, and 453 gives 45.3 %RH.
            d.voltage = BitConverter.ToUInt16(r_buf, o + 10) / 1000.0;
            d.temp = BitConverter.ToInt16(r_buf, o + 12) / 10.0;
            d.hum = BitConverter.ToUInt16(r_buf, o + 14) / 10.0;
            d.max_points = BitConverter.ToUInt32(r_buf, o + 16);
            d.single_use = r_buf[o + 20];
            d.pdf_is_ok = r_buf[o + 21];
            d.fac_year = BitConverter.ToUInt16(r_buf, o + 22);
            d.fac_month = r_buf[o + 24];
            d.fac_day = r_buf[o + 25];

            HW_device_type = d.device_type;
            // Only the humidity type enables the humidity range test below and picks the humidity
            // logger name.
            HW_hum_enable = (HW_device_type == HW_Temp_Hum_Serial_Head) ? 1 : 0;
            HW_device_type_str = (HW_hum_enable == 1) ? HW_type_hum_str[0] : HW_type_str[0];
            HW_device_type_en_str = (HW_hum_enable == 1) ? HW_type_hum_str[1] : HW_type_str[1];
            HW_version = d.version;
            HW_max_points = d.max_points;
            HW_single_use = d.single_use;
            // A year of 0 means the logger reports no factory date, and the remaining days are
            // then left unchanged.
            HW_device_fac_date_enable = (d.fac_year != 0);
            if (HW_device_fac_date_enable)
            {
                // Whole days since the factory date. For example, 100 days gives 365 − 100 = 265
                // left, and 400 days gives max(0, −35) = 0.
                int days = (DateTime.Now.Date - new DateTime(d.fac_year, d.fac_month, d.fac_day)).Days;
                HW_can_used_time_len = Math.Max(0, use_days - days);
            }
            HW_device_check_ok = 1;

            // 电量: 3.0V 以上满格, 2.8V 以上半格, 以下为电量低
            battery_low = d.voltage < 2.8;
            // Exactly one battery icon shows. At 3.05 V the full icon shows, at 2.9 V the middle
            // one, and at 2.7 V the empty one, which also sets battery_low.
            pictureBox_full_power.Visible = d.voltage >= 3.0;
            pictureBox_middle_power.Visible = !battery_low && d.voltage < 3.0;
            pictureBox_no_power.Visible = battery_low;

            // The limit boxes are parsed with the invariant culture, so they need a dot as the
            // decimal mark. Text that is not a number throws out of hardware_check, because
            // nothing here catches it.
            double temp_low = Convert.ToDouble(textBox_device_temp_low.Text, CultureInfo.InvariantCulture);
            double temp_high = Convert.ToDouble(textBox_device_temp_high.Text, CultureInfo.InvariantCulture);
            double hum_low = Convert.ToDouble(textBox_device_hum_low.Text, CultureInfo.InvariantCulture);
            double hum_high = Convert.ToDouble(textBox_device_hum_high.Text, CultureInfo.InvariantCulture);
            // Passes only if voltage and temperature both lie inside their inclusive ranges, and
            // humidity too when this is a humidity logger. For example, 2.95 V at 25.0° with
            // limits 2.8..3.6 and 0..40 passes.
            bool ok = d.voltage >= Convert.ToDouble(textBox_device_voltage_low.Text, CultureInfo.InvariantCulture) && d.voltage <= Convert.ToDouble(textBox_device_voltage_high.Text, CultureInfo.InvariantCulture)
                && d.temp >= temp_low && d.temp <= temp_high
                && (HW_hum_enable == 0 || (d.hum >= hum_low && d.hum <= hum_high));

            // record.csv: Vol,Temp. Now,Low,High, (湿度校验时为湿度)
            if (radioButton_hum.Checked)
            {
                // With the humidity radio checked, the reading and limit columns hold humidity,
                // for example "2.95,45.3,20.0,80.0,". The pass test above still uses both ranges
                // regardless of this choice.
                temp_vol_tmp = d.voltage.ToString("0.00", CultureInfo.InvariantCulture) + "," + d.hum.ToString("0.0", CultureInfo.InvariantCulture) + "," + hum_low.ToString("0.0", CultureInfo.InvariantCulture) + "," + hum_high.ToString("0.0", CultureInfo.InvariantCulture) + ",";
            }
            else
            {
                // Otherwise the columns hold the temperature reading and its limits, each with one
                // decimal.
                temp_vol_tmp = d.voltage.ToString("0.00", CultureInfo.InvariantCulture) + "," + d.temp.ToString("0.0", CultureInfo.InvariantCulture) + "," + temp_low.ToString("0.0", CultureInfo.InvariantCulture) + "," + temp_high.ToString("0.0", CultureInfo.InvariantCulture) + ",";
            }
            label_hardware_status.Text = ok ? "OK" : "NG";
            // The three status buttons below share one colour, green for a pass and red for a
            // failure.
            Color status_color = ok ? Color.FromArgb(0, 178, 45) : Color.FromArgb(255, 3, 32);
            roundButtonhardware_check_status.BackColor = status_color;
            button_hardware_check_status.BackColor = status_color;
            button_device_status.BackColor = status_color;
            // Unlike the CSV fields, these numbers use the current culture's format.
            toolTip.SetToolTip(roundButtonhardware_check_status, d.voltage.ToString("0.00") + "V  " + d.temp.ToString("0.0") + "℃  " + d.hum.ToString("0.0") + "%RH");
            // A checked box keeps the serial number the user typed. Otherwise type plus serial
            // gives the 9 characters that main_config_message takes as the S/N.
            if (!checkBox_serial_number.Checked)
            {
                textBox_barcode.Text = d.device_type + d.serial;
            }
            return ok ? 2 : 1;
        }

        /// <summary>
        /// Seconds of one unit of a unit box.
        /// </summary>
        private static uint unit_sec(string unit)
        {
            // Accepts the English or Chinese unit label; any other text, including an empty one,
            // counts as minutes. For example, 5 with "Hour" gives 5 × 3600 = 18000 s.
            switch (unit)
            {
                case "Sec": case "秒": return 1;
                case "Hour": case "时": return 3600;
                case "Day": case "天": return 24 * 3600;
                default: return 60;
            }
        }

        /// <summary>
        /// Builds the 192 config bytes into usb_class.s_hid_config, the trip note into
        /// Message_buf and the record.csv columns from "Serial Number" to "Trip Info." into
        /// s_all.str. Returns the config's length, or 0 when a setting cannot be read.
        /// Config bytes (little endian):
        ///   0..8 S/N, 9 wake up s, 10..13 log interval s, 14..17 log cycle s, 18..21 start delay s,
        ///   22..23 time zone min, 24..29 now (yy MM dd HH mm ss), 30..35 start time,
        ///   36 language (0 中文, 1 English), 37 start type (0 delay, 1 timing, 2 temperature),
        ///   38 flags (1 forbid manual stop, 2 USB stop, 4 restart, 8 auto config, 16 open detect,
        ///   32 time out), 39 unit (0 ℃, 1 ℉), 40 temperature start (0 below, 1 between, 2 above),
        ///   41..42 / 43..44 start low / high (0.1°),
        ///   45.. three temperature alarms of 9 bytes: enable, type (0 single, 1 cumulation),
        ///   delay s (4), 0 high / 1 low, temperature (0.1°, 2),
        ///   72 humidity alarm enable, 73 type, 74..77 delay s, 78..79 low, 80..81 high (0.1 %),
        ///   82..83 trip note length.
        /// </summary>
        public int main_config_message()
        {
            // cfg refers to the shared config array itself, so every write below lands directly in
            // usb_class.s_hid_config.
            byte[] cfg = usb_class.s_hid_config.buf.all_data;
            // Arranged per alarm, so the loop below can fill alarm n from element n of each array.
            ComboBox[] alarm_type = { comboBox_alarm_type1, comboBox_alarm_type2, comboBox_alarm_type3 };
            ComboBox[] alarm_delay = { comboBox_alarm_delay1, comboBox_alarm_delay2, comboBox_alarm_delay3 };
            ComboBox[] alarm_delay_unit = { comboBox_alarm_delay_unit1, comboBox_alarm_delay_unit2, comboBox_alarm_delay_unit3 };
            ComboBox[] low_high = { comboBox_low_high1, comboBox_low_high2, comboBox_low_high3 };
            ComboBox[] alarm_temp = { comboBox_alarm_temp1, comboBox_alarm_temp2, comboBox_alarm_temp3 };
            CheckBox[] alarm_enable = { checkBox_alarm_enable1, checkBox_alarm_enable2, checkBox_alarm_enable3 };
            // Any failed conversion or short text ends in the catch and a return of 0. cfg and
            // s_all.str may then be only partly filled.
            try
            {
                // Zeroed first, so disabled alarms and non-temperature starts leave their bytes at
                // 0.
                Array.Clear(cfg, 0, cfg.Length);
                // A serial number shorter than 9 characters throws here; a longer one is cut to
                // its first 9.
                string barcode = textBox_barcode.Text.Substring(0, 9);
                Encoding.ASCII.GetBytes(barcode).CopyTo(cfg, 0);
                cfg[9] = Convert.ToByte(label_wakeup_sec.Text);
                // Settings are stored in seconds as 4 little-endian bytes; for example, 5 "Min"
                // gives 300.
                BitConverter.GetBytes(Convert.ToUInt32(comboBox_interval.Text) * unit_sec(comboBox_interval_unit.Text)).CopyTo(cfg, 10);
                BitConverter.GetBytes(Convert.ToUInt32(comboBox_cycle.Text) * unit_sec(comboBox_cycle_unit.Text)).CopyTo(cfg, 14);
                BitConverter.GetBytes(Convert.ToUInt32(comboBox_start_delay.Text) * unit_sec(comboBox_start_delay_unit.Text)).CopyTo(cfg, 18);

                // 时区: "UTC", "UTC+8", "UTC-9:30"
                string zone = comboBox_time_zone.Text.Substring(3);
                // Offset in minutes from the text after "UTC". "UTC+8" gives 8 × 60 = 480,
                // "UTC-9:30" gives −(540 + 30) = −570, and plain "UTC" gives 0.
                int zone_min = 0;
                if (zone != "")
                {
                    string[] h_m = zone.Substring(1).Split(':');
                    zone_min = Convert.ToInt32(h_m[0]) * 60 + (h_m.Length > 1 ? Convert.ToInt32(h_m[1]) : 0);
                    zone_min = zone[0] == '-' ? -zone_min : zone_min;
                }
                BitConverter.GetBytes((short)zone_min).CopyTo(cfg, 22);
                DateTime now = DateTime.Now;
                DateTime start = dateTimePicker_t.Value;
                // Years are stored as the offset from 2000 in one byte, followed by month, day,
                // hour, minute and second, first for now and then for the chosen start time.
                byte[] time_bytes = { (byte)(now.Year - 2000), (byte)now.Month, (byte)now.Day, (byte)now.Hour, (byte)now.Minute, (byte)now.Second,
                    (byte)(start.Year - 2000), (byte)start.Month, (byte)start.Day, (byte)start.Hour, (byte)start.Minute, (byte)start.Second };
                time_bytes.CopyTo(cfg, 24);
                cfg[36] = (byte)worldwide_index;
                string type = comboBox_start_type.Text;
                // Unrecognised start type text falls back to 0, which is a delayed start.
                cfg[37] = (byte)((type == "Timing" || type == "定时") ? 1 : (type == "Temperature" || type == "温度") ? 2 : 0);
                // Each checkbox sets its own bit: 1 manual stop, 4 restart, 8 auto config, 16 open
                // detect and 32 time out.
                cfg[38] = (byte)((checkBox_manual_stop_enable.Checked ? 1 : 0) | (checkBox_restart_enable.Checked ? 4 : 0) | (checkBox_auto_config.Checked ? 8 : 0)
                    | (checkBox_open_detect.Checked ? 16 : 0) | (checkBox_time_out.Checked ? 32 : 0));
                cfg[39] = (byte)(radioButton_f.Checked ? 1 : 0);
                cfg[40] = (byte)comboBox_temp_start.SelectedIndex;
                // Start thresholds are written only for a temperature start, in tenths of a
                // degree; for example, 2.5 becomes 25.
                if (cfg[37] == 2)
                {
                    BitConverter.GetBytes((short)Math.Round(Convert.ToDouble(comboBox_start_mode_temp_l.Text, CultureInfo.InvariantCulture) * 10)).CopyTo(cfg, 41);
                    BitConverter.GetBytes((short)Math.Round(Convert.ToDouble(comboBox_start_mode_temp_h.Text, CultureInfo.InvariantCulture) * 10)).CopyTo(cfg, 43);
                }
                // The first CSV columns copy the form's texts as shown. The time uses
                // current-culture separators, and the column after manual stop is always "No".
                s_all.str = barcode + "," + label_wakeup_sec.Text + ","
                    + comboBox_interval.Text + comboBox_interval_unit.Text + "," + comboBox_cycle.Text + comboBox_cycle_unit.Text + ","
                    + comboBox_start_delay.Text + comboBox_start_delay_unit.Text + "," + comboBox_time_zone.Text + ","
                    + now.ToString("yyyy/MM/dd HH:mm:ss") + "," + worldwide + "," + type + ","
                    + (checkBox_manual_stop_enable.Checked ? "Yes" : "No") + ",No,"
                    + (checkBox_restart_enable.Checked ? "Yes" : "No") + "," + (radioButton_f.Checked ? radioButton_f.Text : radioButton_c.Text) + ",";

                // Alarm n occupies bytes 45 + 9n to 53 + 9n; the third ends at 71, just before the
                // humidity block. A disabled alarm still adds four N/A columns, so the row keeps
                // the same number of columns.
                for (int n = 0; n < 3; n++)
                {
                    int at = 45 + 9 * n;
                    if (!alarm_enable[n].Checked)
                    {
                        s_all.str += "N/A,N/A,N/A,N/A,";
                        continue;
                    }
                    cfg[at] = 1;
                    // "Single" or its Chinese label gives 0; any other text gives 1, the
                    // cumulative type.
                    cfg[at + 1] = (byte)((alarm_type[n].Text == "Single" || alarm_type[n].Text == "连续型") ? 0 : 1);
                    BitConverter.GetBytes(Convert.ToUInt32(alarm_delay[n].Text) * unit_sec(alarm_delay_unit[n].Text)).CopyTo(cfg, at + 2);
                    // Only index 1 means a low alarm; every other index, including none selected,
                    // means high.
                    cfg[at + 6] = (byte)(low_high[n].SelectedIndex == 1 ? 1 : 0);
                    // The alarm temperature is rounded to a signed tenth; for example, -18.5
                    // becomes -185.
                    BitConverter.GetBytes((short)Math.Round(Convert.ToDouble(alarm_temp[n].Text, CultureInfo.InvariantCulture) * 10)).CopyTo(cfg, at + 7);
                    s_all.str += alarm_type[n].Text + "," + alarm_delay[n].Text + alarm_delay_unit[n].Text + "," + low_high[n].Text + "," + alarm_temp[n].Text + ",";
                }
                // The humidity alarm fills config bytes only and adds no CSV columns.
                if (checkBox_alarm_enable_hum.Checked)
                {
                    cfg[72] = 1;
                    cfg[73] = (byte)((comboBox_alarm_type_hum.Text == "Single" || comboBox_alarm_type_hum.Text == "连续型") ? 0 : 1);
                    BitConverter.GetBytes(Convert.ToUInt32(comboBox_alarm_delay_hum.Text) * unit_sec(comboBox_alarm_delay_unit_hum.Text)).CopyTo(cfg, 74);
                    // Limits are stored as unsigned tenths of a percent; for example, 85 becomes
                    // 850.
                    BitConverter.GetBytes((ushort)Math.Round(Convert.ToDouble(comboBox_alarm_low_hum.Text, CultureInfo.InvariantCulture) * 10)).CopyTo(cfg, 78);
                    BitConverter.GetBytes((ushort)Math.Round(Convert.ToDouble(comboBox_alarm_high_hum.Text, CultureInfo.InvariantCulture) * 10)).CopyTo(cfg, 80);
                }

                // 追溯信息, 按 textBox_message 的计数方式编码
                byte[] message = Encoding.Default.GetBytes(textBox_message.Text);
                // The full encoded length is recorded even when Message_buf only receives its
                // first 255 bytes.
                s_all.message_len = (ushort)message.Length;
                Array.Clear(Message_buf, 0, Message_buf.Length);
                Array.Copy(message, Message_buf, Math.Min(message.Length, Message_buf.Length));
                BitConverter.GetBytes(s_all.message_len).CopyTo(cfg, 82);
                // Quotes are doubled and CRLFs become spaces, so the note stays one CSV field on
                // one line. For example, He said "hi" becomes "He said ""hi""".
                s_all.str += "\"" + textBox_message.Text.Replace("\"", "\"\"").Replace("\r\n", " ") + "\",";
            }
            catch (Exception)
            {
                return 0;
            }
            // On success the whole config buffer length is returned, which is never 0, so 0 alone
            // means failure.
            return cfg.Length;
        }

        /// <summary>
        /// Sends len bytes of buf under cmd in 50-byte chunks; the logger answers each chunk
        /// with the same command and status 0. 1 on success, 0 after showing the error.
        /// </summary>
        public int write_data_to_device(byte cmd, byte[] buf, ushort len, uint addr, byte flags)
        {
            byte[] r_buf = new byte[usb_class.report_len];
            uint Length = 0;
            // Chunks of at most data_len bytes, each addressed at addr + offset. For example, with
            // len 120 and data_len 50 it sends 50, 50 and 20 bytes at offsets 0, 50 and 100. A len
            // of 0 sends nothing and returns 1.
            for (int offset = 0; offset < len; offset += usb_class.data_len)
            {
                byte[] chunk = new byte[Math.Min(usb_class.data_len, len - offset)];
                Array.Copy(buf, offset, chunk, 0, chunk.Length);
                // Each chunk also carries the total len. The reply must arrive within 5000 ms,
                // echo cmd in byte 1 and carry 0 in byte 2.
                if (!usb_class.usb_write_cmd(cmd, addr + (uint)offset, flags, len, chunk, ref Length)
                    || !usb_class.usb_read_data(r_buf, usb_class.report_len, ref Length, 5000)
                    || r_buf[1] != cmd || r_buf[2] != 0)
                {
                    // Stops at the first failed chunk; chunks sent before it have already reached
                    // the logger.
                    msgbox_error_show(waring_device_write_error_str[worldwide_index], error_str[worldwide_index], sure_str[worldwide_index]);
                    return 0;
                }
            }
            return 1;
        }
        #endregion
    }
}
