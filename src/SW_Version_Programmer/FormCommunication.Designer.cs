namespace SW_Version_Programmer
{
    partial class FormCommunication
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
            this.GroupBoxRobot = new System.Windows.Forms.GroupBox();
            this.ComboBoxRobotBaudrate = new System.Windows.Forms.ComboBox();
            this.ComboBoxRobotCom = new System.Windows.Forms.ComboBox();
            this.LabelRobotBaudrate = new System.Windows.Forms.Label();
            this.LabelRobotCom = new System.Windows.Forms.Label();
            this.ButtonCommunicationOK = new System.Windows.Forms.Button();
            this.GroupBoxRobot.SuspendLayout();
            this.SuspendLayout();
            // 
            // GroupBoxRobot
            // 
            this.GroupBoxRobot.Controls.Add(this.ComboBoxRobotBaudrate);
            this.GroupBoxRobot.Controls.Add(this.ComboBoxRobotCom);
            this.GroupBoxRobot.Controls.Add(this.LabelRobotBaudrate);
            this.GroupBoxRobot.Controls.Add(this.LabelRobotCom);
            this.GroupBoxRobot.Location = new System.Drawing.Point(12, 12);
            this.GroupBoxRobot.Name = "GroupBoxRobot";
            this.GroupBoxRobot.Size = new System.Drawing.Size(200, 76);
            this.GroupBoxRobot.TabIndex = 15;
            this.GroupBoxRobot.TabStop = false;
            // 
            // ComboBoxRobotBaudrate
            // 
            this.ComboBoxRobotBaudrate.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ComboBoxRobotBaudrate.FormattingEnabled = true;
            this.ComboBoxRobotBaudrate.Location = new System.Drawing.Point(103, 46);
            this.ComboBoxRobotBaudrate.Name = "ComboBoxRobotBaudrate";
            this.ComboBoxRobotBaudrate.Size = new System.Drawing.Size(91, 21);
            this.ComboBoxRobotBaudrate.TabIndex = 3;
            // 
            // ComboBoxRobotCom
            // 
            this.ComboBoxRobotCom.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ComboBoxRobotCom.FormattingEnabled = true;
            this.ComboBoxRobotCom.Location = new System.Drawing.Point(103, 19);
            this.ComboBoxRobotCom.Name = "ComboBoxRobotCom";
            this.ComboBoxRobotCom.Size = new System.Drawing.Size(91, 21);
            this.ComboBoxRobotCom.TabIndex = 2;
            // 
            // LabelRobotBaudrate
            // 
            this.LabelRobotBaudrate.AutoSize = true;
            this.LabelRobotBaudrate.Location = new System.Drawing.Point(21, 49);
            this.LabelRobotBaudrate.Name = "LabelRobotBaudrate";
            this.LabelRobotBaudrate.Size = new System.Drawing.Size(50, 13);
            this.LabelRobotBaudrate.TabIndex = 1;
            this.LabelRobotBaudrate.Text = "Baudrate";
            // 
            // LabelRobotCom
            // 
            this.LabelRobotCom.AutoSize = true;
            this.LabelRobotCom.Location = new System.Drawing.Point(21, 22);
            this.LabelRobotCom.Name = "LabelRobotCom";
            this.LabelRobotCom.Size = new System.Drawing.Size(31, 13);
            this.LabelRobotCom.TabIndex = 1;
            this.LabelRobotCom.Text = "COM";
            // 
            // ButtonCommunicationOK
            // 
            this.ButtonCommunicationOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.ButtonCommunicationOK.Location = new System.Drawing.Point(68, 94);
            this.ButtonCommunicationOK.Name = "ButtonCommunicationOK";
            this.ButtonCommunicationOK.Size = new System.Drawing.Size(97, 23);
            this.ButtonCommunicationOK.TabIndex = 16;
            this.ButtonCommunicationOK.Text = "OK";
            this.ButtonCommunicationOK.UseVisualStyleBackColor = true;
            this.ButtonCommunicationOK.Click += new System.EventHandler(this.ButtonCommunicationOK_Click);
            // 
            // FormCommunication
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(229, 119);
            this.Controls.Add(this.ButtonCommunicationOK);
            this.Controls.Add(this.GroupBoxRobot);
            this.Name = "FormCommunication";
            this.Text = "Communication";
            this.Load += new System.EventHandler(this.FormCommunication_Load);
            this.GroupBoxRobot.ResumeLayout(false);
            this.GroupBoxRobot.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        internal System.Windows.Forms.GroupBox GroupBoxRobot;
        internal System.Windows.Forms.Label LabelRobotBaudrate;
        internal System.Windows.Forms.Label LabelRobotCom;
        private System.Windows.Forms.Button ButtonCommunicationOK;
        private System.Windows.Forms.ComboBox ComboBoxRobotBaudrate;
        private System.Windows.Forms.ComboBox ComboBoxRobotCom;
    }
}
