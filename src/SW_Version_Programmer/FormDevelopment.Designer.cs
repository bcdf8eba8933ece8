namespace SW_Version_Programmer
{
    public partial class FormDevelopment
    {  
        #region Dispose
        protected override void Dispose (bool disposing)
        {
            if(disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose (disposing);
        }
        #endregion Dispose

        #region Initialize Component

        private System.Windows.Forms.CheckBox checkBoxVerify;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button button_memory_program;
        private System.Windows.Forms.Button button_robot_cpu_unlock;
        private System.Windows.Forms.Button button_memory_erase;
        private System.Windows.Forms.Button button_baud_rate_set;
        private System.Windows.Forms.Button button_baud_rate_adjust;
        private System.Windows.Forms.Button button_bootloader_version_get;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.MaskedTextBox text_box_communication_speed_fix;
        private System.Windows.Forms.Button button_communication_disconnect;
        private System.Windows.Forms.Button button_communication_connect;
        private System.Windows.Forms.Button button_status_register_clear;
        private System.Windows.Forms.Button button_status_register_get;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Button button_close;
		private System.Windows.Forms.CheckBox checkBoxDevelopmentMode;
        private System.ComponentModel.IContainer components = null;
		
		//NOTE: The following procedure is required by the Windows Form Designer
		//It can be modified using the Windows Form Designer.  
		//Do not modify it using the code editor.

		private void InitializeComponent()
		{
			this.checkBoxVerify = new System.Windows.Forms.CheckBox();
			this.label1 = new System.Windows.Forms.Label();
			this.button_memory_program = new System.Windows.Forms.Button();
			this.button_robot_cpu_unlock = new System.Windows.Forms.Button();
			this.button_memory_erase = new System.Windows.Forms.Button();
			this.button_baud_rate_set = new System.Windows.Forms.Button();
			this.button_baud_rate_adjust = new System.Windows.Forms.Button();
			this.button_bootloader_version_get = new System.Windows.Forms.Button();
			this.groupBox3 = new System.Windows.Forms.GroupBox();
			this.checkBoxDevelopmentMode = new System.Windows.Forms.CheckBox();
			this.text_box_communication_speed_fix = new System.Windows.Forms.MaskedTextBox();
			this.button_communication_disconnect = new System.Windows.Forms.Button();
			this.button_communication_connect = new System.Windows.Forms.Button();
			this.button_status_register_clear = new System.Windows.Forms.Button();
			this.button_status_register_get = new System.Windows.Forms.Button();
			this.groupBox2 = new System.Windows.Forms.GroupBox();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.button_close = new System.Windows.Forms.Button();
			this.groupBox3.SuspendLayout();
			this.groupBox2.SuspendLayout();
			this.groupBox1.SuspendLayout();
			this.SuspendLayout();
			// 
			// checkBoxVerify
			// 
			this.checkBoxVerify.AutoSize = true;
			this.checkBoxVerify.Location = new System.Drawing.Point(15, 26);
			this.checkBoxVerify.Name = "checkBoxVerify";
			this.checkBoxVerify.Size = new System.Drawing.Size(105, 17);
			this.checkBoxVerify.TabIndex = 14;
			this.checkBoxVerify.Text = "Readback Verify";
			this.checkBoxVerify.UseVisualStyleBackColor = true;
			this.checkBoxVerify.CheckedChanged += new System.EventHandler(this.checkBoxVerify_CheckedChanged);
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(3, 88);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(127, 13);
			this.label1.TabIndex = 12;
			this.label1.Text = "Communication speed fix:";
			// 
			// button_memory_program
			// 
			this.button_memory_program.Location = new System.Drawing.Point(5, 238);
			this.button_memory_program.Name = "button_memory_program";
			this.button_memory_program.Size = new System.Drawing.Size(133, 23);
			this.button_memory_program.TabIndex = 6;
			this.button_memory_program.Text = "Program Memory";
			this.button_memory_program.UseVisualStyleBackColor = true;
			this.button_memory_program.Click += new System.EventHandler(this.button_memory_program_Click);
			// 
			// button_robot_cpu_unlock
			// 
			this.button_robot_cpu_unlock.Location = new System.Drawing.Point(5, 145);
			this.button_robot_cpu_unlock.Name = "button_robot_cpu_unlock";
			this.button_robot_cpu_unlock.Size = new System.Drawing.Size(134, 23);
			this.button_robot_cpu_unlock.TabIndex = 5;
			this.button_robot_cpu_unlock.Text = "Unlock Robot Device";
			this.button_robot_cpu_unlock.UseVisualStyleBackColor = true;
			this.button_robot_cpu_unlock.Click += new System.EventHandler(this.button_robot_cpu_unlock_Click);
			// 
			// button_memory_erase
			// 
			this.button_memory_erase.Location = new System.Drawing.Point(5, 207);
			this.button_memory_erase.Name = "button_memory_erase";
			this.button_memory_erase.Size = new System.Drawing.Size(133, 23);
			this.button_memory_erase.TabIndex = 3;
			this.button_memory_erase.Text = "Erase Memory";
			this.button_memory_erase.UseVisualStyleBackColor = true;
			this.button_memory_erase.Click += new System.EventHandler(this.button_memory_erase_Click);
			// 
			// button_baud_rate_set
			// 
			this.button_baud_rate_set.Location = new System.Drawing.Point(6, 50);
			this.button_baud_rate_set.Name = "button_baud_rate_set";
			this.button_baud_rate_set.Size = new System.Drawing.Size(133, 23);
			this.button_baud_rate_set.TabIndex = 4;
			this.button_baud_rate_set.Text = "Set Baud Rate";
			this.button_baud_rate_set.UseVisualStyleBackColor = true;
			this.button_baud_rate_set.Click += new System.EventHandler(this.button_baud_rate_set_Click);
			// 
			// button_baud_rate_adjust
			// 
			this.button_baud_rate_adjust.Location = new System.Drawing.Point(6, 19);
			this.button_baud_rate_adjust.Name = "button_baud_rate_adjust";
			this.button_baud_rate_adjust.Size = new System.Drawing.Size(133, 23);
			this.button_baud_rate_adjust.TabIndex = 3;
			this.button_baud_rate_adjust.Text = "Adjust Baud Rate";
			this.button_baud_rate_adjust.UseVisualStyleBackColor = true;
			this.button_baud_rate_adjust.Click += new System.EventHandler(this.button_baud_rate_adjust_Click);
			// 
			// button_bootloader_version_get
			// 
			this.button_bootloader_version_get.Location = new System.Drawing.Point(5, 176);
			this.button_bootloader_version_get.Name = "button_bootloader_version_get";
			this.button_bootloader_version_get.Size = new System.Drawing.Size(134, 23);
			this.button_bootloader_version_get.TabIndex = 2;
			this.button_bootloader_version_get.Text = "Get Bootloader Version";
			this.button_bootloader_version_get.UseVisualStyleBackColor = true;
			this.button_bootloader_version_get.Click += new System.EventHandler(this.button_bootloader_version_get_Click);
			// 
			// groupBox3
			// 
			this.groupBox3.Controls.Add(this.checkBoxDevelopmentMode);
			this.groupBox3.Controls.Add(this.checkBoxVerify);
			this.groupBox3.Controls.Add(this.text_box_communication_speed_fix);
			this.groupBox3.Controls.Add(this.label1);
			this.groupBox3.Location = new System.Drawing.Point(13, 100);
			this.groupBox3.Name = "groupBox3";
			this.groupBox3.Size = new System.Drawing.Size(202, 111);
			this.groupBox3.TabIndex = 10;
			this.groupBox3.TabStop = false;
			this.groupBox3.Text = "Programming Options";
			// 
			// checkBoxDevelopmentMode
			// 
			this.checkBoxDevelopmentMode.AutoSize = true;
			this.checkBoxDevelopmentMode.Location = new System.Drawing.Point(15, 49);
			this.checkBoxDevelopmentMode.Name = "checkBoxDevelopmentMode";
			this.checkBoxDevelopmentMode.Size = new System.Drawing.Size(119, 17);
			this.checkBoxDevelopmentMode.TabIndex = 15;
			this.checkBoxDevelopmentMode.Text = "Development Mode";
			this.checkBoxDevelopmentMode.UseVisualStyleBackColor = true;
			this.checkBoxDevelopmentMode.CheckedChanged += new System.EventHandler(this.checkBoxDevelopmentMode_CheckedChanged);
			// 
			// text_box_communication_speed_fix
			// 
			this.text_box_communication_speed_fix.Location = new System.Drawing.Point(132, 85);
			this.text_box_communication_speed_fix.Mask = "######";
			this.text_box_communication_speed_fix.Name = "text_box_communication_speed_fix";
			this.text_box_communication_speed_fix.Size = new System.Drawing.Size(54, 20);
			this.text_box_communication_speed_fix.TabIndex = 13;
			// 
			// button_communication_disconnect
			// 
			this.button_communication_disconnect.Location = new System.Drawing.Point(15, 48);
			this.button_communication_disconnect.Name = "button_communication_disconnect";
			this.button_communication_disconnect.Size = new System.Drawing.Size(75, 23);
			this.button_communication_disconnect.TabIndex = 1;
			this.button_communication_disconnect.Text = "Disconnect";
			this.button_communication_disconnect.UseVisualStyleBackColor = true;
			this.button_communication_disconnect.Click += new System.EventHandler(this.button_communication_disconnect_Click);
			// 
			// button_communication_connect
			// 
			this.button_communication_connect.Location = new System.Drawing.Point(15, 19);
			this.button_communication_connect.Name = "button_communication_connect";
			this.button_communication_connect.Size = new System.Drawing.Size(75, 23);
			this.button_communication_connect.TabIndex = 0;
			this.button_communication_connect.Text = "Connect";
			this.button_communication_connect.UseVisualStyleBackColor = true;
			this.button_communication_connect.Click += new System.EventHandler(this.button_communication_connect_Click);
			// 
			// button_status_register_clear
			// 
			this.button_status_register_clear.Location = new System.Drawing.Point(6, 82);
			this.button_status_register_clear.Name = "button_status_register_clear";
			this.button_status_register_clear.Size = new System.Drawing.Size(133, 23);
			this.button_status_register_clear.TabIndex = 1;
			this.button_status_register_clear.Text = "Clear Status Register";
			this.button_status_register_clear.UseVisualStyleBackColor = true;
			this.button_status_register_clear.Click += new System.EventHandler(this.button_status_register_clear_Click);
			// 
			// button_status_register_get
			// 
			this.button_status_register_get.Location = new System.Drawing.Point(5, 114);
			this.button_status_register_get.Name = "button_status_register_get";
			this.button_status_register_get.Size = new System.Drawing.Size(134, 23);
			this.button_status_register_get.TabIndex = 0;
			this.button_status_register_get.Text = "Get Status Register";
			this.button_status_register_get.UseVisualStyleBackColor = true;
			this.button_status_register_get.Click += new System.EventHandler(this.button_status_register_get_Click);
			// 
			// groupBox2
			// 
			this.groupBox2.Controls.Add(this.button_communication_disconnect);
			this.groupBox2.Controls.Add(this.button_communication_connect);
			this.groupBox2.Location = new System.Drawing.Point(13, 12);
			this.groupBox2.Name = "groupBox2";
			this.groupBox2.Size = new System.Drawing.Size(110, 82);
			this.groupBox2.TabIndex = 9;
			this.groupBox2.TabStop = false;
			this.groupBox2.Text = "Communication";
			// 
			// groupBox1
			// 
			this.groupBox1.Controls.Add(this.button_memory_program);
			this.groupBox1.Controls.Add(this.button_robot_cpu_unlock);
			this.groupBox1.Controls.Add(this.button_memory_erase);
			this.groupBox1.Controls.Add(this.button_baud_rate_set);
			this.groupBox1.Controls.Add(this.button_baud_rate_adjust);
			this.groupBox1.Controls.Add(this.button_bootloader_version_get);
			this.groupBox1.Controls.Add(this.button_status_register_clear);
			this.groupBox1.Controls.Add(this.button_status_register_get);
			this.groupBox1.Location = new System.Drawing.Point(221, 12);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(147, 271);
			this.groupBox1.TabIndex = 8;
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = "Programmer Commands";
			// 
			// button_close
			// 
			this.button_close.Location = new System.Drawing.Point(145, 289);
			this.button_close.Name = "button_close";
			this.button_close.Size = new System.Drawing.Size(75, 23);
			this.button_close.TabIndex = 7;
			this.button_close.Text = "Close";
			this.button_close.UseVisualStyleBackColor = true;
			this.button_close.Click += new System.EventHandler(this.button_close_Click);
			// 
			// FormDevelopment
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(379, 329);
			this.Controls.Add(this.groupBox3);
			this.Controls.Add(this.groupBox2);
			this.Controls.Add(this.groupBox1);
			this.Controls.Add(this.button_close);
			this.Name = "FormDevelopment";
			this.Text = "Development";
			this.Load += new System.EventHandler(this.FormDevelopment_Load);
			this.Click += new System.EventHandler(this.FormDevelopment_Load);
			this.groupBox3.ResumeLayout(false);
			this.groupBox3.PerformLayout();
			this.groupBox2.ResumeLayout(false);
			this.groupBox1.ResumeLayout(false);
			this.ResumeLayout(false);
		}

        #endregion Initialize Component
    }
}
