using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Xunit;

namespace datalogger.Tests
{
    public class main_form_tests : in_work_dir
    {
        [Fact]
        public void points_follow_interval_and_cycle()
        {
            main_form form = open_main_form();
            ui.get<ComboBox>(form, "comboBox_interval").Text = "5";
            ui.get<ComboBox>(form, "comboBox_interval_unit").Text = "Min";
            ui.get<ComboBox>(form, "comboBox_cycle").Text = "2";
            ui.get<ComboBox>(form, "comboBox_cycle_unit").Text = "Day";
            ui.raise(form, "timer_check_Tick");
            Assert.Equal("576", ui.get<Label>(form, "label_points").Text);
            Assert.Equal(Color.White, ui.get<ComboBox>(form, "comboBox_interval").BackColor);

            ui.get<ComboBox>(form, "comboBox_interval").Text = "0";
            ui.raise(form, "timer_check_Tick");
            Assert.Equal("--", ui.get<Label>(form, "label_points").Text);
            Assert.Equal(Color.Red, ui.get<ComboBox>(form, "comboBox_interval").BackColor);
            Assert.Equal(form.waring_record_interval_zero_str[1], ui.get<Label>(form, "label_new_notice").Text);
        }
    }
}
