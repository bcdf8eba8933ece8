/*
 * Lets the user pick a serial port and baud rate, stores the choice in the application settings
 * and reconnects the shared Communication object when needed. On load the two lists are filled and
 * preset from the saved settings. On OK the choice is saved before any reconnect, so the settings
 * keep it even if the port then fails to open.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Linq;
using System.IO.Ports;
using Global_Files;

namespace SW_Version_Programmer
{
    public partial class FormCommunication : Form
    {
        /// <summary>
        /// Must be set by the creator before OK is clicked, because the click handler reads its
        /// port.
        /// </summary>
        public Communication m_communication; 

        public FormCommunication()
        {
            InitializeComponent();
        }

        private void ButtonCommunicationOK_Click(object sender, EventArgs e)
        {
            string com_port_string = ComboBoxRobotCom.Text;
            string baud_rate_string = ComboBoxRobotBaudrate.Text;

            bool settings_changed = !(com_port_string.Equals(Properties.Settings.Default.com_port_name) &&
                baud_rate_string.Equals(Properties.Settings.Default.com_port_baud_rate));

            //Save settings
            Properties.Settings.Default.com_port_name = com_port_string;
            Properties.Settings.Default.com_port_baud_rate = baud_rate_string;
            Properties.Settings.Default.Save();

            if (m_communication.m_com_port != null)
            {
                // A reconnect is tried only when a port object already exists and either the port
                // or rate differs from the saved values or the port is closed. The result of
                // Com_port_connect is not checked here.
                if (settings_changed ||
                !m_communication.m_com_port.IsOpen())
                {
                    m_communication.Com_port_connect(com_port_string, baud_rate_string);
                }
            
            }
        }

        private void FormCommunication_Load(object sender, EventArgs e)
        {
            //prepare com ports and baud rates in the comboboxes
            ComboBoxRobotCom.Items.Clear();
            ComboBoxRobotCom.Items.Add("None");
            ComboBoxRobotCom.Items.AddRange(SerialPort.GetPortNames().ToArray());
            ComboBoxRobotBaudrate.Items.Clear();
            ComboBoxRobotBaudrate.Items.AddRange(new string[] { "9600", "19200", "38400", "57600", "115200" });

            //Preset comboboxes with user last setting. 
            ComboBoxRobotCom.SelectedItem = Properties.Settings.Default.com_port_name;
            ComboBoxRobotBaudrate.SelectedItem = Properties.Settings.Default.com_port_baud_rate;
        }
    }
}
