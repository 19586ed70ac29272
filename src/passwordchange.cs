/*
 * Changes the stored password once the name and old password pass sercty.check. The name and new
 * password, passed through sercty.name_psw, then replace log.bin, sercty.file_psw is refreshed and
 * sercty.start_main_form is set before the dialog closes. A failed check only shows a red notice,
 * so the user can retry without reopening.
 */
using System;
using System.IO;
using System.Drawing;
using System.Windows.Forms;

namespace datalogger
{
    // Password change dialog, opened by a double click on sercty.pictureBox_change
    public class passwordchange : Form
    {
        #region fields

        private TextBox textBox_name;

        private TextBox textBox_old;

        private TextBox textBox_new;

        private Label label_name;

        private Label label_old;

        private Label label_new;

        private Button button_yes;

        private Label label_notice;

        #endregion

        #region texts { 中文, English }

        /// <summary>
        /// Each pair is picked by main_form.worldwide_index at load, 0 Chinese and 1 English.
        /// </summary>
        private string[] title_str = { "修改密码", "Change password" };

        private string[] label_name_str = { "用户名:", "Username:" };

        private string[] label_old_str = { "旧密码:", "Old password:" };

        private string[] label_new_str = { "新密码:", "New password:" };

        private string[] button_yes_str = { "确定", "Yes" };

        private string[] notice_wrong_str = { "通知:用户名或密码错误!", "Notice: Wrong user name or password!" };

        #endregion

        public passwordchange()
        {
            this.InitializeComponent();
        }

        private void passwordchange_Load(object sender, EventArgs e)
        {
            int lang = main_form.worldwide_index;
            this.Text = this.title_str[lang];
            this.label_name.Text = this.label_name_str[lang];
            this.label_old.Text = this.label_old_str[lang];
            this.label_new.Text = this.label_new_str[lang];
            this.button_yes.Text = this.button_yes_str[lang];
        }

        #region OK

        private void button_yes_Click(object sender, EventArgs e)
        {
            if (!sercty.check(this.textBox_name.Text, this.textBox_old.Text))
            {
                this.show_notice(this.notice_wrong_str);
                return;
            }
            // log.bin holds exactly what name_psw makes, so that sercty.check finds it
            File.WriteAllText("log.bin", sercty.name_psw(this.textBox_name.Text, this.textBox_new.Text));
            sercty.file_psw = sercty.get_org_name_password();
            sercty.start_main_form = true;
            this.Close();
        }

        // Notice in red, as sercty shows it; the dialog stays open
        private void show_notice(string[] text)
        {
            // The notice stays visible through later attempts; only a successful change closes the
            // dialog.
            this.label_notice.Text = text[main_form.worldwide_index];
            this.label_notice.ForeColor = Color.FromArgb(255, 3, 32);
            this.label_notice.Visible = true;
        }

        #endregion

        #region layout

        /// <summary>
        /// Tab order runs name, old, new, Yes (0 to 3) before the labels; AcceptButton lets Enter
        /// press Yes, and the notice starts hidden below the button.
        /// </summary>
        private void InitializeComponent()
        {
            this.textBox_name = new TextBox();
            this.textBox_old = new TextBox();
            this.textBox_new = new TextBox();
            this.label_name = new Label();
            this.label_old = new Label();
            this.label_new = new Label();
            this.button_yes = new Button();
            this.label_notice = new Label();
            base.SuspendLayout();
            this.label_name.AutoSize = true;
            this.label_name.Location = new Point(20, 28);
            this.label_name.Name = "label_name";
            this.label_name.TabIndex = 4;
            this.textBox_name.Location = new Point(130, 25);
            this.textBox_name.Size = new Size(150, 20);
            this.textBox_name.Name = "textBox_name";
            this.textBox_name.TabIndex = 0;
            this.label_old.AutoSize = true;
            this.label_old.Location = new Point(20, 63);
            this.label_old.Name = "label_old";
            this.label_old.TabIndex = 5;
            this.textBox_old.Location = new Point(130, 60);
            this.textBox_old.Size = new Size(150, 20);
            this.textBox_old.Name = "textBox_old";
            this.textBox_old.PasswordChar = '*';
            this.textBox_old.TabIndex = 1;
            this.label_new.AutoSize = true;
            this.label_new.Location = new Point(20, 98);
            this.label_new.Name = "label_new";
            this.label_new.TabIndex = 6;
            this.textBox_new.Location = new Point(130, 95);
            this.textBox_new.Size = new Size(150, 20);
            this.textBox_new.Name = "textBox_new";
            this.textBox_new.PasswordChar = '*';
            this.textBox_new.TabIndex = 2;
            this.button_yes.Location = new Point(110, 135);
            this.button_yes.Size = new Size(80, 26);
            this.button_yes.Name = "button_yes";
            this.button_yes.TabIndex = 3;
            this.button_yes.UseVisualStyleBackColor = true;
            this.button_yes.Click += new EventHandler(button_yes_Click);
            this.label_notice.AutoSize = true;
            this.label_notice.Location = new Point(12, 180);
            this.label_notice.Name = "label_notice";
            this.label_notice.TabIndex = 7;
            this.label_notice.Visible = false;
            base.AcceptButton = this.button_yes;
            base.AutoScaleMode = AutoScaleMode.Font;
            base.ClientSize = new Size(300, 205);
            this.BackColor = Color.White;
            base.Controls.Add(this.textBox_name);
            base.Controls.Add(this.textBox_old);
            base.Controls.Add(this.textBox_new);
            base.Controls.Add(this.label_name);
            base.Controls.Add(this.label_old);
            base.Controls.Add(this.label_new);
            base.Controls.Add(this.button_yes);
            base.Controls.Add(this.label_notice);
            base.FormBorderStyle = FormBorderStyle.FixedDialog;
            base.MaximizeBox = false;
            base.MinimizeBox = false;
            base.StartPosition = FormStartPosition.CenterScreen;
            this.Name = "passwordchange";
            base.Load += new EventHandler(passwordchange_Load);
            base.ResumeLayout(false);
            base.PerformLayout();
        }

        #endregion
    }
}
