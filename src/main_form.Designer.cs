namespace datalogger
{
    partial class main_form
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.languagesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.中文ToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.englishToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.deviceToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.DataToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.helpToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.aboutZallaVanToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.label_device_info = new System.Windows.Forms.Label();
            this.pictureBox_device_info_shuoming = new System.Windows.Forms.PictureBox();
            this.label_sn = new System.Windows.Forms.Label();
            this.textBox_barcode = new System.Windows.Forms.TextBox();
            this.checkBox_serial_number = new System.Windows.Forms.CheckBox();
            this.label_temp_type = new System.Windows.Forms.Label();
            this.radioButton_c = new System.Windows.Forms.RadioButton();
            this.radioButton_f = new System.Windows.Forms.RadioButton();
            this.label_start_mode = new System.Windows.Forms.Label();
            this.comboBox_start_mode = new System.Windows.Forms.ComboBox();
            this.label_start_type = new System.Windows.Forms.Label();
            this.comboBox_start_type = new System.Windows.Forms.ComboBox();
            this.label_start_delay = new System.Windows.Forms.Label();
            this.comboBox_start_delay = new System.Windows.Forms.ComboBox();
            this.comboBox_start_delay_unit = new System.Windows.Forms.ComboBox();
            this.label_start_time = new System.Windows.Forms.Label();
            this.dateTimePicker_t = new System.Windows.Forms.DateTimePicker();
            this.label_utc = new System.Windows.Forms.Label();
            this.label_time_out = new System.Windows.Forms.Label();
            this.checkBox_time_out = new System.Windows.Forms.CheckBox();
            this.pictureBox_temp_start_shuoming = new System.Windows.Forms.PictureBox();
            this.panel2 = new System.Windows.Forms.Panel();
            this.comboBox_temp_start = new System.Windows.Forms.ComboBox();
            this.comboBox_start_mode_temp_l = new System.Windows.Forms.ComboBox();
            this.label_temp_start = new System.Windows.Forms.Label();
            this.comboBox_start_mode_temp_h = new System.Windows.Forms.ComboBox();
            this.pictureBox_temp_start = new System.Windows.Forms.PictureBox();
            this.label_time_zone = new System.Windows.Forms.Label();
            this.comboBox_time_zone = new System.Windows.Forms.ComboBox();
            this.label_utcx = new System.Windows.Forms.Label();
            this.label_log_interval = new System.Windows.Forms.Label();
            this.comboBox_interval = new System.Windows.Forms.ComboBox();
            this.comboBox_interval_unit = new System.Windows.Forms.ComboBox();
            this.label_log_cycle = new System.Windows.Forms.Label();
            this.comboBox_cycle = new System.Windows.Forms.ComboBox();
            this.comboBox_cycle_unit = new System.Windows.Forms.ComboBox();
            this.label_points1 = new System.Windows.Forms.Label();
            this.label_points = new System.Windows.Forms.Label();
            this.label_wakeup_sec = new System.Windows.Forms.Label();
            this.label_trip_info = new System.Windows.Forms.Label();
            this.label_message_len = new System.Windows.Forms.Label();
            this.textBox_message = new System.Windows.Forms.TextBox();
            this.label_trip_max_char_nums = new System.Windows.Forms.Label();
            this.label_temp_alarm1 = new System.Windows.Forms.Label();
            this.checkBox_alarm_enable1 = new System.Windows.Forms.CheckBox();
            this.label_temp_alarm_type1 = new System.Windows.Forms.Label();
            this.comboBox_alarm_type1 = new System.Windows.Forms.ComboBox();
            this.comboBox_low_high1 = new System.Windows.Forms.ComboBox();
            this.comboBox_alarm_temp1 = new System.Windows.Forms.ComboBox();
            this.label_alarm_temp_c_f1 = new System.Windows.Forms.Label();
            this.label_temp_alarm_delay1 = new System.Windows.Forms.Label();
            this.comboBox_alarm_delay1 = new System.Windows.Forms.ComboBox();
            this.comboBox_alarm_delay_unit1 = new System.Windows.Forms.ComboBox();
            this.comboBox_alarm_high = new System.Windows.Forms.ComboBox();
            this.label_alarm_high_c_f = new System.Windows.Forms.Label();
            this.label_temp_alarm2 = new System.Windows.Forms.Label();
            this.checkBox_alarm_enable2 = new System.Windows.Forms.CheckBox();
            this.label_temp_alarm_type2 = new System.Windows.Forms.Label();
            this.comboBox_alarm_type2 = new System.Windows.Forms.ComboBox();
            this.comboBox_low_high2 = new System.Windows.Forms.ComboBox();
            this.comboBox_alarm_temp2 = new System.Windows.Forms.ComboBox();
            this.label_alarm_temp_c_f2 = new System.Windows.Forms.Label();
            this.label_temp_alarm_delay2 = new System.Windows.Forms.Label();
            this.comboBox_alarm_delay2 = new System.Windows.Forms.ComboBox();
            this.comboBox_alarm_delay_unit2 = new System.Windows.Forms.ComboBox();
            this.label_temp_alarm3 = new System.Windows.Forms.Label();
            this.checkBox_alarm_enable3 = new System.Windows.Forms.CheckBox();
            this.label_temp_alarm_type3 = new System.Windows.Forms.Label();
            this.comboBox_alarm_type3 = new System.Windows.Forms.ComboBox();
            this.comboBox_low_high3 = new System.Windows.Forms.ComboBox();
            this.comboBox_alarm_temp3 = new System.Windows.Forms.ComboBox();
            this.label_alarm_temp_c_f3 = new System.Windows.Forms.Label();
            this.label_temp_alarm_delay3 = new System.Windows.Forms.Label();
            this.comboBox_alarm_delay3 = new System.Windows.Forms.ComboBox();
            this.comboBox_alarm_delay_unit3 = new System.Windows.Forms.ComboBox();
            this.label_humidity_alarm = new System.Windows.Forms.Label();
            this.checkBox_alarm_enable_hum = new System.Windows.Forms.CheckBox();
            this.label_hum_alarm_type = new System.Windows.Forms.Label();
            this.comboBox_alarm_type_hum = new System.Windows.Forms.ComboBox();
            this.label_hum_alarm_low = new System.Windows.Forms.Label();
            this.comboBox_alarm_low_hum = new System.Windows.Forms.ComboBox();
            this.label_alarm_low_c_f_hum = new System.Windows.Forms.Label();
            this.label_hum_alarm_delay = new System.Windows.Forms.Label();
            this.comboBox_alarm_delay_hum = new System.Windows.Forms.ComboBox();
            this.comboBox_alarm_delay_unit_hum = new System.Windows.Forms.ComboBox();
            this.label_hum_alarm_high = new System.Windows.Forms.Label();
            this.comboBox_alarm_high_hum = new System.Windows.Forms.ComboBox();
            this.label_alarm_high_c_f_hum = new System.Windows.Forms.Label();
            this.label_device_status = new System.Windows.Forms.Label();
            this.pictureBox_device_status_shuoming = new System.Windows.Forms.PictureBox();
            this.pictureBox_full_power = new System.Windows.Forms.PictureBox();
            this.pictureBox_middle_power = new System.Windows.Forms.PictureBox();
            this.pictureBox_no_power = new System.Windows.Forms.PictureBox();
            this.label_device_type = new System.Windows.Forms.Label();
            this.label_hardware_status = new System.Windows.Forms.Label();
            this.label_hard_check = new System.Windows.Forms.Label();
            this.roundButtonhardware_check_status = new System.Windows.Forms.Button();
            this.button_hardware_check_status = new System.Windows.Forms.Button();
            this.label_device_connect = new System.Windows.Forms.Label();
            this.roundButton_device_connect_status = new System.Windows.Forms.Button();
            this.button_device_connect_status = new System.Windows.Forms.Button();
            this.button_device_status = new System.Windows.Forms.Button();
            this.panel_check_range = new System.Windows.Forms.Panel();
            this.radioButton_temp = new System.Windows.Forms.RadioButton();
            this.textBox_device_temp_low = new System.Windows.Forms.TextBox();
            this.textBox_device_temp_high = new System.Windows.Forms.TextBox();
            this.button_read = new System.Windows.Forms.Button();
            this.radioButton_hum = new System.Windows.Forms.RadioButton();
            this.textBox_device_hum_low = new System.Windows.Forms.TextBox();
            this.textBox_device_hum_high = new System.Windows.Forms.TextBox();
            this.button_get_config = new System.Windows.Forms.Button();
            this.textBox_device_voltage_low = new System.Windows.Forms.TextBox();
            this.textBox_device_voltage_high = new System.Windows.Forms.TextBox();
            this.label_features = new System.Windows.Forms.Label();
            this.pictureBox_features_shuoming = new System.Windows.Forms.PictureBox();
            this.label_manual_stop = new System.Windows.Forms.Label();
            this.checkBox_manual_stop_enable = new System.Windows.Forms.CheckBox();
            this.label_restart = new System.Windows.Forms.Label();
            this.checkBox_restart_enable = new System.Windows.Forms.CheckBox();
            this.label_auto_config = new System.Windows.Forms.Label();
            this.checkBox_auto_config = new System.Windows.Forms.CheckBox();
            this.label_open_detect = new System.Windows.Forms.Label();
            this.checkBox_open_detect = new System.Windows.Forms.CheckBox();
            this.checkBox_sound = new System.Windows.Forms.CheckBox();
            this.checkBox_format = new System.Windows.Forms.CheckBox();
            this.checkBox_allow_config = new System.Windows.Forms.CheckBox();
            this.checkBox_scan_code_gun = new System.Windows.Forms.CheckBox();
            this.checkBox_serial_auto_add = new System.Windows.Forms.CheckBox();
            this.checkBox_no_change = new System.Windows.Forms.CheckBox();
            this.checkBox_customer = new System.Windows.Forms.CheckBox();
            this.checkBox_first_cn = new System.Windows.Forms.CheckBox();
            this.checkBox_timecontrol = new System.Windows.Forms.CheckBox();
            this.label_operate = new System.Windows.Forms.Label();
            this.button_write = new System.Windows.Forms.Button();
            this.label_new_notice = new System.Windows.Forms.Label();
            this.toolTip = new System.Windows.Forms.ToolTip(this.components);
            this.timer_check = new System.Windows.Forms.Timer(this.components);
            this.timer_hardware = new System.Windows.Forms.Timer(this.components);
            this.menuStrip1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.panel_check_range.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_device_info_shuoming)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_temp_start_shuoming)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_temp_start)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_device_status_shuoming)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_full_power)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_middle_power)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_no_power)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_features_shuoming)).BeginInit();
            this.SuspendLayout();
            // 
            // menuStrip1
            // 
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.languagesToolStripMenuItem,
            this.deviceToolStripMenuItem,
            this.DataToolStripMenuItem,
            this.helpToolStripMenuItem});
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Size = new System.Drawing.Size(1010, 24);
            this.menuStrip1.TabIndex = 0;
            this.menuStrip1.Text = "menuStrip1";
            // 
            // languagesToolStripMenuItem
            // 
            this.languagesToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.中文ToolStripMenuItem1,
            this.englishToolStripMenuItem1});
            this.languagesToolStripMenuItem.Name = "languagesToolStripMenuItem";
            this.languagesToolStripMenuItem.Size = new System.Drawing.Size(75, 20);
            this.languagesToolStripMenuItem.Text = "Languages";
            // 
            // 中文ToolStripMenuItem1
            // 
            this.中文ToolStripMenuItem1.Name = "中文ToolStripMenuItem1";
            this.中文ToolStripMenuItem1.Size = new System.Drawing.Size(180, 22);
            this.中文ToolStripMenuItem1.Text = "中文";
            this.中文ToolStripMenuItem1.Click += new System.EventHandler(this.中文ToolStripMenuItem1_Click);
            // 
            // englishToolStripMenuItem1
            // 
            this.englishToolStripMenuItem1.Name = "englishToolStripMenuItem1";
            this.englishToolStripMenuItem1.Size = new System.Drawing.Size(180, 22);
            this.englishToolStripMenuItem1.Text = "English";
            this.englishToolStripMenuItem1.Click += new System.EventHandler(this.englishToolStripMenuItem1_Click);
            // 
            // deviceToolStripMenuItem
            // 
            this.deviceToolStripMenuItem.Name = "deviceToolStripMenuItem";
            this.deviceToolStripMenuItem.Size = new System.Drawing.Size(54, 20);
            this.deviceToolStripMenuItem.Text = "Device";
            // 
            // DataToolStripMenuItem
            // 
            this.DataToolStripMenuItem.Name = "DataToolStripMenuItem";
            this.DataToolStripMenuItem.Size = new System.Drawing.Size(40, 20);
            this.DataToolStripMenuItem.Text = "Data";
            this.DataToolStripMenuItem.Click += new System.EventHandler(this.DataToolStripMenuItem_Click);
            // 
            // helpToolStripMenuItem
            // 
            this.helpToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.aboutZallaVanToolStripMenuItem});
            this.helpToolStripMenuItem.Name = "helpToolStripMenuItem";
            this.helpToolStripMenuItem.Size = new System.Drawing.Size(40, 20);
            this.helpToolStripMenuItem.Text = "Help";
            // 
            // aboutZallaVanToolStripMenuItem
            // 
            this.aboutZallaVanToolStripMenuItem.Name = "aboutZallaVanToolStripMenuItem";
            this.aboutZallaVanToolStripMenuItem.Size = new System.Drawing.Size(180, 22);
            this.aboutZallaVanToolStripMenuItem.Text = "About Zallavan";
            this.aboutZallaVanToolStripMenuItem.Click += new System.EventHandler(this.aboutZallaVanToolStripMenuItem_Click);
            // 
            // label_device_info
            // 
            this.label_device_info.AutoSize = true;
            this.label_device_info.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_device_info.Location = new System.Drawing.Point(12, 34);
            this.label_device_info.Name = "label_device_info";
            this.label_device_info.Size = new System.Drawing.Size(144, 15);
            this.label_device_info.TabIndex = 1;
            this.label_device_info.Text = "DEVICE INFORMATION";
            // 
            // pictureBox_device_info_shuoming
            // 
            this.pictureBox_device_info_shuoming.BackColor = System.Drawing.Color.LightSteelBlue;
            this.pictureBox_device_info_shuoming.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pictureBox_device_info_shuoming.Location = new System.Drawing.Point(170, 34);
            this.pictureBox_device_info_shuoming.Name = "pictureBox_device_info_shuoming";
            this.pictureBox_device_info_shuoming.Size = new System.Drawing.Size(16, 16);
            this.pictureBox_device_info_shuoming.TabIndex = 2;
            this.pictureBox_device_info_shuoming.TabStop = false;
            // 
            // label_sn
            // 
            this.label_sn.AutoSize = true;
            this.label_sn.Location = new System.Drawing.Point(12, 64);
            this.label_sn.Name = "label_sn";
            this.label_sn.Size = new System.Drawing.Size(30, 13);
            this.label_sn.TabIndex = 3;
            this.label_sn.Text = "S/N:";
            // 
            // textBox_barcode
            // 
            this.textBox_barcode.Enabled = false;
            this.textBox_barcode.Location = new System.Drawing.Point(115, 61);
            this.textBox_barcode.Name = "textBox_barcode";
            this.textBox_barcode.Size = new System.Drawing.Size(150, 20);
            this.textBox_barcode.TabIndex = 4;
            this.textBox_barcode.Text = "HS0000001";
            // 
            // checkBox_serial_number
            // 
            this.checkBox_serial_number.Location = new System.Drawing.Point(272, 64);
            this.checkBox_serial_number.Name = "checkBox_serial_number";
            this.checkBox_serial_number.Size = new System.Drawing.Size(15, 14);
            this.checkBox_serial_number.TabIndex = 5;
            this.checkBox_serial_number.Text = "";
            this.checkBox_serial_number.UseVisualStyleBackColor = true;
            this.checkBox_serial_number.CheckedChanged += new System.EventHandler(this.checkBox_serial_number_CheckedChanged);
            // 
            // label_temp_type
            // 
            this.label_temp_type.AutoSize = true;
            this.label_temp_type.Location = new System.Drawing.Point(12, 92);
            this.label_temp_type.Name = "label_temp_type";
            this.label_temp_type.Size = new System.Drawing.Size(63, 13);
            this.label_temp_type.TabIndex = 6;
            this.label_temp_type.Text = "Temp. Type:";
            // 
            // radioButton_c
            // 
            this.radioButton_c.AutoSize = true;
            this.radioButton_c.Checked = true;
            this.radioButton_c.Location = new System.Drawing.Point(115, 90);
            this.radioButton_c.Name = "radioButton_c";
            this.radioButton_c.Size = new System.Drawing.Size(36, 17);
            this.radioButton_c.TabIndex = 7;
            this.radioButton_c.TabStop = true;
            this.radioButton_c.Text = "℃";
            this.radioButton_c.UseVisualStyleBackColor = true;
            this.radioButton_c.CheckedChanged += new System.EventHandler(this.radioButton_c_CheckedChanged);
            this.radioButton_c.Click += new System.EventHandler(this.radioButton_c_Click);
            // 
            // radioButton_f
            // 
            this.radioButton_f.AutoSize = true;
            this.radioButton_f.Location = new System.Drawing.Point(170, 90);
            this.radioButton_f.Name = "radioButton_f";
            this.radioButton_f.Size = new System.Drawing.Size(36, 17);
            this.radioButton_f.TabIndex = 8;
            this.radioButton_f.Text = "℉";
            this.radioButton_f.UseVisualStyleBackColor = true;
            this.radioButton_f.CheckedChanged += new System.EventHandler(this.radioButton_f_CheckedChanged);
            this.radioButton_f.Click += new System.EventHandler(this.radioButton_f_Click);
            // 
            // label_start_mode
            // 
            this.label_start_mode.AutoSize = true;
            this.label_start_mode.Location = new System.Drawing.Point(12, 120);
            this.label_start_mode.Name = "label_start_mode";
            this.label_start_mode.Size = new System.Drawing.Size(62, 13);
            this.label_start_mode.TabIndex = 9;
            this.label_start_mode.Text = "Start Mode:";
            // 
            // comboBox_start_mode
            // 
            this.comboBox_start_mode.FormattingEnabled = true;
            this.comboBox_start_mode.Items.AddRange(new object[] {
            "Manual"});
            this.comboBox_start_mode.Location = new System.Drawing.Point(115, 117);
            this.comboBox_start_mode.Name = "comboBox_start_mode";
            this.comboBox_start_mode.Size = new System.Drawing.Size(150, 21);
            this.comboBox_start_mode.TabIndex = 10;
            this.comboBox_start_mode.SelectedIndexChanged += new System.EventHandler(this.comboBox_start_mode_SelectedIndexChanged);
            // 
            // label_start_type
            // 
            this.label_start_type.AutoSize = true;
            this.label_start_type.Location = new System.Drawing.Point(12, 148);
            this.label_start_type.Name = "label_start_type";
            this.label_start_type.Size = new System.Drawing.Size(61, 13);
            this.label_start_type.TabIndex = 11;
            this.label_start_type.Text = "Start Type:";
            // 
            // comboBox_start_type
            // 
            this.comboBox_start_type.FormattingEnabled = true;
            this.comboBox_start_type.Items.AddRange(new object[] {
            "Delay",
            "Timing",
            "Temperature"});
            this.comboBox_start_type.Location = new System.Drawing.Point(115, 145);
            this.comboBox_start_type.Name = "comboBox_start_type";
            this.comboBox_start_type.Size = new System.Drawing.Size(150, 21);
            this.comboBox_start_type.TabIndex = 12;
            this.comboBox_start_type.SelectedIndexChanged += new System.EventHandler(this.comboBox_start_type_SelectedIndexChanged);
            // 
            // label_start_delay
            // 
            this.label_start_delay.AutoSize = true;
            this.label_start_delay.Location = new System.Drawing.Point(12, 176);
            this.label_start_delay.Name = "label_start_delay";
            this.label_start_delay.Size = new System.Drawing.Size(64, 13);
            this.label_start_delay.TabIndex = 13;
            this.label_start_delay.Text = "Start Delay:";
            // 
            // comboBox_start_delay
            // 
            this.comboBox_start_delay.FormattingEnabled = true;
            this.comboBox_start_delay.Location = new System.Drawing.Point(115, 173);
            this.comboBox_start_delay.Name = "comboBox_start_delay";
            this.comboBox_start_delay.Size = new System.Drawing.Size(70, 21);
            this.comboBox_start_delay.TabIndex = 14;
            this.comboBox_start_delay.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.comboBox_start_delay_KeyPress);
            // 
            // comboBox_start_delay_unit
            // 
            this.comboBox_start_delay_unit.FormattingEnabled = true;
            this.comboBox_start_delay_unit.Items.AddRange(new object[] {
            "Min",
            "Hour",
            "Day"});
            this.comboBox_start_delay_unit.Location = new System.Drawing.Point(191, 173);
            this.comboBox_start_delay_unit.Name = "comboBox_start_delay_unit";
            this.comboBox_start_delay_unit.Size = new System.Drawing.Size(74, 21);
            this.comboBox_start_delay_unit.TabIndex = 15;
            // 
            // label_start_time
            // 
            this.label_start_time.AutoSize = true;
            this.label_start_time.Location = new System.Drawing.Point(12, 204);
            this.label_start_time.Name = "label_start_time";
            this.label_start_time.Size = new System.Drawing.Size(41, 13);
            this.label_start_time.TabIndex = 16;
            this.label_start_time.Text = "Timing:";
            // 
            // dateTimePicker_t
            // 
            this.dateTimePicker_t.Enabled = false;
            this.dateTimePicker_t.Format = System.Windows.Forms.DateTimePickerFormat.Time;
            this.dateTimePicker_t.ShowUpDown = true;
            this.dateTimePicker_t.Location = new System.Drawing.Point(115, 201);
            this.dateTimePicker_t.Name = "dateTimePicker_t";
            this.dateTimePicker_t.Size = new System.Drawing.Size(150, 20);
            this.dateTimePicker_t.TabIndex = 17;
            // 
            // label_utc
            // 
            this.label_utc.AutoSize = true;
            this.label_utc.Location = new System.Drawing.Point(272, 204);
            this.label_utc.Name = "label_utc";
            this.label_utc.Size = new System.Drawing.Size(35, 13);
            this.label_utc.TabIndex = 18;
            this.label_utc.Text = "UTC+2";
            // 
            // label_time_out
            // 
            this.label_time_out.AutoSize = true;
            this.label_time_out.Location = new System.Drawing.Point(12, 232);
            this.label_time_out.Name = "label_time_out";
            this.label_time_out.Size = new System.Drawing.Size(53, 13);
            this.label_time_out.TabIndex = 19;
            this.label_time_out.Text = "Time Out:";
            // 
            // checkBox_time_out
            // 
            this.checkBox_time_out.Location = new System.Drawing.Point(115, 232);
            this.checkBox_time_out.Name = "checkBox_time_out";
            this.checkBox_time_out.Size = new System.Drawing.Size(15, 14);
            this.checkBox_time_out.TabIndex = 20;
            this.checkBox_time_out.Text = "";
            this.checkBox_time_out.UseVisualStyleBackColor = true;
            this.checkBox_time_out.CheckedChanged += new System.EventHandler(this.checkBox_time_out_CheckedChanged);
            // 
            // pictureBox_temp_start_shuoming
            // 
            this.pictureBox_temp_start_shuoming.BackColor = System.Drawing.Color.LightSteelBlue;
            this.pictureBox_temp_start_shuoming.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pictureBox_temp_start_shuoming.Location = new System.Drawing.Point(140, 231);
            this.pictureBox_temp_start_shuoming.Name = "pictureBox_temp_start_shuoming";
            this.pictureBox_temp_start_shuoming.Size = new System.Drawing.Size(16, 16);
            this.pictureBox_temp_start_shuoming.TabIndex = 21;
            this.pictureBox_temp_start_shuoming.TabStop = false;
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.comboBox_temp_start);
            this.panel2.Controls.Add(this.comboBox_start_mode_temp_l);
            this.panel2.Controls.Add(this.label_temp_start);
            this.panel2.Controls.Add(this.comboBox_start_mode_temp_h);
            this.panel2.Location = new System.Drawing.Point(112, 254);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(156, 54);
            this.panel2.TabIndex = 22;
            this.panel2.Visible = false;
            // 
            // comboBox_temp_start
            // 
            this.comboBox_temp_start.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_temp_start.FormattingEnabled = true;
            this.comboBox_temp_start.Items.AddRange(new object[] {
            "start below temp",
            "start between temp",
            "start above temp"});
            this.comboBox_temp_start.Location = new System.Drawing.Point(3, 3);
            this.comboBox_temp_start.Name = "comboBox_temp_start";
            this.comboBox_temp_start.Size = new System.Drawing.Size(150, 21);
            this.comboBox_temp_start.TabIndex = 0;
            // 
            // comboBox_start_mode_temp_l
            // 
            this.comboBox_start_mode_temp_l.FormattingEnabled = true;
            this.comboBox_start_mode_temp_l.Location = new System.Drawing.Point(3, 30);
            this.comboBox_start_mode_temp_l.Name = "comboBox_start_mode_temp_l";
            this.comboBox_start_mode_temp_l.Size = new System.Drawing.Size(60, 21);
            this.comboBox_start_mode_temp_l.TabIndex = 1;
            this.comboBox_start_mode_temp_l.Text = "2.0";
            this.comboBox_start_mode_temp_l.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.comboBox_start_mode_temp_KeyPress);
            this.comboBox_start_mode_temp_l.Leave += new System.EventHandler(this.comboBox_start_mode_temp_Leave);
            // 
            // label_temp_start
            // 
            this.label_temp_start.AutoSize = true;
            this.label_temp_start.Location = new System.Drawing.Point(70, 33);
            this.label_temp_start.Name = "label_temp_start";
            this.label_temp_start.Size = new System.Drawing.Size(13, 13);
            this.label_temp_start.TabIndex = 2;
            this.label_temp_start.Text = "~";
            // 
            // comboBox_start_mode_temp_h
            // 
            this.comboBox_start_mode_temp_h.FormattingEnabled = true;
            this.comboBox_start_mode_temp_h.Location = new System.Drawing.Point(90, 30);
            this.comboBox_start_mode_temp_h.Name = "comboBox_start_mode_temp_h";
            this.comboBox_start_mode_temp_h.Size = new System.Drawing.Size(60, 21);
            this.comboBox_start_mode_temp_h.TabIndex = 3;
            this.comboBox_start_mode_temp_h.Text = "8.0";
            this.comboBox_start_mode_temp_h.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.comboBox_start_mode_temp_h_KeyPress);
            this.comboBox_start_mode_temp_h.Leave += new System.EventHandler(this.comboBox_start_mode_temp_h_Leave);
            // 
            // pictureBox_temp_start
            // 
            this.pictureBox_temp_start.BackColor = System.Drawing.Color.LightSkyBlue;
            this.pictureBox_temp_start.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pictureBox_temp_start.Location = new System.Drawing.Point(276, 265);
            this.pictureBox_temp_start.Name = "pictureBox_temp_start";
            this.pictureBox_temp_start.Size = new System.Drawing.Size(32, 32);
            this.pictureBox_temp_start.TabIndex = 23;
            this.pictureBox_temp_start.TabStop = false;
            this.pictureBox_temp_start.Visible = false;
            // 
            // label_time_zone
            // 
            this.label_time_zone.AutoSize = true;
            this.label_time_zone.Location = new System.Drawing.Point(12, 320);
            this.label_time_zone.Name = "label_time_zone";
            this.label_time_zone.Size = new System.Drawing.Size(61, 13);
            this.label_time_zone.TabIndex = 24;
            this.label_time_zone.Text = "Time Zone:";
            // 
            // comboBox_time_zone
            // 
            this.comboBox_time_zone.FormattingEnabled = true;
            this.comboBox_time_zone.Items.AddRange(new object[] {
            "UTC-12",
            "UTC-11",
            "UTC-10",
            "UTC-9:30",
            "UTC-9",
            "UTC-8",
            "UTC-7",
            "UTC-6",
            "UTC-5",
            "UTC-4",
            "UTC-3:30",
            "UTC-3",
            "UTC-2",
            "UTC-1",
            "UTC",
            "UTC+1",
            "UTC+2",
            "UTC+3",
            "UTC+3:30",
            "UTC+4",
            "UTC+4:30",
            "UTC+5",
            "UTC+5:30",
            "UTC+5:45",
            "UTC+6",
            "UTC+6:30",
            "UTC+7",
            "UTC+8",
            "UTC+8:45",
            "UTC+9",
            "UTC+9:30",
            "UTC+10",
            "UTC+10:30",
            "UTC+11",
            "UTC+12",
            "UTC+12:45",
            "UTC+13",
            "UTC+14"});
            this.comboBox_time_zone.Location = new System.Drawing.Point(115, 317);
            this.comboBox_time_zone.Name = "comboBox_time_zone";
            this.comboBox_time_zone.Size = new System.Drawing.Size(80, 21);
            this.comboBox_time_zone.TabIndex = 25;
            // 
            // label_utcx
            // 
            this.label_utcx.AutoSize = true;
            this.label_utcx.Location = new System.Drawing.Point(201, 320);
            this.label_utcx.Name = "label_utcx";
            this.label_utcx.Size = new System.Drawing.Size(103, 13);
            this.label_utcx.TabIndex = 26;
            this.label_utcx.Text = "01/01/2020 00:00:00";
            // 
            // label_log_interval
            // 
            this.label_log_interval.AutoSize = true;
            this.label_log_interval.Location = new System.Drawing.Point(12, 348);
            this.label_log_interval.Name = "label_log_interval";
            this.label_log_interval.Size = new System.Drawing.Size(68, 13);
            this.label_log_interval.TabIndex = 27;
            this.label_log_interval.Text = "Log Interval:";
            // 
            // comboBox_interval
            // 
            this.comboBox_interval.FormattingEnabled = true;
            this.comboBox_interval.Location = new System.Drawing.Point(115, 345);
            this.comboBox_interval.Name = "comboBox_interval";
            this.comboBox_interval.Size = new System.Drawing.Size(70, 21);
            this.comboBox_interval.TabIndex = 28;
            this.comboBox_interval.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.comboBox_interval_KeyPress);
            // 
            // comboBox_interval_unit
            // 
            this.comboBox_interval_unit.FormattingEnabled = true;
            this.comboBox_interval_unit.Items.AddRange(new object[] {
            "Sec",
            "Min",
            "Hour"});
            this.comboBox_interval_unit.Location = new System.Drawing.Point(191, 345);
            this.comboBox_interval_unit.Name = "comboBox_interval_unit";
            this.comboBox_interval_unit.Size = new System.Drawing.Size(74, 21);
            this.comboBox_interval_unit.TabIndex = 29;
            // 
            // label_log_cycle
            // 
            this.label_log_cycle.AutoSize = true;
            this.label_log_cycle.Location = new System.Drawing.Point(12, 376);
            this.label_log_cycle.Name = "label_log_cycle";
            this.label_log_cycle.Size = new System.Drawing.Size(57, 13);
            this.label_log_cycle.TabIndex = 30;
            this.label_log_cycle.Text = "Log Cycle:";
            // 
            // comboBox_cycle
            // 
            this.comboBox_cycle.FormattingEnabled = true;
            this.comboBox_cycle.Location = new System.Drawing.Point(115, 373);
            this.comboBox_cycle.Name = "comboBox_cycle";
            this.comboBox_cycle.Size = new System.Drawing.Size(70, 21);
            this.comboBox_cycle.TabIndex = 31;
            this.comboBox_cycle.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.comboBox_cycle_KeyPress);
            // 
            // comboBox_cycle_unit
            // 
            this.comboBox_cycle_unit.FormattingEnabled = true;
            this.comboBox_cycle_unit.Items.AddRange(new object[] {
            "Min",
            "Hour",
            "Day"});
            this.comboBox_cycle_unit.Location = new System.Drawing.Point(191, 373);
            this.comboBox_cycle_unit.Name = "comboBox_cycle_unit";
            this.comboBox_cycle_unit.Size = new System.Drawing.Size(74, 21);
            this.comboBox_cycle_unit.TabIndex = 32;
            // 
            // label_points1
            // 
            this.label_points1.AutoSize = true;
            this.label_points1.Location = new System.Drawing.Point(12, 404);
            this.label_points1.Name = "label_points1";
            this.label_points1.Size = new System.Drawing.Size(39, 13);
            this.label_points1.TabIndex = 33;
            this.label_points1.Text = "Points:";
            // 
            // label_points
            // 
            this.label_points.AutoSize = true;
            this.label_points.Location = new System.Drawing.Point(115, 404);
            this.label_points.Name = "label_points";
            this.label_points.Size = new System.Drawing.Size(31, 13);
            this.label_points.TabIndex = 34;
            this.label_points.Text = "1440";
            // 
            // label_wakeup_sec
            // 
            this.label_wakeup_sec.AutoSize = true;
            this.label_wakeup_sec.Location = new System.Drawing.Point(191, 404);
            this.label_wakeup_sec.Name = "label_wakeup_sec";
            this.label_wakeup_sec.Size = new System.Drawing.Size(19, 13);
            this.label_wakeup_sec.TabIndex = 35;
            this.label_wakeup_sec.Text = "60";
            // 
            // label_trip_info
            // 
            this.label_trip_info.AutoSize = true;
            this.label_trip_info.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_trip_info.Location = new System.Drawing.Point(350, 34);
            this.label_trip_info.Name = "label_trip_info";
            this.label_trip_info.Size = new System.Drawing.Size(131, 15);
            this.label_trip_info.TabIndex = 36;
            this.label_trip_info.Text = "TRIP INFORMATION";
            // 
            // label_message_len
            // 
            this.label_message_len.AutoSize = true;
            this.label_message_len.Location = new System.Drawing.Point(640, 36);
            this.label_message_len.Name = "label_message_len";
            this.label_message_len.Size = new System.Drawing.Size(25, 13);
            this.label_message_len.TabIndex = 37;
            this.label_message_len.Text = "240";
            this.label_message_len.Visible = false;
            // 
            // textBox_message
            // 
            this.textBox_message.Location = new System.Drawing.Point(350, 56);
            this.textBox_message.Multiline = true;
            this.textBox_message.Name = "textBox_message";
            this.textBox_message.Size = new System.Drawing.Size(345, 60);
            this.textBox_message.TabIndex = 38;
            this.textBox_message.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox_message_KeyPress);
            this.textBox_message.TextChanged += new System.EventHandler(this.textBox_message_TextChanged);
            // 
            // label_trip_max_char_nums
            // 
            this.label_trip_max_char_nums.AutoSize = true;
            this.label_trip_max_char_nums.Location = new System.Drawing.Point(350, 121);
            this.label_trip_max_char_nums.Name = "label_trip_max_char_nums";
            this.label_trip_max_char_nums.Size = new System.Drawing.Size(290, 13);
            this.label_trip_max_char_nums.TabIndex = 39;
            this.label_trip_max_char_nums.Text = "240 characters maximum, currently characters remaining: 240";
            // 
            // label_temp_alarm1
            // 
            this.label_temp_alarm1.AutoSize = true;
            this.label_temp_alarm1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_temp_alarm1.Location = new System.Drawing.Point(350, 145);
            this.label_temp_alarm1.Name = "label_temp_alarm1";
            this.label_temp_alarm1.Size = new System.Drawing.Size(92, 15);
            this.label_temp_alarm1.TabIndex = 40;
            this.label_temp_alarm1.Text = "TEMP ALARM1";
            // 
            // checkBox_alarm_enable1
            // 
            this.checkBox_alarm_enable1.Checked = true;
            this.checkBox_alarm_enable1.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBox_alarm_enable1.Location = new System.Drawing.Point(490, 146);
            this.checkBox_alarm_enable1.Name = "checkBox_alarm_enable1";
            this.checkBox_alarm_enable1.Size = new System.Drawing.Size(15, 14);
            this.checkBox_alarm_enable1.TabIndex = 41;
            this.checkBox_alarm_enable1.Text = "";
            this.checkBox_alarm_enable1.UseVisualStyleBackColor = true;
            this.checkBox_alarm_enable1.CheckedChanged += new System.EventHandler(this.checkBox_alarm_enable_CheckedChanged);
            // 
            // label_temp_alarm_type1
            // 
            this.label_temp_alarm_type1.AutoSize = true;
            this.label_temp_alarm_type1.Location = new System.Drawing.Point(350, 171);
            this.label_temp_alarm_type1.Name = "label_temp_alarm_type1";
            this.label_temp_alarm_type1.Size = new System.Drawing.Size(59, 13);
            this.label_temp_alarm_type1.TabIndex = 42;
            this.label_temp_alarm_type1.Text = "Alarm type:";
            // 
            // comboBox_alarm_type1
            // 
            this.comboBox_alarm_type1.FormattingEnabled = true;
            this.comboBox_alarm_type1.Items.AddRange(new object[] {
            "Single",
            "Cumulation"});
            this.comboBox_alarm_type1.Location = new System.Drawing.Point(435, 168);
            this.comboBox_alarm_type1.Name = "comboBox_alarm_type1";
            this.comboBox_alarm_type1.Size = new System.Drawing.Size(100, 21);
            this.comboBox_alarm_type1.TabIndex = 43;
            // 
            // comboBox_low_high1
            // 
            this.comboBox_low_high1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_low_high1.FormattingEnabled = true;
            this.comboBox_low_high1.Items.AddRange(new object[] {
            ">",
            "<"});
            this.comboBox_low_high1.Location = new System.Drawing.Point(560, 168);
            this.comboBox_low_high1.Name = "comboBox_low_high1";
            this.comboBox_low_high1.Size = new System.Drawing.Size(40, 21);
            this.comboBox_low_high1.TabIndex = 44;
            this.comboBox_low_high1.SelectedIndex = 0;
            // 
            // comboBox_alarm_temp1
            // 
            this.comboBox_alarm_temp1.FormattingEnabled = true;
            this.comboBox_alarm_temp1.Location = new System.Drawing.Point(606, 168);
            this.comboBox_alarm_temp1.Name = "comboBox_alarm_temp1";
            this.comboBox_alarm_temp1.Size = new System.Drawing.Size(60, 21);
            this.comboBox_alarm_temp1.TabIndex = 45;
            this.comboBox_alarm_temp1.Text = "8.0";
            this.comboBox_alarm_temp1.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.comboBox_alarm_temp1_KeyPress);
            this.comboBox_alarm_temp1.Leave += new System.EventHandler(this.comboBox_alarm_temp1_Leave);
            // 
            // label_alarm_temp_c_f1
            // 
            this.label_alarm_temp_c_f1.AutoSize = true;
            this.label_alarm_temp_c_f1.Location = new System.Drawing.Point(672, 171);
            this.label_alarm_temp_c_f1.Name = "label_alarm_temp_c_f1";
            this.label_alarm_temp_c_f1.Size = new System.Drawing.Size(18, 13);
            this.label_alarm_temp_c_f1.TabIndex = 46;
            this.label_alarm_temp_c_f1.Text = "℃";
            // 
            // label_temp_alarm_delay1
            // 
            this.label_temp_alarm_delay1.AutoSize = true;
            this.label_temp_alarm_delay1.Location = new System.Drawing.Point(350, 199);
            this.label_temp_alarm_delay1.Name = "label_temp_alarm_delay1";
            this.label_temp_alarm_delay1.Size = new System.Drawing.Size(67, 13);
            this.label_temp_alarm_delay1.TabIndex = 47;
            this.label_temp_alarm_delay1.Text = "Alarm Delay:";
            // 
            // comboBox_alarm_delay1
            // 
            this.comboBox_alarm_delay1.FormattingEnabled = true;
            this.comboBox_alarm_delay1.Location = new System.Drawing.Point(435, 196);
            this.comboBox_alarm_delay1.Name = "comboBox_alarm_delay1";
            this.comboBox_alarm_delay1.Size = new System.Drawing.Size(45, 21);
            this.comboBox_alarm_delay1.TabIndex = 48;
            this.comboBox_alarm_delay1.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.comboBox_alarm_delay1_KeyPress);
            // 
            // comboBox_alarm_delay_unit1
            // 
            this.comboBox_alarm_delay_unit1.FormattingEnabled = true;
            this.comboBox_alarm_delay_unit1.Items.AddRange(new object[] {
            "Min",
            "Hour",
            "Day"});
            this.comboBox_alarm_delay_unit1.Location = new System.Drawing.Point(486, 196);
            this.comboBox_alarm_delay_unit1.Name = "comboBox_alarm_delay_unit1";
            this.comboBox_alarm_delay_unit1.Size = new System.Drawing.Size(60, 21);
            this.comboBox_alarm_delay_unit1.TabIndex = 49;
            // 
            // comboBox_alarm_high
            // 
            this.comboBox_alarm_high.FormattingEnabled = true;
            this.comboBox_alarm_high.Location = new System.Drawing.Point(606, 196);
            this.comboBox_alarm_high.Name = "comboBox_alarm_high";
            this.comboBox_alarm_high.Size = new System.Drawing.Size(60, 21);
            this.comboBox_alarm_high.TabIndex = 50;
            this.comboBox_alarm_high.Text = "8.0";
            this.comboBox_alarm_high.Visible = false;
            this.comboBox_alarm_high.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.comboBox_alarm_high_KeyPress);
            this.comboBox_alarm_high.Leave += new System.EventHandler(this.comboBox_alarm_high_Leave);
            // 
            // label_alarm_high_c_f
            // 
            this.label_alarm_high_c_f.AutoSize = true;
            this.label_alarm_high_c_f.Location = new System.Drawing.Point(672, 199);
            this.label_alarm_high_c_f.Name = "label_alarm_high_c_f";
            this.label_alarm_high_c_f.Size = new System.Drawing.Size(18, 13);
            this.label_alarm_high_c_f.TabIndex = 51;
            this.label_alarm_high_c_f.Text = "℃";
            this.label_alarm_high_c_f.Visible = false;
            // 
            // label_temp_alarm2
            // 
            this.label_temp_alarm2.AutoSize = true;
            this.label_temp_alarm2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_temp_alarm2.Location = new System.Drawing.Point(350, 233);
            this.label_temp_alarm2.Name = "label_temp_alarm2";
            this.label_temp_alarm2.Size = new System.Drawing.Size(92, 15);
            this.label_temp_alarm2.TabIndex = 52;
            this.label_temp_alarm2.Text = "TEMP ALARM2";
            // 
            // checkBox_alarm_enable2
            // 
            this.checkBox_alarm_enable2.Location = new System.Drawing.Point(490, 234);
            this.checkBox_alarm_enable2.Name = "checkBox_alarm_enable2";
            this.checkBox_alarm_enable2.Size = new System.Drawing.Size(15, 14);
            this.checkBox_alarm_enable2.TabIndex = 53;
            this.checkBox_alarm_enable2.Text = "";
            this.checkBox_alarm_enable2.UseVisualStyleBackColor = true;
            this.checkBox_alarm_enable2.CheckedChanged += new System.EventHandler(this.checkBox_alarm_enable2_CheckedChanged);
            // 
            // label_temp_alarm_type2
            // 
            this.label_temp_alarm_type2.AutoSize = true;
            this.label_temp_alarm_type2.Location = new System.Drawing.Point(350, 259);
            this.label_temp_alarm_type2.Name = "label_temp_alarm_type2";
            this.label_temp_alarm_type2.Size = new System.Drawing.Size(59, 13);
            this.label_temp_alarm_type2.TabIndex = 54;
            this.label_temp_alarm_type2.Text = "Alarm type:";
            // 
            // comboBox_alarm_type2
            // 
            this.comboBox_alarm_type2.FormattingEnabled = true;
            this.comboBox_alarm_type2.Items.AddRange(new object[] {
            "Single",
            "Cumulation"});
            this.comboBox_alarm_type2.Location = new System.Drawing.Point(435, 256);
            this.comboBox_alarm_type2.Name = "comboBox_alarm_type2";
            this.comboBox_alarm_type2.Size = new System.Drawing.Size(100, 21);
            this.comboBox_alarm_type2.TabIndex = 55;
            // 
            // comboBox_low_high2
            // 
            this.comboBox_low_high2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_low_high2.FormattingEnabled = true;
            this.comboBox_low_high2.Items.AddRange(new object[] {
            ">",
            "<"});
            this.comboBox_low_high2.Location = new System.Drawing.Point(560, 256);
            this.comboBox_low_high2.Name = "comboBox_low_high2";
            this.comboBox_low_high2.Size = new System.Drawing.Size(40, 21);
            this.comboBox_low_high2.TabIndex = 56;
            this.comboBox_low_high2.SelectedIndex = 1;
            // 
            // comboBox_alarm_temp2
            // 
            this.comboBox_alarm_temp2.FormattingEnabled = true;
            this.comboBox_alarm_temp2.Location = new System.Drawing.Point(606, 256);
            this.comboBox_alarm_temp2.Name = "comboBox_alarm_temp2";
            this.comboBox_alarm_temp2.Size = new System.Drawing.Size(60, 21);
            this.comboBox_alarm_temp2.TabIndex = 57;
            this.comboBox_alarm_temp2.Text = "2.0";
            this.comboBox_alarm_temp2.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.comboBox_alarm_temp2_KeyPress);
            this.comboBox_alarm_temp2.Leave += new System.EventHandler(this.comboBox_alarm_temp2_Leave);
            // 
            // label_alarm_temp_c_f2
            // 
            this.label_alarm_temp_c_f2.AutoSize = true;
            this.label_alarm_temp_c_f2.Location = new System.Drawing.Point(672, 259);
            this.label_alarm_temp_c_f2.Name = "label_alarm_temp_c_f2";
            this.label_alarm_temp_c_f2.Size = new System.Drawing.Size(18, 13);
            this.label_alarm_temp_c_f2.TabIndex = 58;
            this.label_alarm_temp_c_f2.Text = "℃";
            // 
            // label_temp_alarm_delay2
            // 
            this.label_temp_alarm_delay2.AutoSize = true;
            this.label_temp_alarm_delay2.Location = new System.Drawing.Point(350, 287);
            this.label_temp_alarm_delay2.Name = "label_temp_alarm_delay2";
            this.label_temp_alarm_delay2.Size = new System.Drawing.Size(67, 13);
            this.label_temp_alarm_delay2.TabIndex = 59;
            this.label_temp_alarm_delay2.Text = "Alarm Delay:";
            // 
            // comboBox_alarm_delay2
            // 
            this.comboBox_alarm_delay2.FormattingEnabled = true;
            this.comboBox_alarm_delay2.Location = new System.Drawing.Point(435, 284);
            this.comboBox_alarm_delay2.Name = "comboBox_alarm_delay2";
            this.comboBox_alarm_delay2.Size = new System.Drawing.Size(45, 21);
            this.comboBox_alarm_delay2.TabIndex = 60;
            this.comboBox_alarm_delay2.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.comboBox_alarm_delay2_KeyPress);
            // 
            // comboBox_alarm_delay_unit2
            // 
            this.comboBox_alarm_delay_unit2.FormattingEnabled = true;
            this.comboBox_alarm_delay_unit2.Items.AddRange(new object[] {
            "Min",
            "Hour",
            "Day"});
            this.comboBox_alarm_delay_unit2.Location = new System.Drawing.Point(486, 284);
            this.comboBox_alarm_delay_unit2.Name = "comboBox_alarm_delay_unit2";
            this.comboBox_alarm_delay_unit2.Size = new System.Drawing.Size(60, 21);
            this.comboBox_alarm_delay_unit2.TabIndex = 61;
            // 
            // label_temp_alarm3
            // 
            this.label_temp_alarm3.AutoSize = true;
            this.label_temp_alarm3.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_temp_alarm3.Location = new System.Drawing.Point(350, 321);
            this.label_temp_alarm3.Name = "label_temp_alarm3";
            this.label_temp_alarm3.Size = new System.Drawing.Size(92, 15);
            this.label_temp_alarm3.TabIndex = 62;
            this.label_temp_alarm3.Text = "TEMP ALARM3";
            // 
            // checkBox_alarm_enable3
            // 
            this.checkBox_alarm_enable3.Location = new System.Drawing.Point(490, 322);
            this.checkBox_alarm_enable3.Name = "checkBox_alarm_enable3";
            this.checkBox_alarm_enable3.Size = new System.Drawing.Size(15, 14);
            this.checkBox_alarm_enable3.TabIndex = 63;
            this.checkBox_alarm_enable3.Text = "";
            this.checkBox_alarm_enable3.UseVisualStyleBackColor = true;
            this.checkBox_alarm_enable3.CheckedChanged += new System.EventHandler(this.checkBox_alarm_enable3_CheckedChanged);
            // 
            // label_temp_alarm_type3
            // 
            this.label_temp_alarm_type3.AutoSize = true;
            this.label_temp_alarm_type3.Location = new System.Drawing.Point(350, 347);
            this.label_temp_alarm_type3.Name = "label_temp_alarm_type3";
            this.label_temp_alarm_type3.Size = new System.Drawing.Size(59, 13);
            this.label_temp_alarm_type3.TabIndex = 64;
            this.label_temp_alarm_type3.Text = "Alarm type:";
            // 
            // comboBox_alarm_type3
            // 
            this.comboBox_alarm_type3.FormattingEnabled = true;
            this.comboBox_alarm_type3.Items.AddRange(new object[] {
            "Single",
            "Cumulation"});
            this.comboBox_alarm_type3.Location = new System.Drawing.Point(435, 344);
            this.comboBox_alarm_type3.Name = "comboBox_alarm_type3";
            this.comboBox_alarm_type3.Size = new System.Drawing.Size(100, 21);
            this.comboBox_alarm_type3.TabIndex = 65;
            // 
            // comboBox_low_high3
            // 
            this.comboBox_low_high3.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_low_high3.FormattingEnabled = true;
            this.comboBox_low_high3.Items.AddRange(new object[] {
            ">",
            "<"});
            this.comboBox_low_high3.Location = new System.Drawing.Point(560, 344);
            this.comboBox_low_high3.Name = "comboBox_low_high3";
            this.comboBox_low_high3.Size = new System.Drawing.Size(40, 21);
            this.comboBox_low_high3.TabIndex = 66;
            this.comboBox_low_high3.SelectedIndex = 0;
            // 
            // comboBox_alarm_temp3
            // 
            this.comboBox_alarm_temp3.FormattingEnabled = true;
            this.comboBox_alarm_temp3.Location = new System.Drawing.Point(606, 344);
            this.comboBox_alarm_temp3.Name = "comboBox_alarm_temp3";
            this.comboBox_alarm_temp3.Size = new System.Drawing.Size(60, 21);
            this.comboBox_alarm_temp3.TabIndex = 67;
            this.comboBox_alarm_temp3.Text = "25.0";
            this.comboBox_alarm_temp3.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.comboBox_alarm_temp3_KeyPress);
            this.comboBox_alarm_temp3.Leave += new System.EventHandler(this.comboBox_alarm_temp3_Leave);
            // 
            // label_alarm_temp_c_f3
            // 
            this.label_alarm_temp_c_f3.AutoSize = true;
            this.label_alarm_temp_c_f3.Location = new System.Drawing.Point(672, 347);
            this.label_alarm_temp_c_f3.Name = "label_alarm_temp_c_f3";
            this.label_alarm_temp_c_f3.Size = new System.Drawing.Size(18, 13);
            this.label_alarm_temp_c_f3.TabIndex = 68;
            this.label_alarm_temp_c_f3.Text = "℃";
            // 
            // label_temp_alarm_delay3
            // 
            this.label_temp_alarm_delay3.AutoSize = true;
            this.label_temp_alarm_delay3.Location = new System.Drawing.Point(350, 375);
            this.label_temp_alarm_delay3.Name = "label_temp_alarm_delay3";
            this.label_temp_alarm_delay3.Size = new System.Drawing.Size(67, 13);
            this.label_temp_alarm_delay3.TabIndex = 69;
            this.label_temp_alarm_delay3.Text = "Alarm Delay:";
            // 
            // comboBox_alarm_delay3
            // 
            this.comboBox_alarm_delay3.FormattingEnabled = true;
            this.comboBox_alarm_delay3.Location = new System.Drawing.Point(435, 372);
            this.comboBox_alarm_delay3.Name = "comboBox_alarm_delay3";
            this.comboBox_alarm_delay3.Size = new System.Drawing.Size(45, 21);
            this.comboBox_alarm_delay3.TabIndex = 70;
            this.comboBox_alarm_delay3.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.comboBox_alarm_delay3_KeyPress);
            // 
            // comboBox_alarm_delay_unit3
            // 
            this.comboBox_alarm_delay_unit3.FormattingEnabled = true;
            this.comboBox_alarm_delay_unit3.Items.AddRange(new object[] {
            "Min",
            "Hour",
            "Day"});
            this.comboBox_alarm_delay_unit3.Location = new System.Drawing.Point(486, 372);
            this.comboBox_alarm_delay_unit3.Name = "comboBox_alarm_delay_unit3";
            this.comboBox_alarm_delay_unit3.Size = new System.Drawing.Size(60, 21);
            this.comboBox_alarm_delay_unit3.TabIndex = 71;
            // 
            // label_humidity_alarm
            // 
            this.label_humidity_alarm.AutoSize = true;
            this.label_humidity_alarm.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_humidity_alarm.Location = new System.Drawing.Point(350, 409);
            this.label_humidity_alarm.Name = "label_humidity_alarm";
            this.label_humidity_alarm.Size = new System.Drawing.Size(117, 15);
            this.label_humidity_alarm.TabIndex = 72;
            this.label_humidity_alarm.Text = "HUMIDITY ALARM";
            // 
            // checkBox_alarm_enable_hum
            // 
            this.checkBox_alarm_enable_hum.Location = new System.Drawing.Point(490, 410);
            this.checkBox_alarm_enable_hum.Name = "checkBox_alarm_enable_hum";
            this.checkBox_alarm_enable_hum.Size = new System.Drawing.Size(15, 14);
            this.checkBox_alarm_enable_hum.TabIndex = 73;
            this.checkBox_alarm_enable_hum.Text = "";
            this.checkBox_alarm_enable_hum.UseVisualStyleBackColor = true;
            this.checkBox_alarm_enable_hum.CheckedChanged += new System.EventHandler(this.checkBox_alarm_enable_hum_CheckedChanged);
            // 
            // label_hum_alarm_type
            // 
            this.label_hum_alarm_type.AutoSize = true;
            this.label_hum_alarm_type.Location = new System.Drawing.Point(350, 435);
            this.label_hum_alarm_type.Name = "label_hum_alarm_type";
            this.label_hum_alarm_type.Size = new System.Drawing.Size(59, 13);
            this.label_hum_alarm_type.TabIndex = 74;
            this.label_hum_alarm_type.Text = "Alarm type:";
            // 
            // comboBox_alarm_type_hum
            // 
            this.comboBox_alarm_type_hum.FormattingEnabled = true;
            this.comboBox_alarm_type_hum.Items.AddRange(new object[] {
            "Single",
            "Cumulation"});
            this.comboBox_alarm_type_hum.Location = new System.Drawing.Point(435, 432);
            this.comboBox_alarm_type_hum.Name = "comboBox_alarm_type_hum";
            this.comboBox_alarm_type_hum.Size = new System.Drawing.Size(100, 21);
            this.comboBox_alarm_type_hum.TabIndex = 75;
            // 
            // label_hum_alarm_low
            // 
            this.label_hum_alarm_low.AutoSize = true;
            this.label_hum_alarm_low.Location = new System.Drawing.Point(560, 435);
            this.label_hum_alarm_low.Name = "label_hum_alarm_low";
            this.label_hum_alarm_low.Size = new System.Drawing.Size(57, 13);
            this.label_hum_alarm_low.TabIndex = 76;
            this.label_hum_alarm_low.Text = "Alarm Low:";
            // 
            // comboBox_alarm_low_hum
            // 
            this.comboBox_alarm_low_hum.FormattingEnabled = true;
            this.comboBox_alarm_low_hum.Location = new System.Drawing.Point(635, 432);
            this.comboBox_alarm_low_hum.Name = "comboBox_alarm_low_hum";
            this.comboBox_alarm_low_hum.Size = new System.Drawing.Size(50, 21);
            this.comboBox_alarm_low_hum.TabIndex = 77;
            this.comboBox_alarm_low_hum.Text = "20.0";
            this.comboBox_alarm_low_hum.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.comboBox_alarm_low_hum_KeyPress);
            this.comboBox_alarm_low_hum.Leave += new System.EventHandler(this.comboBox_alarm_low_hum_Leave);
            // 
            // label_alarm_low_c_f_hum
            // 
            this.label_alarm_low_c_f_hum.AutoSize = true;
            this.label_alarm_low_c_f_hum.Location = new System.Drawing.Point(690, 435);
            this.label_alarm_low_c_f_hum.Name = "label_alarm_low_c_f_hum";
            this.label_alarm_low_c_f_hum.Size = new System.Drawing.Size(27, 13);
            this.label_alarm_low_c_f_hum.TabIndex = 78;
            this.label_alarm_low_c_f_hum.Text = "%RH";
            // 
            // label_hum_alarm_delay
            // 
            this.label_hum_alarm_delay.AutoSize = true;
            this.label_hum_alarm_delay.Location = new System.Drawing.Point(350, 463);
            this.label_hum_alarm_delay.Name = "label_hum_alarm_delay";
            this.label_hum_alarm_delay.Size = new System.Drawing.Size(67, 13);
            this.label_hum_alarm_delay.TabIndex = 79;
            this.label_hum_alarm_delay.Text = "Alarm Delay:";
            // 
            // comboBox_alarm_delay_hum
            // 
            this.comboBox_alarm_delay_hum.FormattingEnabled = true;
            this.comboBox_alarm_delay_hum.Location = new System.Drawing.Point(435, 460);
            this.comboBox_alarm_delay_hum.Name = "comboBox_alarm_delay_hum";
            this.comboBox_alarm_delay_hum.Size = new System.Drawing.Size(45, 21);
            this.comboBox_alarm_delay_hum.TabIndex = 80;
            this.comboBox_alarm_delay_hum.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.comboBox_alarm_delay_hum_KeyPress);
            // 
            // comboBox_alarm_delay_unit_hum
            // 
            this.comboBox_alarm_delay_unit_hum.FormattingEnabled = true;
            this.comboBox_alarm_delay_unit_hum.Items.AddRange(new object[] {
            "Min",
            "Hour",
            "Day"});
            this.comboBox_alarm_delay_unit_hum.Location = new System.Drawing.Point(486, 460);
            this.comboBox_alarm_delay_unit_hum.Name = "comboBox_alarm_delay_unit_hum";
            this.comboBox_alarm_delay_unit_hum.Size = new System.Drawing.Size(60, 21);
            this.comboBox_alarm_delay_unit_hum.TabIndex = 81;
            // 
            // label_hum_alarm_high
            // 
            this.label_hum_alarm_high.AutoSize = true;
            this.label_hum_alarm_high.Location = new System.Drawing.Point(560, 463);
            this.label_hum_alarm_high.Name = "label_hum_alarm_high";
            this.label_hum_alarm_high.Size = new System.Drawing.Size(59, 13);
            this.label_hum_alarm_high.TabIndex = 82;
            this.label_hum_alarm_high.Text = "Alarm High:";
            // 
            // comboBox_alarm_high_hum
            // 
            this.comboBox_alarm_high_hum.FormattingEnabled = true;
            this.comboBox_alarm_high_hum.Location = new System.Drawing.Point(635, 460);
            this.comboBox_alarm_high_hum.Name = "comboBox_alarm_high_hum";
            this.comboBox_alarm_high_hum.Size = new System.Drawing.Size(50, 21);
            this.comboBox_alarm_high_hum.TabIndex = 83;
            this.comboBox_alarm_high_hum.Text = "80.0";
            this.comboBox_alarm_high_hum.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.comboBox_alarm_high_hum_KeyPress);
            this.comboBox_alarm_high_hum.Leave += new System.EventHandler(this.comboBox_alarm_high_hum_Leave);
            // 
            // label_alarm_high_c_f_hum
            // 
            this.label_alarm_high_c_f_hum.AutoSize = true;
            this.label_alarm_high_c_f_hum.Location = new System.Drawing.Point(690, 463);
            this.label_alarm_high_c_f_hum.Name = "label_alarm_high_c_f_hum";
            this.label_alarm_high_c_f_hum.Size = new System.Drawing.Size(27, 13);
            this.label_alarm_high_c_f_hum.TabIndex = 84;
            this.label_alarm_high_c_f_hum.Text = "%RH";
            // 
            // label_device_status
            // 
            this.label_device_status.AutoSize = true;
            this.label_device_status.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_device_status.Location = new System.Drawing.Point(735, 34);
            this.label_device_status.Name = "label_device_status";
            this.label_device_status.Size = new System.Drawing.Size(108, 15);
            this.label_device_status.TabIndex = 85;
            this.label_device_status.Text = "DEVICE STATUS";
            // 
            // pictureBox_device_status_shuoming
            // 
            this.pictureBox_device_status_shuoming.BackColor = System.Drawing.Color.LightSteelBlue;
            this.pictureBox_device_status_shuoming.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pictureBox_device_status_shuoming.Location = new System.Drawing.Point(860, 34);
            this.pictureBox_device_status_shuoming.Name = "pictureBox_device_status_shuoming";
            this.pictureBox_device_status_shuoming.Size = new System.Drawing.Size(16, 16);
            this.pictureBox_device_status_shuoming.TabIndex = 86;
            this.pictureBox_device_status_shuoming.TabStop = false;
            // 
            // pictureBox_full_power
            // 
            this.pictureBox_full_power.BackColor = System.Drawing.Color.LimeGreen;
            this.pictureBox_full_power.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pictureBox_full_power.Location = new System.Drawing.Point(955, 34);
            this.pictureBox_full_power.Name = "pictureBox_full_power";
            this.pictureBox_full_power.Size = new System.Drawing.Size(40, 18);
            this.pictureBox_full_power.TabIndex = 87;
            this.pictureBox_full_power.TabStop = false;
            // 
            // pictureBox_middle_power
            // 
            this.pictureBox_middle_power.BackColor = System.Drawing.Color.Gold;
            this.pictureBox_middle_power.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pictureBox_middle_power.Location = new System.Drawing.Point(955, 34);
            this.pictureBox_middle_power.Name = "pictureBox_middle_power";
            this.pictureBox_middle_power.Size = new System.Drawing.Size(40, 18);
            this.pictureBox_middle_power.TabIndex = 88;
            this.pictureBox_middle_power.TabStop = false;
            // 
            // pictureBox_no_power
            // 
            this.pictureBox_no_power.BackColor = System.Drawing.Color.Red;
            this.pictureBox_no_power.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pictureBox_no_power.Location = new System.Drawing.Point(955, 34);
            this.pictureBox_no_power.Name = "pictureBox_no_power";
            this.pictureBox_no_power.Size = new System.Drawing.Size(40, 18);
            this.pictureBox_no_power.TabIndex = 89;
            this.pictureBox_no_power.TabStop = false;
            // 
            // label_device_type
            // 
            this.label_device_type.AutoSize = true;
            this.label_device_type.Location = new System.Drawing.Point(735, 60);
            this.label_device_type.Name = "label_device_type";
            this.label_device_type.Size = new System.Drawing.Size(0, 13);
            this.label_device_type.TabIndex = 90;
            this.label_device_type.Text = "";
            // 
            // label_hardware_status
            // 
            this.label_hardware_status.AutoSize = true;
            this.label_hardware_status.Location = new System.Drawing.Point(735, 80);
            this.label_hardware_status.Name = "label_hardware_status";
            this.label_hardware_status.Size = new System.Drawing.Size(0, 13);
            this.label_hardware_status.TabIndex = 91;
            this.label_hardware_status.Text = "";
            // 
            // label_hard_check
            // 
            this.label_hard_check.AutoSize = true;
            this.label_hard_check.Location = new System.Drawing.Point(735, 106);
            this.label_hard_check.Name = "label_hard_check";
            this.label_hard_check.Size = new System.Drawing.Size(86, 13);
            this.label_hard_check.TabIndex = 92;
            this.label_hard_check.Text = "Hardware Check:";
            // 
            // roundButtonhardware_check_status
            // 
            this.roundButtonhardware_check_status.BackColor = System.Drawing.Color.Gainsboro;
            this.roundButtonhardware_check_status.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.roundButtonhardware_check_status.Location = new System.Drawing.Point(845, 101);
            this.roundButtonhardware_check_status.Name = "roundButtonhardware_check_status";
            this.roundButtonhardware_check_status.Size = new System.Drawing.Size(24, 24);
            this.roundButtonhardware_check_status.TabIndex = 93;
            this.roundButtonhardware_check_status.Text = "";
            this.roundButtonhardware_check_status.UseVisualStyleBackColor = false;
            this.roundButtonhardware_check_status.Click += new System.EventHandler(this.roundButtonhardware_check_status_Click);
            // 
            // button_hardware_check_status
            // 
            this.button_hardware_check_status.BackColor = System.Drawing.Color.White;
            this.button_hardware_check_status.Location = new System.Drawing.Point(875, 103);
            this.button_hardware_check_status.Name = "button_hardware_check_status";
            this.button_hardware_check_status.Size = new System.Drawing.Size(50, 20);
            this.button_hardware_check_status.TabIndex = 94;
            this.button_hardware_check_status.Text = "";
            this.button_hardware_check_status.UseVisualStyleBackColor = false;
            // 
            // label_device_connect
            // 
            this.label_device_connect.AutoSize = true;
            this.label_device_connect.Location = new System.Drawing.Point(735, 136);
            this.label_device_connect.Name = "label_device_connect";
            this.label_device_connect.Size = new System.Drawing.Size(84, 13);
            this.label_device_connect.TabIndex = 95;
            this.label_device_connect.Text = "Device Connect:";
            // 
            // roundButton_device_connect_status
            // 
            this.roundButton_device_connect_status.BackColor = System.Drawing.Color.Gainsboro;
            this.roundButton_device_connect_status.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.roundButton_device_connect_status.Location = new System.Drawing.Point(845, 131);
            this.roundButton_device_connect_status.Name = "roundButton_device_connect_status";
            this.roundButton_device_connect_status.Size = new System.Drawing.Size(24, 24);
            this.roundButton_device_connect_status.TabIndex = 96;
            this.roundButton_device_connect_status.Text = "";
            this.roundButton_device_connect_status.UseVisualStyleBackColor = false;
            this.roundButton_device_connect_status.Click += new System.EventHandler(this.roundButton_device_connect_status_Click);
            // 
            // button_device_connect_status
            // 
            this.button_device_connect_status.BackColor = System.Drawing.Color.White;
            this.button_device_connect_status.Location = new System.Drawing.Point(875, 133);
            this.button_device_connect_status.Name = "button_device_connect_status";
            this.button_device_connect_status.Size = new System.Drawing.Size(50, 20);
            this.button_device_connect_status.TabIndex = 97;
            this.button_device_connect_status.Text = "";
            this.button_device_connect_status.UseVisualStyleBackColor = false;
            // 
            // button_device_status
            // 
            this.button_device_status.BackColor = System.Drawing.Color.Gainsboro;
            this.button_device_status.Location = new System.Drawing.Point(931, 131);
            this.button_device_status.Name = "button_device_status";
            this.button_device_status.Size = new System.Drawing.Size(68, 24);
            this.button_device_status.TabIndex = 98;
            this.button_device_status.Text = "Connect";
            this.button_device_status.UseVisualStyleBackColor = false;
            this.button_device_status.Click += new System.EventHandler(this.button_device_status_Click);
            // 
            // panel_check_range
            // 
            this.panel_check_range.Controls.Add(this.radioButton_temp);
            this.panel_check_range.Controls.Add(this.radioButton_hum);
            this.panel_check_range.Location = new System.Drawing.Point(735, 161);
            this.panel_check_range.Name = "panel_check_range";
            this.panel_check_range.Size = new System.Drawing.Size(62, 50);
            this.panel_check_range.TabIndex = 99;
            // 
            // radioButton_temp
            // 
            this.radioButton_temp.AutoSize = true;
            this.radioButton_temp.Checked = true;
            this.radioButton_temp.Location = new System.Drawing.Point(0, 3);
            this.radioButton_temp.Name = "radioButton_temp";
            this.radioButton_temp.Size = new System.Drawing.Size(52, 17);
            this.radioButton_temp.TabIndex = 0;
            this.radioButton_temp.TabStop = true;
            this.radioButton_temp.Text = "Temp.";
            this.radioButton_temp.UseVisualStyleBackColor = true;
            this.radioButton_temp.Click += new System.EventHandler(this.radioButton_temp_Click);
            // 
            // textBox_device_temp_low
            // 
            this.textBox_device_temp_low.Location = new System.Drawing.Point(805, 165);
            this.textBox_device_temp_low.Name = "textBox_device_temp_low";
            this.textBox_device_temp_low.Size = new System.Drawing.Size(50, 20);
            this.textBox_device_temp_low.TabIndex = 100;
            this.textBox_device_temp_low.Text = "10.0";
            this.textBox_device_temp_low.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox_device_temp_low_KeyPress);
            this.textBox_device_temp_low.Leave += new System.EventHandler(this.textBox_device_temp_low_Leave);
            // 
            // textBox_device_temp_high
            // 
            this.textBox_device_temp_high.Location = new System.Drawing.Point(861, 165);
            this.textBox_device_temp_high.Name = "textBox_device_temp_high";
            this.textBox_device_temp_high.Size = new System.Drawing.Size(50, 20);
            this.textBox_device_temp_high.TabIndex = 101;
            this.textBox_device_temp_high.Text = "40.0";
            this.textBox_device_temp_high.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox_device_temp_high_KeyPress);
            this.textBox_device_temp_high.Leave += new System.EventHandler(this.textBox_device_temp_high_Leave);
            // 
            // button_read
            // 
            this.button_read.Location = new System.Drawing.Point(925, 163);
            this.button_read.Name = "button_read";
            this.button_read.Size = new System.Drawing.Size(74, 24);
            this.button_read.TabIndex = 102;
            this.button_read.Text = "Read";
            this.button_read.UseVisualStyleBackColor = true;
            this.button_read.Click += new System.EventHandler(this.button_read_Click);
            // 
            // radioButton_hum
            // 
            this.radioButton_hum.AutoSize = true;
            this.radioButton_hum.Location = new System.Drawing.Point(0, 29);
            this.radioButton_hum.Name = "radioButton_hum";
            this.radioButton_hum.Size = new System.Drawing.Size(47, 17);
            this.radioButton_hum.TabIndex = 1;
            this.radioButton_hum.Text = "Hum.";
            this.radioButton_hum.UseVisualStyleBackColor = true;
            this.radioButton_hum.Click += new System.EventHandler(this.radioButton_hum_Click);
            // 
            // textBox_device_hum_low
            // 
            this.textBox_device_hum_low.Location = new System.Drawing.Point(805, 191);
            this.textBox_device_hum_low.Name = "textBox_device_hum_low";
            this.textBox_device_hum_low.Size = new System.Drawing.Size(50, 20);
            this.textBox_device_hum_low.TabIndex = 103;
            this.textBox_device_hum_low.Text = "10.0";
            this.textBox_device_hum_low.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox_device_hum_low_KeyPress);
            this.textBox_device_hum_low.Leave += new System.EventHandler(this.textBox_device_hum_low_Leave);
            // 
            // textBox_device_hum_high
            // 
            this.textBox_device_hum_high.Location = new System.Drawing.Point(861, 191);
            this.textBox_device_hum_high.Name = "textBox_device_hum_high";
            this.textBox_device_hum_high.Size = new System.Drawing.Size(50, 20);
            this.textBox_device_hum_high.TabIndex = 104;
            this.textBox_device_hum_high.Text = "90.0";
            this.textBox_device_hum_high.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox_device_hum_high_KeyPress);
            this.textBox_device_hum_high.Leave += new System.EventHandler(this.textBox_device_hum_high_Leave);
            // 
            // button_get_config
            // 
            this.button_get_config.Location = new System.Drawing.Point(925, 191);
            this.button_get_config.Name = "button_get_config";
            this.button_get_config.Size = new System.Drawing.Size(74, 24);
            this.button_get_config.TabIndex = 105;
            this.button_get_config.Text = "Get Config";
            this.button_get_config.UseVisualStyleBackColor = true;
            this.button_get_config.Click += new System.EventHandler(this.button_get_config_Click);
            // 
            // textBox_device_voltage_low
            // 
            this.textBox_device_voltage_low.Location = new System.Drawing.Point(805, 217);
            this.textBox_device_voltage_low.Name = "textBox_device_voltage_low";
            this.textBox_device_voltage_low.Size = new System.Drawing.Size(50, 20);
            this.textBox_device_voltage_low.TabIndex = 106;
            this.textBox_device_voltage_low.Text = "2.50";
            this.textBox_device_voltage_low.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox_device_voltage_low_KeyPress);
            this.textBox_device_voltage_low.Leave += new System.EventHandler(this.textBox_device_voltage_low_Leave);
            // 
            // textBox_device_voltage_high
            // 
            this.textBox_device_voltage_high.Location = new System.Drawing.Point(861, 217);
            this.textBox_device_voltage_high.Name = "textBox_device_voltage_high";
            this.textBox_device_voltage_high.Size = new System.Drawing.Size(50, 20);
            this.textBox_device_voltage_high.TabIndex = 107;
            this.textBox_device_voltage_high.Text = "3.60";
            this.textBox_device_voltage_high.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox_device_voltage_high_KeyPress);
            this.textBox_device_voltage_high.Leave += new System.EventHandler(this.textBox_device_voltage_high_Leave);
            // 
            // label_features
            // 
            this.label_features.AutoSize = true;
            this.label_features.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_features.Location = new System.Drawing.Point(735, 252);
            this.label_features.Name = "label_features";
            this.label_features.Size = new System.Drawing.Size(124, 15);
            this.label_features.TabIndex = 108;
            this.label_features.Text = "OTHER FUNCTIONS";
            // 
            // pictureBox_features_shuoming
            // 
            this.pictureBox_features_shuoming.BackColor = System.Drawing.Color.LightSteelBlue;
            this.pictureBox_features_shuoming.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pictureBox_features_shuoming.Location = new System.Drawing.Point(875, 252);
            this.pictureBox_features_shuoming.Name = "pictureBox_features_shuoming";
            this.pictureBox_features_shuoming.Size = new System.Drawing.Size(16, 16);
            this.pictureBox_features_shuoming.TabIndex = 109;
            this.pictureBox_features_shuoming.TabStop = false;
            // 
            // label_manual_stop
            // 
            this.label_manual_stop.AutoSize = true;
            this.label_manual_stop.Location = new System.Drawing.Point(735, 278);
            this.label_manual_stop.Name = "label_manual_stop";
            this.label_manual_stop.Size = new System.Drawing.Size(103, 13);
            this.label_manual_stop.TabIndex = 110;
            this.label_manual_stop.Text = "Forbid Manual Stop:";
            // 
            // checkBox_manual_stop_enable
            // 
            this.checkBox_manual_stop_enable.Location = new System.Drawing.Point(868, 278);
            this.checkBox_manual_stop_enable.Name = "checkBox_manual_stop_enable";
            this.checkBox_manual_stop_enable.Size = new System.Drawing.Size(15, 14);
            this.checkBox_manual_stop_enable.TabIndex = 111;
            this.checkBox_manual_stop_enable.Text = "";
            this.checkBox_manual_stop_enable.UseVisualStyleBackColor = true;
            this.checkBox_manual_stop_enable.CheckedChanged += new System.EventHandler(this.checkBox_manual_stop_enable_CheckedChanged);
            // 
            // label_restart
            // 
            this.label_restart.AutoSize = true;
            this.label_restart.Location = new System.Drawing.Point(735, 302);
            this.label_restart.Name = "label_restart";
            this.label_restart.Size = new System.Drawing.Size(44, 13);
            this.label_restart.TabIndex = 112;
            this.label_restart.Text = "Restart:";
            // 
            // checkBox_restart_enable
            // 
            this.checkBox_restart_enable.Location = new System.Drawing.Point(868, 302);
            this.checkBox_restart_enable.Name = "checkBox_restart_enable";
            this.checkBox_restart_enable.Size = new System.Drawing.Size(15, 14);
            this.checkBox_restart_enable.TabIndex = 113;
            this.checkBox_restart_enable.Text = "";
            this.checkBox_restart_enable.UseVisualStyleBackColor = true;
            this.checkBox_restart_enable.CheckedChanged += new System.EventHandler(this.checkBox_restart_enable_CheckedChanged);
            // 
            // label_auto_config
            // 
            this.label_auto_config.AutoSize = true;
            this.label_auto_config.Location = new System.Drawing.Point(735, 326);
            this.label_auto_config.Name = "label_auto_config";
            this.label_auto_config.Size = new System.Drawing.Size(65, 13);
            this.label_auto_config.TabIndex = 114;
            this.label_auto_config.Text = "Auto Config:";
            // 
            // checkBox_auto_config
            // 
            this.checkBox_auto_config.Location = new System.Drawing.Point(868, 326);
            this.checkBox_auto_config.Name = "checkBox_auto_config";
            this.checkBox_auto_config.Size = new System.Drawing.Size(15, 14);
            this.checkBox_auto_config.TabIndex = 115;
            this.checkBox_auto_config.Text = "";
            this.checkBox_auto_config.UseVisualStyleBackColor = true;
            this.checkBox_auto_config.CheckedChanged += new System.EventHandler(this.checkBox_auto_config_CheckedChanged);
            // 
            // label_open_detect
            // 
            this.label_open_detect.AutoSize = true;
            this.label_open_detect.Location = new System.Drawing.Point(735, 350);
            this.label_open_detect.Name = "label_open_detect";
            this.label_open_detect.Size = new System.Drawing.Size(68, 13);
            this.label_open_detect.TabIndex = 116;
            this.label_open_detect.Text = "Open Detect:";
            // 
            // checkBox_open_detect
            // 
            this.checkBox_open_detect.Location = new System.Drawing.Point(868, 350);
            this.checkBox_open_detect.Name = "checkBox_open_detect";
            this.checkBox_open_detect.Size = new System.Drawing.Size(15, 14);
            this.checkBox_open_detect.TabIndex = 117;
            this.checkBox_open_detect.Text = "";
            this.checkBox_open_detect.UseVisualStyleBackColor = true;
            this.checkBox_open_detect.CheckedChanged += new System.EventHandler(this.checkBox_open_detect_CheckedChanged);
            // 
            // checkBox_sound
            // 
            this.checkBox_sound.AutoSize = true;
            this.checkBox_sound.Location = new System.Drawing.Point(895, 276);
            this.checkBox_sound.Name = "checkBox_sound";
            this.checkBox_sound.Size = new System.Drawing.Size(50, 17);
            this.checkBox_sound.TabIndex = 118;
            this.checkBox_sound.Text = "Sound";
            this.checkBox_sound.UseVisualStyleBackColor = true;
            // 
            // checkBox_format
            // 
            this.checkBox_format.AutoSize = true;
            this.checkBox_format.Location = new System.Drawing.Point(895, 300);
            this.checkBox_format.Name = "checkBox_format";
            this.checkBox_format.Size = new System.Drawing.Size(56, 17);
            this.checkBox_format.TabIndex = 119;
            this.checkBox_format.Text = "Format";
            this.checkBox_format.UseVisualStyleBackColor = true;
            this.checkBox_format.CheckedChanged += new System.EventHandler(this.checkBox_format_CheckedChanged);
            // 
            // checkBox_allow_config
            // 
            this.checkBox_allow_config.AutoSize = true;
            this.checkBox_allow_config.Location = new System.Drawing.Point(895, 324);
            this.checkBox_allow_config.Name = "checkBox_allow_config";
            this.checkBox_allow_config.Size = new System.Drawing.Size(92, 17);
            this.checkBox_allow_config.TabIndex = 120;
            this.checkBox_allow_config.Text = "Allow Config";
            this.checkBox_allow_config.UseVisualStyleBackColor = true;
            // 
            // checkBox_scan_code_gun
            // 
            this.checkBox_scan_code_gun.AutoSize = true;
            this.checkBox_scan_code_gun.Location = new System.Drawing.Point(895, 348);
            this.checkBox_scan_code_gun.Name = "checkBox_scan_code_gun";
            this.checkBox_scan_code_gun.Size = new System.Drawing.Size(62, 17);
            this.checkBox_scan_code_gun.TabIndex = 121;
            this.checkBox_scan_code_gun.Text = "Scanner";
            this.checkBox_scan_code_gun.UseVisualStyleBackColor = true;
            // 
            // checkBox_serial_auto_add
            // 
            this.checkBox_serial_auto_add.AutoSize = true;
            this.checkBox_serial_auto_add.Location = new System.Drawing.Point(895, 372);
            this.checkBox_serial_auto_add.Name = "checkBox_serial_auto_add";
            this.checkBox_serial_auto_add.Size = new System.Drawing.Size(56, 17);
            this.checkBox_serial_auto_add.TabIndex = 122;
            this.checkBox_serial_auto_add.Text = "S/N +1";
            this.checkBox_serial_auto_add.UseVisualStyleBackColor = true;
            // 
            // checkBox_no_change
            // 
            this.checkBox_no_change.AutoSize = true;
            this.checkBox_no_change.Location = new System.Drawing.Point(735, 372);
            this.checkBox_no_change.Name = "checkBox_no_change";
            this.checkBox_no_change.Size = new System.Drawing.Size(74, 17);
            this.checkBox_no_change.TabIndex = 123;
            this.checkBox_no_change.Text = "No Change";
            this.checkBox_no_change.UseVisualStyleBackColor = true;
            this.checkBox_no_change.Visible = false;
            // 
            // checkBox_customer
            // 
            this.checkBox_customer.AutoSize = true;
            this.checkBox_customer.Location = new System.Drawing.Point(735, 396);
            this.checkBox_customer.Name = "checkBox_customer";
            this.checkBox_customer.Size = new System.Drawing.Size(68, 17);
            this.checkBox_customer.TabIndex = 124;
            this.checkBox_customer.Text = "Customer";
            this.checkBox_customer.UseVisualStyleBackColor = true;
            this.checkBox_customer.Visible = false;
            // 
            // checkBox_first_cn
            // 
            this.checkBox_first_cn.AutoSize = true;
            this.checkBox_first_cn.Location = new System.Drawing.Point(895, 396);
            this.checkBox_first_cn.Name = "checkBox_first_cn";
            this.checkBox_first_cn.Size = new System.Drawing.Size(98, 17);
            this.checkBox_first_cn.TabIndex = 125;
            this.checkBox_first_cn.Text = "Chinese First";
            this.checkBox_first_cn.UseVisualStyleBackColor = true;
            this.checkBox_first_cn.Visible = false;
            // 
            // checkBox_timecontrol
            // 
            this.checkBox_timecontrol.AutoSize = true;
            this.checkBox_timecontrol.Checked = true;
            this.checkBox_timecontrol.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBox_timecontrol.Location = new System.Drawing.Point(735, 420);
            this.checkBox_timecontrol.Name = "checkBox_timecontrol";
            this.checkBox_timecontrol.Size = new System.Drawing.Size(92, 17);
            this.checkBox_timecontrol.TabIndex = 126;
            this.checkBox_timecontrol.Text = "Time Control";
            this.checkBox_timecontrol.UseVisualStyleBackColor = true;
            this.checkBox_timecontrol.Visible = false;
            // 
            // label_operate
            // 
            this.label_operate.AutoSize = true;
            this.label_operate.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_operate.Location = new System.Drawing.Point(735, 452);
            this.label_operate.Name = "label_operate";
            this.label_operate.Size = new System.Drawing.Size(67, 15);
            this.label_operate.TabIndex = 127;
            this.label_operate.Text = "OPERATE";
            // 
            // button_write
            // 
            this.button_write.Location = new System.Drawing.Point(735, 476);
            this.button_write.Name = "button_write";
            this.button_write.Size = new System.Drawing.Size(264, 56);
            this.button_write.TabIndex = 128;
            this.button_write.Text = "Submit";
            this.button_write.UseVisualStyleBackColor = true;
            this.button_write.Click += new System.EventHandler(this.button_write_Click);
            // 
            // label_new_notice
            // 
            this.label_new_notice.Location = new System.Drawing.Point(12, 558);
            this.label_new_notice.Name = "label_new_notice";
            this.label_new_notice.Size = new System.Drawing.Size(986, 30);
            this.label_new_notice.TabIndex = 129;
            this.label_new_notice.Text = "";
            this.label_new_notice.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // toolTip
            // 
            this.toolTip.AutoPopDelay = 20000;
            this.toolTip.InitialDelay = 300;
            this.toolTip.ReshowDelay = 100;
            // 
            // timer_check
            // 
            this.timer_check.Enabled = true;
            this.timer_check.Interval = 500;
            this.timer_check.Tick += new System.EventHandler(this.timer_check_Tick);
            // 
            // timer_hardware
            // 
            this.timer_hardware.Interval = 500;
            this.timer_hardware.Tick += new System.EventHandler(this.timer_hardware_Tick);
            // 
            // main_form
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(1010, 600);
            this.Controls.Add(this.label_new_notice);
            this.Controls.Add(this.button_write);
            this.Controls.Add(this.label_operate);
            this.Controls.Add(this.checkBox_timecontrol);
            this.Controls.Add(this.checkBox_first_cn);
            this.Controls.Add(this.checkBox_customer);
            this.Controls.Add(this.checkBox_no_change);
            this.Controls.Add(this.checkBox_serial_auto_add);
            this.Controls.Add(this.checkBox_scan_code_gun);
            this.Controls.Add(this.checkBox_allow_config);
            this.Controls.Add(this.checkBox_format);
            this.Controls.Add(this.checkBox_sound);
            this.Controls.Add(this.checkBox_open_detect);
            this.Controls.Add(this.label_open_detect);
            this.Controls.Add(this.checkBox_auto_config);
            this.Controls.Add(this.label_auto_config);
            this.Controls.Add(this.checkBox_restart_enable);
            this.Controls.Add(this.label_restart);
            this.Controls.Add(this.checkBox_manual_stop_enable);
            this.Controls.Add(this.label_manual_stop);
            this.Controls.Add(this.pictureBox_features_shuoming);
            this.Controls.Add(this.label_features);
            this.Controls.Add(this.textBox_device_voltage_high);
            this.Controls.Add(this.textBox_device_voltage_low);
            this.Controls.Add(this.button_get_config);
            this.Controls.Add(this.textBox_device_hum_high);
            this.Controls.Add(this.textBox_device_hum_low);
            this.Controls.Add(this.button_read);
            this.Controls.Add(this.textBox_device_temp_high);
            this.Controls.Add(this.textBox_device_temp_low);
            this.Controls.Add(this.panel_check_range);
            this.Controls.Add(this.button_device_status);
            this.Controls.Add(this.button_device_connect_status);
            this.Controls.Add(this.roundButton_device_connect_status);
            this.Controls.Add(this.label_device_connect);
            this.Controls.Add(this.button_hardware_check_status);
            this.Controls.Add(this.roundButtonhardware_check_status);
            this.Controls.Add(this.label_hard_check);
            this.Controls.Add(this.label_hardware_status);
            this.Controls.Add(this.label_device_type);
            this.Controls.Add(this.pictureBox_no_power);
            this.Controls.Add(this.pictureBox_middle_power);
            this.Controls.Add(this.pictureBox_full_power);
            this.Controls.Add(this.pictureBox_device_status_shuoming);
            this.Controls.Add(this.label_device_status);
            this.Controls.Add(this.label_alarm_high_c_f_hum);
            this.Controls.Add(this.comboBox_alarm_high_hum);
            this.Controls.Add(this.label_hum_alarm_high);
            this.Controls.Add(this.comboBox_alarm_delay_unit_hum);
            this.Controls.Add(this.comboBox_alarm_delay_hum);
            this.Controls.Add(this.label_hum_alarm_delay);
            this.Controls.Add(this.label_alarm_low_c_f_hum);
            this.Controls.Add(this.comboBox_alarm_low_hum);
            this.Controls.Add(this.label_hum_alarm_low);
            this.Controls.Add(this.comboBox_alarm_type_hum);
            this.Controls.Add(this.label_hum_alarm_type);
            this.Controls.Add(this.checkBox_alarm_enable_hum);
            this.Controls.Add(this.label_humidity_alarm);
            this.Controls.Add(this.comboBox_alarm_delay_unit3);
            this.Controls.Add(this.comboBox_alarm_delay3);
            this.Controls.Add(this.label_temp_alarm_delay3);
            this.Controls.Add(this.label_alarm_temp_c_f3);
            this.Controls.Add(this.comboBox_alarm_temp3);
            this.Controls.Add(this.comboBox_low_high3);
            this.Controls.Add(this.comboBox_alarm_type3);
            this.Controls.Add(this.label_temp_alarm_type3);
            this.Controls.Add(this.checkBox_alarm_enable3);
            this.Controls.Add(this.label_temp_alarm3);
            this.Controls.Add(this.comboBox_alarm_delay_unit2);
            this.Controls.Add(this.comboBox_alarm_delay2);
            this.Controls.Add(this.label_temp_alarm_delay2);
            this.Controls.Add(this.label_alarm_temp_c_f2);
            this.Controls.Add(this.comboBox_alarm_temp2);
            this.Controls.Add(this.comboBox_low_high2);
            this.Controls.Add(this.comboBox_alarm_type2);
            this.Controls.Add(this.label_temp_alarm_type2);
            this.Controls.Add(this.checkBox_alarm_enable2);
            this.Controls.Add(this.label_temp_alarm2);
            this.Controls.Add(this.label_alarm_high_c_f);
            this.Controls.Add(this.comboBox_alarm_high);
            this.Controls.Add(this.comboBox_alarm_delay_unit1);
            this.Controls.Add(this.comboBox_alarm_delay1);
            this.Controls.Add(this.label_temp_alarm_delay1);
            this.Controls.Add(this.label_alarm_temp_c_f1);
            this.Controls.Add(this.comboBox_alarm_temp1);
            this.Controls.Add(this.comboBox_low_high1);
            this.Controls.Add(this.comboBox_alarm_type1);
            this.Controls.Add(this.label_temp_alarm_type1);
            this.Controls.Add(this.checkBox_alarm_enable1);
            this.Controls.Add(this.label_temp_alarm1);
            this.Controls.Add(this.label_trip_max_char_nums);
            this.Controls.Add(this.textBox_message);
            this.Controls.Add(this.label_message_len);
            this.Controls.Add(this.label_trip_info);
            this.Controls.Add(this.label_wakeup_sec);
            this.Controls.Add(this.label_points);
            this.Controls.Add(this.label_points1);
            this.Controls.Add(this.comboBox_cycle_unit);
            this.Controls.Add(this.comboBox_cycle);
            this.Controls.Add(this.label_log_cycle);
            this.Controls.Add(this.comboBox_interval_unit);
            this.Controls.Add(this.comboBox_interval);
            this.Controls.Add(this.label_log_interval);
            this.Controls.Add(this.label_utcx);
            this.Controls.Add(this.comboBox_time_zone);
            this.Controls.Add(this.label_time_zone);
            this.Controls.Add(this.pictureBox_temp_start);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.pictureBox_temp_start_shuoming);
            this.Controls.Add(this.checkBox_time_out);
            this.Controls.Add(this.label_time_out);
            this.Controls.Add(this.label_utc);
            this.Controls.Add(this.dateTimePicker_t);
            this.Controls.Add(this.label_start_time);
            this.Controls.Add(this.comboBox_start_delay_unit);
            this.Controls.Add(this.comboBox_start_delay);
            this.Controls.Add(this.label_start_delay);
            this.Controls.Add(this.comboBox_start_type);
            this.Controls.Add(this.label_start_type);
            this.Controls.Add(this.comboBox_start_mode);
            this.Controls.Add(this.label_start_mode);
            this.Controls.Add(this.radioButton_f);
            this.Controls.Add(this.radioButton_c);
            this.Controls.Add(this.label_temp_type);
            this.Controls.Add(this.checkBox_serial_number);
            this.Controls.Add(this.textBox_barcode);
            this.Controls.Add(this.label_sn);
            this.Controls.Add(this.pictureBox_device_info_shuoming);
            this.Controls.Add(this.label_device_info);
            this.Controls.Add(this.menuStrip1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MainMenuStrip = this.menuStrip1;
            this.MaximizeBox = false;
            this.Name = "main_form";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Calnoto";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.main_form_FormClosed);
            this.Load += new System.EventHandler(this.main_form_Load);
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.panel_check_range.ResumeLayout(false);
            this.panel_check_range.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_device_info_shuoming)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_temp_start_shuoming)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_temp_start)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_device_status_shuoming)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_full_power)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_middle_power)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_no_power)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_features_shuoming)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.MenuStrip menuStrip1;
        private System.Windows.Forms.ToolStripMenuItem languagesToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 中文ToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem englishToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem deviceToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem DataToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem helpToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem aboutZallaVanToolStripMenuItem;
        private System.Windows.Forms.Label label_device_info;
        private System.Windows.Forms.PictureBox pictureBox_device_info_shuoming;
        private System.Windows.Forms.Label label_sn;
        private System.Windows.Forms.TextBox textBox_barcode;
        private System.Windows.Forms.CheckBox checkBox_serial_number;
        private System.Windows.Forms.Label label_temp_type;
        private System.Windows.Forms.RadioButton radioButton_c;
        private System.Windows.Forms.RadioButton radioButton_f;
        private System.Windows.Forms.Label label_start_mode;
        private System.Windows.Forms.ComboBox comboBox_start_mode;
        private System.Windows.Forms.Label label_start_type;
        private System.Windows.Forms.ComboBox comboBox_start_type;
        private System.Windows.Forms.Label label_start_delay;
        private System.Windows.Forms.ComboBox comboBox_start_delay;
        private System.Windows.Forms.ComboBox comboBox_start_delay_unit;
        private System.Windows.Forms.Label label_start_time;
        private System.Windows.Forms.DateTimePicker dateTimePicker_t;
        private System.Windows.Forms.Label label_utc;
        private System.Windows.Forms.Label label_time_out;
        private System.Windows.Forms.CheckBox checkBox_time_out;
        private System.Windows.Forms.PictureBox pictureBox_temp_start_shuoming;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.ComboBox comboBox_temp_start;
        private System.Windows.Forms.ComboBox comboBox_start_mode_temp_l;
        private System.Windows.Forms.Label label_temp_start;
        private System.Windows.Forms.ComboBox comboBox_start_mode_temp_h;
        private System.Windows.Forms.PictureBox pictureBox_temp_start;
        private System.Windows.Forms.Label label_time_zone;
        private System.Windows.Forms.ComboBox comboBox_time_zone;
        private System.Windows.Forms.Label label_utcx;
        private System.Windows.Forms.Label label_log_interval;
        private System.Windows.Forms.ComboBox comboBox_interval;
        private System.Windows.Forms.ComboBox comboBox_interval_unit;
        private System.Windows.Forms.Label label_log_cycle;
        private System.Windows.Forms.ComboBox comboBox_cycle;
        private System.Windows.Forms.ComboBox comboBox_cycle_unit;
        private System.Windows.Forms.Label label_points1;
        private System.Windows.Forms.Label label_points;
        private System.Windows.Forms.Label label_wakeup_sec;
        private System.Windows.Forms.Label label_trip_info;
        private System.Windows.Forms.Label label_message_len;
        private System.Windows.Forms.TextBox textBox_message;
        private System.Windows.Forms.Label label_trip_max_char_nums;
        private System.Windows.Forms.Label label_temp_alarm1;
        private System.Windows.Forms.CheckBox checkBox_alarm_enable1;
        private System.Windows.Forms.Label label_temp_alarm_type1;
        private System.Windows.Forms.ComboBox comboBox_alarm_type1;
        private System.Windows.Forms.ComboBox comboBox_low_high1;
        private System.Windows.Forms.ComboBox comboBox_alarm_temp1;
        private System.Windows.Forms.Label label_alarm_temp_c_f1;
        private System.Windows.Forms.Label label_temp_alarm_delay1;
        private System.Windows.Forms.ComboBox comboBox_alarm_delay1;
        private System.Windows.Forms.ComboBox comboBox_alarm_delay_unit1;
        private System.Windows.Forms.ComboBox comboBox_alarm_high;
        private System.Windows.Forms.Label label_alarm_high_c_f;
        private System.Windows.Forms.Label label_temp_alarm2;
        private System.Windows.Forms.CheckBox checkBox_alarm_enable2;
        private System.Windows.Forms.Label label_temp_alarm_type2;
        private System.Windows.Forms.ComboBox comboBox_alarm_type2;
        private System.Windows.Forms.ComboBox comboBox_low_high2;
        private System.Windows.Forms.ComboBox comboBox_alarm_temp2;
        private System.Windows.Forms.Label label_alarm_temp_c_f2;
        private System.Windows.Forms.Label label_temp_alarm_delay2;
        private System.Windows.Forms.ComboBox comboBox_alarm_delay2;
        private System.Windows.Forms.ComboBox comboBox_alarm_delay_unit2;
        private System.Windows.Forms.Label label_temp_alarm3;
        private System.Windows.Forms.CheckBox checkBox_alarm_enable3;
        private System.Windows.Forms.Label label_temp_alarm_type3;
        private System.Windows.Forms.ComboBox comboBox_alarm_type3;
        private System.Windows.Forms.ComboBox comboBox_low_high3;
        private System.Windows.Forms.ComboBox comboBox_alarm_temp3;
        private System.Windows.Forms.Label label_alarm_temp_c_f3;
        private System.Windows.Forms.Label label_temp_alarm_delay3;
        private System.Windows.Forms.ComboBox comboBox_alarm_delay3;
        private System.Windows.Forms.ComboBox comboBox_alarm_delay_unit3;
        private System.Windows.Forms.Label label_humidity_alarm;
        private System.Windows.Forms.CheckBox checkBox_alarm_enable_hum;
        private System.Windows.Forms.Label label_hum_alarm_type;
        private System.Windows.Forms.ComboBox comboBox_alarm_type_hum;
        private System.Windows.Forms.Label label_hum_alarm_low;
        private System.Windows.Forms.ComboBox comboBox_alarm_low_hum;
        private System.Windows.Forms.Label label_alarm_low_c_f_hum;
        private System.Windows.Forms.Label label_hum_alarm_delay;
        private System.Windows.Forms.ComboBox comboBox_alarm_delay_hum;
        private System.Windows.Forms.ComboBox comboBox_alarm_delay_unit_hum;
        private System.Windows.Forms.Label label_hum_alarm_high;
        private System.Windows.Forms.ComboBox comboBox_alarm_high_hum;
        private System.Windows.Forms.Label label_alarm_high_c_f_hum;
        private System.Windows.Forms.Label label_device_status;
        private System.Windows.Forms.PictureBox pictureBox_device_status_shuoming;
        private System.Windows.Forms.PictureBox pictureBox_full_power;
        private System.Windows.Forms.PictureBox pictureBox_middle_power;
        private System.Windows.Forms.PictureBox pictureBox_no_power;
        private System.Windows.Forms.Label label_device_type;
        private System.Windows.Forms.Label label_hardware_status;
        private System.Windows.Forms.Label label_hard_check;
        private System.Windows.Forms.Button roundButtonhardware_check_status;
        private System.Windows.Forms.Button button_hardware_check_status;
        private System.Windows.Forms.Label label_device_connect;
        private System.Windows.Forms.Button roundButton_device_connect_status;
        private System.Windows.Forms.Button button_device_connect_status;
        private System.Windows.Forms.Button button_device_status;
        private System.Windows.Forms.Panel panel_check_range;
        private System.Windows.Forms.RadioButton radioButton_temp;
        private System.Windows.Forms.TextBox textBox_device_temp_low;
        private System.Windows.Forms.TextBox textBox_device_temp_high;
        private System.Windows.Forms.Button button_read;
        private System.Windows.Forms.RadioButton radioButton_hum;
        private System.Windows.Forms.TextBox textBox_device_hum_low;
        private System.Windows.Forms.TextBox textBox_device_hum_high;
        private System.Windows.Forms.Button button_get_config;
        private System.Windows.Forms.TextBox textBox_device_voltage_low;
        private System.Windows.Forms.TextBox textBox_device_voltage_high;
        private System.Windows.Forms.Label label_features;
        private System.Windows.Forms.PictureBox pictureBox_features_shuoming;
        private System.Windows.Forms.Label label_manual_stop;
        private System.Windows.Forms.CheckBox checkBox_manual_stop_enable;
        private System.Windows.Forms.Label label_restart;
        private System.Windows.Forms.CheckBox checkBox_restart_enable;
        private System.Windows.Forms.Label label_auto_config;
        private System.Windows.Forms.CheckBox checkBox_auto_config;
        private System.Windows.Forms.Label label_open_detect;
        private System.Windows.Forms.CheckBox checkBox_open_detect;
        private System.Windows.Forms.CheckBox checkBox_sound;
        private System.Windows.Forms.CheckBox checkBox_format;
        private System.Windows.Forms.CheckBox checkBox_allow_config;
        private System.Windows.Forms.CheckBox checkBox_scan_code_gun;
        private System.Windows.Forms.CheckBox checkBox_serial_auto_add;
        private System.Windows.Forms.CheckBox checkBox_no_change;
        private System.Windows.Forms.CheckBox checkBox_customer;
        private System.Windows.Forms.CheckBox checkBox_first_cn;
        private System.Windows.Forms.CheckBox checkBox_timecontrol;
        private System.Windows.Forms.Label label_operate;
        private System.Windows.Forms.Button button_write;
        private System.Windows.Forms.Label label_new_notice;
        private System.Windows.Forms.ToolTip toolTip;
        private System.Windows.Forms.Timer timer_check;
        private System.Windows.Forms.Timer timer_hardware;
    }
}
