/*
 * Configures a connected USB HID data logger from the settings on this form, and can read a
 * configuration block back from the device. device_config works as a chain of guarded steps. It
 * checks that record.csv is writable, builds the configuration, connects, asks the user to
 * confirm, validates the hardware and erases the device memory with command 16. Unless format-only
 * is checked, it then writes the optional user message (command 6) and the 192-byte configuration
 * (command 1), appends a line to record.csv and may increment the barcode serial. get_config sends
 * command 2 and gathers four reply reports into usb_class.s_back_hid_config. Any failed step shows
 * a message or speaks a warning, then returns early.
 */
using System;
using System.IO;                   
using System.Text;

using System.Speech;
using System.Speech.Synthesis;


using System.Drawing;
using System.Windows.Forms;


using NPOI.SS.UserModel;
using NPOI.HSSF.UserModel;

using iTextSharp.text.pdf;
using iTextSharp.text;

namespace datalogger
{
    unsafe public partial class main_form : Form
    {
        /*-------------------------------------------------*/
        public void device_config()
        {
            int i;
            int config_len;

            byte config_flags;
            // Allocation zeroes this report-sized buffer, and nothing writes to it before the
            // erase command sends it as payload.
            byte[] buf = new byte[usb_class.report_len];//临时缓存

            int j;
            /*--------------------------------------------------------*/
            try                                                                    //若打开csv,不能记录数据
            {
                // Appending an empty string opens the file for writing without changing it. If
                // another program holds the file locked, the exception stops configuration before
                // the device is touched.
                System.IO.File.AppendAllText("record.csv", "", Encoding.Default);
            }
            catch
            {
                msgbox_error_show(waring_csv_error_str[worldwide_index], waring_str[worldwide_index], sure_str[worldwide_index]);
                sound("注意:CSV文件被打开了!");//语音播报
                return;

            }
            label_new_notice.Text = "";
 
            /*-------------------------------------------------------------------*/
            config_len = main_config_message();                                       //配置信息
            // A zero length means the form's settings could not be turned into a configuration, so
            // nothing is sent to the device.
            if (config_len == 0)                                                       //配置失败
            {
                sound("注意:配置信息错误!");//语音播报
                return;
            }
            /*-------------------------------------------------------------------*/
            i = usb_class.usb_connect();                                                   //是否可以连接
            // usb_connect returns zero when no device could be opened.
            if (0 == i)                                                          //连接失败
            {
                label_device_type.Text = "无设备";
                msgbox_error_show(waring_device_null_str[worldwide_index], waring_str[worldwide_index], sure_str[worldwide_index]);
                sound("注意:未检测到设备!");//语音播报
                return;
            }
            /*-------------------------------------------------------------------*/
            if (usb_class.HidHandle == 0)                                                  //没有连接设备
            {
                // The connect call can succeed and still leave HidHandle at zero; this case is
                // refused with its own notice.
                label_device_type.Text = "无设备";        //设备类型
                msgbox_error_show(waring_single_use_str[worldwide_index], notice_str[worldwide_index], sure_str[worldwide_index]);
                sound("注意:未检测到设备!");                //语音播报
                return;
            }
            roundButton_device_connect_status.BackColor = System.Drawing.Color.FromArgb(0, 178, 45);        //设备连接状态
            label_device_type.Text = HW_device_type_str;                                                    //设备类型
            // Only "HS" devices enable the humidity alarm. Other types also have it unchecked, so
            // a humidity alarm is never configured for them.
            if (HW_device_type == "HS")                                                   //湿度判断
            {
                checkBox_alarm_enable_hum.Enabled = true;                                                
            }
            else
            {
                checkBox_alarm_enable_hum.Enabled = false;
                checkBox_alarm_enable_hum.Checked = false;
            }
            // Keeps the seven characters after the two-letter prefix and swaps the prefix for the
            // device type, so "XX0000123" on an "HS" device becomes "HS0000123". Substring(2, 7)
            // needs at least nine characters, and anything past the ninth is dropped.
            textBox_barcode.Text = HW_device_type + textBox_barcode.Text.Substring(2, 7);
            /*-------------------------------------------------------------------*/
            if ((!msgbox_int_select) && (!msgbox_auto_config_select))                                                  //未选择不再提示且非自动配置
            {
                // The dialog reads msgbox_str and msgbox_str_select and reports back through
                // msgbox_int_back. Clearing msgbox_int_back at 100 means closing the dialog
                // without confirming aborts the configuration.
                msgbox sub_form = new msgbox();

                auto_config_flag = false;
                if (checkBox_format.Checked)
                {
                    msgbox_str = "点击确认之后，设备之前的数据将全部丢失!是否继续?";
                    msgbox_str_select = "不再显示.";                                            //提供不再显示选择
                }
                else
                {
                    msgbox_str = Notice_device_format_flash_str[worldwide_index];
                    msgbox_str_select = Notice_device_format_flash_select_str[worldwide_index];
                }
                msgbox_int_back = false;
                sub_form.ShowDialog();
                if (!msgbox_int_back)   return;
            }

            /*---------------------------------------------------------------------*/
            i = hardware_check();                        //检验数据是否ok
            // HW_device_check_ok zero means the check data could not be obtained at all. The
            // result i is only inspected later, after the activation checks, where 0 means the
            // fields were not read and 1 means the check failed.
            if (0 == HW_device_check_ok)                                                                                     //数据未校验
            {
                msgbox_error_show(waring_device_check_str[worldwide_index], notice_str[worldwide_index], sure_str[worldwide_index]);
                sound("警告:硬件校验获取失败!");
                return;
            }
            /*-------------------------------------------------------------------*/
            if (!checkBox_serial_number.Checked && !checkBox_allow_config.Checked)                                               //没有勾选激活标志
            {
                // These refusals apply only when both the serial-number and allow-config boxes are
                // unchecked. A single-use unit is rejected once pdf_is_ok is 1 or no usable time
                // remains.
                if (HW_single_use == 1)    //单次使用
                {
                    if ((usb_class.s_hid_read.pdf_is_ok == 1) || (HW_can_used_time_len == 0))
                    {
                        notice_device_set(Color.Red, (waring_device_connect_str[worldwide_index] + HW_suggest_use_time_len_single_can_not_use_str[worldwide_index] + HW_single_str[worldwide_index]));
                        return;
                    }
                }

                // A unit with the factory-date check enabled is rejected when its remaining usable
                // time is zero, whether or not it is single-use.
                if (HW_device_fac_date_enable && (HW_can_used_time_len == 0))
                {
                    notice_device_set(Color.Red, (waring_device_connect_str[worldwide_index] + HW_suggest_use_time_len_single_can_not_use_str[worldwide_index] + HW_single_str[worldwide_index]));
                    return;
                }
            }
            /*-------------------------------------------------------------------*/
            if (i == 0)                                                                                     //配置信息字段获取失败
            {
                // Any i other than 0 or 1 passes both checks and continues.
                notice_device_set(Color.Red, waring_device_get_device_msg_str[worldwide_index]);

                return;
            }
            if (i == 1)                                                                                     //数据未校验
            {
                notice_device_set(Color.Red, waring_device_check_str[worldwide_index]);
                sound("错误:硬件校验失败");
                return;
            }
            if (battery_low)                                                                                      //电量低
            {
                // Low battery blocks configuration unless allow-config is checked. In that allowed
                // case no status notice is shown.
                if (!checkBox_allow_config.Checked)                                                               //配置时允许勾选  
                {
                    notice_device_set(Color.Red, waring_device_check_battery_low_str[worldwide_index]);
                    sound("警告:电量低!");//语音播报
                    return ;
                }
            }
            else
            {
                //提示设备状态正常
                notice_device_set(Color.Lime, ok_device_state_str[worldwide_index]);
            }
            /*-------------------------------------------------------------------*/
            config_flags = 0x0;
            notice_device_set(Color.Black, notice_device_flash_erasing_str[worldwide_index]);
            // Lets the form repaint the "erasing" notice before the write blocks the UI thread.
            Application.DoEvents();
            // Command 16 erases the device memory. It sends one report's data bytes from the
            // still-zeroed buf. Everything after this point runs on a unit whose old data is gone.
            i = write_data_to_device(16, buf, usb_class.data_len, 0, config_flags);
            // write_data_to_device returns 0 on failure.
            if (0 == i)                                                                //擦除设备失败
            {
                sound("注意:格式化失败!");//语音播报
                return;
            }
            notice_device_set(Color.Black, notice_device_flash_erase_ok_str[worldwide_index]);
            /*-------------------------------------------------------------------*/

            if (checkBox_format.Checked)
            {
                // Format-only mode ends here, right after the erase. No configuration is written
                // and no CSV line is recorded.
                return;
            }
            /*-------------------------------------------------------------------*/
            config_len = main_config_message();

            // The configuration is built again after the erase. This second length is the one
            // written into the record line.
            if (config_len == 0)                                                       //配置失败
            {
                sound("注意:配置信息错误!");                                              //语音播报
                return;
            }

            //记录文件
            /*---------------------------------------------------------------------------------*/
            s_all.str = s_all.str + HW_device_type_en_str + "," + label_hardware_status.Text + ",";    //设备编号 硬件核验码
            // The record line collects fields separated by commas. temp_vol_tmp and config_len are
            // joined with no separator between them.
            s_all.str = s_all.str + textBox_barcode.Text + "," + temp_vol_tmp + config_len + ",";               //设备唯一编号  电池值  配置心跳

            // Clearing the stored battery text keeps it from being added to the next device's
            // record.
            temp_vol_tmp = "";
            /*---------------------------------------------------------------------------------*/

            /*---------------------*/
            if (textBox_message.Text.Length != 0)           //数据存储 
            {
                // Flag 0x01 goes only with the user-message write; it is reset to 0 before the
                // configuration write.
                config_flags = 0x01;
                // Messages longer than 255 bytes are rejected here. At this point the device has
                // already been erased.
                if (s_all.message_len > 255)                    //长度大于255字节,则失败
                {
                    msgbox_error_show(waring_device_msg_too_long_str[worldwide_index], waring_str[worldwide_index], sure_str[worldwide_index]);
                    sound("注意:用户信息过长!");
                    return;
                }

                // Command 6 sends s_all.message_len bytes of Message_buf.
                i = write_data_to_device(6, Message_buf, s_all.message_len, 0, config_flags);

                if (0 == i)//写入设备信息失败
                {
                    sound("注意:用户信息写入失败!");
                    return;
                }
            }
            /*---------------------*/

            /*-------------------------------------------------------------------*/
            byte[] config_buf = new byte[192];
            // fixed pins the configuration struct's buffer so its first 192 bytes can be copied
            // into a managed array for writing.
            fixed (byte* p = usb_class.s_hid_config.buf.all_data)
            {
                for (j = 0; j < 192; j++)
                {
                    config_buf[j] = p[j];
                }
            }
            config_flags = 0x0;


            // Command 1 writes the full 192-byte configuration.
            i = write_data_to_device(1, config_buf, (ushort)config_buf.Length, 0, config_flags);
            if (0 == i)                                                             //配置設備失敗
            {
                sound("警告:配置失败!");                                              //語音播報
                return;
            }
            /*-------------------------------------------------------------------*/
            try                                                                    //若打开csv,不能记录数据
            {
                // CRLF ends the record line. A failure here only shows an error, because the
                // device is already configured; that unit gets no record line.
                System.IO.File.AppendAllText("record.csv", s_all.str + "\r\n", Encoding.Default);
            }
            catch
            {
                msgbox_error_show(waring_csv_error_str[worldwide_index], waring_str[worldwide_index], sure_str[worldwide_index]);

            }
            /*-------------------------------------------------------------------*/
            if (checkBox_serial_number.Checked && checkBox_scan_code_gun.Checked)                                             //勾选 激活设备及扫码枪
            {
                // The barcode appears in the success notice only when both serial-number
                // activation and scan-gun mode are checked.
                notice_device_set(Color.Lime, ok_device_config_str[worldwide_index] + " --- " + textBox_barcode.Text);
            }
            else
            {
                notice_device_set(Color.Lime, ok_device_config_str[worldwide_index]);
            }
            {
                if (checkBox_serial_auto_add.Checked)                              //勾选 序列号顺序加
                {
                    string barcode = textBox_barcode.Text;
                    // Parses the seven digits after the prefix and adds one, so "HS0000123"
                    // becomes "HS0000124". The "0000000" format pads to at least seven digits;
                    // 9999999 + 1 prints as eight.
                    Int32 barcode_int = Convert.ToInt32(barcode.Substring(2, 7)) + 1;
                    textBox_barcode.Text = textBox_barcode.Text.Substring(0, 2) + barcode_int.ToString("0000000");//序列号递增
                }
                sound("通过");//语音播报
                // Lets the notice and barcode update show before the method returns.
                Application.DoEvents();
            }

        }
        /*-----------------------------------------------------------------------------------*/
        public int get_config()
        {
            byte[] buf = new byte[usb_class.report_len];//临时缓存
            byte[] r_buf = new byte[usb_class.report_len];//临时缓存
            bool success = false;
            uint Length = 0;
            int i;
            // Command 2 asks the device for 192 bytes. The zeroed buf is sent as payload, and
            // Length receives the transfer count.
            success = usb_class.usb_write_cmd(2, 0, 0, 192, buf, ref Length);                      // type_get(2)
            if (!success)
            {
                msgbox_error_show(waring_device_error_read_config_data_str[worldwide_index], error_str[worldwide_index], sure_str[worldwide_index]);
                return 0;
            }
            // Each reply report is read with a timeout argument of 2000. Its payload starts at
            // data_offset inside the report.
            success = usb_class.usb_read_data(r_buf, usb_class.report_len, ref Length, 2000);
            if (!success)
            {
                msgbox_error_show(waring_device_error_read_config_data_str[worldwide_index], error_str[worldwide_index], sure_str[worldwide_index]);
                return 0;
            }
            fixed (byte* p = usb_class.s_back_hid_config.buf.all_data)
            {
                // The first report fills bytes 0 to data_len - 1 of the read-back buffer.
                for (i = 0; i < usb_class.data_len; i++)
                {
                    p[i] = r_buf[i + usb_class.data_offset];
                }
            }
            success = usb_class.usb_read_data(r_buf, usb_class.report_len, ref Length, 2000);
            if (!success)
            {
                msgbox_error_show(waring_device_error_read_config_data_str[worldwide_index], error_str[worldwide_index], sure_str[worldwide_index]);
                return 0;
            }
            fixed (byte* p = usb_class.s_back_hid_config.buf.all_data)
            {
                for (i = 0; i < usb_class.data_len; i++)
                {
                    // The second report goes directly after the first, starting at offset
                    // data_len.
                    p[i + usb_class.data_len] = r_buf[i + usb_class.data_offset];
                }
            }
            success = usb_class.usb_read_data(r_buf, usb_class.report_len, ref Length, 2000);
            if (!success)
            {
                msgbox_error_show(waring_device_error_read_config_data_str[worldwide_index], error_str[worldwide_index], sure_str[worldwide_index]);
                return 0;
            }
            fixed (byte* p = usb_class.s_back_hid_config.buf.all_data)
            {
                for (i = 0; i < usb_class.data_len; i++)
                {
                    // The third report starts at 2 * data_len.
                    p[i + 2 * usb_class.data_len] = r_buf[i + usb_class.data_offset];
                }
            }
            success = usb_class.usb_read_data(r_buf, usb_class.report_len, ref Length, 2000);
            if (!success)
            {
                msgbox_error_show(waring_device_error_read_config_data_str[worldwide_index], error_str[worldwide_index], sure_str[worldwide_index]);
                return 0;
            }
            fixed (byte* p = usb_class.s_back_hid_config.buf.all_data)
            {
                // Only 42 bytes are taken from the fourth report, so the buffer ends at 3 *
                // data_len + 42 bytes.
                for (i = 0; i < 42; i++)
                {
                    p[i + 3 * usb_class.data_len] = r_buf[i + usb_class.data_offset];
                }
            }
            // Returns 1 only after all four reads succeed. Any earlier failure returns 0 and
            // leaves the buffer partly filled.
            return 1;
        }
        /*-----------------------------------------------------------------------------------*/
    }
}
