using System;
using System.Windows.Forms;
using System.Diagnostics;
using System.Drawing;

namespace SW_Version_Programmer
{
    partial class FormDebugWindow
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
            if (disposing && components != null)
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
            this.toolStripDebug = new System.Windows.Forms.ToolStrip();
            this.ToolStripButtonStop = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
            this.ToolStripButtonStart = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator6 = new System.Windows.Forms.ToolStripSeparator();
            this.ToolStripButtonClear = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator7 = new System.Windows.Forms.ToolStripSeparator();
            this.ToolStripButtonOpen = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator8 = new System.Windows.Forms.ToolStripSeparator();
            this.ToolStripButtonSave = new System.Windows.Forms.ToolStripButton();
            this.TextBoxDebugWindow = new System.Windows.Forms.TextBox();
            this.toolStripDebug.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolStripDebug
            // 
            this.toolStripDebug.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.toolStripDebug.Dock = System.Windows.Forms.DockStyle.None;
            this.toolStripDebug.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStripDebug.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ToolStripButtonStop,
            this.toolStripSeparator5,
            this.ToolStripButtonStart,
            this.toolStripSeparator6,
            this.ToolStripButtonClear,
            this.toolStripSeparator7,
            this.ToolStripButtonOpen,
            this.toolStripSeparator8,
            this.ToolStripButtonSave});
            this.toolStripDebug.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.HorizontalStackWithOverflow;
            this.toolStripDebug.Location = new System.Drawing.Point(9, 9);
            this.toolStripDebug.Name = "toolStripDebug";
            this.toolStripDebug.Size = new System.Drawing.Size(207, 39);
            this.toolStripDebug.TabIndex = 34;
            this.toolStripDebug.Text = "ToolStripDebug";
            // 
            // ToolStripButtonStop
            // 
            this.ToolStripButtonStop.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.ToolStripButtonStop.Image = global::SW_Version_Programmer.Properties.Resources.image_stop;
            this.ToolStripButtonStop.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.ToolStripButtonStop.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.ToolStripButtonStop.Name = "ToolStripButtonStop";
            this.ToolStripButtonStop.Size = new System.Drawing.Size(36, 36);
            this.ToolStripButtonStop.Text = "Stop Updating Debug Window";
            this.ToolStripButtonStop.Click += new System.EventHandler(this.ToolStripButtonStop_Click);
            // 
            // toolStripSeparator5
            // 
            this.toolStripSeparator5.Name = "toolStripSeparator5";
            this.toolStripSeparator5.Size = new System.Drawing.Size(6, 39);
            // 
            // ToolStripButtonStart
            // 
            this.ToolStripButtonStart.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.ToolStripButtonStart.Image = global::SW_Version_Programmer.Properties.Resources.image_start;
            this.ToolStripButtonStart.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.ToolStripButtonStart.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.ToolStripButtonStart.Name = "ToolStripButtonStart";
            this.ToolStripButtonStart.Size = new System.Drawing.Size(36, 36);
            this.ToolStripButtonStart.Text = "Update Debug Window";
            this.ToolStripButtonStart.Click += new System.EventHandler(this.ToolStripButtonStart_Click);
            // 
            // toolStripSeparator6
            // 
            this.toolStripSeparator6.Name = "toolStripSeparator6";
            this.toolStripSeparator6.Size = new System.Drawing.Size(6, 39);
            // 
            // ToolStripButtonClear
            // 
            this.ToolStripButtonClear.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.ToolStripButtonClear.Image = global::SW_Version_Programmer.Properties.Resources.ToolStripButtonClearDisplay;
            this.ToolStripButtonClear.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.ToolStripButtonClear.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.ToolStripButtonClear.Name = "ToolStripButtonClear";
            this.ToolStripButtonClear.Size = new System.Drawing.Size(36, 36);
            this.ToolStripButtonClear.Text = "Clear the current displayed text";
            this.ToolStripButtonClear.Click += new System.EventHandler(this.ToolStripButtonClear_Click);
            // 
            // toolStripSeparator7
            // 
            this.toolStripSeparator7.Name = "toolStripSeparator7";
            this.toolStripSeparator7.Size = new System.Drawing.Size(6, 39);
            // 
            // ToolStripButtonOpen
            // 
            this.ToolStripButtonOpen.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.ToolStripButtonOpen.Image = global::SW_Version_Programmer.Properties.Resources.ToolStripButtonOpen;
            this.ToolStripButtonOpen.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.ToolStripButtonOpen.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.ToolStripButtonOpen.Name = "ToolStripButtonOpen";
            this.ToolStripButtonOpen.Size = new System.Drawing.Size(36, 36);
            this.ToolStripButtonOpen.Text = "Open file";
            this.ToolStripButtonOpen.Click += new System.EventHandler(this.ToolStripButtonOpen_Click);
            // 
            // toolStripSeparator8
            // 
            this.toolStripSeparator8.Name = "toolStripSeparator8";
            this.toolStripSeparator8.Size = new System.Drawing.Size(6, 39);
            // 
            // ToolStripButtonSave
            // 
            this.ToolStripButtonSave.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.ToolStripButtonSave.Image = global::SW_Version_Programmer.Properties.Resources.ToolStripButtonSave;
            this.ToolStripButtonSave.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.ToolStripButtonSave.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.ToolStripButtonSave.Name = "ToolStripButtonSave";
            this.ToolStripButtonSave.Size = new System.Drawing.Size(36, 36);
            this.ToolStripButtonSave.Text = "Save file";
            this.ToolStripButtonSave.Click += new System.EventHandler(this.ToolStripButtonSave_Click);
            // 
            // TextBoxDebugWindow
            // 
            this.TextBoxDebugWindow.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.TextBoxDebugWindow.BackColor = System.Drawing.SystemColors.HighlightText;
            this.TextBoxDebugWindow.Location = new System.Drawing.Point(9, 51);
            this.TextBoxDebugWindow.Multiline = true;
            this.TextBoxDebugWindow.Name = "TextBoxDebugWindow";
            this.TextBoxDebugWindow.ReadOnly = true;
            this.TextBoxDebugWindow.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.TextBoxDebugWindow.Size = new System.Drawing.Size(813, 360);
            this.TextBoxDebugWindow.TabIndex = 35;
            // 
            // FormDebugWindow
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(822, 408);
            this.Controls.Add(this.TextBoxDebugWindow);
            this.Controls.Add(this.toolStripDebug);
            this.Name = "FormDebugWindow";
            this.Text = "Debug Window";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormDebugWindow_FormClosing);
            this.Load += new System.EventHandler(this.FormDebugWindow_Load);
            this.toolStripDebug.ResumeLayout(false);
            this.toolStripDebug.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion

        internal ToolStrip toolStripDebug;
        internal ToolStripButton ToolStripButtonStop;
        internal ToolStripSeparator toolStripSeparator5;
        internal ToolStripButton ToolStripButtonStart;
        internal ToolStripSeparator toolStripSeparator6;
        internal ToolStripButton ToolStripButtonClear;
        internal ToolStripSeparator toolStripSeparator7;
        internal ToolStripButton ToolStripButtonOpen;
        internal ToolStripSeparator toolStripSeparator8;
        internal ToolStripButton ToolStripButtonSave;
        private TextBox TextBoxDebugWindow;
    }
}
