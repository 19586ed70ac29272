/*
 * Switches the main form's visible text between English and Chinese, and handles the form's
 * language, data, about, hardware, numeric-input and format events. set_worldwide stores the
 * chosen code in worldwide and sets worldwide_index to 1 for "en" and 0 for anything else. The
 * about handler and checkBox_format_CheckedChanged later read worldwide_index to choose their own
 * language, so the index must be set before they run. The language menu handlers save the choice
 * to lang.bin and then relabel the form. The hardware handlers open the USB link through usb_class
 * and start timer_hardware, and each numeric text box pairs a KeyPress filter with a Leave handler
 * that reformats its value.
 */
using System;
using System.Globalization;
using System.IO;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using System.Security.Cryptography;


namespace datalogger
{
    public partial class main_form : Form
    {

        #region variable and function

        /// <summary>
        /// Relabels every localized control, title, tooltip and menu item in one pass. Combo-box
        /// selections carry over by their text, not by index. Calling it twice with the same code
        /// leaves every selection unchanged: each box's own-language options map to themselves,
        /// either directly or through the fallback branch. The notice label and notice_device_msg
        /// are cleared on every call.
        /// </summary>
        public void set_worldwide(string yuyan)
        {
            // Reused by every combo-box block below. Each block assigns it on every branch before
            // reading it, so no value carries over from one box to the next.
            string lang_tmp; //选择的语言

            // Keeps the raw argument even when it is neither "en" nor "cn". Only worldwide_index
            // tells the two languages apart.
            worldwide = yuyan;

            // String == is ordinal and case-sensitive, so "EN", " en" or null all take the Chinese
            // branch.
            if (yuyan == "en")
            {
                // Read later by aboutZallaVanToolStripMenuItem_Click and
                // checkBox_format_CheckedChanged to choose between English and Chinese text.
                worldwide_index = 1;

                // The English branch builds the title from HW_device_type_en_str, and the Chinese
                // branch uses HW_device_type_str.
                this.Text = version_str + " " + HW_device_type_en_str;

                #region device_info_string

                label_device_info.Text = "DEVICE INFORMATION";
                label_sn.Text = "S/N:";
                label_temp_type.Text = "Temp. Type:";
                label_start_type.Text = "Start Type:";
                // This box has one option only, so the old selection is not read: lang_tmp is set
                // straight to that option.
                lang_tmp = "Manual";
                comboBox_start_mode.Items.Clear();
                comboBox_start_mode.Items.Add("Manual");
                comboBox_start_mode.Text = lang_tmp;

                label_start_mode.Text = "Start Mode:";
               
                // The same single-option rule applies here: whatever was shown before, the box
                // ends up with "Delay".
                lang_tmp = "Delay";
                comboBox_start_type.Items.Clear();
                comboBox_start_type.Items.Add("Delay");
                comboBox_start_type.Text = lang_tmp;

            
                label_start_delay.Text = "Start Delay:";

                // Each combo box is handled in the same order: its current text is translated
                // first, then the items are replaced, then the translated text is set again.
                // Clearing the items before reading the text would lose the user's selection. Text
                // already in English keeps its option; text that matches no known item falls back
                // to a default, here "Min".
                if (comboBox_start_delay_unit.Text == "分")
                { lang_tmp = "Min"; }
                else if (comboBox_start_delay_unit.Text == "时" || comboBox_start_delay_unit.Text == "Hour")
                { lang_tmp = "Hour"; }
                else if (comboBox_start_delay_unit.Text == "天" || comboBox_start_delay_unit.Text == "Day")
                { lang_tmp = "Day"; }
                else
                { lang_tmp = "Min"; }

                comboBox_start_delay_unit.Items.Clear();
                comboBox_start_delay_unit.Items.Add("Min");
                comboBox_start_delay_unit.Items.Add("Hour");
                comboBox_start_delay_unit.Items.Add("Day");
                // lang_tmp is always one of the three items just added, so the assignment can
                // match an existing entry.
                comboBox_start_delay_unit.Text = lang_tmp;

               
                label_start_time.Text = "Timing:";

                
                label_time_out.Text = "Time Out:";
                // The checkbox shows no caption of its own; the label beside it carries the text
                // in both languages. The other checkboxes below are blanked in the same way.
                checkBox_time_out.Text = "";

                // "start below temp" and "start between temp" (in either language) keep their
                // meaning. Anything else, including "start above temp" itself and an empty box,
                // ends in the last branch as "start above temp".
                if (comboBox_temp_start.Text == "低于温度启动" || comboBox_temp_start.Text == "start below temp")
                { lang_tmp = "start below temp"; }
                else if (comboBox_temp_start.Text == "中间温度启动" || comboBox_temp_start.Text == "start between temp")
                { lang_tmp = "start between temp"; }
                else
                { lang_tmp = "start above temp"; }

                comboBox_temp_start.Items.Clear();
                comboBox_temp_start.Items.Add("start below temp");
                comboBox_temp_start.Items.Add("start between temp");
                comboBox_temp_start.Items.Add("start above temp");
                comboBox_temp_start.Text = lang_tmp;


                label_time_zone.Text = "Time Zone:";
                
                label_log_interval.Text = "Log Interval:";

                // "Sec" and "秒" map to "Sec". "分", "Min" and any unknown or empty text all end up
                // as "Min", "Min" itself through the final branch.
                if (comboBox_interval_unit.Text == "秒" || comboBox_interval_unit.Text == "Sec")
                { lang_tmp = "Sec"; }
                else if (comboBox_interval_unit.Text == "分")
                { lang_tmp = "Min"; }
                else if (comboBox_interval_unit.Text == "时" || comboBox_interval_unit.Text == "Hour")
                { lang_tmp = "Hour"; }
                else
                { lang_tmp = "Min"; }

                comboBox_interval_unit.Items.Clear();
                comboBox_interval_unit.Items.Add("Sec");
                comboBox_interval_unit.Items.Add("Min");
                comboBox_interval_unit.Items.Add("Hour");
                comboBox_interval_unit.Text = lang_tmp;

                
                label_log_cycle.Text = "Log Cycle:";

                // Unlike the other unit boxes, this one falls back to "Day". An empty or unknown
                // value becomes "Day", and English "Day" also reaches that fallback.
                if (comboBox_cycle_unit.Text == "分" || comboBox_cycle_unit.Text == "Min")
                { lang_tmp = "Min"; }
                else if (comboBox_cycle_unit.Text == "时" || comboBox_cycle_unit.Text == "Hour")
                { lang_tmp = "Hour"; }
                else if (comboBox_cycle_unit.Text == "天")
                { lang_tmp = "Day"; }
                else
                { lang_tmp = "Day"; }

                comboBox_cycle_unit.Items.Clear();
                comboBox_cycle_unit.Items.Add("Min");
                comboBox_cycle_unit.Items.Add("Hour");
                comboBox_cycle_unit.Items.Add("Day");
                comboBox_cycle_unit.Text = lang_tmp;

               
                label_points1.Text = "Points:";

                #endregion
              

                #region alarm_info_string

                label_trip_info.Text = "TRIP INFORMATION";
               
                // The remaining count is copied from label_message_len as it reads at switch time
                // and is not recomputed here. For example, if the label reads "200", the caption
                // ends "...remaining: 200".
                label_trip_max_char_nums.Text = "240 characters maximum, currently characters remaining: " + label_message_len.Text;

               
                label_temp_alarm1.Text = "TEMP ALARM1";
                checkBox_alarm_enable1.Text = "";
               

                label_temp_alarm_type1.Text = "Alarm type:";

                // Only "连续型" or "Single" gives "Single". Every other value, including an empty
                // box, becomes "Cumulation".
                if (comboBox_alarm_type1.Text == "连续型" || comboBox_alarm_type1.Text == "Single")
                { lang_tmp = "Single"; }
                else
                { lang_tmp = "Cumulation"; }

                comboBox_alarm_type1.Items.Clear();
                comboBox_alarm_type1.Items.Add("Single");
                comboBox_alarm_type1.Items.Add("Cumulation");
                comboBox_alarm_type1.Text = lang_tmp;


                label_temp_alarm_delay1.Text = "Alarm Delay:";


                // The three temperature alarms and the humidity alarm repeat the same type and
                // delay-unit mapping block for block, so a change to one block needs the same
                // change in all four, in both branches.
                if (comboBox_alarm_delay_unit1.Text == "分")
                { lang_tmp = "Min"; }
                else if (comboBox_alarm_delay_unit1.Text == "时" || comboBox_alarm_delay_unit1.Text == "Hour")
                { lang_tmp = "Hour"; }
                else if (comboBox_alarm_delay_unit1.Text == "天" || comboBox_alarm_delay_unit1.Text == "Day")
                { lang_tmp = "Day"; }
                else
                { lang_tmp = "Min"; }

                comboBox_alarm_delay_unit1.Items.Clear();
                comboBox_alarm_delay_unit1.Items.Add("Min");
                comboBox_alarm_delay_unit1.Items.Add("Hour");
                comboBox_alarm_delay_unit1.Items.Add("Day");
                comboBox_alarm_delay_unit1.Text = lang_tmp;

                ///
                label_temp_alarm2.Text = "TEMP ALARM2";
                checkBox_alarm_enable2.Text = "";


                label_temp_alarm_type2.Text = "Alarm type:";

                if (comboBox_alarm_type2.Text == "连续型" || comboBox_alarm_type2.Text == "Single")
                { lang_tmp = "Single"; }
                else
                { lang_tmp = "Cumulation"; }

                comboBox_alarm_type2.Items.Clear();
                comboBox_alarm_type2.Items.Add("Single");
                comboBox_alarm_type2.Items.Add("Cumulation");
                comboBox_alarm_type2.Text = lang_tmp;


                label_temp_alarm_delay2.Text = "Alarm Delay:";


                if (comboBox_alarm_delay_unit2.Text == "分")
                { lang_tmp = "Min"; }
                else if (comboBox_alarm_delay_unit2.Text == "时" || comboBox_alarm_delay_unit2.Text == "Hour")
                { lang_tmp = "Hour"; }
                else if (comboBox_alarm_delay_unit2.Text == "天" || comboBox_alarm_delay_unit2.Text == "Day")
                { lang_tmp = "Day"; }
                else
                { lang_tmp = "Min"; }

                comboBox_alarm_delay_unit2.Items.Clear();
                comboBox_alarm_delay_unit2.Items.Add("Min");
                comboBox_alarm_delay_unit2.Items.Add("Hour");
                comboBox_alarm_delay_unit2.Items.Add("Day");
                comboBox_alarm_delay_unit2.Text = lang_tmp;
                ///
                label_temp_alarm3.Text = "TEMP ALARM3";
                checkBox_alarm_enable3.Text = "";


                label_temp_alarm_type3.Text = "Alarm type:";

                if (comboBox_alarm_type3.Text == "连续型" || comboBox_alarm_type3.Text == "Single")
                { lang_tmp = "Single"; }
                else
                { lang_tmp = "Cumulation"; }

                comboBox_alarm_type3.Items.Clear();
                comboBox_alarm_type3.Items.Add("Single");
                comboBox_alarm_type3.Items.Add("Cumulation");
                comboBox_alarm_type3.Text = lang_tmp;


                label_temp_alarm_delay3.Text = "Alarm Delay:";


                if (comboBox_alarm_delay_unit3.Text == "分")
                { lang_tmp = "Min"; }
                else if (comboBox_alarm_delay_unit3.Text == "时" || comboBox_alarm_delay_unit3.Text == "Hour")
                { lang_tmp = "Hour"; }
                else if (comboBox_alarm_delay_unit3.Text == "天" || comboBox_alarm_delay_unit3.Text == "Day")
                { lang_tmp = "Day"; }
                else
                { lang_tmp = "Min"; }

                comboBox_alarm_delay_unit3.Items.Clear();
                comboBox_alarm_delay_unit3.Items.Add("Min");
                comboBox_alarm_delay_unit3.Items.Add("Hour");
                comboBox_alarm_delay_unit3.Items.Add("Day");
                comboBox_alarm_delay_unit3.Text = lang_tmp;
                ///
                label_humidity_alarm.Text = "HUMIDITY ALARM";
                checkBox_alarm_enable_hum.Text = "";

               
                label_hum_alarm_type.Text = "Alarm type:";

                if (comboBox_alarm_type_hum.Text == "连续型" || comboBox_alarm_type_hum.Text == "Single")
                { lang_tmp = "Single"; }
                else
                { lang_tmp = "Cumulation"; }

                comboBox_alarm_type_hum.Items.Clear();
                comboBox_alarm_type_hum.Items.Add("Single");
                comboBox_alarm_type_hum.Items.Add("Cumulation");
                comboBox_alarm_type_hum.Text = lang_tmp;


                label_hum_alarm_delay.Text = "Alarm Delay:";


                if (comboBox_alarm_delay_unit_hum.Text == "分")
                { lang_tmp = "Min"; }
                else if (comboBox_alarm_delay_unit_hum.Text == "时" || comboBox_alarm_delay_unit_hum.Text == "Hour")
                { lang_tmp = "Hour"; }
                else if (comboBox_alarm_delay_unit_hum.Text == "天" || comboBox_alarm_delay_unit_hum.Text == "Day")
                { lang_tmp = "Day"; }
                else
                { lang_tmp = "Min"; }

                comboBox_alarm_delay_unit_hum.Items.Clear();
                comboBox_alarm_delay_unit_hum.Items.Add("Min");
                comboBox_alarm_delay_unit_hum.Items.Add("Hour");
                comboBox_alarm_delay_unit_hum.Items.Add("Day");
                comboBox_alarm_delay_unit_hum.Text = lang_tmp;

               
                // The humidity thresholds have no unit combo box, so only the captions change.
                label_hum_alarm_low.Text = "Alarm Low:";
                label_hum_alarm_high.Text = "Alarm High:";

                #endregion

                #region device_status_string

                label_device_status.Text = "DEVICE STATUS";
                label_hard_check.Text = "Hardware Check:";
                label_device_connect.Text = "Device Connect:";


                #endregion

                #region features_string

                // The checkboxes in this group are blanked the same way as checkBox_time_out.
                label_features.Text = "OTHER FUNCTIONS";
                label_manual_stop.Text = "Forbid Manual Stop:";
                checkBox_manual_stop_enable.Text = "";

                label_restart.Text = "Restart:";
                checkBox_restart_enable.Text = "";


                label_auto_config.Text = "Auto Config:";
                checkBox_auto_config.Text = "";

                label_open_detect.Text = "Open Detect:";

                #endregion

                #region operate_string

                label_operate.Text = "OPERATE";

                // "Format" while checkBox_format is checked, as checkBox_format_CheckedChanged sets it.
                button_write.Text = checkBox_format.Checked ? "Format" : "Submit";

                #endregion

                #region tooltip
                toolTip.SetToolTip(pictureBox_temp_start_shuoming, "Once enable \"Time Out\", user could set start delay time also;" + System.Environment.NewLine + "Even temperature not meet requirements the device will still start after start delay time arrived.");
                // An empty tooltip string leaves these icons with no tooltip in English.
                toolTip.SetToolTip(pictureBox_device_info_shuoming, "");
                toolTip.SetToolTip(pictureBox_device_status_shuoming, "");
                toolTip.SetToolTip(pictureBox_features_shuoming, "1.Once enable \"Forbid Manual Stop\" function, device cannot be stopped by pressing the button.2.Once enable \"Auto Config\", the device will finish configuration automatically once connect to PC.");
                // This second call on pictureBox_device_status_shuoming replaces the empty text
                // set just above, so this message is the one that is shown.
                toolTip.SetToolTip(pictureBox_device_status_shuoming, "Click \"Device Connect\" button to connect logger manually.");
                #endregion

                #region menu
                //menu_down
                languagesToolStripMenuItem.Text = "Languages";
                helpToolStripMenuItem.Text = "Help";
                deviceToolStripMenuItem.Text = "Device";
                DataToolStripMenuItem.Text = "Data";
                aboutZallaVanToolStripMenuItem.Text = "About Zallavan";

                #endregion
                // Any pending notice is dropped rather than translated. Text built in the old
                // language would not match the new one.
                this.label_new_notice.Text = "";

                notice_device_msg = "";
                
               
            }
            else
            {
                // Chinese branch. Every combo box maps its English text back to Chinese, keeps a
                // Chinese one, and uses the same fallback defaults as the English branch.
                worldwide_index = 0;

                // The Chinese title uses HW_device_type_str instead of the English device-type
                // string.
                this.Text = version_str + " " + HW_device_type_str;


                label_device_info.Text = "设备信息";
                label_sn.Text = "序列号:";
                label_temp_type.Text = "温度类型:";
                label_start_type.Text = "启动类型:";
                // This box has one option only, so the previous selection is overwritten without
                // being read.
                lang_tmp = "手动";
                comboBox_start_mode.Items.Clear();
                comboBox_start_mode.Items.Add("手动");
                comboBox_start_mode.Text = lang_tmp;

                label_start_mode.Text = "启动模式:";

                lang_tmp = "延时";
                comboBox_start_type.Items.Clear();
                comboBox_start_type.Items.Add("延时");
                comboBox_start_type.Text = lang_tmp;
                label_start_delay.Text = "启动延时:";

                // "Min" and any empty or unrecognized text become "分". "Hour"/"时" and "Day"/"天"
                // keep their unit.
                if (comboBox_start_delay_unit.Text == "Min")
                { lang_tmp = "分"; }
                else if (comboBox_start_delay_unit.Text == "Hour" || comboBox_start_delay_unit.Text == "时")
                { lang_tmp = "时"; }
                else if (comboBox_start_delay_unit.Text == "Day" || comboBox_start_delay_unit.Text == "天")
                { lang_tmp = "天"; }
                else
                { lang_tmp = "分"; }

                comboBox_start_delay_unit.Items.Clear();
                comboBox_start_delay_unit.Items.Add("分");
                comboBox_start_delay_unit.Items.Add("时");
                comboBox_start_delay_unit.Items.Add("天");
                comboBox_start_delay_unit.Text = lang_tmp;

               
                label_start_time.Text = "定时时间:";



                label_time_out.Text = "超时:";
                checkBox_time_out.Text = "";

                // Below and between start modes are kept. Everything else, including an empty box,
                // becomes "高于温度启动", matching the English fallback.
                if (comboBox_temp_start.Text == "start below temp" || comboBox_temp_start.Text == "低于温度启动")
                { lang_tmp = "低于温度启动"; }
                else if (comboBox_temp_start.Text == "start between temp" || comboBox_temp_start.Text == "中间温度启动")
                { lang_tmp = "中间温度启动"; }
                else
                { lang_tmp = "高于温度启动"; }

                comboBox_temp_start.Items.Clear();
                comboBox_temp_start.Items.Add("低于温度启动");
                comboBox_temp_start.Items.Add("中间温度启动");
                comboBox_temp_start.Items.Add("高于温度启动");
                comboBox_temp_start.Text = lang_tmp;


                label_time_zone.Text = "时区:";
               
                label_log_interval.Text = "记录间隔:";

                // "Sec"/"秒" give "秒" and "Hour"/"时" give "时". "Min", "分" and unknown text all give
                // "分", the last two through the fallback.
                if (comboBox_interval_unit.Text == "Sec" || comboBox_interval_unit.Text == "秒")
                { lang_tmp = "秒"; }
                else if (comboBox_interval_unit.Text == "Min")
                { lang_tmp = "分"; }
                else if (comboBox_interval_unit.Text == "Hour" || comboBox_interval_unit.Text == "时")
                { lang_tmp = "时"; }
                else
                { lang_tmp = "分"; }

                comboBox_interval_unit.Items.Clear();
                comboBox_interval_unit.Items.Add("秒");
                comboBox_interval_unit.Items.Add("分");
                comboBox_interval_unit.Items.Add("时");
                comboBox_interval_unit.Text = lang_tmp;

               
                label_log_cycle.Text = "记录周期:";

                // The fallback here is "天", the same as in the English branch, and English "Day"
                // reaches it as well.
                if (comboBox_cycle_unit.Text == "Min" || comboBox_cycle_unit.Text == "分")
                { lang_tmp = "分"; }
                else if (comboBox_cycle_unit.Text == "Hour" || comboBox_cycle_unit.Text == "时")
                { lang_tmp = "时"; }
                else if (comboBox_cycle_unit.Text == "Day")
                { lang_tmp = "天"; }
                else
                { lang_tmp = "天"; }

                comboBox_cycle_unit.Items.Clear();
                comboBox_cycle_unit.Items.Add("分");
                comboBox_cycle_unit.Items.Add("时");
                comboBox_cycle_unit.Items.Add("天");
                comboBox_cycle_unit.Text = lang_tmp;


                label_points1.Text = "点数:";

                #region alarm

                label_trip_info.Text = "追溯信息";

                // As in the English branch, the remaining count is taken from label_message_len at
                // the moment of the switch.
                label_trip_max_char_nums.Text = "最大240个英文字符,当前剩余字符数为: " + label_message_len.Text;

               
                label_temp_alarm1.Text = "温度报警1";
                checkBox_alarm_enable1.Text = "";


                label_temp_alarm_type1.Text = "报警类型:";

                // Only "Single" or "连续型" gives "连续型". Every other value becomes "累积型".
                if (comboBox_alarm_type1.Text == "Single" || comboBox_alarm_type1.Text == "连续型")
                { lang_tmp = "连续型"; }
                else
                { lang_tmp = "累积型"; }

                comboBox_alarm_type1.Items.Clear();
                comboBox_alarm_type1.Items.Add("连续型");
                comboBox_alarm_type1.Items.Add("累积型");
                comboBox_alarm_type1.Text = lang_tmp;


                label_temp_alarm_delay1.Text = "报警延时:";

                // The same mapping is repeated for alarms 2 and 3 and the humidity alarm below,
                // and must stay in step with the English blocks.
                if (comboBox_alarm_delay_unit1.Text == "Min")
                { lang_tmp = "分"; }
                else if (comboBox_alarm_delay_unit1.Text == "Hour" || comboBox_alarm_delay_unit1.Text == "时")
                { lang_tmp = "时"; }
                else if (comboBox_alarm_delay_unit1.Text == "Day" || comboBox_alarm_delay_unit1.Text == "天")
                { lang_tmp = "天"; }
                else
                { lang_tmp = "分"; }

                comboBox_alarm_delay_unit1.Items.Clear();
                comboBox_alarm_delay_unit1.Items.Add("分");
                comboBox_alarm_delay_unit1.Items.Add("时");
                comboBox_alarm_delay_unit1.Items.Add("天");
                comboBox_alarm_delay_unit1.Text = lang_tmp;

                ///
                label_temp_alarm2.Text = "温度报警2";
                checkBox_alarm_enable2.Text = "";


                label_temp_alarm_type2.Text = "报警类型:";

                if (comboBox_alarm_type2.Text == "Single" || comboBox_alarm_type2.Text == "连续型")
                { lang_tmp = "连续型"; }
                else
                { lang_tmp = "累积型"; }

                comboBox_alarm_type2.Items.Clear();
                comboBox_alarm_type2.Items.Add("连续型");
                comboBox_alarm_type2.Items.Add("累积型");
                comboBox_alarm_type2.Text = lang_tmp;


                label_temp_alarm_delay2.Text = "报警延时:";

                if (comboBox_alarm_delay_unit2.Text == "Min")
                { lang_tmp = "分"; }
                else if (comboBox_alarm_delay_unit2.Text == "Hour" || comboBox_alarm_delay_unit2.Text == "时")
                { lang_tmp = "时"; }
                else if (comboBox_alarm_delay_unit2.Text == "Day" || comboBox_alarm_delay_unit2.Text == "天")
                { lang_tmp = "天"; }
                else
                { lang_tmp = "分"; }

                comboBox_alarm_delay_unit2.Items.Clear();
                comboBox_alarm_delay_unit2.Items.Add("分");
                comboBox_alarm_delay_unit2.Items.Add("时");
                comboBox_alarm_delay_unit2.Items.Add("天");
                comboBox_alarm_delay_unit2.Text = lang_tmp;

                label_temp_alarm3.Text = "温度报警3";
                checkBox_alarm_enable3.Text = "";


                label_temp_alarm_type3.Text = "报警类型:";

                if (comboBox_alarm_type3.Text == "Single" || comboBox_alarm_type3.Text == "连续型")
                { lang_tmp = "连续型"; }
                else
                { lang_tmp = "累积型"; }

                comboBox_alarm_type3.Items.Clear();
                comboBox_alarm_type3.Items.Add("连续型");
                comboBox_alarm_type3.Items.Add("累积型");
                comboBox_alarm_type3.Text = lang_tmp;


                label_temp_alarm_delay3.Text = "报警延时:";

                if (comboBox_alarm_delay_unit3.Text == "Min")
                { lang_tmp = "分"; }
                else if (comboBox_alarm_delay_unit3.Text == "Hour" || comboBox_alarm_delay_unit3.Text == "时")
                { lang_tmp = "时"; }
                else if (comboBox_alarm_delay_unit3.Text == "Day" || comboBox_alarm_delay_unit3.Text == "天")
                { lang_tmp = "天"; }
                else
                { lang_tmp = "分"; }

                comboBox_alarm_delay_unit3.Items.Clear();
                comboBox_alarm_delay_unit3.Items.Add("分");
                comboBox_alarm_delay_unit3.Items.Add("时");
                comboBox_alarm_delay_unit3.Items.Add("天");
                comboBox_alarm_delay_unit3.Text = lang_tmp;
                ///
                label_humidity_alarm.Text = "湿度报警";
                checkBox_alarm_enable_hum.Text = "";


                label_hum_alarm_type.Text = "报警类型:";

                if (comboBox_alarm_type_hum.Text == "Single" || comboBox_alarm_type_hum.Text == "连续型")
                { lang_tmp = "连续型"; }
                else
                { lang_tmp = "累积型"; }

                comboBox_alarm_type_hum.Items.Clear();
                comboBox_alarm_type_hum.Items.Add("连续型");
                comboBox_alarm_type_hum.Items.Add("累积型");
                comboBox_alarm_type_hum.Text = lang_tmp;

               
                label_hum_alarm_delay.Text = "报警延时:";

                if (comboBox_alarm_delay_unit_hum.Text == "Min")
                { lang_tmp = "分"; }
                else if (comboBox_alarm_delay_unit_hum.Text == "Hour" || comboBox_alarm_delay_unit_hum.Text == "时")
                { lang_tmp = "时"; }
                else if (comboBox_alarm_delay_unit_hum.Text == "Day" || comboBox_alarm_delay_unit_hum.Text == "天")
                { lang_tmp = "天"; }
                else
                { lang_tmp = "分"; }

                comboBox_alarm_delay_unit_hum.Items.Clear();
                comboBox_alarm_delay_unit_hum.Items.Add("分");
                comboBox_alarm_delay_unit_hum.Items.Add("时");
                comboBox_alarm_delay_unit_hum.Items.Add("天");
                comboBox_alarm_delay_unit_hum.Text = lang_tmp;

              
                label_hum_alarm_low.Text = "低湿限:";
                label_hum_alarm_high.Text = "高湿限:";


                #endregion


                #region device_status

                label_device_status.Text = "设备状态";
                label_hard_check.Text = "硬件校验:";
                label_device_connect.Text = "设备连接:";


                #endregion


                #region features

                label_features.Text = "其他功能";

                label_manual_stop.Text = "禁止手动停止:";
                checkBox_manual_stop_enable.Text = "";

                label_restart.Text = "重启:";
                checkBox_restart_enable.Text = "";

                label_auto_config.Text = "自动配置:";
                checkBox_auto_config.Text = "";

                label_open_detect.Text = "开箱检测:";

                #endregion

                #region operate

                label_operate.Text = "操作";

                //按键
                button_write.Text = checkBox_format.Checked ? "格式化" : "配置";
                #endregion
                //tooltip
                toolTip.SetToolTip(pictureBox_temp_start_shuoming, "开启\"超时\"选项，可以设置启动延时时间；当延时时间到了之后，即使温度不满足记录条件也会开始记录。");
                // As in English, the device-info and device-status icons first get an empty
                // tooltip here.
                toolTip.SetToolTip(pictureBox_device_info_shuoming, "");
                toolTip.SetToolTip(pictureBox_device_status_shuoming, "");
                toolTip.SetToolTip(pictureBox_features_shuoming, "1.开启\"禁止手动停止\"选项，设备无法用按键停止。"+ System.Environment.NewLine + "2.开启\"自动配置\"选项，当配置设备时，无需按键配置键，直接将设备插入电脑即可自动完成配置。");
                // This call replaces the empty tooltip set on the same icon just above.
                toolTip.SetToolTip(pictureBox_device_status_shuoming, "点击设备连接按钮，可手动连接设备。");

                #region menu
                //menu_down
                languagesToolStripMenuItem.Text = "语言";
                helpToolStripMenuItem.Text = "帮助";
                deviceToolStripMenuItem.Text = "设备";
                DataToolStripMenuItem.Text = "数据处理";
                aboutZallaVanToolStripMenuItem.Text = "关于ZallaVan";

                #endregion
                // The notice is cleared here too, so a switch in either direction discards any
                // pending notice text.
                this.label_new_notice.Text = "";

                notice_device_msg = "";
               

            }

        }

       
        #endregion
       


        #region menu_language
        /// <summary>
        /// Writes "cn" to lang.bin, resolved against the process's current directory and replacing
        /// any earlier content, before relabelling. If the write throws, the exception leaves the
        /// handler before set_worldwide runs, so the language stays as it was.
        /// </summary>
        private void 中文ToolStripMenuItem1_Click(object sender, EventArgs e)
        {

           
            File.WriteAllText("lang.bin", "cn");
            set_worldwide("cn");


            // With HW_version 2 the input method is turned on for textBox_message. Every other
            // version disables it, the same as the English handler does.
            if(HW_version == 2){
                this.textBox_message.ImeMode = ImeMode.On;
                return;
            }
            this.textBox_message.ImeMode = ImeMode.Disable;
        }
        private void englishToolStripMenuItem1_Click(object sender, EventArgs e)
        {

            // Saves "en" first, with the same ordering and failure behaviour as the Chinese
            // handler.
            File.WriteAllText("lang.bin", "en");
            set_worldwide("en");
            // English always disables the input method for textBox_message, whatever HW_version
            // is.
            textBox_message.ImeMode = ImeMode.Disable;
        }

        #endregion

        #region data
        /// <summary>
        /// Opens the data viewer.
        /// </summary>
        private void DataToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // A new viewer instance is built on each click. ShowDialog is modal, so the main form
            // waits until the viewer closes.
            detail_data detail = new detail_data();
            detail.ShowDialog();
        }
        #endregion

        #region about
        /// <summary>
        /// A worldwide_index of 1 shows the English dialog. Any other value, including the 0 set by
        /// the Chinese branch, shows the Chinese one.
        /// </summary>
        private void aboutZallaVanToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if(worldwide_index == 1){
                about_dialog.ShowDialog();
            }
            else{
                about_cn_dialog.ShowDialog();
            }


        }
        #endregion

        #region hardware

        /// <summary>
        /// Toggling the serial-number option enables or disables the barcode box and its label,
        /// unless checkBox_no_change is checked. Checking it also starts a connection attempt.
        /// </summary>
        private void checkBox_serial_number_CheckedChanged(object sender, EventArgs e)
        {
            // While checkBox_no_change is checked, the enabled state of textBox_barcode and
            // label_sn is left as it is. The connection step below still runs.
            if (!checkBox_no_change.Checked)
            {
                if (checkBox_serial_number.Checked == false)
                {


                    textBox_barcode.Enabled = false;
                    label_sn.Enabled = false;

                }
                else
                {

                    textBox_barcode.Enabled = true;
                    label_sn.Enabled = true;

                }
            }

            // Only a checked box connects and starts timer_hardware. Unchecking it does not
            // disconnect or stop the timer in this handler.
            if (checkBox_serial_number.Checked)
            {
                usb_class.usb_connect();
                timer_hardware.Enabled = true;
            }


        }

        /// <summary>
        /// Runs hardware_check only when the serial-number option is on and usb_class already holds
        /// a HID handle. Otherwise the click does nothing.
        /// </summary>
        private void roundButtonhardware_check_status_Click(object sender, EventArgs e)
        {

            if (checkBox_serial_number.Checked == true)
            {
                // A handle of 0 is taken to mean no open device. The method returns quietly
                // instead of trying to connect.
                if (usb_class.HidHandle == 0)
                {
                    return;
                }
             

                hardware_check();
            }
        }

        /// <summary>
        /// Unlike button_device_status_Click, this connects and starts timer_hardware whether or
        /// not checkBox_serial_number is checked.
        /// </summary>
        private void roundButton_device_connect_status_Click(object sender, EventArgs e)
        {
            usb_class.usb_connect();
            timer_hardware.Enabled = true;
        }
        #endregion

        #region float_string_check

        /// <summary>
        /// Rejects every key by default and then lets through digits, Backspace, '-' and at most
        /// one '.'. Char.IsNumber also accepts non-ASCII numerals. '-' is allowed at any position
        /// and any number of times, so text such as "--1" can reach the Leave handler.
        /// </summary>
        private void textBox_device_temp_low_KeyPress(object sender, KeyPressEventArgs e)
        {
            //两个小数点
            e.Handled = true;
            // (char)Keys.Back is character 8, the Backspace key, so deleting always works.
            if (Char.IsNumber(e.KeyChar) || e.KeyChar == (char)Keys.Back || e.KeyChar == '.' || e.KeyChar == '-')
            {
                if (e.KeyChar == '.')
                {
                    // The check looks at the whole text. With "1.5" in the box, a second '.' is
                    // refused even while the existing '.' is selected.
                    if (textBox_device_temp_low.Text.IndexOf(".") == -1)
                    {
                        // This keeps '.' from being typed as the first character. With "12" and
                        // the caret at 2, '.' is accepted to give "12."; with the caret at 0 it is
                        // refused.
                        if (textBox_device_temp_low.SelectionStart > 0)
                        {
                            e.Handled = false;
                        }

                    }
                }
                else
                {
                    e.Handled = false;
                }
            }
        }


        /// <summary>
        /// Normalizes the text to one decimal place with '.', the only separator the key filter
        /// lets through, in every culture: "25" becomes "25.0" and "-3.46" becomes "-3.5". If
        /// parsing fails, for example on an empty box or "--1", the exception is swallowed and
        /// the text stays as typed.
        /// </summary>
        private void textBox_device_temp_low_Leave(object sender, EventArgs e)
        {
            try
            {
                textBox_device_temp_low.Text = Convert.ToDouble(textBox_device_temp_low.Text, CultureInfo.InvariantCulture).ToString("0.0", CultureInfo.InvariantCulture);
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Same filter as textBox_device_temp_low_KeyPress, applied to the high temperature limit,
        /// including the '-' key.
        /// </summary>
        private void textBox_device_temp_high_KeyPress(object sender, KeyPressEventArgs e)
        {
            //两个小数点
            e.Handled = true;
            if (Char.IsNumber(e.KeyChar) || e.KeyChar == (char)Keys.Back || e.KeyChar == '.' || e.KeyChar == '-')
            {
                if (e.KeyChar == '.')
                {
                    if (textBox_device_temp_high.Text.IndexOf(".") == -1)
                    {
                        if (textBox_device_temp_high.SelectionStart > 0)
                        {
                            e.Handled = false;
                        }

                    }
                }
                else
                {
                    e.Handled = false;
                }
            }
        }


        /// <summary>
        /// Same one-decimal normalization as the low limit. For example, "30" becomes "30.0";
        /// unparseable text is left unchanged.
        /// </summary>
        private void textBox_device_temp_high_Leave(object sender, EventArgs e)
        {
            try
            {
                textBox_device_temp_high.Text = Convert.ToDouble(textBox_device_temp_high.Text, CultureInfo.InvariantCulture).ToString("0.0", CultureInfo.InvariantCulture);
            }
            catch (Exception)
            {
            }
        }
        /// <summary>
        /// Humidity filter: like the temperature filters but without '-', so a minus sign cannot be
        /// typed into this box.
        /// </summary>
        private void textBox_device_hum_low_KeyPress(object sender, KeyPressEventArgs e)
        {
            //两个小数点
            e.Handled = true;
            if (Char.IsNumber(e.KeyChar) || e.KeyChar == (char)Keys.Back || e.KeyChar == '.')
            {
                if (e.KeyChar == '.')
                {
                    if (textBox_device_hum_low.Text.IndexOf(".") == -1)
                    {
                        if (textBox_device_hum_low.SelectionStart > 0)
                        {
                            e.Handled = false;
                        }

                    }
                }
                else
                {
                    e.Handled = false;
                }
            }
        }


        /// <summary>
        /// Rounds to one decimal, e.g. "55.25" becomes "55.3", with '.' in every culture. Text that
        /// cannot be parsed is left as it is.
        /// </summary>
        private void textBox_device_hum_low_Leave(object sender, EventArgs e)
        {
            try
            {
                textBox_device_hum_low.Text = Convert.ToDouble(textBox_device_hum_low.Text, CultureInfo.InvariantCulture).ToString("0.0", CultureInfo.InvariantCulture);
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Same humidity filter as the low limit: digits, Backspace and a single '.' that is not
        /// first.
        /// </summary>
        private void textBox_device_hum_high_KeyPress(object sender, KeyPressEventArgs e)
        {
            //两个小数点
            e.Handled = true;
            if (Char.IsNumber(e.KeyChar) || e.KeyChar == (char)Keys.Back || e.KeyChar == '.')
            {
                if (e.KeyChar == '.')
                {
                    if (textBox_device_hum_high.Text.IndexOf(".") == -1)
                    {
                        if (textBox_device_hum_high.SelectionStart > 0)
                        {
                            e.Handled = false;
                        }

                    }
                }
                else
                {
                    e.Handled = false;
                }
            }
        }


        /// <summary>
        /// Normalizes to one decimal with the invariant '.'. For example, "60" becomes "60.0"; a
        /// parse failure leaves the text as typed.
        /// </summary>
        private void textBox_device_hum_high_Leave(object sender, EventArgs e)
        {
            try
            {
                textBox_device_hum_high.Text = Convert.ToDouble(textBox_device_hum_high.Text, CultureInfo.InvariantCulture).ToString("0.0", CultureInfo.InvariantCulture);

            }
            catch (Exception)
            {
            }
        }
        /// <summary>
        /// Voltage filter: no '-', only digits, Backspace and one '.' that is not first.
        /// </summary>
        private void textBox_device_voltage_low_KeyPress(object sender, KeyPressEventArgs e)
        {
            //两个小数点
            e.Handled = true;
            if (Char.IsNumber(e.KeyChar) || e.KeyChar == (char)Keys.Back || e.KeyChar == '.')
            {
                if (e.KeyChar == '.')
                {
                    if (textBox_device_voltage_low.Text.IndexOf(".") == -1)
                    {
                        if (textBox_device_voltage_low.SelectionStart > 0)
                        {
                            e.Handled = false;
                        }

                    }
                }
                else
                {
                    e.Handled = false;
                }
            }
        }


        /// <summary>
        /// Voltage is kept to two decimals: "3.1" becomes "3.10" and "2.999" rounds to "3.00".
        /// Empty or unparseable text stays as it is because the exception is swallowed.
        /// </summary>
        private void textBox_device_voltage_low_Leave(object sender, EventArgs e)
        {
            try
            {
                textBox_device_voltage_low.Text = Convert.ToDouble(textBox_device_voltage_low.Text, CultureInfo.InvariantCulture).ToString("0.00", CultureInfo.InvariantCulture);
            }
            catch (Exception)
            {
            }
        }
        /// <summary>
        /// Same key filter as the low voltage box.
        /// </summary>
        private void textBox_device_voltage_high_KeyPress(object sender, KeyPressEventArgs e)
        {
            //两个小数点
            e.Handled = true;
            if (Char.IsNumber(e.KeyChar) || e.KeyChar == (char)Keys.Back || e.KeyChar == '.')
            {
                if (e.KeyChar == '.')
                {
                    if (textBox_device_voltage_high.Text.IndexOf(".") == -1)
                    {
                        if (textBox_device_voltage_high.SelectionStart > 0)
                        {
                            e.Handled = false;
                        }

                    }
                }
                else
                {
                    e.Handled = false;
                }
            }
        }


        /// <summary>
        /// Same two-decimal normalization as the low voltage limit.
        /// </summary>
        private void textBox_device_voltage_high_Leave(object sender, EventArgs e)
        {
            try
            {
                textBox_device_voltage_high.Text = Convert.ToDouble(textBox_device_voltage_high.Text, CultureInfo.InvariantCulture).ToString("0.00", CultureInfo.InvariantCulture);

            }
            catch (Exception)
            {
            }
        }
        #endregion



        /// <summary>
        /// Connects only when checkBox_serial_number is checked, through the same usb_connect and
        /// timer_hardware pair that the checkbox handler uses.
        /// </summary>
        private void button_device_status_Click(object sender, EventArgs e)
        {


            if (checkBox_serial_number.Checked)
            {
                usb_class.usb_connect();
                timer_hardware.Enabled = true;
            }

        }


        /// <summary>
        /// Keeps button_write's caption in step with the format option in the current language.
        /// set_worldwide makes the same choice on a language switch, so both paths give the same
        /// caption. Any worldwide_index other than 1 gives Chinese text.
        /// </summary>
        private void checkBox_format_CheckedChanged(object sender, EventArgs e)
        {
            if (checkBox_format.Checked)
            {
                if (worldwide_index == 1)
                {
                    button_write.Text = "Format";

                }
                else
                {
                    button_write.Text = "格式化";
                }

            }
            else
            {
                if (worldwide_index == 1)
                {
                    button_write.Text = "Submit";

                }
                else
                {
                    button_write.Text = "配置";
                }
            }
        }


    }
}
