using System;
using System.IO.Ports;
using System.Threading;

namespace Global_Files
{
    /// <summary>
    /// A serial port with the settings given at construction. The received-data handler is called
    /// with the SerialPort as sender whenever bytes are waiting while the port is open; a thread
    /// of this class polls for them, since Mono never raises SerialPort.DataReceived.
    /// </summary>
    public class COMPort
    {
        private SerialPort m_serial_port;
        private SerialDataReceivedEventHandler m_data_received_handler;

        public COMPort(string port_name, string baud_rate, SerialDataReceivedEventHandler data_received_handler, Parity parity, int data_bits, StopBits stop_bits, Handshake handshake, bool dtr_enable)
        {
            m_serial_port = new SerialPort(port_name, Convert.ToInt32(baud_rate), parity, data_bits, stop_bits);
            m_serial_port.Handshake = handshake;
            m_serial_port.DtrEnable = dtr_enable;
            m_data_received_handler = data_received_handler;
        }

        //**************************************************************************************************
        //* Open()
        //* This function opens the port and starts passing received bytes to the handler
        //*
        //* Inputs:         show_error_message = every caller passes false; nothing is shown
        //* Returns:        true if the port was opened
        //**************************************************************************************************
        public bool Open(bool show_error_message)
        {
            try
            {
                m_serial_port.Open();
            }
            catch (Exception)
            {
                return false;
            }
            Thread receive_thread = new Thread(Data_receive_poll);
            receive_thread.IsBackground = true;
            receive_thread.Start();
            return true;
        }

        private void Data_receive_poll()
        {
            try
            {
                while (m_serial_port.IsOpen)
                {
                    if (m_serial_port.BytesToRead > 0)
                        m_data_received_handler(m_serial_port, null);
                    Thread.Sleep(1);
                }
            }
            catch (InvalidOperationException)
            {
                // The port was closed while it was polled.
            }
        }

        public bool IsOpen()
        {
            return m_serial_port.IsOpen;
        }

        public void Close()
        {
            m_serial_port.Close();
        }

        public void Write(byte[] buffer, int offset, int count)
        {
            // Stop closes the port while the programmer thread may still be sending; nothing is
            // sent then.
            try
            {
                if (m_serial_port.IsOpen)
                    m_serial_port.Write(buffer, offset, count);
            }
            catch (InvalidOperationException)
            {
            }
        }
    }
}
