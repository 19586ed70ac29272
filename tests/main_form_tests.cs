/*
 * Tests the configuration window's checks and conversions by setting control texts and running its
 * handlers by name. The check timer's tick is raised by hand to recompute the point count and to
 * set the notice label and the red or white box colours. Other tests cover the Celsius and
 * Fahrenheit switch, the language menu and lang.bin, decimal input under a comma culture, and the
 * trip note's limits. Every test opens a fresh main_form in its own directory, after its Load has
 * run.
 */
using System;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace datalogger.Tests
{
    /// <summary>
    /// The configuration window's own jobs, on main_form as the program builds it.
    /// </summary>
    public class main_form_tests : in_work_dir
    {
        static string text(main_form form, string control)
        {
            return ui.get<Control>(form, control).Text;
        }

        /// <summary>
        /// Setting Text raises the control's TextChanged, as typing would, so handlers tied to it
        /// run.
        /// </summary>
        static void set(main_form form, string control, string value)
        {
            ui.get<Control>(form, control).Text = value;
        }

        static string notice(main_form form)
        {
            return text(form, "label_new_notice");
        }

        [Fact]
        public void load_fills_the_settings_and_writes_the_record_header_once()
        {
            main_form form = open_main_form();
            Assert.Equal("Calnoto", form.Text);
            Assert.Equal(99, ui.get<ComboBox>(form, "comboBox_interval").Items.Count);
            Assert.Equal("start below temp", text(form, "comboBox_temp_start"));
            Assert.Equal(126, ui.get<ComboBox>(form, "comboBox_alarm_temp1").Items.Count);
            // A second load in the same directory must not add another header, so record.csv keeps
            // a single line.
            open_main_form();
            string[] lines = File.ReadAllLines("record.csv");
            Assert.StartsWith("Serial Number,Wake Up,", Assert.Single(lines));
        }

        [Fact]
        public void load_applies_the_saved_language()
        {
            File.WriteAllText("lang.bin", "cn");
            main_form form = open_main_form();
            // "cn" maps to index 0, while in_work_dir starts each test at index 1.
            Assert.Equal(0, main_form.worldwide_index);
            Assert.Equal("设备信息", text(form, "label_device_info"));
            Assert.Equal("天", text(form, "comboBox_cycle_unit"));
        }

        [Fact]
        public void points_follow_interval_and_cycle()
        {
            main_form form = open_main_form();
            set(form, "comboBox_interval", "5");
            set(form, "comboBox_cycle", "2");
            // Points are cycle divided by interval: 2 days × 1440 / 5 minutes = 576.
            ui.raise(form, "timer_check_Tick");
            Assert.Equal("576", text(form, "label_points"));
            Assert.Equal(Color.White, ui.get<ComboBox>(form, "comboBox_interval").BackColor);

            set(form, "comboBox_interval", "0");
            ui.raise(form, "timer_check_Tick");
            Assert.Equal("--", text(form, "label_points"));
            Assert.Equal(Color.Red, ui.get<ComboBox>(form, "comboBox_interval").BackColor);
            Assert.Equal(form.waring_record_interval_zero_str[1], notice(form));

            set(form, "comboBox_interval", "3");
            set(form, "comboBox_interval_unit", "Hour");
            set(form, "comboBox_cycle", "2");
            set(form, "comboBox_cycle_unit", "Hour");
            // A 3-hour interval cannot fit into a 2-hour cycle, so the count is 0 with its own
            // warning.
            ui.raise(form, "timer_check_Tick");
            Assert.Equal("0", text(form, "label_points"));
            Assert.Equal(form.waring_interval_more_then_cycle_str[1], notice(form));

            set(form, "comboBox_interval", "1");
            set(form, "comboBox_interval_unit", "Sec");
            set(form, "comboBox_cycle", "1");
            set(form, "comboBox_cycle_unit", "Day");
            // One second over one day gives 86400 points, more than the device allows, and the
            // notice joins both parts of that warning.
            ui.raise(form, "timer_check_Tick");
            Assert.Equal("86400", text(form, "label_points"));
            Assert.Equal(form.waring_more_then_max_points_str[1] + form.waring_more_then_max_points_str2[1], notice(form));
        }

        [Fact]
        public void fahrenheit_and_back_converts_the_alarm_values()
        {
            main_form form = open_main_form();
            set(form, "comboBox_alarm_temp1", "25.0");
            // Switching to ℉ converts every alarm value: 25 × 1.8 + 32 = 77, and the other two
            // boxes held 2 and 8 ℃, now 35.6 and 46.4, while the alarm list is rebuilt for the
            // larger ℉ range.
            ui.get<RadioButton>(form, "radioButton_f").Checked = true;
            Assert.Equal("77", text(form, "comboBox_alarm_temp1"));
            Assert.Equal("35.6", text(form, "comboBox_alarm_temp2"));
            Assert.Equal("46.4", text(form, "comboBox_start_mode_temp_h"));
            Assert.Equal("℉", text(form, "label_alarm_temp_c_f1"));
            Assert.Equal(226, ui.get<ComboBox>(form, "comboBox_alarm_temp1").Items.Count);

            // Converting back gives 25 with no decimal.
            ui.get<RadioButton>(form, "radioButton_c").Checked = true;
            Assert.Equal("25", text(form, "comboBox_alarm_temp1"));
            Assert.Equal("℃", text(form, "label_alarm_temp_c_f1"));
        }

        [Fact]
        public void the_language_menu_switches_the_texts_and_saves_the_choice()
        {
            main_form form = open_main_form();
            set(form, "comboBox_interval_unit", "Hour");
            ui.raise(form, "中文ToolStripMenuItem1_Click");
            Assert.Equal("cn", File.ReadAllText("lang.bin"));
            Assert.Equal(0, main_form.worldwide_index);
            Assert.Equal("设备信息", text(form, "label_device_info"));
            // The chosen unit is translated, not reset.
            Assert.Equal("时", text(form, "comboBox_interval_unit"));
            Assert.Equal("配置", text(form, "button_write"));
            // The same language again keeps every choice
            ui.raise(form, "中文ToolStripMenuItem1_Click");
            Assert.Equal("时", text(form, "comboBox_interval_unit"));

            ui.raise(form, "englishToolStripMenuItem1_Click");
            Assert.Equal("en", File.ReadAllText("lang.bin"));
            Assert.Equal("DEVICE INFORMATION", text(form, "label_device_info"));
            Assert.Equal("Hour", text(form, "comboBox_interval_unit"));
            set(form, "comboBox_interval_unit", "Sec");
            ui.raise(form, "englishToolStripMenuItem1_Click");
            Assert.Equal("Sec", text(form, "comboBox_interval_unit"));
            Assert.Equal("Single", text(form, "comboBox_alarm_type1"));
        }

        [Fact]
        public void a_decimal_keeps_its_point_under_a_comma_culture()
        {
            main_form form = open_main_form();
            CultureInfo culture = Thread.CurrentThread.CurrentCulture;
            // de-DE writes decimals with a comma; the Leave handlers must still leave the point in
            // "3.5" and "8.5".
            Thread.CurrentThread.CurrentCulture = new CultureInfo("de-DE");
            try
            {
                set(form, "textBox_device_temp_low", "3.5");
                ui.raise(form, "textBox_device_temp_low_Leave");
                Assert.Equal("3.5", text(form, "textBox_device_temp_low"));
                set(form, "comboBox_alarm_temp1", "8.5");
                ui.raise(form, "comboBox_alarm_temp1_Leave");
                Assert.Equal("8.5", text(form, "comboBox_alarm_temp1"));
            }
            finally
            {
                // Restores the culture so that later tests parse numbers as before.
                Thread.CurrentThread.CurrentCulture = culture;
            }
        }

        [Fact]
        public void the_trip_note_counts_its_bytes_and_lines()
        {
            main_form form = open_main_form();
            set(form, "textBox_message", "Keep at 2-8");
            // The note allows 240 characters; "Keep at 2-8" has 11, leaving 229.
            Assert.Equal("229", text(form, "label_message_len"));
            Assert.EndsWith("remaining: 229", text(form, "label_trip_max_char_nums"));

            set(form, "textBox_message", new string('x', 250));
            // Longer text is cut to 240 characters, leaving 0.
            Assert.Equal(240, text(form, "textBox_message").Length);
            Assert.Equal("0", text(form, "label_message_len"));

            set(form, "textBox_message", "1\r\n2\r\n3\r\n4\r\n5");
            ui.raise(form, "timer_check_Tick");
            Assert.Equal(form.waring_message_line_more_then_4_str[1], notice(form));
        }

        [Fact]
        public void an_emptied_alarm_temperature_turns_white_again_once_filled()
        {
            main_form form = open_main_form();
            ui.get<CheckBox>(form, "checkBox_alarm_enable2").Checked = true;
            // Each alarm box in turn is emptied, must turn red with the empty-alarm notice, then
            // is refilled and must turn white again.
            foreach (string box in new[] { "comboBox_alarm_temp1", "comboBox_alarm_temp2" })
            {
                set(form, box, "");
                ui.raise(form, "timer_check_Tick");
                Assert.Equal(Color.Red, ui.get<ComboBox>(form, box).BackColor);
                Assert.Equal(form.waring_alarm_null_str[1], notice(form));
                set(form, box, "5.0");
                ui.raise(form, "timer_check_Tick");
                Assert.Equal(Color.White, ui.get<ComboBox>(form, box).BackColor);
            }
        }

        [Fact]
        public void the_settings_check_flags_the_barcode_and_the_humidity_limits()
        {
            main_form form = open_main_form();
            set(form, "textBox_barcode", "HS12");
            ui.raise(form, "timer_check_Tick");
            Assert.Equal(form.waring_barcode_len_str[1], notice(form));
            set(form, "textBox_barcode", "HS00000012");
            ui.raise(form, "timer_check_Tick");
            Assert.Equal("HS0000001", text(form, "textBox_barcode"));

            // Sets the humidity flag so that the humidity limits are checked.
            form.HW_hum_enable = 1;
            set(form, "comboBox_alarm_low_hum", "80.0");
            set(form, "comboBox_alarm_high_hum", "80.0");
            ui.raise(form, "timer_check_Tick");
            Assert.Equal(form.waring_hum_alarm_low_more_then_high_str[1], notice(form));
            Assert.Equal(Color.Red, ui.get<ComboBox>(form, "comboBox_alarm_low_hum").BackColor);
        }

        [Fact]
        public void start_type_enables_its_own_inputs()
        {
            main_form form = open_main_form();
            ComboBox start_type = ui.get<ComboBox>(form, "comboBox_start_type");
            // The list is filled here so that setting Text selects a known entry.
            start_type.Items.AddRange(new object[] { "Timing", "Temperature" });
            start_type.Text = "Timing";
            Assert.True(ui.get<DateTimePicker>(form, "dateTimePicker_t").Enabled);
            Assert.False(ui.get<ComboBox>(form, "comboBox_start_delay").Enabled);

            start_type.Text = "Temperature";
            Assert.False(ui.get<DateTimePicker>(form, "dateTimePicker_t").Enabled);
            Assert.False(ui.get<ComboBox>(form, "comboBox_start_delay").Enabled);
            // Under a temperature start, the delay box is enabled only while time-out is checked.
            ui.get<CheckBox>(form, "checkBox_time_out").Checked = true;
            Assert.True(ui.get<ComboBox>(form, "comboBox_start_delay").Enabled);

            // Changing the start mode leaves Delay as the single start type.
            ui.raise(form, "comboBox_start_mode_SelectedIndexChanged");
            Assert.Equal("Delay", start_type.Text);
            Assert.Equal(1, start_type.Items.Count);
        }

        [Fact]
        public void the_feature_boxes_follow_their_check()
        {
            main_form form = open_main_form();
            ui.get<CheckBox>(form, "checkBox_restart_enable").Checked = true;
            Assert.True(ui.get<Label>(form, "label_restart").Enabled);
            ui.get<CheckBox>(form, "checkBox_alarm_enable1").Checked = false;
            Assert.False(ui.get<ComboBox>(form, "comboBox_alarm_temp1").Enabled);

            main_form.msgbox_auto_config_select = true;
            // Unchecking auto config clears the answer that was preset to true.
            ui.get<CheckBox>(form, "checkBox_auto_config").Checked = true;
            ui.get<CheckBox>(form, "checkBox_auto_config").Checked = false;
            Assert.False(main_form.msgbox_auto_config_select);
        }

        [Fact]
        public void about_shows_the_program_and_its_maker()
        {
            main_form form = open_main_form();
            // The about dialog shows the program name and its maker on separate lines.
            var dialogs = ui.answering_dialogs(() => ui.raise(form, "aboutZallaVanToolStripMenuItem_Click"));
            Assert.Contains("Calnoto" + Environment.NewLine + "ZallaVan", Assert.Single(dialogs));
        }
    }
}
