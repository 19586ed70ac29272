/*
 * A login dialog that checks a typed user name and password against one stored line in log.bin.
 * sercty_Load picks the language from lang.bin and loads that stored line into file_psw, which
 * check then compares against. On a match it opens main_form modally and closes itself once
 * main_form returns. Double-clicking the picture opens passwordchange instead.
 */
using System;
using System.IO;
using System.Text;
using System.Drawing;
using System.Windows.Forms;

namespace datalogger
{

    public class sercty : Form
    {
        /// <summary>
        /// Reset to false in sercty_Load and read after the passwordchange dialog closes, to decide
        /// whether main_form opens.
        /// </summary>
        public static bool start_main_form = false;

        private static StreamWriter sw;

        public static string org_name = "tempsir";

        public static string org_psw = "123456";

        /// <summary>
        /// Starts as the raw default password. It only holds the encoded form after sercty_Load has
        /// called get_org_name_password, so check is meant to run after the form has loaded.
        /// </summary>
        public static string file_psw = org_psw;

        private System.ComponentModel.IContainer components;

        private TextBox textBox_name;

        private TextBox textBox_psw;

        private Label label_name;

        private Label label_psw;

        private Button button_yes;

        private Label label_notice;

        private Timer timer_notice;

        private PictureBox pictureBox_change;

        private ToolTip toolTip;

        public string Language = "";

        public sercty()
        {
            this.InitializeComponent();
        }

        private void sercty_Load(object sender, EventArgs e)
        {
            start_main_form = false;
            // This runs first, so check has the stored value before any click.
            file_psw = get_org_name_password();
            // "en" selects English (index 1) and any other content selects index 0. A missing
            // lang.bin leaves worldwide_index as it was.
            if (File.Exists("lang.bin"))
            {
                string text = File.ReadAllText("lang.bin");
                if (text == "en")
                {
                    main_form.worldwide_index = 1;
                }
                else
                {
                    main_form.worldwide_index = 0;
                }
            }
            if (main_form.worldwide_index == 1)
            {
                this.label_name.Text = "Username:";
                this.label_psw.Text = "Password:";
                this.button_yes.Text = "Yes";
                this.toolTip.SetToolTip(this.pictureBox_change, "Double click here to change the password.");
                // The early return keeps the English tooltip. The other language keeps the label
                // texts from the resources.
                return;
            }
            this.toolTip.SetToolTip(this.pictureBox_change, "双击此处可进行密码修改.");
        }

        public static string get_org_name_password()
        {
            if (File.Exists("log.bin"))
            {
                // log.bin holds one line; its line break is no part of the name and password
                return File.ReadAllText("log.bin").TrimEnd('\r', '\n');
            }
            // AppendText creates log.bin with the default name and password, encoded. The returned
            // text lacks the newline that WriteLine adds to the file, so it equals the trimmed
            // text a later read gives.
            sw = File.AppendText("log.bin");
            string text = name_psw(org_name, org_psw);
            sw.WriteLine(text);
            sw.Close();
            return text;
        }

        public static bool check(string str_text_name, string str_text_psw)
        {
            // Both sides drop trailing CR/LF, since an encoded value can itself end in those
            // characters and the file value was trimmed.
            return name_psw(str_text_name, str_text_psw).TrimEnd('\r', '\n') == file_psw;
        }

        private void button1_Click(object sender, EventArgs e)
        {
            if (check(this.textBox_name.Text, this.textBox_psw.Text))
            {
                // The plain typed password is kept for main_form.
                main_form.open_sercty = this.textBox_psw.Text;
                main_form form = new main_form();
                base.Visible = false;
                form.ShowDialog();
                this.Close();
                return;
            }
            // The timer hides the notice after 3000 ms.
            this.timer_notice.Enabled = true;
            if (main_form.worldwide_index == 1)
            {
                this.label_notice.Text = "Notice: Wrong user name or password!";
            }
            else
            {
                this.label_notice.Text = "通知:用户名或密码错误!";
            }
            this.label_notice.Visible = true;
            this.label_notice.ForeColor = Color.FromArgb(255, 3, 32);
        }

        /// <summary>
        /// XORs the UTF-16 bytes of name and psw over their common length. The longer input's
        /// remaining bytes are XORed with 85, so swapping the arguments gives the same result.
        /// Example: name "ab" (4 bytes) and psw "abc" (6 bytes) give 0 for the first four bytes.
        /// 'c' gives 0x63^0x55=0x36 and its high byte 0x00^0x55=0x55.
        /// </summary>
        public static string name_psw(string name, string psw)
        {
            byte[] name_bytes = Encoding.Unicode.GetBytes(name);
            byte[] psw_bytes = Encoding.Unicode.GetBytes(psw);
            byte[] result;
            if (name_bytes.Length > psw_bytes.Length)
            {
                result = new byte[name_bytes.Length];
                for (int i = 0; i < psw_bytes.Length; i++)
                {
                    result[i] = (byte)(name_bytes[i] ^ psw_bytes[i]);
                }
                for (int i = psw_bytes.Length; i < name_bytes.Length; i++)
                {
                    result[i] = (byte)(name_bytes[i] ^ 85);
                }
            }
            else
            {
                // Equal lengths land here and leave the tail loop empty.
                result = new byte[psw_bytes.Length];
                for (int i = 0; i < name_bytes.Length; i++)
                {
                    result[i] = (byte)(psw_bytes[i] ^ name_bytes[i]);
                }
                for (int i = name_bytes.Length; i < psw_bytes.Length; i++)
                {
                    result[i] = (byte)(psw_bytes[i] ^ 85);
                }
            }
            return Encoding.Unicode.GetString(result);
        }

        private void timer_notice_Tick(object sender, EventArgs e)
        {
            this.label_notice.Visible = false;
            this.timer_notice.Enabled = false;
        }

        private void pictureBox_change_Click(object sender, EventArgs e)
        {
        }

        private void pictureBox_change_DoubleClick(object sender, EventArgs e)
        {
            base.Visible = false;
            passwordchange passwordchange = new passwordchange();
            passwordchange.ShowDialog();
            // The main form opens only if the flag is true once the password dialog has closed.
            // Otherwise the login form reappears.
            if (start_main_form)
            {
                main_form form = new main_form();
                base.Visible = false;
                form.ShowDialog();
                this.Close();
                return;
            }
            base.Visible = true;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// AcceptButton makes Enter run button1_Click.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(sercty));
            this.textBox_name = new TextBox();
            this.textBox_psw = new TextBox();
            this.label_name = new Label();
            this.label_psw = new Label();
            this.button_yes = new Button();
            this.label_notice = new Label();
            this.timer_notice = new Timer(this.components);
            this.pictureBox_change = new PictureBox();
            this.toolTip = new ToolTip(this.components);
            ((System.ComponentModel.ISupportInitialize)this.pictureBox_change).BeginInit();
            base.SuspendLayout();
            resources.ApplyResources(this.textBox_name, "textBox_name");
            this.textBox_name.Name = "textBox_name";
            resources.ApplyResources(this.textBox_psw, "textBox_psw");
            this.textBox_psw.Name = "textBox_psw";
            resources.ApplyResources(this.label_name, "label_name");
            this.label_name.BackColor = Color.White;
            this.label_name.Name = "label_name";
            resources.ApplyResources(this.label_psw, "label_psw");
            this.label_psw.BackColor = Color.White;
            this.label_psw.Name = "label_psw";
            resources.ApplyResources(this.button_yes, "button_yes");
            this.button_yes.Name = "button_yes";
            this.button_yes.UseVisualStyleBackColor = true;
            this.button_yes.Click += new EventHandler(button1_Click);
            this.label_notice.BackColor = Color.White;
            resources.ApplyResources(this.label_notice, "label_notice");
            this.label_notice.Name = "label_notice";
            this.timer_notice.Interval = 3000;
            this.timer_notice.Tick += new EventHandler(timer_notice_Tick);
            this.pictureBox_change.BackColor = Color.White;
            resources.ApplyResources(this.pictureBox_change, "pictureBox_change");
            this.pictureBox_change.Name = "pictureBox_change";
            this.pictureBox_change.TabStop = false;
            this.pictureBox_change.Click += new EventHandler(pictureBox_change_Click);
            this.pictureBox_change.DoubleClick += new EventHandler(pictureBox_change_DoubleClick);
            base.AcceptButton = this.button_yes;
            resources.ApplyResources(this, "$this");
            base.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.White;
            base.Controls.Add(this.pictureBox_change);
            base.Controls.Add(this.button_yes);
            base.Controls.Add(this.label_psw);
            base.Controls.Add(this.label_name);
            base.Controls.Add(this.textBox_psw);
            base.Controls.Add(this.textBox_name);
            base.Controls.Add(this.label_notice);
            base.FormBorderStyle = FormBorderStyle.FixedDialog;
            base.MaximizeBox = false;
            this.Name = "sercty";
            base.Load += new EventHandler(sercty_Load);
            ((System.ComponentModel.ISupportInitialize)this.pictureBox_change).EndInit();
            base.ResumeLayout(false);
            base.PerformLayout();
        }
    }
}
