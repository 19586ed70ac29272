/*
 * Shows a confirmation whose message and check-box text are read from main_form when the form
 * loads, and returns the answer through main_form's static fields. OK records the answer and the
 * check box state, while Cancel or Esc closes without writing anything, so those fields keep their
 * earlier values.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace datalogger
{
    /// <summary>
    /// Confirmation before the logger is erased: main_form.msgbox_str with a check box
    /// (main_form.msgbox_str_select), OK and Cancel. OK sets main_form.msgbox_int_back.
    /// </summary>
    public class msgbox : Form
    {
        /// <summary>
        /// Indexed by main_form.worldwide_index, 0 Chinese and 1 English; any other index throws
        /// when the form loads.
        /// </summary>
        public string[] ok_str = { "确定", "OK" };
        public string[] cancel_str = { "取消", "Cancel" };

        private Label label_msg;
        private CheckBox checkBox_select;
        private Button button_ok;
        private Button button_cancel;

        public msgbox()
        {
            this.InitializeComponent();
        }

        private void msgbox_Load(object sender, EventArgs e)
        {
            this.label_msg.Text = main_form.msgbox_str;
            this.checkBox_select.Text = main_form.msgbox_str_select;
            this.button_ok.Text = this.ok_str[main_form.worldwide_index];
            this.button_cancel.Text = this.cancel_str[main_form.worldwide_index];
        }

        private void button_ok_Click(object sender, EventArgs e)
        {
            main_form.msgbox_int_back = true;
            // 不再显示: 自动配置时记在自动配置的选择里
            if (main_form.auto_config_flag)
            {
                // During auto configuration the choice goes to its own field, so msgbox_int_select
                // is left as it was.
                main_form.msgbox_auto_config_select = this.checkBox_select.Checked;
            }
            else
            {
                main_form.msgbox_int_select = this.checkBox_select.Checked;
            }
            this.Close();
        }

        private void button_cancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void InitializeComponent()
        {
            this.label_msg = new Label();
            this.checkBox_select = new CheckBox();
            this.button_ok = new Button();
            this.button_cancel = new Button();
            this.label_msg.SetBounds(12, 12, 360, 60);
            this.label_msg.Name = "label_msg";
            this.checkBox_select.SetBounds(12, 78, 360, 22);
            this.checkBox_select.Name = "checkBox_select";
            this.button_ok.SetBounds(196, 108, 85, 28);
            this.button_ok.Name = "button_ok";
            this.button_ok.Click += new EventHandler(button_ok_Click);
            this.button_cancel.SetBounds(287, 108, 85, 28);
            this.button_cancel.Name = "button_cancel";
            this.button_cancel.Click += new EventHandler(button_cancel_Click);
            base.AcceptButton = this.button_ok;
            base.CancelButton = this.button_cancel;
            base.ClientSize = new Size(384, 148);
            base.Controls.Add(this.label_msg);
            base.Controls.Add(this.checkBox_select);
            base.Controls.Add(this.button_ok);
            base.Controls.Add(this.button_cancel);
            base.FormBorderStyle = FormBorderStyle.FixedDialog;
            base.MaximizeBox = false;
            base.MinimizeBox = false;
            base.StartPosition = FormStartPosition.CenterParent;
            this.BackColor = Color.White;
            this.Name = "msgbox";
            base.Load += new EventHandler(msgbox_Load);
        }
    }
}
