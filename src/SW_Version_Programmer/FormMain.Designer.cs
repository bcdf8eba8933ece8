namespace SW_Version_Programmer
{
    partial class FormMain
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.m_timer_form_main = new System.Windows.Forms.Timer(this.components);
            this.communicationToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.generalToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.status_bar = new System.Windows.Forms.StatusStrip();
            this.tool_strip_status_communication = new System.Windows.Forms.ToolStripStatusLabel();
            this.tool_strip_status_robot_cpu = new System.Windows.Forms.ToolStripStatusLabel();
            this.button_software_version_program_start = new System.Windows.Forms.Button();
            this.MainMenuStripProgrammer = new System.Windows.Forms.MenuStrip();
            this.optionsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.communicationSettingsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.programmerSettingsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.programmerDebugToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.windowToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.debugWindowToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.button_software_version_program_stop = new System.Windows.Forms.Button();
            this.groupBoxActionButtons = new System.Windows.Forms.GroupBox();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.rich_text_box_user_information = new System.Windows.Forms.RichTextBox();
            this.button_open_file = new System.Windows.Forms.Button();
            this.groupBoxSelectFile = new System.Windows.Forms.GroupBox();
            this.combo_box_software_version_file_name = new System.Windows.Forms.ComboBox();
            this.groupBoxProgrammingInformation = new System.Windows.Forms.GroupBox();
            this.TextBoxNumberOfRetries = new System.Windows.Forms.TextBox();
            this.LabelNumberOfRetries = new System.Windows.Forms.Label();
            this.TextBoxVerifyFailNumber = new System.Windows.Forms.TextBox();
            this.LabelVerifyFailNumber = new System.Windows.Forms.Label();
            this.TextBoxTotalTime = new System.Windows.Forms.TextBox();
            this.TextBoxEndTime = new System.Windows.Forms.TextBox();
            this.TextBoxStartTime = new System.Windows.Forms.TextBox();
            this.LabelTotalBurnTime = new System.Windows.Forms.Label();
            this.LabelBurnEndTime = new System.Windows.Forms.Label();
            this.LabelBurnStartTime = new System.Windows.Forms.Label();
            this.progress_bar_programmer_static = new System.Windows.Forms.PictureBox();
            this.progress_bar_programmer_status = new System.Windows.Forms.PictureBox();
            this.status_bar.SuspendLayout();
            this.MainMenuStripProgrammer.SuspendLayout();
            this.groupBoxActionButtons.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.groupBoxSelectFile.SuspendLayout();
            this.groupBoxProgrammingInformation.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.progress_bar_programmer_static)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.progress_bar_programmer_status)).BeginInit();
            this.SuspendLayout();
            // 
            // m_timer_form_main
            // 
            this.m_timer_form_main.Enabled = true;
            this.m_timer_form_main.Interval = 300;
            this.m_timer_form_main.Tick += new System.EventHandler(this.FormMain_timer_tick);
            // 
            // communicationToolStripMenuItem
            // 
            this.communicationToolStripMenuItem.Name = "communicationToolStripMenuItem";
            this.communicationToolStripMenuItem.Size = new System.Drawing.Size(215, 22);
            this.communicationToolStripMenuItem.Text = "Communication Settings...";
            this.communicationToolStripMenuItem.Click += new System.EventHandler(this.ToolStripMenuItem_communication_click);
            // 
            // generalToolStripMenuItem
            // 
            this.generalToolStripMenuItem.Name = "generalToolStripMenuItem";
            this.generalToolStripMenuItem.Size = new System.Drawing.Size(215, 22);
            this.generalToolStripMenuItem.Text = "Programmer Settings...";
            this.generalToolStripMenuItem.Click += new System.EventHandler(this.ToolStripMenuItem_programmer_settings_click);
            // 
            // status_bar
            // 
            this.status_bar.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tool_strip_status_communication,
            this.tool_strip_status_robot_cpu});
            this.status_bar.Location = new System.Drawing.Point(0, 411);
            this.status_bar.Name = "status_bar";
            this.status_bar.Size = new System.Drawing.Size(789, 24);
            this.status_bar.TabIndex = 29;
            // 
            // tool_strip_status_communication
            // 
            this.tool_strip_status_communication.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.Right;
            this.tool_strip_status_communication.Name = "tool_strip_status_communication";
            this.tool_strip_status_communication.Size = new System.Drawing.Size(98, 19);
            this.tool_strip_status_communication.Text = "Communication";
            // 
            // tool_strip_status_robot_cpu
            // 
            this.tool_strip_status_robot_cpu.Name = "tool_strip_status_robot_cpu";
            this.tool_strip_status_robot_cpu.Size = new System.Drawing.Size(65, 19);
            this.tool_strip_status_robot_cpu.Text = "Robot CPU";
            // 
            // button_software_version_program_start
            // 
            this.button_software_version_program_start.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Gray;
            this.button_software_version_program_start.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button_software_version_program_start.Image = global::SW_Version_Programmer.Properties.Resources.clickable_start;
            this.button_software_version_program_start.Location = new System.Drawing.Point(17, 18);
            this.button_software_version_program_start.Name = "button_software_version_program_start";
            this.button_software_version_program_start.Size = new System.Drawing.Size(60, 60);
            this.button_software_version_program_start.TabIndex = 0;
            this.button_software_version_program_start.TextImageRelation = System.Windows.Forms.TextImageRelation.TextAboveImage;
            this.button_software_version_program_start.UseVisualStyleBackColor = true;
            this.button_software_version_program_start.Click += new System.EventHandler(this.button_software_version_program_start_Click);
            // 
            // MainMenuStripProgrammer
            // 
            this.MainMenuStripProgrammer.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.optionsToolStripMenuItem,
            this.windowToolStripMenuItem});
            this.MainMenuStripProgrammer.Location = new System.Drawing.Point(0, 0);
            this.MainMenuStripProgrammer.Name = "MainMenuStripProgrammer";
            this.MainMenuStripProgrammer.Size = new System.Drawing.Size(789, 24);
            this.MainMenuStripProgrammer.TabIndex = 32;
            this.MainMenuStripProgrammer.Text = "MainMenuStrip";
            // 
            // optionsToolStripMenuItem
            // 
            this.optionsToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.communicationSettingsToolStripMenuItem,
            this.programmerSettingsToolStripMenuItem,
            this.programmerDebugToolStripMenuItem});
            this.optionsToolStripMenuItem.Name = "optionsToolStripMenuItem";
            this.optionsToolStripMenuItem.Size = new System.Drawing.Size(61, 20);
            this.optionsToolStripMenuItem.Text = "Options";
            // 
            // communicationSettingsToolStripMenuItem
            // 
            this.communicationSettingsToolStripMenuItem.Name = "communicationSettingsToolStripMenuItem";
            this.communicationSettingsToolStripMenuItem.Size = new System.Drawing.Size(215, 22);
            this.communicationSettingsToolStripMenuItem.Text = "Communication Settings...";
            this.communicationSettingsToolStripMenuItem.Click += new System.EventHandler(this.ToolStripMenuItem_communication_click);
            // 
            // programmerSettingsToolStripMenuItem
            // 
            this.programmerSettingsToolStripMenuItem.Name = "programmerSettingsToolStripMenuItem";
            this.programmerSettingsToolStripMenuItem.Size = new System.Drawing.Size(215, 22);
            this.programmerSettingsToolStripMenuItem.Text = "Programmer Settings...";
            this.programmerSettingsToolStripMenuItem.Click += new System.EventHandler(this.ToolStripMenuItem_programmer_settings_click);
            // 
            // programmerDebugToolStripMenuItem
            // 
            this.programmerDebugToolStripMenuItem.Name = "programmerDebugToolStripMenuItem";
            this.programmerDebugToolStripMenuItem.Size = new System.Drawing.Size(215, 22);
            this.programmerDebugToolStripMenuItem.Text = "Development...";
            this.programmerDebugToolStripMenuItem.Click += new System.EventHandler(this.programmerDebugToolStripMenuItem_Click);
            // 
            // windowToolStripMenuItem
            // 
            this.windowToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.debugWindowToolStripMenuItem});
            this.windowToolStripMenuItem.Name = "windowToolStripMenuItem";
            this.windowToolStripMenuItem.Size = new System.Drawing.Size(63, 20);
            this.windowToolStripMenuItem.Text = "Window";
            // 
            // debugWindowToolStripMenuItem
            // 
            this.debugWindowToolStripMenuItem.Name = "debugWindowToolStripMenuItem";
            this.debugWindowToolStripMenuItem.Size = new System.Drawing.Size(156, 22);
            this.debugWindowToolStripMenuItem.Text = "Debug Window";
            this.debugWindowToolStripMenuItem.Click += new System.EventHandler(this.ToolStripMenuItem_debug_window_click);
            // 
            // button_software_version_program_stop
            // 
            this.button_software_version_program_stop.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Gray;
            this.button_software_version_program_stop.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button_software_version_program_stop.Image = global::SW_Version_Programmer.Properties.Resources.clickable_stop;
            this.button_software_version_program_stop.Location = new System.Drawing.Point(109, 18);
            this.button_software_version_program_stop.Name = "button_software_version_program_stop";
            this.button_software_version_program_stop.Size = new System.Drawing.Size(60, 60);
            this.button_software_version_program_stop.TabIndex = 1;
            this.button_software_version_program_stop.TextImageRelation = System.Windows.Forms.TextImageRelation.TextAboveImage;
            this.button_software_version_program_stop.UseVisualStyleBackColor = true;
            this.button_software_version_program_stop.Click += new System.EventHandler(this.button_software_version_program_stop_Click);
            // 
            // groupBoxActionButtons
            // 
            this.groupBoxActionButtons.Controls.Add(this.button_software_version_program_start);
            this.groupBoxActionButtons.Controls.Add(this.button_software_version_program_stop);
            this.groupBoxActionButtons.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            this.groupBoxActionButtons.Location = new System.Drawing.Point(589, 31);
            this.groupBoxActionButtons.Name = "groupBoxActionButtons";
            this.groupBoxActionButtons.Size = new System.Drawing.Size(188, 84);
            this.groupBoxActionButtons.TabIndex = 34;
            this.groupBoxActionButtons.TabStop = false;
            this.groupBoxActionButtons.Text = "Program Software Version";
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.rich_text_box_user_information);
            this.groupBox2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            this.groupBox2.Location = new System.Drawing.Point(0, 203);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(777, 203);
            this.groupBox2.TabIndex = 35;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "User Information";
            // 
            // rich_text_box_user_information
            // 
            this.rich_text_box_user_information.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            this.rich_text_box_user_information.Location = new System.Drawing.Point(7, 21);
            this.rich_text_box_user_information.Name = "rich_text_box_user_information";
            this.rich_text_box_user_information.ReadOnly = true;
            this.rich_text_box_user_information.Size = new System.Drawing.Size(764, 176);
            this.rich_text_box_user_information.TabIndex = 32;
            this.rich_text_box_user_information.TabStop = false;
            this.rich_text_box_user_information.Text = "";
            // 
            // button_open_file
            // 
            this.button_open_file.Image = global::SW_Version_Programmer.Properties.Resources.image_open_file_small;
            this.button_open_file.Location = new System.Drawing.Point(729, 17);
            this.button_open_file.Name = "button_open_file";
            this.button_open_file.Size = new System.Drawing.Size(42, 24);
            this.button_open_file.TabIndex = 0;
            this.button_open_file.TextImageRelation = System.Windows.Forms.TextImageRelation.TextAboveImage;
            this.button_open_file.UseVisualStyleBackColor = true;
            this.button_open_file.Click += new System.EventHandler(this.button_open_file_Click);
            // 
            // groupBoxSelectFile
            // 
            this.groupBoxSelectFile.Controls.Add(this.combo_box_software_version_file_name);
            this.groupBoxSelectFile.Controls.Add(this.button_open_file);
            this.groupBoxSelectFile.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            this.groupBoxSelectFile.Location = new System.Drawing.Point(0, 121);
            this.groupBoxSelectFile.Name = "groupBoxSelectFile";
            this.groupBoxSelectFile.Size = new System.Drawing.Size(777, 45);
            this.groupBoxSelectFile.TabIndex = 0;
            this.groupBoxSelectFile.TabStop = false;
            this.groupBoxSelectFile.Text = "Select File";
            // 
            // combo_box_software_version_file_name
            // 
            this.combo_box_software_version_file_name.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.combo_box_software_version_file_name.FormattingEnabled = true;
            this.combo_box_software_version_file_name.Location = new System.Drawing.Point(6, 17);
            this.combo_box_software_version_file_name.Name = "combo_box_software_version_file_name";
            this.combo_box_software_version_file_name.Size = new System.Drawing.Size(717, 24);
            this.combo_box_software_version_file_name.TabIndex = 38;
            this.combo_box_software_version_file_name.SelectedIndexChanged += new System.EventHandler(this.combo_box_software_version_file_name_SelectedIndexChanged);
            // 
            // groupBoxProgrammingInformation
            // 
            this.groupBoxProgrammingInformation.Controls.Add(this.TextBoxNumberOfRetries);
            this.groupBoxProgrammingInformation.Controls.Add(this.LabelNumberOfRetries);
            this.groupBoxProgrammingInformation.Controls.Add(this.TextBoxVerifyFailNumber);
            this.groupBoxProgrammingInformation.Controls.Add(this.LabelVerifyFailNumber);
            this.groupBoxProgrammingInformation.Controls.Add(this.TextBoxTotalTime);
            this.groupBoxProgrammingInformation.Controls.Add(this.TextBoxEndTime);
            this.groupBoxProgrammingInformation.Controls.Add(this.TextBoxStartTime);
            this.groupBoxProgrammingInformation.Controls.Add(this.LabelTotalBurnTime);
            this.groupBoxProgrammingInformation.Controls.Add(this.LabelBurnEndTime);
            this.groupBoxProgrammingInformation.Controls.Add(this.LabelBurnStartTime);
            this.groupBoxProgrammingInformation.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            this.groupBoxProgrammingInformation.Location = new System.Drawing.Point(12, 31);
            this.groupBoxProgrammingInformation.Name = "groupBoxProgrammingInformation";
            this.groupBoxProgrammingInformation.Size = new System.Drawing.Size(411, 84);
            this.groupBoxProgrammingInformation.TabIndex = 35;
            this.groupBoxProgrammingInformation.TabStop = false;
            this.groupBoxProgrammingInformation.Text = "Programming Information";
            // 
            // TextBoxNumberOfRetries
            // 
            this.TextBoxNumberOfRetries.BackColor = System.Drawing.SystemColors.Menu;
            this.TextBoxNumberOfRetries.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.TextBoxNumberOfRetries.Location = new System.Drawing.Point(344, 40);
            this.TextBoxNumberOfRetries.Name = "TextBoxNumberOfRetries";
            this.TextBoxNumberOfRetries.Size = new System.Drawing.Size(60, 15);
            this.TextBoxNumberOfRetries.TabIndex = 48;
            // 
            // LabelNumberOfRetries
            // 
            this.LabelNumberOfRetries.AutoSize = true;
            this.LabelNumberOfRetries.Location = new System.Drawing.Point(188, 39);
            this.LabelNumberOfRetries.Name = "LabelNumberOfRetries";
            this.LabelNumberOfRetries.Size = new System.Drawing.Size(149, 16);
            this.LabelNumberOfRetries.TabIndex = 47;
            this.LabelNumberOfRetries.Text = "Communication Retries:";
            // 
            // TextBoxVerifyFailNumber
            // 
            this.TextBoxVerifyFailNumber.BackColor = System.Drawing.SystemColors.Menu;
            this.TextBoxVerifyFailNumber.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.TextBoxVerifyFailNumber.Location = new System.Drawing.Point(344, 19);
            this.TextBoxVerifyFailNumber.Name = "TextBoxVerifyFailNumber";
            this.TextBoxVerifyFailNumber.Size = new System.Drawing.Size(60, 15);
            this.TextBoxVerifyFailNumber.TabIndex = 46;
            // 
            // LabelVerifyFailNumber
            // 
            this.LabelVerifyFailNumber.AutoSize = true;
            this.LabelVerifyFailNumber.Location = new System.Drawing.Point(188, 18);
            this.LabelVerifyFailNumber.Name = "LabelVerifyFailNumber";
            this.LabelVerifyFailNumber.Size = new System.Drawing.Size(121, 16);
            this.LabelVerifyFailNumber.TabIndex = 45;
            this.LabelVerifyFailNumber.Text = "Verify Fail Number:";
            // 
            // TextBoxTotalTime
            // 
            this.TextBoxTotalTime.BackColor = System.Drawing.SystemColors.Menu;
            this.TextBoxTotalTime.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.TextBoxTotalTime.Location = new System.Drawing.Point(88, 61);
            this.TextBoxTotalTime.Name = "TextBoxTotalTime";
            this.TextBoxTotalTime.ReadOnly = true;
            this.TextBoxTotalTime.Size = new System.Drawing.Size(94, 15);
            this.TextBoxTotalTime.TabIndex = 40;
            this.TextBoxTotalTime.TabStop = false;
            this.TextBoxTotalTime.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // TextBoxEndTime
            // 
            this.TextBoxEndTime.BackColor = System.Drawing.SystemColors.Menu;
            this.TextBoxEndTime.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.TextBoxEndTime.Location = new System.Drawing.Point(88, 39);
            this.TextBoxEndTime.Name = "TextBoxEndTime";
            this.TextBoxEndTime.ReadOnly = true;
            this.TextBoxEndTime.Size = new System.Drawing.Size(94, 15);
            this.TextBoxEndTime.TabIndex = 39;
            this.TextBoxEndTime.TabStop = false;
            this.TextBoxEndTime.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // TextBoxStartTime
            // 
            this.TextBoxStartTime.BackColor = System.Drawing.SystemColors.Menu;
            this.TextBoxStartTime.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.TextBoxStartTime.Location = new System.Drawing.Point(88, 18);
            this.TextBoxStartTime.Name = "TextBoxStartTime";
            this.TextBoxStartTime.ReadOnly = true;
            this.TextBoxStartTime.Size = new System.Drawing.Size(94, 15);
            this.TextBoxStartTime.TabIndex = 0;
            this.TextBoxStartTime.TabStop = false;
            this.TextBoxStartTime.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // LabelTotalBurnTime
            // 
            this.LabelTotalBurnTime.AutoSize = true;
            this.LabelTotalBurnTime.Location = new System.Drawing.Point(6, 61);
            this.LabelTotalBurnTime.Name = "LabelTotalBurnTime";
            this.LabelTotalBurnTime.Size = new System.Drawing.Size(76, 16);
            this.LabelTotalBurnTime.TabIndex = 2;
            this.LabelTotalBurnTime.Text = "Total Time:";
            // 
            // LabelBurnEndTime
            // 
            this.LabelBurnEndTime.AutoSize = true;
            this.LabelBurnEndTime.Location = new System.Drawing.Point(6, 39);
            this.LabelBurnEndTime.Name = "LabelBurnEndTime";
            this.LabelBurnEndTime.Size = new System.Drawing.Size(69, 16);
            this.LabelBurnEndTime.TabIndex = 1;
            this.LabelBurnEndTime.Text = "End Time:";
            // 
            // LabelBurnStartTime
            // 
            this.LabelBurnStartTime.AutoSize = true;
            this.LabelBurnStartTime.Location = new System.Drawing.Point(6, 18);
            this.LabelBurnStartTime.Name = "LabelBurnStartTime";
            this.LabelBurnStartTime.Size = new System.Drawing.Size(72, 16);
            this.LabelBurnStartTime.TabIndex = 0;
            this.LabelBurnStartTime.Text = "Start Time:";
            // 
            // progress_bar_programmer_static
            // 
            this.progress_bar_programmer_static.BackColor = System.Drawing.SystemColors.ControlLight;
            this.progress_bar_programmer_static.Location = new System.Drawing.Point(6, 174);
            this.progress_bar_programmer_static.Name = "progress_bar_programmer_static";
            this.progress_bar_programmer_static.Size = new System.Drawing.Size(770, 23);
            this.progress_bar_programmer_static.TabIndex = 36;
            this.progress_bar_programmer_static.TabStop = false;
            // 
            // progress_bar_programmer_status
            // 
            this.progress_bar_programmer_status.BackColor = System.Drawing.SystemColors.Control;
            this.progress_bar_programmer_status.Location = new System.Drawing.Point(6, 172);
            this.progress_bar_programmer_status.Name = "progress_bar_programmer_status";
            this.progress_bar_programmer_status.Size = new System.Drawing.Size(770, 25);
            this.progress_bar_programmer_status.TabIndex = 33;
            this.progress_bar_programmer_status.TabStop = false;
            // 
            // FormMain
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.ClientSize = new System.Drawing.Size(789, 435);
            this.Controls.Add(this.progress_bar_programmer_status);
            this.Controls.Add(this.progress_bar_programmer_static);
            this.Controls.Add(this.groupBoxProgrammingInformation);
            this.Controls.Add(this.groupBoxSelectFile);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBoxActionButtons);
            this.Controls.Add(this.status_bar);
            this.Controls.Add(this.MainMenuStripProgrammer);
            this.MaximizeBox = false;
            this.Name = "FormMain";
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.Text = "Software Version Programmer";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormMain_FormClosing);
            this.Load += new System.EventHandler(this.FormMain_Load);
            this.status_bar.ResumeLayout(false);
            this.status_bar.PerformLayout();
            this.MainMenuStripProgrammer.ResumeLayout(false);
            this.MainMenuStripProgrammer.PerformLayout();
            this.groupBoxActionButtons.ResumeLayout(false);
            this.groupBox2.ResumeLayout(false);
            this.groupBoxSelectFile.ResumeLayout(false);
            this.groupBoxProgrammingInformation.ResumeLayout(false);
            this.groupBoxProgrammingInformation.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.progress_bar_programmer_static)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.progress_bar_programmer_status)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.Timer m_timer_form_main;
        private System.Windows.Forms.ToolStripMenuItem communicationToolStripMenuItem;
        private System.Windows.Forms.StatusStrip status_bar;
        private System.Windows.Forms.ToolStripStatusLabel tool_strip_status_communication;
        private System.Windows.Forms.ToolStripMenuItem generalToolStripMenuItem;
        private System.Windows.Forms.Button button_software_version_program_start;
        private System.Windows.Forms.MenuStrip MainMenuStripProgrammer;
        private System.Windows.Forms.ToolStripMenuItem optionsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem communicationSettingsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem programmerSettingsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem windowToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem debugWindowToolStripMenuItem;
        private System.Windows.Forms.Button button_software_version_program_stop;
        private System.Windows.Forms.GroupBox groupBoxActionButtons;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.ToolStripMenuItem programmerDebugToolStripMenuItem;
        private System.Windows.Forms.ToolStripStatusLabel tool_strip_status_robot_cpu;
        private System.Windows.Forms.Button button_open_file;
        private System.Windows.Forms.GroupBox groupBoxSelectFile;
        private System.Windows.Forms.RichTextBox rich_text_box_user_information;
        private System.Windows.Forms.ComboBox combo_box_software_version_file_name;
        private System.Windows.Forms.GroupBox groupBoxProgrammingInformation;
        private System.Windows.Forms.Label LabelBurnStartTime;
        private System.Windows.Forms.Label LabelTotalBurnTime;
        private System.Windows.Forms.Label LabelBurnEndTime;
        private System.Windows.Forms.TextBox TextBoxTotalTime;
        private System.Windows.Forms.TextBox TextBoxEndTime;
        private System.Windows.Forms.TextBox TextBoxStartTime;
        private System.Windows.Forms.PictureBox progress_bar_programmer_static;
        private System.Windows.Forms.PictureBox progress_bar_programmer_status;
        private System.Windows.Forms.TextBox TextBoxNumberOfRetries;
        private System.Windows.Forms.Label LabelNumberOfRetries;
        private System.Windows.Forms.TextBox TextBoxVerifyFailNumber;
        private System.Windows.Forms.Label LabelVerifyFailNumber;
    }
}
