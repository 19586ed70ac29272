/*
 * Runs the form's periodic checks. One timer tick re-validates the configuration fields: it clamps
 * or truncates typed values, shows the derived record-point count and a clock for the chosen time
 * zone, and paints invalid controls red. A second timer tick shows the USB device's connection and
 * hardware_check result in the status controls, and it can start an automatic write. Both ticks
 * report through notice_set and notice_device_set, which share label_new_notice. Only
 * notice_device_set remembers its colour and text, in notice_device_color and notice_device_msg,
 * so the validation tick can restore the device message once no field is in error. The small
 * handlers at the end re-run hardware_check while a device is attached, or enable a label to match
 * its checkbox.
 */
using System;
using System.Globalization;
using System.Data;
using System.Drawing;
using System.IO.Ports;
using System.Media;
using System.Speech.Synthesis;
using System.Windows.Forms;
using iTextSharp.text;
using iTextSharp.text.pdf;
using iTextSharp.text.pdf.draw;

namespace datalogger
{
    public partial class main_form : Form
    {
        /// <summary>
        /// Validation tick. Every pass paints each checked control red or white from scratch, so a
        /// corrected field turns white again on the next tick without any extra reset code.
        /// </summary>
        private void timer_check_Tick(object sender, EventArgs e)
        {
            //所有的定时检查程序
            int i;
            // Stays false only if no check below flags a problem. At the end it decides whether
            // the stored device message replaces the last warning in the shared notice label.
            bool err = false;
            // Filled from comboBox_interval and its unit. It holds the record interval in seconds
            // and is the divisor of the point count.
            UInt32 cycle = 0;
            // Filled from comboBox_cycle and its unit. It holds the total recording span in
            // seconds and is the dividend of the point count.
            UInt32 interval = 0;
            // Upper limit for interval / cycle. A larger quotient marks both fields red.
            UInt32 max_points = HW_max_points;
            // Any conversion failure jumps to the empty catch at the bottom, for example from
            // non-numeric or empty text reaching Convert or DateTime.Parse. The remaining checks
            // are then skipped for this tick and retried on the next one.
            try
            {
                // The zone label is visible only while the start-time picker is enabled, so the
                // zone is shown only when a start time can be entered.
                label_utc.Visible = dateTimePicker_t.Enabled;
                label_utc.Text = comboBox_time_zone.Text;

                // The barcode must be exactly 9 characters. Shorter and longer input are both
                // flagged here.
                if (textBox_barcode.Text.Length != 9)
                {
                    textBox_barcode.BackColor = Color.Red;
                    err = true;
                    notice_set(Color.Red, waring_barcode_len_str[worldwide_index]);
                }
                else
                {
                    textBox_barcode.BackColor = Color.White;
                }
                // Longer input is cut to 9 characters and the caret is put at the end so typing
                // continues naturally. The next tick then sees 9 characters and clears the red.
                if (textBox_barcode.Text.Length > 9)
                {
                    textBox_barcode.Text = textBox_barcode.Text.Substring(0, 9);
                    textBox_barcode.Select(textBox_barcode.Text.Length, 0);
                }

                double temp_low_level = 0;
                double temp_high_level = 0;
                // The start-threshold checks run only when the start type shows the English or
                // Chinese temperature label.
                if ((comboBox_start_type.Text == "Temperature") || (comboBox_start_type.Text == "温度"))
                {
                    // SelectedIndex chooses which thresholds are visible: 0 shows low only, 2 high
                    // only, 1 both plus label_temp_start. Both fields are still parsed and clamped
                    // below whatever their visibility.
                    if (comboBox_temp_start.SelectedIndex == 0)
                    {
                        comboBox_start_mode_temp_l.Visible = true;
                        comboBox_start_mode_temp_h.Visible = false;
                        label_temp_start.Visible = false;
                    }
                    else if (comboBox_temp_start.SelectedIndex == 2)
                    {
                        comboBox_start_mode_temp_l.Visible = false;
                        comboBox_start_mode_temp_h.Visible = true;
                        label_temp_start.Visible = false;
                    }
                    else if (comboBox_temp_start.SelectedIndex == 1)
                    {
                        comboBox_start_mode_temp_l.Visible = true;
                        comboBox_start_mode_temp_h.Visible = true;
                        label_temp_start.Visible = true;
                    }
                    // An empty low threshold is flagged. Otherwise the text is parsed with the
                    // invariant culture, so "." is the decimal separator in any locale.
                    if (comboBox_start_mode_temp_l.Text == "")
                    {
                        comboBox_start_mode_temp_l.BackColor = Color.Red;
                        notice_set(Color.Red, waring_start_mode_temp_null_str[worldwide_index]);
                        err = true;
                    }
                    else
                    {
                        temp_low_level = Convert.ToDouble(comboBox_start_mode_temp_l.Text, CultureInfo.InvariantCulture);
                        if (radioButton_c.Checked == true)
                        {
                            // In Celsius a low threshold under the minimum becomes the minimum.
                            // One over the maximum becomes maximum minus 1, which leaves room for
                            // a high threshold that clamps to the maximum.
                            if (temp_low_level < HW_min_temp_level_C)
                            {
                                comboBox_start_mode_temp_l.Text = HW_min_temp_level_C.ToString();
                                comboBox_start_mode_temp_l.Select(comboBox_start_mode_temp_l.Text.Length, 0);
                            }
                            else if (temp_low_level > HW_max_temp_level_C)
                            {
                                comboBox_start_mode_temp_l.Text = (HW_max_temp_level_C - 1).ToString();
                                comboBox_start_mode_temp_l.Select(comboBox_start_mode_temp_l.Text.Length, 0);
                            }
                        }
                        else
                        {
                            // Same clamp using the Fahrenheit limits when the Celsius radio button
                            // is not checked.
                            if (temp_low_level < HW_min_temp_level_F)
                            {
                                comboBox_start_mode_temp_l.Text = HW_min_temp_level_F.ToString();
                                comboBox_start_mode_temp_l.Select(comboBox_start_mode_temp_l.Text.Length, 0);
                            }
                            else if (temp_low_level > HW_max_temp_level_F)
                            {
                                comboBox_start_mode_temp_l.Text = (HW_max_temp_level_F - 1).ToString();
                                comboBox_start_mode_temp_l.Select(comboBox_start_mode_temp_l.Text.Length, 0);
                            }
                        }
                        // Parsed again so temp_low_level holds the clamped text, not the typed
                        // value, when it is compared at the range check further down.
                        temp_low_level = Convert.ToDouble(comboBox_start_mode_temp_l.Text, CultureInfo.InvariantCulture);
                    }
                    // The high threshold follows the same rules as the low one but mirrored. Below
                    // the minimum it becomes minimum plus 1; above the maximum it becomes the
                    // maximum.
                    if (comboBox_start_mode_temp_h.Text == "")
                    {
                        comboBox_start_mode_temp_h.BackColor = Color.Red;
                        notice_set(Color.Red, waring_start_mode_temp_null_str[worldwide_index]);
                        err = true;
                    }
                    else
                    {
                        temp_high_level = Convert.ToDouble(comboBox_start_mode_temp_h.Text, CultureInfo.InvariantCulture);
                        if (radioButton_c.Checked == true)
                        {
                            if (temp_high_level < HW_min_temp_level_C)
                            {
                                comboBox_start_mode_temp_h.Text = (HW_min_temp_level_C + 1).ToString();
                                comboBox_start_mode_temp_h.Select(comboBox_start_mode_temp_h.Text.Length, 0);
                            }
                            else if (temp_high_level > HW_max_temp_level_C)
                            {
                                comboBox_start_mode_temp_h.Text = HW_max_temp_level_C.ToString();
                                comboBox_start_mode_temp_h.Select(comboBox_start_mode_temp_h.Text.Length, 0);
                            }
                        }
                        else
                        {
                            if (temp_high_level < HW_min_temp_level_F)
                            {
                                comboBox_start_mode_temp_h.Text = (HW_min_temp_level_F + 1).ToString();
                                comboBox_start_mode_temp_h.Select(comboBox_start_mode_temp_h.Text.Length, 0);
                            }
                            else if (temp_high_level > HW_max_temp_level_F)
                            {
                                comboBox_start_mode_temp_h.Text = HW_max_temp_level_F.ToString();
                                comboBox_start_mode_temp_h.Select(comboBox_start_mode_temp_h.Text.Length, 0);
                            }
                        }
                        // Parsed again after clamping so the comparison below uses the value
                        // actually shown in the box.
                        temp_high_level = Convert.ToDouble(comboBox_start_mode_temp_h.Text, CultureInfo.InvariantCulture);
                    }
                    // Only in mode 1, where both thresholds apply, must low not exceed high. Equal
                    // values pass. In the single-threshold modes both boxes are reset to white.
                    if (comboBox_temp_start.SelectedIndex == 1)
                    {
                        if (temp_low_level > temp_high_level)
                        {
                            comboBox_start_mode_temp_h.BackColor = Color.Red;
                            notice_set(Color.Red, waring_start_mode_temp_high_low__str[worldwide_index]);
                            err = true;
                        }
                        else
                        {
                            comboBox_start_mode_temp_h.BackColor = Color.White;
                        }
                    }
                    else
                    {
                        comboBox_start_mode_temp_h.BackColor = Color.White;
                        comboBox_start_mode_temp_l.BackColor = Color.White;
                    }
                }
                // The start delay must not be empty. Its numeric conversion just below throws on
                // empty text when the unit is days, which ends the tick in the catch.
                if (comboBox_start_delay.Text == "")
                {
                    comboBox_start_delay.BackColor = Color.Red;
                    notice_set(Color.Red, waring_start_delay_null_str[worldwide_index]);
                    err = true;
                }
                else
                {
                    comboBox_start_delay.BackColor = Color.White;
                }
                // In day units the delay is capped at 30. The unit text is compared in both
                // English and Chinese.
                if ((comboBox_start_delay_unit.Text == "天") || (comboBox_start_delay_unit.Text == "Day"))
                {
                    if (Convert.ToUInt32(comboBox_start_delay.Text) > 30)
                    {
                        comboBox_start_delay.Text = "30";
                    }
                }
                // At most two digits are kept, so in other units the delay can be at most 99.
                if (comboBox_start_delay.Text.Length > 2)
                {
                    comboBox_start_delay.Text = comboBox_start_delay.Text.Substring(0, 2);
                    comboBox_start_delay.Select(comboBox_start_delay.Text.Length, 0);
                }

                // While the picker is enabled, its last two characters are replaced with the
                // current second, so the seconds part of the entered start time follows the clock.
                // For example, text ending ":05" read at second 42 becomes ":42". Text that
                // DateTime.Parse rejects throws and ends the tick.
                if (dateTimePicker_t.Enabled == true)
                {
                    DateTime dt = DateTime.Parse(dateTimePicker_t.Text);
                    string time_t = dateTimePicker_t.Text.Substring(0, dateTimePicker_t.Text.Length - 2);
                    DateTime time_now = System.DateTime.Now;
                    int now_second = time_now.Second;
                    string now_time = time_t + now_second.ToString("00");
                    dateTimePicker_t.Text = now_time;
                }

                // label_utcx shows the current UTC time shifted by the selected zone, formatted as
                // day/month/year with a 24-hour clock. Half- and quarter-hour zones are listed one
                // by one because the default branch can only parse whole hours.
                switch (comboBox_time_zone.Text)
                {
                    case "UTC":
                        label_utcx.Text = System.DateTime.UtcNow.ToString("dd/MM/yyyy HH:mm:ss");
                        break;
                    case "UTC-9:30":
                        label_utcx.Text = System.DateTime.UtcNow.AddMinutes(-9 * 60 - 30).ToString("dd/MM/yyyy HH:mm:ss");
                        break;
                    case "UTC-3:30":
                        label_utcx.Text = System.DateTime.UtcNow.AddMinutes(-3 * 60 - 30).ToString("dd/MM/yyyy HH:mm:ss");
                        break;
                    case "UTC+3:30":
                        label_utcx.Text = System.DateTime.UtcNow.AddMinutes(3 * 60 + 30).ToString("dd/MM/yyyy HH:mm:ss");
                        break;
                    case "UTC+4:30":
                        label_utcx.Text = System.DateTime.UtcNow.AddMinutes(4 * 60 + 30).ToString("dd/MM/yyyy HH:mm:ss");
                        break;
                    case "UTC+5:30":
                        label_utcx.Text = System.DateTime.UtcNow.AddMinutes(5 * 60 + 30).ToString("dd/MM/yyyy HH:mm:ss");
                        break;
                    case "UTC+5:45":
                        label_utcx.Text = System.DateTime.UtcNow.AddMinutes(5 * 60 + 45).ToString("dd/MM/yyyy HH:mm:ss");
                        break;
                    case "UTC+6:30":
                        label_utcx.Text = System.DateTime.UtcNow.AddMinutes(6 * 60 + 30).ToString("dd/MM/yyyy HH:mm:ss");
                        break;
                    case "UTC+8:45":
                        label_utcx.Text = System.DateTime.UtcNow.AddMinutes(8 * 60 + 45).ToString("dd/MM/yyyy HH:mm:ss");
                        break;
                    case "UTC+9:30":
                        label_utcx.Text = System.DateTime.UtcNow.AddMinutes(9 * 60 + 30).ToString("dd/MM/yyyy HH:mm:ss");
                        break;
                    case "UTC+10:30":
                        label_utcx.Text = System.DateTime.UtcNow.AddMinutes(10 * 60 + 30).ToString("dd/MM/yyyy HH:mm:ss");
                        break;
                    case "UTC+12:45":
                        label_utcx.Text = System.DateTime.UtcNow.AddMinutes(12 * 60 + 45).ToString("dd/MM/yyyy HH:mm:ss");
                        break;
                    default:
                        // The first three characters ("UTC") are stripped and the rest is parsed
                        // as signed hours. For example "UTC+8" gives "+8", which becomes 8, and
                        // "UTC-5" gives -5. A zone name not in this form throws.
                        int intHours = Convert.ToInt16(comboBox_time_zone.Text.Substring(3, comboBox_time_zone.Text.Length - 3));
                        label_utcx.Text = System.DateTime.UtcNow.AddHours(intHours).ToString("dd/MM/yyyy HH:mm:ss");
                        break;
                }
                // An empty interval or cycle is flagged here. The unit conversions further down
                // then throw on the empty text and end the tick.
                if (comboBox_interval.Text == "")
                {
                    comboBox_interval.BackColor = Color.Red;
                    notice_set(Color.Red, waring_record_interval_null_str[worldwide_index]);
                    err = true;
                }

                if (comboBox_cycle.Text == "")
                {
                    comboBox_cycle.BackColor = Color.Red;
                    notice_set(Color.Red, waring_record_cycle_null_str[worldwide_index]);
                    err = true;
                }

                // The interval field keeps at most two digits. The cycle field keeps at most three
                // in both unit branches, which do the same thing.
                if (comboBox_interval.Text.Length > 2)
                {
                    comboBox_interval.Text = comboBox_interval.Text.Substring(0, 2);
                    comboBox_interval.Select(comboBox_interval.Text.Length, 0);
                }
                if ((comboBox_cycle_unit.Text == "Day") || (comboBox_cycle_unit.Text == "天"))
                {
                    if (comboBox_cycle.Text.Length > 3)
                    {
                        comboBox_cycle.Text = comboBox_cycle.Text.Substring(0, 3);
                        comboBox_cycle.Select(comboBox_cycle.Text.Length, 0);
                    }
                }
                else
                {
                    if (comboBox_cycle.Text.Length > 3)
                    {
                        comboBox_cycle.Text = comboBox_cycle.Text.Substring(0, 3);
                        comboBox_cycle.Select(comboBox_cycle.Text.Length, 0);
                    }
                }

                // cycle becomes the record interval in seconds: the typed value times 1, 60 or
                // 3600 by unit, in English or Chinese. An unrecognised unit keeps the raw value
                // converted here. Example: "5" with "Min" gives 300.
                cycle = Convert.ToUInt32(comboBox_interval.Text);
                switch (comboBox_interval_unit.Text)
                {
                    case "Sec":
                        cycle = (Convert.ToUInt32(comboBox_interval.Text));
                        break;
                    case "Min":
                        cycle = (Convert.ToUInt32(comboBox_interval.Text) * 60);
                        break;
                    case "Hour":
                        cycle = (Convert.ToUInt32(comboBox_interval.Text)) * 3600;
                        break;
                    case "秒":
                        cycle = (Convert.ToUInt32(comboBox_interval.Text));
                        break;
                    case "分":
                        cycle = (Convert.ToUInt32(comboBox_interval.Text) * 60);
                        break;
                    case "时":
                        cycle = (Convert.ToUInt32(comboBox_interval.Text)) * 3600;
                        break;
                }

                // interval becomes the total span in seconds for minute, hour or day units. There
                // is no seconds case, so any other unit keeps the raw number. Example: "30" with
                // "Day" gives 30 × 3600 × 24 = 2,592,000.
                interval = Convert.ToUInt32(comboBox_cycle.Text);
                switch (comboBox_cycle_unit.Text)
                {
                    case "Min":
                        interval = (Convert.ToUInt32(comboBox_cycle.Text) * 60);
                        break;
                    case "Hour":
                        interval = (Convert.ToUInt32(comboBox_cycle.Text)) * 3600;
                        break;
                    case "Day":
                        interval = (Convert.ToUInt32(comboBox_cycle.Text)) * 3600 * 24;
                        break;
                    case "分":
                        interval = (Convert.ToUInt32(comboBox_cycle.Text) * 60);
                        break;
                    case "时":
                        interval = (Convert.ToUInt32(comboBox_cycle.Text)) * 3600;
                        break;
                    case "天":
                        interval = (Convert.ToUInt32(comboBox_cycle.Text)) * 3600 * 24;
                        break;
                }
                // A zero in either value makes the point count meaningless, so "--" is shown. This
                // test comes first so the divisions below never divide by zero.
                if ((cycle == 0) || (interval == 0))
                {
                    if (cycle == 0)
                    {
                        comboBox_interval.BackColor = Color.Red;
                        notice_set(Color.Red, waring_record_interval_zero_str[worldwide_index]);
                        err = true;
                        label_points.ForeColor = Color.Red;
                        label_points.Text = "--";
                    }
                    if (interval == 0)
                    {
                        comboBox_cycle.BackColor = Color.Red;
                        notice_set(Color.Red, waring_record_cycle_zero_str[worldwide_index]);
                        err = true;
                        label_points.ForeColor = Color.Red;
                        label_points.Text = "--";
                    }
                }
                else if (interval < cycle)
                {
                    // The span is shorter than one interval, so the integer division shows 0
                    // points in red.
                    comboBox_interval.BackColor = Color.Red;
                    comboBox_cycle.BackColor = Color.Red;
                    label_points.ForeColor = Color.Red;
                    label_points.Text = (interval / cycle).ToString();
                    err = true;
                    notice_set(Color.Red, waring_interval_more_then_cycle_str[worldwide_index]);
                }
                else if ((interval / cycle) > max_points)
                {
                    // More points than max_points. Worked example: 2,592,000 / 300 = 8640 points,
                    // which is flagged only when max_points is smaller than that.
                    comboBox_interval.BackColor = Color.Red;
                    comboBox_cycle.BackColor = Color.Red;
                    err = true;
                    label_points.Text = (interval / cycle).ToString();
                    label_points.ForeColor = Color.Red;
                    // With no device handle the message leaves out the limit. With a device
                    // attached, max_points is inserted between the two message parts.
                    if (usb_class.HidHandle == 0)
                    {
                        notice_set(Color.Red, waring_more_then_max_points_str[worldwide_index] + waring_more_then_max_points_str2[worldwide_index]);
                    }
                    else
                    {
                        notice_set(Color.Red, waring_more_then_max_points_str1[worldwide_index] + max_points.ToString() + waring_more_then_max_points_str2[worldwide_index]);
                    }
                }
                else
                {
                    // Valid settings: the point count is shown in black and both fields are
                    // cleared to white.
                    comboBox_interval.BackColor = Color.White;
                    comboBox_cycle.BackColor = Color.White;
                    label_points.ForeColor = Color.Black;
                    label_points.Text = (interval / cycle).ToString();
                }

                // Alarm 1 is checked only when enabled. A delay is required and kept to at most
                // four characters, and a temperature is required.
                if (checkBox_alarm_enable1.Checked == true)
                {
                    if (comboBox_alarm_delay1.Text == "")
                    {
                        comboBox_alarm_delay1.BackColor = Color.Red;
                        notice_set(Color.Red, waring_alarm_delay_null_str[worldwide_index]);
                        err = true;
                    }
                    else
                    {
                        comboBox_alarm_delay1.BackColor = Color.White;
                    }

                    if (comboBox_alarm_delay1.Text.Length > 4)
                    {
                        comboBox_alarm_delay1.Text = comboBox_alarm_delay1.Text.Substring(0, 4);
                        comboBox_alarm_delay1.Select(comboBox_alarm_delay1.Text.Length, 0);
                    }

                    // Each alarm block flags its own empty temperature and turns it white again
                    // once it is filled.
                    int alarm_temp_empty = 0;
                    if (comboBox_alarm_temp1.Text == "")
                    {
                        comboBox_alarm_temp1.BackColor = Color.Red;
                        notice_set(Color.Red, waring_alarm_null_str[worldwide_index]);
                        err = true;
                        alarm_temp_empty = 1;
                    }

                    if (alarm_temp_empty == 0)
                    {
                        comboBox_alarm_temp1.BackColor = Color.White;
                    }
                }
                // Alarm 2 follows the same rules as alarm 1: the delay is required and truncated
                // to four characters, and the temperature is required.
                if (checkBox_alarm_enable2.Checked == true)
                {
                    if (comboBox_alarm_delay2.Text == "")
                    {
                        comboBox_alarm_delay2.BackColor = Color.Red;
                        notice_set(Color.Red, waring_alarm_delay_null_str[worldwide_index]);
                        err = true;
                    }
                    else
                    {
                        comboBox_alarm_delay2.BackColor = Color.White;
                    }

                    if (comboBox_alarm_delay2.Text.Length > 4)
                    {
                        comboBox_alarm_delay2.Text = comboBox_alarm_delay2.Text.Substring(0, 4);
                        comboBox_alarm_delay2.Select(comboBox_alarm_delay2.Text.Length, 0);
                    }

                    int alarm_temp_empty = 0;
                    if (comboBox_alarm_temp2.Text == "")
                    {
                        comboBox_alarm_temp2.BackColor = Color.Red;
                        notice_set(Color.Red, waring_alarm_null_str[worldwide_index]);
                        err = true;
                        alarm_temp_empty = 1;
                    }

                    if (alarm_temp_empty == 0)
                    {
                        comboBox_alarm_temp2.BackColor = Color.White;
                    }
                }
                // Alarm 3 follows the same rules as alarms 1 and 2.
                if (checkBox_alarm_enable3.Checked == true)
                {
                    if (comboBox_alarm_delay3.Text == "")
                    {
                        comboBox_alarm_delay3.BackColor = Color.Red;
                        notice_set(Color.Red, waring_alarm_delay_null_str[worldwide_index]);
                        err = true;
                    }
                    else
                    {
                        comboBox_alarm_delay3.BackColor = Color.White;
                    }

                    if (comboBox_alarm_delay3.Text.Length > 4)
                    {
                        comboBox_alarm_delay3.Text = comboBox_alarm_delay3.Text.Substring(0, 4);
                        comboBox_alarm_delay3.Select(comboBox_alarm_delay3.Text.Length, 0);
                    }

                    int alarm_temp_empty = 0;
                    if (comboBox_alarm_temp3.Text == "")
                    {
                        comboBox_alarm_temp3.BackColor = Color.Red;
                        notice_set(Color.Red, waring_alarm_null_str[worldwide_index]);
                        err = true;
                        alarm_temp_empty = 1;
                    }
                    if (alarm_temp_empty == 0)
                    {
                        comboBox_alarm_temp3.BackColor = Color.White;
                    }
                }

                // The alarm checkbox handler is re-run every tick with null sender and arguments,
                // so it must not depend on either of them.
                checkBox_alarm_enable_CheckedChanged(null, null);
                // When HW_hum_enable is 0 and serial-number mode is off, the humidity alarm
                // checkbox is disabled and its handler re-run. With serial-number mode on it is
                // left as the user set it.
                if (HW_hum_enable == 0)
                {
                    if (checkBox_serial_number.Checked == false)
                    {
                        checkBox_alarm_enable_hum.Enabled = false;
                        checkBox_alarm_enable_hum_CheckedChanged(null, null);
                    }
                }
                else
                {
                    // Otherwise both humidity thresholds are required.
                    if (comboBox_alarm_high_hum.Text == "")
                    {
                        comboBox_alarm_high_hum.BackColor = Color.Red;
                        notice_set(Color.Red, waring_hum_alarm_high_null_str[worldwide_index]);
                        err = true;
                    }
                    else
                    {
                        comboBox_alarm_high_hum.BackColor = Color.White;
                    }
                    if (comboBox_alarm_low_hum.Text == "")
                    {
                        comboBox_alarm_low_hum.BackColor = Color.Red;
                        notice_set(Color.Red, waring_hum_alarm_low_null_str[worldwide_index]);
                        err = true;
                    }
                    else
                    {
                        comboBox_alarm_low_hum.BackColor = Color.White;
                    }

                    // These conversions run even when a field is empty, so an empty field throws
                    // here and ends the tick. The temperature variables are reused to hold the
                    // humidity values.
                    temp_high_level = Convert.ToDouble(comboBox_alarm_high_hum.Text, CultureInfo.InvariantCulture);
                    temp_low_level = Convert.ToDouble(comboBox_alarm_low_hum.Text, CultureInfo.InvariantCulture);

                    // Thresholds are clamped to 0–100 percent in the text only. The variables keep
                    // the values typed before clamping, and those are used in the comparison
                    // below.
                    if (temp_high_level < 0)
                    {
                        comboBox_alarm_high_hum.Text = "0";
                        comboBox_alarm_high_hum.Select(comboBox_alarm_high_hum.Text.Length, 0);
                    }
                    else if (temp_high_level > 100)
                    {
                        comboBox_alarm_high_hum.Text = "100";
                        comboBox_alarm_high_hum.Select(comboBox_alarm_high_hum.Text.Length, 0);
                    }

                    if (temp_low_level < 0)
                    {
                        comboBox_alarm_low_hum.Text = "0";
                        comboBox_alarm_low_hum.Select(comboBox_alarm_low_hum.Text.Length, 0);
                    }
                    else if (temp_low_level > 100)
                    {
                        comboBox_alarm_low_hum.Text = "100";
                        comboBox_alarm_low_hum.Select(comboBox_alarm_low_hum.Text.Length, 0);
                    }

                    // Low must be strictly below high. Equal humidity thresholds are flagged,
                    // unlike the temperature start thresholds, which allow equality.
                    if (temp_low_level >= temp_high_level)
                    {
                        comboBox_alarm_high_hum.BackColor = Color.Red;
                        comboBox_alarm_low_hum.BackColor = Color.Red;
                        notice_set(Color.Red, waring_hum_alarm_low_more_then_high_str[worldwide_index]);
                        err = true;
                    }
                    else
                    {
                        comboBox_alarm_high_hum.BackColor = Color.White;
                        comboBox_alarm_low_hum.BackColor = Color.White;
                    }
                }

                // The humidity handler is re-run on every tick in both branches.
                checkBox_alarm_enable_hum_CheckedChanged(null, null);

                // The line count is the index of the line holding the last character plus one, so
                // empty text counts as 1 line. More than 4 lines is flagged.
                i = textBox_message.GetLineFromCharIndex(textBox_message.Text.Length) + 1;
                if (i > 4)
                {
                    textBox_message.BackColor = Color.Red;
                    notice_set(Color.Red, waring_message_line_more_then_4_str[worldwide_index]);
                    err = true;
                }
                else
                {
                    textBox_message.BackColor = Color.White;
                }

                // Each character is scanned for the CJK unified ideograph range. A hit is flagged
                // only with a device attached and when worldwide_index is 1 or HW_version is not
                // 2. Each hit sets the same notice again.
                char[] arr = textBox_message.Text.ToCharArray();
                for (int m = 0; m < arr.Length; m++)
                {
                    if (worldwide_index == 1 || HW_version != 2)
                    {
                        if (arr[m] >= 0x4E00 && arr[m] <= 0x9FBB && usb_class.HidHandle != 0)
                        {
                            textBox_message.BackColor = Color.Red;
                            notice_set(Color.Red, waring_chinese_is_not_allow_str[worldwide_index]);
                            err = true;
                        }
                    }
                }

                // With no error, the device message last stored by notice_device_set is shown
                // again, replacing any warning left in the shared label. When err is true, the
                // last notice_set call of this tick stays visible.
                if (err == false)
                {
                    notice_device_set(notice_device_color, notice_device_msg);
                }
                // In serial-number mode, three low/high pairs are compared as fixed-point
                // integers: tenths for temperature and humidity, hundredths for voltage. The int
                // cast truncates, so 25.04 and 25.06 both become 250 and are flagged as not
                // increasing. These checks only colour the boxes and do not set err.
                if (checkBox_serial_number.Checked == true)
                {
                    if ((int)(Convert.ToDouble(textBox_device_temp_low.Text, CultureInfo.InvariantCulture) * 10) >= (int)(Convert.ToDouble(textBox_device_temp_high.Text, CultureInfo.InvariantCulture) * 10))
                    {
                        textBox_device_temp_low.BackColor = Color.Red;
                        textBox_device_temp_high.BackColor = Color.Red;
                    }
                    else
                    {
                        textBox_device_temp_low.BackColor = Color.White;
                        textBox_device_temp_high.BackColor = Color.White;
                    }
                    if ((int)(Convert.ToDouble(textBox_device_hum_low.Text, CultureInfo.InvariantCulture) * 10) >= (int)(Convert.ToDouble(textBox_device_hum_high.Text, CultureInfo.InvariantCulture) * 10))
                    {
                        textBox_device_hum_low.BackColor = Color.Red;
                        textBox_device_hum_high.BackColor = Color.Red;
                    }
                    else
                    {
                        textBox_device_hum_low.BackColor = Color.White;
                        textBox_device_hum_high.BackColor = Color.White;
                    }
                    if ((int)(Convert.ToDouble(textBox_device_voltage_low.Text, CultureInfo.InvariantCulture) * 100) >= (int)(Convert.ToDouble(textBox_device_voltage_high.Text, CultureInfo.InvariantCulture) * 100))
                    {
                        textBox_device_voltage_low.BackColor = Color.Red;
                        textBox_device_voltage_high.BackColor = Color.Red;
                    }
                    else
                    {
                        textBox_device_voltage_low.BackColor = Color.White;
                        textBox_device_voltage_high.BackColor = Color.White;
                    }
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// The timer disables itself first, so the body, which can open a modal dialog and start a
        /// write, runs once per enabling. It fires again only after Enabled is set true again.
        /// </summary>
        private void timer_hardware_Tick(object sender, EventArgs e)
        {
            try
            {
                timer_hardware.Enabled = false; //定时器停了

                // A nonzero HidHandle counts as a connected device.
                if (usb_class.HidHandle != 0)   //device connected
                {
                    // The open-detect option appears only for device type "LS". Otherwise it is
                    // hidden and unchecked, so a hidden option cannot stay checked.
                    if (HW_device_type == "LS")
                    {
                        label_open_detect.Visible = true;
                        checkBox_open_detect.Visible = true;
                    }
                    else
                    {
                        label_open_detect.Visible = false;
                        checkBox_open_detect.Visible = false;
                        checkBox_open_detect.Checked = false;
                    }
                    // This is the same green that notice_device_set substitutes for Color.Lime.
                    button_device_connect_status.BackColor = Color.FromArgb(0, 178, 45);
                    roundButton_device_connect_status.BackColor = Color.FromArgb(0, 178, 45);
                    notice_device_set(Color.Lime, waring_device_connect_str[worldwide_index]);
                    // The wake-up label shows 10 seconds when HW_logo_en_str matches this one
                    // literal, and 60 otherwise.
                    if (HW_logo_en_str == "Evreno")
                    {
                        label_wakeup_sec.Text = "10";
                    }
                    else
                    {
                        label_wakeup_sec.Text = "60";
                    }
                    // The humidity alarm is available only for the temperature-humidity serial
                    // head type. Any other type disables and unchecks it.
                    if (HW_device_type == HW_Temp_Hum_Serial_Head)
                    {
                        checkBox_alarm_enable_hum.Enabled = true;
                    }
                    else
                    {
                        checkBox_alarm_enable_hum.Enabled = false;
                        checkBox_alarm_enable_hum.Checked = false;
                    }

                    // hardware_check result 0 stops with a device-information error. Result 1
                    // shows a check warning and continues only when allow_config is checked. Any
                    // other result counts as success, but low battery still stops unless
                    // allow_config is checked. When the battery is low and allowed, no new message
                    // is set, so the earlier connect message stays.
                    int ret = hardware_check();
                    if (ret == 0)
                    {
                        notice_device_set(Color.Red, waring_device_get_device_msg_str[worldwide_index]);
                        return;
                    }
                    else if (ret == 1)
                    {
                        notice_device_set(Color.Red, waring_device_check_str[worldwide_index]);
                        if (checkBox_allow_config.Checked == false)
                        {
                            return;
                        }
                    }
                    else
                    {
                        if (battery_low == true)  //电量低
                        {
                            if (checkBox_allow_config.Checked == false)
                            {
                                notice_device_set(Color.Red, waring_device_check_battery_low_str[worldwide_index]);
                                return;
                            }
                        }
                        else
                        {
                            notice_device_set(Color.Lime, ok_device_state_str[worldwide_index]);
                        }
                    }

                    // Automatic configuration runs only while the write button is enabled. Unless
                    // msgbox_auto_config_select is true, the user is asked first through the
                    // msgbox dialog. Its text is passed in the shared msgbox_str and
                    // msgbox_str_select fields, and msgbox_int_back is reset to false beforehand,
                    // so only a true set while the dialog is open starts the write.
                    // auto_config_flag is true for the duration of the dialog.
                    if ((checkBox_auto_config.Checked == true) && (button_write.Enabled == true))
                    {
                        if (msgbox_auto_config_select == false)
                        {
                            auto_config_flag = true;
                            msgbox m = new msgbox();
                            msgbox_str = Notice_device_auto_config_format_flash_str[worldwide_index];
                            msgbox_str_select = Notice_device_format_flash_select_str[worldwide_index];
                            msgbox_int_back = false;
                            m.ShowDialog();
                            auto_config_flag = false;
                            if (msgbox_int_back == true)
                            {
                                button_write_Click(null, null);
                            }
                        }
                        else
                        {
                            // Once msgbox_auto_config_select is true, the write starts without
                            // asking. Unchecking auto-config clears that flag again.
                            button_write_Click(null, null);
                        }
                    }

                    // The window title is the version string plus the device type, using the
                    // English name when worldwide_index is 1. When the factory date is enabled,
                    // the usable time length and its unit string are appended.
                    label_device_type.Text = HW_device_type_str;
                    if (HW_device_fac_date_enable)
                    {
                        if (worldwide_index == 1)
                        {
                            this.Text = version_str + " " + HW_device_type_en_str + "-( " + HW_can_used_time_len.ToString() + HW_single_can_usb_days[worldwide_index] + " )";
                        }
                        else
                        {
                            this.Text = version_str + " " + HW_device_type_str + "-( " + HW_can_used_time_len.ToString() + HW_single_can_usb_days[worldwide_index] + " )";
                        }
                    }
                    else
                    {
                        if (worldwide_index == 1)
                        {
                            this.Text = version_str + " " + HW_device_type_en_str;
                        }
                        else
                        {
                            this.Text = version_str + " " + HW_device_type_str;
                        }
                    }
                    // DoEvents pumps pending window messages, so the changed colours and title
                    // paint before the tick returns.
                    Application.DoEvents();
                }
                else
                {
                    // Disconnected: status controls go back to idle colours, only the empty-power
                    // icon is shown, the hardware text and tooltip are cleared, and the title
                    // reverts to title_str.
                    label_device_type.Text = "无设备";
                    this.Text = title_str;
                    button_device_connect_status.BackColor = Color.White;
                    button_hardware_check_status.BackColor = Color.White;
                    roundButtonhardware_check_status.BackColor = Color.Gainsboro;
                    roundButton_device_connect_status.BackColor = Color.Gainsboro;
                    button_device_status.BackColor = Color.Gainsboro;
                    pictureBox_full_power.Visible = false;
                    pictureBox_middle_power.Visible = false;
                    pictureBox_no_power.Visible = true;
                    label_hardware_status.Text = "";
                    notice_device_set(Color.Red, waring_device_no_connect_str[worldwide_index]);
                    toolTip.SetToolTip(roundButtonhardware_check_status, "");
                    Application.DoEvents();
                }
            }
            catch (Exception)
            {
            }
        }
        /// <summary>
        /// Writes only the shared notice label and pure Color.Red is swapped for a custom red.
        /// Nothing is remembered, so the validation tick's restore overwrites this text once no
        /// error remains.
        /// </summary>
        private void notice_set(Color color_fp, string str_fp)
        {
            if (color_fp == System.Drawing.Color.Red)
            {
                color_fp = Color.FromArgb(255, 3, 32);
            }
            label_new_notice.ForeColor = color_fp;
            label_new_notice.Text = str_fp;
            Application.DoEvents();
        }
        /// <summary>
        /// Like notice_set, but Color.Lime also becomes a darker green. The converted colour and
        /// the text are stored so timer_check_Tick can show them again once the form is valid.
        /// </summary>
        private void notice_device_set(Color color_fp, string str_fp)
        {
            if (color_fp == System.Drawing.Color.Red)
            {
                color_fp = Color.FromArgb(255, 3, 32);
            }
            else
            {
                if (color_fp == System.Drawing.Color.Lime)
                {
                    color_fp = Color.FromArgb(0, 178, 45);
                }
            }
            label_new_notice.ForeColor = color_fp;
            label_new_notice.Text = str_fp;
            notice_device_color = color_fp;
            notice_device_msg = str_fp;
            Application.DoEvents();
            return;
        }

        /// <summary>
        /// Delegates to get_config with no connection check of its own.
        /// </summary>
        private void button_get_config_Click(object sender, EventArgs e)
        {
            get_config();
        }
        private void button_save_config_Click(object sender, EventArgs e)
        {
        }
        /// <summary>
        /// With no device handle nothing happens. Otherwise hardware_check runs and its result is
        /// discarded, as in the next two handlers.
        /// </summary>
        private void radioButton_temp_Click(object sender, EventArgs e)
        {
            if (usb_class.HidHandle == 0)
            {
                return;
            }
            hardware_check();
        }

        private void radioButton_hum_Click(object sender, EventArgs e)
        {
            if (usb_class.HidHandle == 0)
            {
                return;
            }
            hardware_check();
        }

        private void button_read_Click(object sender, EventArgs e)
        {
            if (usb_class.HidHandle == 0)
            {
                return;
            }
            hardware_check();
        }
        /// <summary>
        /// The label's enabled state mirrors the checkbox, as in the handlers that follow.
        /// </summary>
        private void checkBox_manual_stop_enable_CheckedChanged(object sender, EventArgs e)
        {
            label_manual_stop.Enabled = checkBox_manual_stop_enable.Checked;
        }

        private void checkBox_restart_enable_CheckedChanged(object sender, EventArgs e)
        {
            label_restart.Enabled = checkBox_restart_enable.Checked;
        }

        /// <summary>
        /// Unchecking auto-config also clears msgbox_auto_config_select, so the next automatic
        /// configuration asks for confirmation again.
        /// </summary>
        private void checkBox_auto_config_CheckedChanged(object sender, EventArgs e)
        {
            label_auto_config.Enabled = checkBox_auto_config.Checked;
            if (checkBox_auto_config.Checked == false)
            {
                msgbox_auto_config_select = false;
            }
        }

        /// <summary>
        /// The label follows the checkbox. The hardware tick also unchecks it for device types
        /// other than "LS".
        /// </summary>
        private void checkBox_open_detect_CheckedChanged(object sender, EventArgs e)
        {
            label_open_detect.Enabled = checkBox_open_detect.Checked;
        }
    }
}
