/*
 * Runs the main window's device jobs against a logger device program that socat serves on a
 * pseudo-terminal. connect starts that program in the test directory, opens the main form and
 * fires the hardware timer once so that the form finds the device. The commands the device handled
 * are read from its error output, and record.csv rows are read without their header. The answers
 * to confirmation prompts are preset in main_form.msgbox_int_select and msgbox_auto_config_select,
 * which in_work_dir resets to false before each test.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace datalogger.Tests
{
    /// <summary>
    /// The jobs that talk to a logger, with the stand-in on a device node.
    /// </summary>
    public class device_tests : in_work_dir
    {
        /// <summary>
        /// Set only by tests that start a device, so Dispose checks it for null.
        /// </summary>
        logger device;

        main_form connect(string options)
        {
            device = new logger(dir, options);
            main_form form = open_main_form();
            // A single hardware tick lets the form connect and read the device facts.
            ui.raise(form, "timer_hardware_Tick");
            return form;
        }

        /// <summary>
        /// Stops the device process before the base class restores the directory and deletes it.
        /// </summary>
        public override void Dispose()
        {
            if (device != null)
                device.Dispose();
            base.Dispose();
        }

        string[] record_rows()
        {
            // Skip(1) drops the header line that the form writes on load.
            return File.ReadAllLines("record.csv").Skip(1).ToArray();
        }

        [Fact]
        public void connecting_fills_the_device_facts_and_status()
        {
            main_form form = connect("--type HS --serial 0000123 --points 8000");
            Assert.Equal("HS", form.HW_device_type);
            Assert.Equal(1, form.HW_hum_enable);
            Assert.Equal(8000u, form.HW_max_points);
            Assert.Equal("OK", ui.get<Label>(form, "label_hardware_status").Text);
            Assert.Equal("HS0000123", ui.get<TextBox>(form, "textBox_barcode").Text);
            Assert.Equal("3.00,25.0,10.0,40.0,", form.temp_vol_tmp);
            Assert.Equal("Calnoto Temperature Humidity Logger", form.Text);
            Assert.False(form.battery_low);
        }

        [Fact]
        public void submit_configures_the_logger_and_records_it()
        {
            main_form form = connect("--type TS --serial 0000041");
            ui.get<TextBox>(form, "textBox_message").Text = "Keep cold";
            ui.get<CheckBox>(form, "checkBox_serial_auto_add").Checked = true;
            // Presets the answer to the write confirmation as yes.
            main_form.msgbox_int_select = true;
            ui.raise(form, "button_write_Click");

            string log = device.commands;
            Assert.Contains("erase", log);
            // The note's byte count, 9, is the length of "Keep cold".
            Assert.Contains("trip note 9 bytes: Keep cold", log);
            Assert.Contains("config 192 bytes, S/N TS0000041", log);
            string row = Assert.Single(record_rows());
            Assert.StartsWith("TS0000041,60,1Min,1Day,1Min,UTC+2,", row);
            Assert.EndsWith(",\"Keep cold\",Temperature Logger,OK,TS0000041,3.00,25.0,10.0,40.0,192,", row);
            // With auto add checked, a successful write moves the barcode to the next serial:
            // 0000041 becomes 0000042.
            Assert.Equal("TS0000042", ui.get<TextBox>(form, "textBox_barcode").Text);
            Assert.Equal(form.ok_device_config_str[1], ui.get<Label>(form, "label_new_notice").Text);

            // Copies the config buffer that was written, then reads the config back; get_config
            // must return 1 and the read-back bytes must equal the copy.
            byte[] written = (byte[])form.usb_class.s_hid_config.buf.all_data.Clone();
            Assert.Equal(1, ui.call(form, "get_config"));
            Assert.Equal(written, form.usb_class.s_back_hid_config.buf.all_data);
        }

        [Fact]
        public void format_erases_only()
        {
            main_form form = connect("--type HS");
            ui.get<CheckBox>(form, "checkBox_format").Checked = true;
            // Checking format relabels the write button.
            Assert.Equal("Format", ui.get<Button>(form, "button_write").Text);
            main_form.msgbox_int_select = true;
            ui.raise(form, "button_write_Click");

            string log = device.commands;
            Assert.Contains("erase", log);
            Assert.DoesNotContain("config", log);
            Assert.Empty(record_rows());
        }

        [Fact]
        public void auto_config_configures_on_connect()
        {
            device = new logger(dir, "--type HS");
            main_form form = open_main_form();
            ui.get<CheckBox>(form, "checkBox_auto_config").Checked = true;
            main_form.msgbox_auto_config_select = true;
            ui.raise(form, "timer_hardware_Tick");
            Assert.Contains("config 192 bytes", device.commands);
            Assert.Single(record_rows());
        }

        [Fact]
        public void the_confirmation_can_be_refused()
        {
            main_form form = connect("--type HS");
            // msgbox_int_select is still false from in_work_dir and the dialogs are closed
            // unanswered, so nothing is erased.
            ui.answering_dialogs(() => ui.raise(form, "button_write_Click"));
            Assert.DoesNotContain("erase", device.commands);
            Assert.Empty(record_rows());
        }

        /// <summary>
        /// Each case makes the device fail a single check and names the warning array that the
        /// notice must start with; the device must see no erase, and no record row may appear.
        /// </summary>
        [Theory]
        [InlineData("--voltage 2.6", "waring_device_check_battery_low_str")]
        [InlineData("--temp 50", "waring_device_check_str")]
        [InlineData("--single-use 1 --pdf 1", "waring_device_connect_str")]
        [InlineData("--factory 2020-01-01", "waring_device_connect_str")]
        public void a_logger_that_fails_its_checks_is_not_configured(string options, string notice)
        {
            main_form form = connect("--type HS " + options);
            main_form.msgbox_int_select = true;
            ui.raise(form, "button_write_Click");
            Assert.StartsWith(ui.get<string[]>(form, notice)[1], ui.get<Label>(form, "label_new_notice").Text);
            Assert.DoesNotContain("erase", device.commands);
            Assert.Empty(record_rows());
        }

        [Fact]
        public void without_a_logger_submit_says_so_and_writes_nothing()
        {
            // No device is started here, and in_work_dir cleared DATALOGGER_DEVICE, so the form
            // finds no logger.
            main_form form = open_main_form();
            main_form.msgbox_int_select = true;
            var dialogs = ui.answering_dialogs(() => ui.raise(form, "button_write_Click"));
            Assert.Contains(form.waring_device_null_str[1], Assert.Single(dialogs));
            Assert.Empty(record_rows());
        }
    }
}
