/*
 * Event handlers for the main form of a tool that configures a recording device over USB. Load
 * fills the start, interval, cycle and alarm drop-downs, creates the record.csv header, applies a
 * saved language, connects the USB layer and then enables timer_hardware. Key-press handlers
 * filter typed characters, and Leave handlers turn numeric text into one decimal place. The
 * Celsius and Fahrenheit radio buttons convert the entered thresholds and rebuild their item
 * lists. Several handlers match a combo's text against both an English and a Chinese label and use
 * the worldwide field to choose which one to write.
 */
using System;
using System.Globalization;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using System.IO;
using System.Security.Cryptography;
using NPOI.HSSF.UserModel;
using System.Speech.Synthesis;
using System.Security.Cryptography.X509Certificates;
using iTextSharp.text.pdf;
using iTextSharp.text;
using System.Runtime.InteropServices;

namespace datalogger
{
    public partial class main_form : Form
    {
        #region form_load
        /// <summary>
        /// Runs once when the form is first shown. Each drop-down gets its items before its default
        /// Text is set. The language step runs after all defaults are in place, and usb_connect is
        /// called before timer_hardware is enabled.
        /// </summary>
        private void main_form_Load(object sender, EventArgs e)
        {
            // version_str and comboBox_time_zone.Text are each assigned twice in this block, so
            // only the later values remain. The title bar shows the second string, and the time
            // zone starts at the second offset.
            version_str = "SS Software V3.03";

            comboBox_time_zone.Text = "UTC+8";
            version_str = "Calnoto";
            this.Text = version_str;
            comboBox_time_zone.Text = "UTC+2";

             int int32_temp;
             string worldwide_temp="";

             DateTime dateTime_now;
            // The exit runs only when checkBox_timecontrol is ticked and the current year and
            // month both meet their thresholds. Each part is tested separately rather than as one
            // combined date.
            if (checkBox_timecontrol.Checked)
            {
                //版本控制
                dateTime_now = System.DateTime.Now;
                if (dateTime_now.Year >= 2022)
                {
                    if (dateTime_now.Month >= 12)
                    {
                        // Application.Exit returns control to this method, so the setup steps
                        // below still run after it.
                        Application.Exit();
                    }
                }
            }
          

            s_all.message_len = 0;
            Message_buf = new byte[255];
            comboBox_start_mode.Text = "Manual";
            comboBox_start_type.Text = "Delay";
            // Start delays offer 0 to 99, so a zero delay can be picked. The defaults are 1 and
            // Min.
            for (int32_temp = 0; int32_temp < 100; int32_temp++)
            {
                comboBox_start_delay.Items.Add(int32_temp.ToString());
            }
            comboBox_start_delay.Text = "1";
            comboBox_start_delay_unit.Text = "Min";
            dateTimePicker_t.Text = DateTime.Now.ToLongTimeString();

            // The interval list starts at 1 and runs to 99, so zero is not offered. Typed text is
            // checked only by the length filter in comboBox_interval_KeyPress.
            for (int32_temp = 1; int32_temp < 100; int32_temp++)
            {
                comboBox_interval.Items.Add(int32_temp.ToString());
            }
            comboBox_interval.Text = "1";
            comboBox_interval_unit.Text = "Min";

            // Cycle lengths run from 1 to 200 inclusive (200 entries). The default unit is Day.
            for (int32_temp = 1; int32_temp <= 200; int32_temp++)
            {
                comboBox_cycle.Items.Add(int32_temp.ToString());
            }
            comboBox_cycle.Text = "1";
            comboBox_cycle_unit.Text = "Day";

            comboBox_alarm_type1.Text = "Single";
            comboBox_alarm_type2.Text = "Single";
            comboBox_alarm_type3.Text = "Single";

            // All three temperature alarms share the same 0 to 99 delay list and default to 5 Min.
            for (int32_temp = 0; int32_temp < 100; int32_temp++)
            {
                comboBox_alarm_delay1.Items.Add(int32_temp.ToString());
                comboBox_alarm_delay2.Items.Add(int32_temp.ToString());
                comboBox_alarm_delay3.Items.Add(int32_temp.ToString());
            }
            comboBox_alarm_delay1.Text = "5";
            comboBox_alarm_delay2.Text = "5";
            comboBox_alarm_delay3.Text = "5";
            comboBox_alarm_delay_unit1.Text = "Min";
            comboBox_alarm_delay_unit2.Text = "Min";
            comboBox_alarm_delay_unit3.Text = "Min";

            // These lists start in the Celsius range HW_min_temp_level_C to HW_max_temp_level_C
            // inclusive. radioButton_f_CheckedChanged rebuilds all four lists when the unit
            // changes, and radioButton_c_CheckedChanged rebuilds only the three alarm-temperature
            // lists.
            for (int32_temp = HW_min_temp_level_C; int32_temp <= HW_max_temp_level_C; int32_temp++)
            {
                comboBox_alarm_high.Items.Add(int32_temp.ToString());
            }

            for (int32_temp = HW_min_temp_level_C; int32_temp <= HW_max_temp_level_C; int32_temp++)
            {
                comboBox_alarm_temp1.Items.Add(int32_temp.ToString());
                comboBox_alarm_temp2.Items.Add(int32_temp.ToString());
                comboBox_alarm_temp3.Items.Add(int32_temp.ToString());
            }
            comboBox_alarm_type_hum.Text = "Single";
            // The humidity alarm delay uses the same 0 to 99 list and defaults to 5 Min.
            for (int32_temp = 0; int32_temp < 100; int32_temp++)
            {
                comboBox_alarm_delay_hum.Items.Add(int32_temp.ToString());
            }
            comboBox_alarm_delay_hum.Text = "5";
            comboBox_alarm_delay_unit_hum.Text = "Min";
            // The humidity high and low lists both run from 1 to 99, so 0 and 100 are not offered
            // as items.
            for (int32_temp = 1; int32_temp < 100; int32_temp++)
            {
                comboBox_alarm_high_hum.Items.Add(int32_temp.ToString());
            }
            for (int32_temp = 1; int32_temp < 100; int32_temp++)
            {
                comboBox_alarm_low_hum.Items.Add(int32_temp.ToString());
            }
            // The start-temperature bounds are filled with the Celsius range only. The unit
            // handlers convert the text of these two boxes but never rebuild their item lists.
            for (int32_temp = HW_min_temp_level_C; int32_temp <= HW_max_temp_level_C; int32_temp++)
            {
                comboBox_start_mode_temp_l.Items.Add(int32_temp.ToString());
            }

            for (int32_temp = HW_min_temp_level_C; int32_temp <= HW_max_temp_level_C; int32_temp++)
            {
                comboBox_start_mode_temp_h.Items.Add(int32_temp.ToString());
            }
            label_hardware_status.Text = "";

            comboBox_temp_start.SelectedIndex = 0;
            // The file gets its 34-column header only when it does not exist yet, so an existing
            // file keeps its contents. The relative name resolves against the process's current
            // directory.
            if (!File.Exists("record.csv"))
            {
                // AppendText creates the absent file. Close flushes the header and releases the
                // handle straight away.
                sw = File.AppendText("record.csv");
                sw.WriteLine("Serial Number,Wake Up,Record Interval,Record Cycle,Start Delay,TimeZone,Time,Language,Start Type,Manual Stop,USB Stop,Restart,Temp Unit,Alarm1 Type,Alarm1 Delay,Alarm1 HL,Alarm1 Temp.,Alarm2 Type,Alarm2 Delay,Alarm2 HL,Alarm2 Temp.,Alarm3 Type,Alarm3 Delay,Alarm3 HL,Alarm3 Temp.,Trip Info.,Device Type,Hardware Check,Serial Number,Vol,Temp. Now,Low,High,Back");
                sw.Close();
            }
           
            toolTip.SetToolTip(pictureBox_temp_start_shuoming, "Once enable \"Time Out\", user could set start delay time also;" + Environment.NewLine +
                "Even temperature not meet requirements the device will still start after start delay time arrived.");
            // The device-info tooltip is set to empty text.
            toolTip.SetToolTip(pictureBox_device_info_shuoming, "");

            // This empty tooltip is replaced a few statements below by the hint about the Device
            // Connect button.
            toolTip.SetToolTip(pictureBox_device_status_shuoming, "");
            toolTip.SetToolTip(pictureBox_features_shuoming, "1.Once enable \"Forbid Manual Stop\" function, device cannot be stopped by pressing the button." +
               Environment.NewLine + 
               "2.Once enable \"Restart\", and when the device is in “Stop” status, it can be restart recording by pressing button and the configuration remain the last time configured." 
               + Environment.NewLine +
               "3.Once enable \"Auto Config\", the device will finish configuration automatically once connect to PC.");
            toolTip.SetToolTip(pictureBox_device_status_shuoming, "Click \"Device Connect\" button to connect logger manually.");

            // These two tooltips are always in Chinese, whatever language is chosen.
            toolTip.SetToolTip(checkBox_no_change, "解禁时需要在右侧框体内输入秘钥!");
            toolTip.SetToolTip(checkBox_customer, "使能时，表示进入客户端模式，目前是：1、不显示可使用时长。");
            // Any exception while reading or applying the language is swallowed. The controls then
            // keep whatever language they already had.
            try
            {
                if (File.Exists("lang.bin"))
                {
                    // lang.bin holds the language code as plain text. Only an exact "en", with no
                    // trailing newline or space, gives index 1; "en\r\n" or "cn" give 0. The raw
                    // text goes to set_worldwide unchanged.
                    worldwide_temp = File.ReadAllText("lang.bin");
                    if (worldwide_temp == "en")
                    {
                        worldwide_index = 1;
                    }
                    else
                    {
                        worldwide_index = 0;
                    }
                    set_worldwide(worldwide_temp);
                }
                else
                {
                    // Without lang.bin, Chinese is applied only when checkBox_first_cn is ticked.
                    // Otherwise no language call is made at all.
                    if (checkBox_first_cn.Checked)
                    {
                        set_worldwide("cn");
                    }
                }
            }
            catch (Exception)
            {
            }
            // At start only the empty-battery picture is visible.
            pictureBox_full_power.Visible = false;
            pictureBox_middle_power.Visible = false;
            pictureBox_no_power.Visible = true;

            // title_str captures the window title as it stands after the language step.
            title_str = this.Text;
            // Each option label's enabled state is copied from its checkbox at load time.
            label_manual_stop.Enabled = checkBox_manual_stop_enable.Checked;
            label_restart.Enabled = checkBox_restart_enable.Checked;
            label_auto_config.Enabled = checkBox_auto_config.Checked;
            label_open_detect.Enabled = checkBox_open_detect.Checked;

            // The open-detect option is hidden, although its label state was copied just above.
            label_open_detect.Visible = false;
            checkBox_open_detect.Visible = false;
            // The USB connect call comes before timer_hardware is enabled. Every tick of the timer
            // therefore happens after usb_connect has been called.
            usb_class.usb_connect();
            timer_hardware.Enabled = true;

        }
        #endregion

        #region form_closed
        /// <summary>
        /// Disposing usb_class when the form closes ties the USB object's lifetime to this window.
        /// </summary>
        private void main_form_FormClosed(object sender, FormClosedEventArgs e)
        {
            usb_class.Dispose();
        }
        #endregion

        #region radioButton_c_f
        /// <summary>
        /// Fires both when radioButton_c becomes checked and when it becomes unchecked. The unit
        /// labels take radioButton_c's text in both cases. The Fahrenheit-to-Celsius conversion of
        /// the six boxes runs only when it is checked.
        /// </summary>
        private void radioButton_c_CheckedChanged(object sender, EventArgs e)
        {
            double double_temp;
            label_alarm_high_c_f.Text = radioButton_c.Text;

            label_alarm_temp_c_f1.Text = radioButton_c.Text;
            label_alarm_temp_c_f2.Text = radioButton_c.Text;
            label_alarm_temp_c_f3.Text = radioButton_c.Text;
            if (radioButton_c.Checked)
            {
                double_temp = ((Convert.ToDouble(comboBox_alarm_high.Text, CultureInfo.InvariantCulture) - 32) * 5f / 9f);
                comboBox_alarm_high.Text = double_temp.ToString("0.0", CultureInfo.InvariantCulture);

                double_temp = ((Convert.ToDouble(comboBox_alarm_temp1.Text, CultureInfo.InvariantCulture) - 32) * 5f / 9f);
                comboBox_alarm_temp1.Text = double_temp.ToString("0.0", CultureInfo.InvariantCulture);

                double_temp = ((Convert.ToDouble(comboBox_alarm_temp2.Text, CultureInfo.InvariantCulture) - 32) * 5f / 9f);
                comboBox_alarm_temp2.Text = double_temp.ToString("0.0", CultureInfo.InvariantCulture);

                double_temp = ((Convert.ToDouble(comboBox_alarm_temp3.Text, CultureInfo.InvariantCulture) - 32) * 5f / 9f);
                comboBox_alarm_temp3.Text = double_temp.ToString("0.0", CultureInfo.InvariantCulture);

                double_temp = ((Convert.ToDouble(comboBox_start_mode_temp_l.Text, CultureInfo.InvariantCulture) - 32) * 5f / 9f);
                comboBox_start_mode_temp_l.Text = double_temp.ToString("0.0", CultureInfo.InvariantCulture);

                double_temp = ((Convert.ToDouble(comboBox_start_mode_temp_h.Text, CultureInfo.InvariantCulture) - 32) * 5f / 9f);
                comboBox_start_mode_temp_h.Text = double_temp.ToString("0.0", CultureInfo.InvariantCulture);
            }
            // The three alarm values are read before their lists are cleared and written back
            // afterwards, so the converted numbers survive the rebuild. They are written without
            // the 0.0 format, so 5.0 comes back as 5.
            double temp1, temp2, temp3;
            temp1 = Convert.ToDouble(comboBox_alarm_temp1.Text, CultureInfo.InvariantCulture);
            temp2 = Convert.ToDouble(comboBox_alarm_temp2.Text, CultureInfo.InvariantCulture);
            temp3 = Convert.ToDouble(comboBox_alarm_temp3.Text, CultureInfo.InvariantCulture);

            comboBox_alarm_temp1.Items.Clear();
            comboBox_alarm_temp2.Items.Clear();
            comboBox_alarm_temp3.Items.Clear();
            // The range follows radioButton_c's current state. When this handler runs because
            // radioButton_c became unchecked, the else branch fills the Fahrenheit range.
            if (radioButton_c.Checked)
            {
                for (int int32_temp = HW_min_temp_level_C; int32_temp <= HW_max_temp_level_C; int32_temp++)
                {
                    comboBox_alarm_temp1.Items.Add(int32_temp.ToString());
                    comboBox_alarm_temp2.Items.Add(int32_temp.ToString());
                    comboBox_alarm_temp3.Items.Add(int32_temp.ToString());
                }
                comboBox_alarm_temp1.Text = temp1.ToString(CultureInfo.InvariantCulture);
                comboBox_alarm_temp2.Text = temp2.ToString(CultureInfo.InvariantCulture);
                comboBox_alarm_temp3.Text = temp3.ToString(CultureInfo.InvariantCulture);
            }
            else
            {
                for (int int32_temp = HW_min_temp_level_F; int32_temp <= HW_max_temp_level_F; int32_temp++)
                {
                    comboBox_alarm_temp1.Items.Add(int32_temp.ToString());
                    comboBox_alarm_temp2.Items.Add(int32_temp.ToString());
                    comboBox_alarm_temp3.Items.Add(int32_temp.ToString());
                }
                comboBox_alarm_temp1.Text = temp1.ToString(CultureInfo.InvariantCulture);
                comboBox_alarm_temp2.Text = temp2.ToString(CultureInfo.InvariantCulture);
                comboBox_alarm_temp3.Text = temp3.ToString(CultureInfo.InvariantCulture);
            }
        }

        private void radioButton_c_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Mirrors the Celsius handler. When radioButton_f becomes checked it applies F = C * 9 / 5
        /// + 32, so 5 gives 41.0 and -20 gives -4.0. It also rebuilds the list of
        /// comboBox_alarm_high, which the Celsius handler leaves alone.
        /// </summary>
        private void radioButton_f_CheckedChanged(object sender, EventArgs e)
        {
            double double_temp;
            label_alarm_high_c_f.Text = radioButton_f.Text;

            label_alarm_temp_c_f1.Text = radioButton_f.Text;
            label_alarm_temp_c_f2.Text = radioButton_f.Text;
            label_alarm_temp_c_f3.Text = radioButton_f.Text;
            if (radioButton_f.Checked)
            {
                double_temp = Convert.ToDouble(comboBox_alarm_high.Text, CultureInfo.InvariantCulture) * 9f / 5f + 32;
                comboBox_alarm_high.Text = double_temp.ToString("0.0", CultureInfo.InvariantCulture);

                double_temp = Convert.ToDouble(comboBox_alarm_temp1.Text, CultureInfo.InvariantCulture) * 9f / 5f + 32;
                comboBox_alarm_temp1.Text = double_temp.ToString("0.0", CultureInfo.InvariantCulture);

                double_temp = Convert.ToDouble(comboBox_alarm_temp2.Text, CultureInfo.InvariantCulture) * 9f / 5f + 32;
                comboBox_alarm_temp2.Text = double_temp.ToString("0.0", CultureInfo.InvariantCulture);

                double_temp = Convert.ToDouble(comboBox_alarm_temp3.Text, CultureInfo.InvariantCulture) * 9f / 5f + 32;
                comboBox_alarm_temp3.Text = double_temp.ToString("0.0", CultureInfo.InvariantCulture);

                double_temp = Convert.ToDouble(comboBox_start_mode_temp_l.Text, CultureInfo.InvariantCulture) * 9f / 5f + 32;
                comboBox_start_mode_temp_l.Text = double_temp.ToString("0.0", CultureInfo.InvariantCulture);

                double_temp = Convert.ToDouble(comboBox_start_mode_temp_h.Text, CultureInfo.InvariantCulture) * 9f / 5f + 32;
                comboBox_start_mode_temp_h.Text = double_temp.ToString("0.0", CultureInfo.InvariantCulture);
            }
            // temp4 carries comboBox_alarm_high's value through the Clear, so it is restored like
            // the three alarm temperatures.
            double temp1, temp2, temp3, temp4;

            temp1 = Convert.ToDouble(comboBox_alarm_temp1.Text, CultureInfo.InvariantCulture);
            temp2 = Convert.ToDouble(comboBox_alarm_temp2.Text, CultureInfo.InvariantCulture);
            temp3 = Convert.ToDouble(comboBox_alarm_temp3.Text, CultureInfo.InvariantCulture);
            temp4 = Convert.ToDouble(comboBox_alarm_high.Text, CultureInfo.InvariantCulture);
            comboBox_alarm_temp1.Items.Clear();
            comboBox_alarm_temp2.Items.Clear();
            comboBox_alarm_temp3.Items.Clear();
            comboBox_alarm_high.Items.Clear();

            // The range is chosen from radioButton_c, not radioButton_f. So the Celsius range is
            // built when this handler runs because radioButton_f became unchecked.
            if (radioButton_c.Checked)
            {
                for (int int32_temp = HW_min_temp_level_C; int32_temp <= HW_max_temp_level_C; int32_temp++)
                {
                    comboBox_alarm_temp1.Items.Add(int32_temp.ToString());
                    comboBox_alarm_temp2.Items.Add(int32_temp.ToString());
                    comboBox_alarm_temp3.Items.Add(int32_temp.ToString());
                    comboBox_alarm_high.Items.Add(int32_temp.ToString());
                }
                comboBox_alarm_temp1.Text = temp1.ToString(CultureInfo.InvariantCulture);
                comboBox_alarm_temp2.Text = temp2.ToString(CultureInfo.InvariantCulture);
                comboBox_alarm_temp3.Text = temp3.ToString(CultureInfo.InvariantCulture);
                comboBox_alarm_high.Text = temp4.ToString(CultureInfo.InvariantCulture);
            }
            else
            {
                for (int int32_temp = HW_min_temp_level_F; int32_temp <= HW_max_temp_level_F; int32_temp++)
                {
                    comboBox_alarm_temp1.Items.Add(int32_temp.ToString());
                    comboBox_alarm_temp2.Items.Add(int32_temp.ToString());
                    comboBox_alarm_temp3.Items.Add(int32_temp.ToString());
                    comboBox_alarm_high.Items.Add(int32_temp.ToString());
                }
                comboBox_alarm_temp1.Text = temp1.ToString(CultureInfo.InvariantCulture);
                comboBox_alarm_temp2.Text = temp2.ToString(CultureInfo.InvariantCulture);
                comboBox_alarm_temp3.Text = temp3.ToString(CultureInfo.InvariantCulture);
                comboBox_alarm_high.Text = temp4.ToString(CultureInfo.InvariantCulture);
            }
        }

        private void radioButton_f_Click(object sender, EventArgs e)
        {

        }
        #endregion

        #region comboBox_start
        /// <summary>
        /// For Manual mode, in either language, the start-type list shrinks to a single Delay entry
        /// in the current language; other modes leave the list as it was. In every mode the type
        /// text is reset to Delay and the temperature-start widgets are hidden. Any worldwide value
        /// other than "en" uses the Chinese label.
        /// </summary>
        private void comboBox_start_mode_SelectedIndexChanged(object sender, EventArgs e)
        {
            if ((comboBox_start_mode.Text == "Manual") || comboBox_start_mode.Text == "手动")
            {
                if (worldwide == "en")
                {
                    comboBox_start_type.Items.Clear();
                    comboBox_start_type.Items.Add("Delay");
                }
                else
                {
                    comboBox_start_type.Items.Clear();
                    comboBox_start_type.Items.Add("延时");
                }
            }
            if (worldwide == "en")
            {
                comboBox_start_type.Text = "Delay";
            }
            else
            {
                comboBox_start_type.Text = "延时";
            }
            pictureBox_temp_start.Visible = false;
            panel2.Visible = false;
        }

        /// <summary>
        /// Chooses which start inputs are active by matching English or Chinese text. Delay enables
        /// the delay fields and disables the time picker, and Timing does the reverse. Temperature
        /// shows the temperature panel and enables the delay only when checkBox_time_out is ticked.
        /// Any other text leaves every control as it was.
        /// </summary>
        private void comboBox_start_type_SelectedIndexChanged(object sender, EventArgs e)
        {           
            if ((comboBox_start_type.Text == "Delay") || comboBox_start_type.Text == "延时")
            {
                pictureBox_temp_start.Visible = false;
                panel2.Visible = false;
                comboBox_start_delay.Enabled = true;
                label_start_delay.Enabled = true;
                comboBox_start_delay_unit.Enabled = true;
                dateTimePicker_t.Enabled = false;
                label_start_time.Enabled = false;
            }
            else if ((comboBox_start_type.Text == "Timing") || comboBox_start_type.Text == "定时")
            {
                pictureBox_temp_start.Visible = false;
                panel2.Visible = false;
                comboBox_start_delay.Enabled = false;
                label_start_delay.Enabled = false;
                comboBox_start_delay_unit.Enabled = false;
                dateTimePicker_t.Enabled = true;
                label_start_time.Enabled = true;
            }
            else if ((comboBox_start_type.Text == "Temperature") || comboBox_start_type.Text == "温度")
            {
                pictureBox_temp_start.Visible = true;
                panel2.Visible = true;
                dateTimePicker_t.Enabled = false;
                label_start_time.Enabled = false;
                if (checkBox_time_out.Checked)
                {
                    comboBox_start_delay.Enabled = true;
                    label_start_delay.Enabled = true;
                    comboBox_start_delay_unit.Enabled = true;
                    label_time_out.Enabled = true;
                }
                else
                {
                    comboBox_start_delay.Enabled = false;
                    label_start_delay.Enabled = false;
                    comboBox_start_delay_unit.Enabled = false;
                    label_time_out.Enabled = false;
                }
            }
        }

        /// <summary>
        /// Keeps the delay fields in step with the time-out box only for the Temperature start
        /// type. For Delay or Timing, the state set by the start-type handler stays.
        /// </summary>
        private void checkBox_time_out_CheckedChanged(object sender, EventArgs e)
        {
            if ((comboBox_start_type.Text == "Temperature") || comboBox_start_type.Text == "温度")
            {
                comboBox_start_delay.Enabled = checkBox_time_out.Checked;
                comboBox_start_delay_unit.Enabled = checkBox_time_out.Checked;
                label_time_out.Enabled = checkBox_time_out.Checked;
                label_start_delay.Enabled = checkBox_time_out.Checked;
            }
        }

        #endregion

        #region textbox_temp_start
        /// <summary>
        /// Filter for comboBox_start_mode_temp_l. Every key is refused first, then digits,
        /// Backspace and '-' are let through at any position. '.' is let through only when the text
        /// has no dot yet and the caret is past position 0. So ".5" cannot be typed but "0.5" and
        /// "-.5" can, and a second '.' is dropped.
        /// </summary>
        private void comboBox_start_mode_temp_KeyPress(object sender, KeyPressEventArgs e)
        {
            e.Handled = true;
            if (char.IsNumber(e.KeyChar) || e.KeyChar == (char)Keys.Back || e.KeyChar == '.' || e.KeyChar == '-')
            {
                if (e.KeyChar == '.')
                {
                    if (comboBox_start_mode_temp_l.Text.IndexOf(".") == -1 && comboBox_start_mode_temp_l.SelectionStart > 0)
                    {
                        e.Handled = false;
                    }
                }
                else
                {
                    e.Handled = false;
                }
            }
        }
        /// <summary>
        /// On leaving, the value is rewritten with one decimal, for example "12" becomes "12.0" and
        /// "3.14" becomes "3.1". Text that does not parse, such as "-" or "1-2", stays as typed
        /// because the exception is swallowed.
        /// </summary>
        private void comboBox_start_mode_temp_Leave(object sender, EventArgs e)
        {
            try
            {
                comboBox_start_mode_temp_l.Text = Convert.ToDouble(comboBox_start_mode_temp_l.Text, CultureInfo.InvariantCulture).ToString("0.0", CultureInfo.InvariantCulture);
            }
            catch (System.Exception)
            {
            }
        }

        /// <summary>
        /// Same key filter as the low bound, checked against comboBox_start_mode_temp_h's own text
        /// and caret.
        /// </summary>
        private void comboBox_start_mode_temp_h_KeyPress(object sender, KeyPressEventArgs e)
        {
            e.Handled = true;
            if (char.IsNumber(e.KeyChar) || e.KeyChar == (char)Keys.Back || e.KeyChar == '.' || e.KeyChar == '-')
            {
                if (e.KeyChar == '.')
                {
                    if (comboBox_start_mode_temp_h.Text.IndexOf(".") == -1 && comboBox_start_mode_temp_h.SelectionStart > 0)
                    {
                        e.Handled = false;
                    }
                }
                else
                {
                    e.Handled = false;
                }
            }
        }
        /// <summary>
        /// Same one-decimal rewrite for the high bound; unparsable text is left unchanged.
        /// </summary>
        private void comboBox_start_mode_temp_h_Leave(object sender, EventArgs e)
        {
            try
            {
                comboBox_start_mode_temp_h.Text = Convert.ToDouble(comboBox_start_mode_temp_h.Text, CultureInfo.InvariantCulture).ToString("0.0", CultureInfo.InvariantCulture);
            }
            catch (System.Exception)
            {
            }
        }
        #endregion

        #region comboBox_运行参数
        /// <summary>
        /// Only digits and backspace are accepted, and a digit is refused once the text is already
        /// longer than two characters.
        /// </summary>
        private void comboBox_start_delay_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (char.IsNumber(e.KeyChar) || e.KeyChar == (char)Keys.Back)
            {
                // With three characters already present, a further digit is refused, so typed
                // delays top out at 999. Text.Length includes any selected text, so typing over a
                // full selection of three digits is also refused.
                if (comboBox_start_delay.Text.Length > 2 && e.KeyChar != (char)Keys.Back)
                {
                    e.Handled = true;
                }
            }
            else
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Same three-character limit as the start delay. Only digits and Backspace are accepted,
        /// and a digit is refused once three characters are present.
        /// </summary>
        private void comboBox_interval_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (char.IsNumber(e.KeyChar) || e.KeyChar == (char)Keys.Back)
            {
                if (e.KeyChar != (char)Keys.Back)
                {
                    if (comboBox_interval.Text.Length > 2)
                    {
                        e.Handled = true;
                    }
                }

            }
            else
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Cycle accepts digits and Backspace with no length limit. Returning on Backspace leaves
        /// Handled false, so the key deletes normally.
        /// </summary>
        private void comboBox_cycle_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!(char.IsNumber(e.KeyChar)))
            {
                if (e.KeyChar == (char)Keys.Back)
                    return;
                else
                    e.Handled = true;
            }
        }
        #endregion

        #region comboBox_温度报警1
        /// <summary>
        /// The three alarm-delay boxes use the same digits-and-Backspace filter with no length
        /// limit.
        /// </summary>
        private void comboBox_alarm_delay1_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!(char.IsNumber(e.KeyChar)))
            {
                if (e.KeyChar == (char)Keys.Back)
                    return;
                else
                    e.Handled = true;
            }
        }

        private void comboBox_alarm_delay2_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!(char.IsNumber(e.KeyChar)))
            {
                if (e.KeyChar == (char)Keys.Back)
                    return;
                else
                    e.Handled = true;
            }
        }

        private void comboBox_alarm_delay3_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!(char.IsNumber(e.KeyChar)))
            {
                if (e.KeyChar == (char)Keys.Back)
                    return;
                else
                    e.Handled = true;
            }
        }
        /// <summary>
        /// Same numeric filter as the start temperatures. '-' is allowed, so thresholds below zero
        /// can be typed.
        /// </summary>
        private void comboBox_alarm_high_KeyPress(object sender, KeyPressEventArgs e)
        {
            e.Handled = true;
            if (char.IsNumber(e.KeyChar) || e.KeyChar == (char)Keys.Back || e.KeyChar == '.' || e.KeyChar == '-')
            {
                if (e.KeyChar == '.')
                {
                    if (comboBox_alarm_high.Text.IndexOf(".") == -1 && comboBox_alarm_high.SelectionStart > 0)
                    {
                        e.Handled = false;
                    }
                }
                else
                {
                    e.Handled = false;
                }
            }
        }
        /// <summary>
        /// Rewrites the high alarm value with one decimal. Unparsable text is left as it is.
        /// </summary>
        private void comboBox_alarm_high_Leave(object sender, EventArgs e)
        {
            try
            {
                comboBox_alarm_high.Text = Convert.ToDouble(comboBox_alarm_high.Text, CultureInfo.InvariantCulture).ToString("0.0", CultureInfo.InvariantCulture);
            }
            catch (System.Exception)
            {
            }
        }
        #endregion

        #region comboBox_温度报警1
        /// <summary>
        /// Key filter for alarm 1's temperature, using that box's own text and caret for the
        /// single-dot rule.
        /// </summary>
        private void comboBox_alarm_temp1_KeyPress(object sender, KeyPressEventArgs e)
        {
            e.Handled = true;
            if (char.IsNumber(e.KeyChar) || e.KeyChar == (char)Keys.Back || e.KeyChar == '.' || e.KeyChar == '-')
            {
                if (e.KeyChar == '.')
                {
                    if (comboBox_alarm_temp1.Text.IndexOf(".") == -1 && comboBox_alarm_temp1.SelectionStart > 0)
                    {
                        e.Handled = false;
                    }
                }
                else
                {
                    e.Handled = false;
                }
            }
        }
        /// <summary>
        /// One-decimal rewrite for alarm 1, for example "-5" becomes "-5.0". Parse failures are
        /// ignored.
        /// </summary>
        private void comboBox_alarm_temp1_Leave(object sender, EventArgs e)
        {
            try
            {
                comboBox_alarm_temp1.Text = Convert.ToDouble(comboBox_alarm_temp1.Text, CultureInfo.InvariantCulture).ToString("0.0", CultureInfo.InvariantCulture);
            }
            catch (System.Exception)
            {
            }
        }

        /// <summary>
        /// Key filter for alarm 2's temperature, with the same rules as alarm 1.
        /// </summary>
        private void comboBox_alarm_temp2_KeyPress(object sender, KeyPressEventArgs e)
        {
            e.Handled = true;
            if (char.IsNumber(e.KeyChar) || e.KeyChar == (char)Keys.Back || e.KeyChar == '.' || e.KeyChar == '-')
            {
                if (e.KeyChar == '.')
                {
                    if (comboBox_alarm_temp2.Text.IndexOf(".") == -1 && comboBox_alarm_temp2.SelectionStart > 0)
                    {
                        e.Handled = false;
                    }
                }
                else
                {
                    e.Handled = false;
                }
            }
        }
        private void comboBox_alarm_temp2_Leave(object sender, EventArgs e)
        {
            try
            {
                comboBox_alarm_temp2.Text = Convert.ToDouble(comboBox_alarm_temp2.Text, CultureInfo.InvariantCulture).ToString("0.0", CultureInfo.InvariantCulture);
            }
            catch (System.Exception)
            {
            }
        }

        /// <summary>
        /// Key filter for alarm 3's temperature, with the same rules as alarm 1.
        /// </summary>
        private void comboBox_alarm_temp3_KeyPress(object sender, KeyPressEventArgs e)
        {
            e.Handled = true;
            if (char.IsNumber(e.KeyChar) || e.KeyChar == (char)Keys.Back || e.KeyChar == '.' || e.KeyChar == '-')
            {
                if (e.KeyChar == '.')
                {
                    if (comboBox_alarm_temp3.Text.IndexOf(".") == -1 && comboBox_alarm_temp3.SelectionStart > 0)
                    {
                        e.Handled = false;
                    }
                }
                else
                {
                    e.Handled = false;
                }
            }
        }
        private void comboBox_alarm_temp3_Leave(object sender, EventArgs e)
        {
            try
            {
                comboBox_alarm_temp3.Text = Convert.ToDouble(comboBox_alarm_temp3.Text, CultureInfo.InvariantCulture).ToString("0.0", CultureInfo.InvariantCulture);
            }
            catch (System.Exception)
            {
            }
        }
        #endregion

        #region 湿度报警参数
        /// <summary>
        /// The humidity delay accepts only digits and Backspace, with no length limit.
        /// </summary>
        private void comboBox_alarm_delay_hum_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!(char.IsNumber(e.KeyChar)))
            {
                if (e.KeyChar == (char)Keys.Back)
                    return;
                else
                    e.Handled = true;
            }

        }

        /// <summary>
        /// Humidity thresholds accept digits, Backspace and a single '.' after the first position.
        /// '-' is refused, so negative humidity cannot be typed.
        /// </summary>
        private void comboBox_alarm_high_hum_KeyPress(object sender, KeyPressEventArgs e)
        {
            e.Handled = true;
            if (char.IsNumber(e.KeyChar) || e.KeyChar == (char)Keys.Back || e.KeyChar == '.')
            {
                if (e.KeyChar == '.')
                {
                    if (comboBox_alarm_high_hum.Text.IndexOf(".") == -1 && comboBox_alarm_high_hum.SelectionStart > 0)
                    {
                        e.Handled = false;
                    }
                }
                else
                {
                    e.Handled = false;
                }
            }
        }
        /// <summary>
        /// Rewrites the high humidity value with one decimal, for example "80" becomes "80.0".
        /// Unparsable text stays.
        /// </summary>
        private void comboBox_alarm_high_hum_Leave(object sender, EventArgs e)
        {
            try
            {
                comboBox_alarm_high_hum.Text = Convert.ToDouble(comboBox_alarm_high_hum.Text, CultureInfo.InvariantCulture).ToString("0.0", CultureInfo.InvariantCulture);

            }
            catch (System.Exception)
            {
            }
        }

        /// <summary>
        /// The low humidity bound uses the same filter as the high bound.
        /// </summary>
        private void comboBox_alarm_low_hum_KeyPress(object sender, KeyPressEventArgs e)
        {
            e.Handled = true;
            if (char.IsNumber(e.KeyChar) || e.KeyChar == (char)Keys.Back || e.KeyChar == '.')
            {
                if (e.KeyChar == '.')
                {
                    if (comboBox_alarm_low_hum.Text.IndexOf(".") == -1 && comboBox_alarm_low_hum.SelectionStart > 0)
                    {
                        e.Handled = false;
                    }
                }
                else
                {
                    e.Handled = false;
                }
            }
        }

        private void comboBox_alarm_low_hum_Leave(object sender, EventArgs e)
        {
            try
            {
                comboBox_alarm_low_hum.Text = Convert.ToDouble(comboBox_alarm_low_hum.Text, CultureInfo.InvariantCulture).ToString("0.0", CultureInfo.InvariantCulture);
            }
            catch (System.Exception)
            {
            }
        }
        #endregion

        #region checkBox_温度报警1
        /// <summary>
        /// While checkBox_no_change is ticked, the handler returns at once, so the alarm-1 controls
        /// keep their current enabled state. Otherwise every alarm-1 control follows
        /// checkBox_alarm_enable1.
        /// </summary>
        private void checkBox_alarm_enable_CheckedChanged(object sender, EventArgs e)
        {
            if (checkBox_no_change.Checked)
            {
                return;
            }
            comboBox_alarm_type1.Enabled = checkBox_alarm_enable1.Checked;
            comboBox_alarm_delay1.Enabled = checkBox_alarm_enable1.Checked;
            comboBox_alarm_delay_unit1.Enabled = checkBox_alarm_enable1.Checked;
            comboBox_low_high1.Enabled = checkBox_alarm_enable1.Checked;
            comboBox_alarm_temp1.Enabled = checkBox_alarm_enable1.Checked;
            label_temp_alarm_type1.Enabled = checkBox_alarm_enable1.Checked;
            label_temp_alarm_delay1.Enabled = checkBox_alarm_enable1.Checked;
            label_alarm_temp_c_f1.Enabled = checkBox_alarm_enable1.Checked;
        }

        /// <summary>
        /// Alarm 2 follows the same rule: it is skipped while checkBox_no_change is ticked, and
        /// otherwise tracks checkBox_alarm_enable2.
        /// </summary>
        private void checkBox_alarm_enable2_CheckedChanged(object sender, EventArgs e)
        {
            if (checkBox_no_change.Checked)
            {
                return;
            }
            comboBox_alarm_type2.Enabled = checkBox_alarm_enable2.Checked;
            comboBox_alarm_delay2.Enabled = checkBox_alarm_enable2.Checked;
            comboBox_alarm_delay_unit2.Enabled = checkBox_alarm_enable2.Checked;
            comboBox_low_high2.Enabled = checkBox_alarm_enable2.Checked;
            comboBox_alarm_temp2.Enabled = checkBox_alarm_enable2.Checked;
            label_temp_alarm_type2.Enabled = checkBox_alarm_enable2.Checked;
            label_temp_alarm_delay2.Enabled = checkBox_alarm_enable2.Checked;
            label_alarm_temp_c_f2.Enabled = checkBox_alarm_enable2.Checked;
        }

        /// <summary>
        /// Alarm 3 follows the same rule: it is skipped while checkBox_no_change is ticked, and
        /// otherwise tracks checkBox_alarm_enable3.
        /// </summary>
        private void checkBox_alarm_enable3_CheckedChanged(object sender, EventArgs e)
        {
            if (checkBox_no_change.Checked)
            {
                return;
            }
            comboBox_alarm_type3.Enabled = checkBox_alarm_enable3.Checked;
            comboBox_alarm_delay3.Enabled = checkBox_alarm_enable3.Checked;
            comboBox_alarm_delay_unit3.Enabled = checkBox_alarm_enable3.Checked;
            comboBox_low_high3.Enabled = checkBox_alarm_enable3.Checked;
            comboBox_alarm_temp3.Enabled = checkBox_alarm_enable3.Checked;
            label_temp_alarm_type3.Enabled = checkBox_alarm_enable3.Checked;
            label_temp_alarm_delay3.Enabled = checkBox_alarm_enable3.Checked;
            label_alarm_temp_c_f3.Enabled = checkBox_alarm_enable3.Checked;
        }
        #endregion

        #region checkBox_湿度报警

        /// <summary>
        /// The result depends on whether the humidity checkbox is enabled when this runs. If it is
        /// disabled, every humidity control is turned off even while it is ticked.
        /// </summary>
        private void checkBox_alarm_enable_hum_CheckedChanged(object sender, EventArgs e)
        {
            bool enable;
            if (checkBox_alarm_enable_hum.Enabled)
            {
                enable = checkBox_alarm_enable_hum.Checked;
            }
            else
            {
                enable = false;
            }
            comboBox_alarm_type_hum.Enabled = enable;
            comboBox_alarm_delay_hum.Enabled = enable;
            comboBox_alarm_delay_unit_hum.Enabled = enable;
            comboBox_alarm_high_hum.Enabled = enable;

            comboBox_alarm_low_hum.Enabled = enable;
            label_hum_alarm_type.Enabled = enable;
            label_hum_alarm_delay.Enabled = enable;
            label_hum_alarm_low.Enabled = enable;
            label_hum_alarm_high.Enabled = enable;
            label_alarm_high_c_f_hum.Enabled = enable;
            label_alarm_low_c_f_hum.Enabled = enable;
        }
        #endregion

        #region textBox_Trip
        private void textBox_message_TextChanged(object sender, EventArgs e)
        {
            // The limit counts bytes in Encoding.Default, not characters. Text at or over 240
            // bytes is cut back to its first 240 bytes.
            if (Encoding.Default.GetBytes(textBox_message.Text).Length >= 240)
            {
                textBox_message.Text = Encoding.Default.GetString(Encoding.Default.GetBytes(textBox_message.Text), 0, 240);
            }
            // The remaining count is 240 minus the current byte length, so 200 bytes shows 40 and
            // a full message shows 0.
            label_message_len.Text = (240 - Encoding.Default.GetBytes(textBox_message.Text).Length).ToString();
            // The caption language follows worldwide. Any value other than "en" shows the Chinese
            // text.
            if (worldwide == "en")
            {
                label_trip_max_char_nums.Text = "240 characters maximum, currently characters remaining: " + label_message_len.Text;
            }
            else
            {
                label_trip_max_char_nums.Text = "最大240个英文字符,当前剩余字符数为: " + label_message_len.Text;
            }
        }

        private void textBox_message_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Once the text reaches 240 bytes, every key except Backspace is refused, and the text
            // is cut back to 240 bytes.
            if (Encoding.Default.GetBytes(textBox_message.Text.ToCharArray()).Length >= 240)
            {
                e.Handled = true;
                if (e.KeyChar == (char)Keys.Back)
                {
                    e.Handled = false;
                }
                textBox_message.Text = Encoding.Default.GetString(Encoding.Default.GetBytes(textBox_message.Text), 0, 240);
            }
            int line; //行数
            // The line count is the line index of the position after the last character, plus one.
            line = textBox_message.GetLineFromCharIndex(textBox_message.Text.Length) + 1;
            // At exactly four lines Enter is refused. Beyond four lines the background turns red
            // instead of blocking input.
            if (line == 4)
            {
                if ((e.KeyChar == '\n' || e.KeyChar == '\r'))
                {
                    e.Handled = true;
                }
            }
            else if (line > 4)
            {
                textBox_message.BackColor = System.Drawing.Color.Red;
            }
        }
        #endregion

        #region button_config
        private void button_write_Click(object sender, EventArgs e)
        {
            int config_status = 0;
            button_write.Enabled = false;
            // device_config runs synchronously on the UI thread, so the window handles no other
            // input until it returns. Focus then goes back to the button.
            device_config();
            config_status = 1;
            button_write.Enabled = true;
            button_write.Focus();
            if (config_status == 0)
            {
                MessageBox.Show("无法配置!");
            }
        }



        #endregion

        #region sound
        /// <summary>
        /// Speaks str only when checkBox_sound is ticked. Speak blocks until the whole phrase has
        /// been spoken. A new synthesizer is created, sent to the default audio device and disposed
        /// on every call.
        /// </summary>
        public void sound(string str)
        {
            if (checkBox_sound.Checked)
            {
                using (SpeechSynthesizer speech_say = new SpeechSynthesizer())
                {
                    speech_say.SetOutputToDefaultAudioDevice();
                    speech_say.Speak(str);
                }
            }
        }
        #endregion

    }
}
