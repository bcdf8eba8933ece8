using System;
using System.ComponentModel;
using System.Windows.Forms;
using Microsoft.VisualBasic;
using System.IO.Ports;

namespace SW_Version_Programmer
{
    public partial class FormDevelopment : System.Windows.Forms.Form
    {
        /// <summary>
        /// m_programmer and m_communication are used without a null check, and m_debug_window is
        /// used whenever debug output is enabled. The owner must assign all three before any button
        /// on this form is used.
        /// </summary>
        public Programmer m_programmer;
        public FormDebugWindow m_debug_window;
        public Communication m_communication;

        #region Initialization

            public FormDevelopment()
            {
                //This call is required by the Windows Form Designer
                InitializeComponent();
            }
        #endregion Initialization
        //
        // INPUT: sender: object of the menu clicked, e: additional info
        // OUTPUT: none
        // PURPOSE: to save the communication speed fix and hide the window
        # region close
            private void button_close_Click (System.Object sender, System.EventArgs e) 
            {
                int communication_speed_fix;
                // The mask allows at most six digits, so any parsed value fits in an int. Text
                // that does not parse, such as an empty box, leaves the saved value unchanged.
                if (System.Int32.TryParse(this.text_box_communication_speed_fix.Text, out communication_speed_fix))
                {
                    SW_Version_Programmer.Properties.Settings.Default.communication_speed_fix_local = communication_speed_fix;
                }
                // This runs even when parsing failed, so other settings changed in memory are
                // still persisted.
                SW_Version_Programmer.Properties.Settings.Default.Save();
                // The form is hidden rather than closed, so the instance and its assigned
                // references stay usable when it is shown again. Setting the dialog result ends
                // ShowDialog; under Mono hiding alone leaves the main window disabled.
                this.DialogResult = DialogResult.OK;
                this.Hide();
            }
        #endregion close
        //
        // INPUT: sender: object of the menu clicked, e: additional info
        // OUTPUT: none
        // PURPOSE: to call the programmer execution function to clear the 
        //          status register and set programmer state to idle
        # region status_register
            private void button_status_register_clear_Click (System.Object sender, System.EventArgs e) 
            {
                // The setting is read on every click, so a change made in the settings form
                // applies at once.
                if (SW_Version_Programmer.Properties.Settings.Default.programmer_debug_enable)
                {
                    m_debug_window.Debug_window_write_line("user command: Clear Status Register" + Environment.NewLine, true);
                }
                // This and the other command buttons pass 0 for both trailing arguments.
                m_programmer.Programmer_command_execute (Programmer.Programmer_command_type.PROGRAMMER_COMMAND_ROBOT_BOOTLOADER_STATUS_CLEAR, 0, 0);
            }
        #endregion status_register
        //
        // INPUT: sender: object of the menu clicked, e: additional info
        // OUTPUT: none
        // PURPOSE: to call the programmer execution function to get the 
        //          status register and set programmer state to idle
        # region status_register
            private void button_status_register_get_Click (System.Object sender, System.EventArgs e)
            {
                if (SW_Version_Programmer.Properties.Settings.Default.programmer_debug_enable)
                {
                    m_debug_window.Debug_window_write_line("User Action: Programmer Command - Get Status Register" + Environment.NewLine, true);
                }

                m_programmer.Programmer_command_execute (Programmer.Programmer_command_type.PROGRAMMER_COMMAND_ROBOT_BOOTLOADER_STATUS_GET, 0, 0);
            }
        #endregion status_register
        //
        // INPUT: sender: object of the menu clicked, e: additional info
        // OUTPUT: none
        // PURPOSE: to call the programmer execution function to get the bootloader version
        //          and set programmer state to idle
        # region status_register
            private void button_bootloader_version_get_Click (System.Object sender, System.EventArgs e)
            {
                if (SW_Version_Programmer.Properties.Settings.Default.programmer_debug_enable)
                {
                    m_debug_window.Debug_window_write_line("User Action: Programmer Command - Get Bootloader Version" + Environment.NewLine, true);
                }

                m_programmer.Programmer_command_execute (Programmer.Programmer_command_type.PROGRAMMER_COMMAND_ROBOT_BOOTLOADER_VERSION_GET, 0, 0);
            }
        #endregion statusregister
        //
        // INPUT: sender: object of the menu clicked, e: additional info
        // OUTPUT: none
        // PURPOSE: to set the programmer state to unlock the robot cpu
        # region unlock
            private void button_robot_cpu_unlock_Click(System.Object sender, System.EventArgs e)
            {
                if (SW_Version_Programmer.Properties.Settings.Default.programmer_debug_enable)
                {
                    m_debug_window.Debug_window_write_line("User Action: Programmer Command - Unlock Robot CPU" + Environment.NewLine, true);
                }

                // Unlock, erase and program do not call Programmer_command_execute. They start
                // that one state of the state machine, and they turn state debug on whatever the
                // programmer_debug_enable setting is.
                m_programmer.m_programmer_state_debug_enable = true;
                m_programmer.Programmer_development_step_start(Programmer.Programmer_state_type.PROGRAMMER_STATE_ROBOT_CPU_UNLOCK);
            }
        #endregion unlock
        //
        // INPUT: sender: object of the menu clicked, e: additional info
        // OUTPUT: none
        // PURPOSE: to call the programmer execution function to adjust the baud rate
        #region baud_rate
            private void button_baud_rate_adjust_Click(System.Object sender, System.EventArgs e)
            {
                if (SW_Version_Programmer.Properties.Settings.Default.programmer_debug_enable)
                {
                    m_debug_window.Debug_window_write_line("User Action: Programmer Command - Adjust Baud Rate" + Environment.NewLine, true);
                }

                m_programmer.Programmer_command_execute(Programmer.Programmer_command_type.PROGRAMMER_COMMAND_ROBOT_COMMUNICATION_BAUD_RATE_AUTO_ADJUST, 0, 0);
            }
        #endregion baud_rate
        //
        // INPUT: sender: object of the menu clicked, e: additional info
        // OUTPUT: none
        // PURPOSE: to call the programmer execution function to set the baud rate
        #region baud_rate
            private void button_baud_rate_set_Click(System.Object sender, System.EventArgs e)
            {
                if (SW_Version_Programmer.Properties.Settings.Default.programmer_debug_enable)
                {
                    m_debug_window.Debug_window_write_line("User Action: Programmer Command - Set Baud Rate" + Environment.NewLine, true);
                }

                m_programmer.Programmer_command_execute(Programmer.Programmer_command_type.PROGRAMMER_COMMAND_ROBOT_COMMUNICATION_BAUD_RATE_SET, 0, 0);
            }
        #endregion baud_rate
        //
        // INPUT: sender: object of the menu clicked, e: additional info
        // OUTPUT: none
        // PURPOSE: to set the programmer state to erase memory
        #region memory_erase
            private void button_memory_erase_Click(System.Object sender, System.EventArgs e)
            {
                if (SW_Version_Programmer.Properties.Settings.Default.programmer_debug_enable)
                {
                    m_debug_window.Debug_window_write_line("User Action: Programmer Command - Erase Memory" + Environment.NewLine, true);
                }

                // Started as with unlock; state debug is always forced on.
                m_programmer.m_programmer_state_debug_enable = true;
                m_programmer.Programmer_development_step_start(Programmer.Programmer_state_type.PROGRAMMER_STATE_ROBOT_MEMORY_ERASE);
            }
        #endregion memory_erase
        //
        // INPUT: sender: object of the menu clicked, e: additional info
        // OUTPUT: none
        // PURPOSE: to set the programmer state to program memory
        #region memory_program
            private void button_memory_program_Click(System.Object sender, System.EventArgs e)
            {
                if (SW_Version_Programmer.Properties.Settings.Default.programmer_debug_enable)
                {
                    m_debug_window.Debug_window_write_line("User Action: Programmer Command - Program Memory" + Environment.NewLine, true);
                }

                // Started as with unlock; state debug is always forced on.
                m_programmer.m_programmer_state_debug_enable = true;
                m_programmer.Programmer_development_step_start(Programmer.Programmer_state_type.PROGRAMMER_STATE_ROBOT_MEMORY_PROGRAM);
            }
        #endregion memory_program
        //
        // INPUT: sender: object of the menu clicked, e: additional info
        // OUTPUT: none
        // PURPOSE: to connect the computer to the com port
        # region communication_port_connection
            private void button_communication_connect_Click(System.Object sender, System.EventArgs e)
            {
               // Port name and baud rate come from the saved settings, not from any control on
               // this form.
               m_communication.Com_port_connect(SW_Version_Programmer.Properties.Settings.Default.com_port_name, SW_Version_Programmer.Properties.Settings.Default.com_port_baud_rate);
            }
        #endregion communication_port_connection
        //
        // INPUT: sender: object of the menu clicked, e: additional info
        // OUTPUT: none
        // PURPOSE: to disconnect the com port
        #region communication_port_connection
            private void button_communication_disconnect_Click(System.Object sender, System.EventArgs e)
            {
                m_communication.Com_port_disconnect();
            }
        #endregion communication_port_connection
        //
        // INPUT: sender: object of the menu clicked, e: additional info
        // OUTPUT: none
        // PURPOSE: to set the controls from the saved settings
        #region execution
            private void FormDevelopment_Load(System.Object sender, System.EventArgs e)
            {

                // The saved values are reloaded each time this handler runs, so unsaved text in
                // the speed fix box is replaced.
                this.text_box_communication_speed_fix.Text = SW_Version_Programmer.Properties.Settings.Default.communication_speed_fix_local.ToString();
                // Assigning Checked raises CheckedChanged when the value differs, which writes the
                // same value back and saves again.
                checkBoxVerify.Checked = SW_Version_Programmer.Properties.Settings.Default.memory_readback_verify_enable_local;
                // Development mode is forced on at every load. If the box was unchecked, its
                // CheckedChanged handler also stores development_mode as true and saves.
                checkBoxDevelopmentMode.Checked = true;
            }
        #endregion execution
        //
        // INPUT: sender: object of the menu clicked, e: additional info
        // OUTPUT: none
        // PURPOSE: to enable readback upon a checkBox being checked
        #region memory readback
            private void checkBoxVerify_CheckedChanged(object sender, EventArgs e)

            {
                // Saved on every toggle, unlike the speed fix, which is saved only by Close.
                SW_Version_Programmer.Properties.Settings.Default.memory_readback_verify_enable_local = checkBoxVerify.Checked;
                SW_Version_Programmer.Properties.Settings.Default.Save();
            }
        #endregion memory readback

        private void checkBoxDevelopmentMode_CheckedChanged(object sender, EventArgs e)
        {
            SW_Version_Programmer.Properties.Settings.Default.development_mode = checkBoxDevelopmentMode.Checked;
            SW_Version_Programmer.Properties.Settings.Default.Save();
        }
    }
}
