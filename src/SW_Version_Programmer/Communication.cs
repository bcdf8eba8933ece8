using System;
using System.Linq;
using System.Windows.Forms;
using System.Threading;
using System.IO;
using System.IO.Ports;
using Global_Files;

namespace SW_Version_Programmer
{
    /// <summary>
    /// Serial link to the robot. Incoming bytes pass through two 500-entry rings: the DataReceived
    /// event fills the interrupt ring, and a background thread copies them into the data buffer
    /// that callers read.
    /// </summary>
    public class Communication
    {
        private AutoResetEvent   m_communication_data_receive_handler_event = new AutoResetEvent(false);
        public  FormDebugWindow  m_debug_window; 
        public  COMPort          m_com_port;

        /// <summary>
        /// If 500 or more bytes arrive before the handler thread catches up, the write index wraps
        /// to or past the read index and the skipped bytes are never copied.
        /// </summary>
        private const int COMMUNICATION_DATA_RECEIVE_BUFFER_INTERRUPT_SIZE = 500;

        private        ushort  m_communication_data_receive_buffer_interrupt_index = 0;
        private        short[] m_communication_data_receive_buffer_interrupt=new short[COMMUNICATION_DATA_RECEIVE_BUFFER_INTERRUPT_SIZE];

        private const                int COMMUNICATION_DATA_RECEIVE_BUFFER_SIZE = 500;
        /// <summary>
        /// Wraps at 500, so the byte count reported to callers is the number received modulo 500.
        /// </summary>
        private              ushort  m_communication_data_receive_buffer_index = 0;
        private              byte[]  m_communication_data_receive_buffer = new byte[COMMUNICATION_DATA_RECEIVE_BUFFER_SIZE];
        // Taken by the clear and by the handler thread's copy, so a clear is never undone by a copy
        // that read the index before it.
        private              object  m_communication_data_receive_buffer_lock = new object();
        
        // Console Mode
        bool m_console_mode; 

        public Communication(bool console_mode)
        {
            // Communication created -> Start communication thread - trouble interrupting thread when Form closes
            Thread communication_thread_object = new Thread(Communication_data_receive_handler);
            // The thread loops forever. As a background thread it does not keep the process alive.
            communication_thread_object.IsBackground = true; // terminate thread when app quits
            communication_thread_object.Start();
            m_console_mode = console_mode; 
        }     

        //**************************************************************************************************
        //* Com_port_disconnect()                                                Written on 17/02/2013
        //* This function closes the com port if it is open
        //*
        //* Pre-conditions: None
        //* Outputs:        None
        //* Returns:        None
        //**************************************************************************************************
        public void Com_port_disconnect()
        {
            if (m_com_port != null && m_com_port.IsOpen())
                m_com_port.Close();
        }

        //**************************************************************************************************
        //* Com_port_connect()                                                Written on 17/02/2013
        //* This function opens a new link on the given com port and baud rate
        //*
        //* Pre-conditions: None
        //* Outputs:        None
        //* Returns:        true if the port was opened
        //**************************************************************************************************
        public bool Com_port_connect(string com_port_string, string baud_rate_string)
        {
            try
            {
                //Close link before initiating a different link
                if (m_com_port != null)
                    m_com_port.Close();

                //Open new link
                m_com_port = new COMPort(com_port_string, baud_rate_string, new SerialDataReceivedEventHandler(Communication_data_receive), Parity.None, 8, StopBits.One, Handshake.None, true);
                bool open_result = m_com_port.Open(false); 
               
                return open_result;
            }
            catch (Exception)
            {
                // Any exception while closing the old port or opening the new one becomes false.
                return false;  
            }
        }

        //***********************************************************************************
        //Communication_check_sum(...)                          Written on 17-05-2010                         
        //This function calculates the check sum of data sent by the embedded system
        //inputs:   char*   packet  = The packet to calculate the check sum
        //                 ushort length  = The length of the packet
        //Outputs:         NOne
        //Returns :        UChar8 = Bitwise inverted lower 8 bits of the check sum
        //***********************************************************************************
        private byte Communication_check_sum(byte[] packet, int length)
        {
            // Sums every byte before index length-1, which is the checksum slot, and returns the
            // inverted low byte. E.g. 0x10, 0x20 sum to 0x30 and give 0xCF. A length below 2
            // returns 0xFF.
            int check_sum = 0;

            //Calculate check sum
            for (int i = 0; (i <= (length - 2)); i++)
            {
                check_sum = (check_sum + packet[i]);
            }

            //lmsd, lsb  lmsd = Least Significant Most Significant Byte
            byte lsb = (byte)(check_sum % 256);


            return (byte)(~lsb); //bitwise invert and return

        }

        //***********************************************************************************
        //Communication_data_receive(...)                                  Written on 29-12-2012                         
        //This function adds received characters to a buffer which can be queried later
        //These characters are received via the com interrupt.
        //Outputs         : None
        //Pre-conditions  : None
        //Returns         : None
        //************************************************************************************
        public void Communication_data_receive(Object sender, SerialDataReceivedEventArgs e)
        {
            try
            {
            SerialPort serialPort = (SerialPort)sender;

            
                // Drains every byte available on this event before returning.
                while (serialPort.IsOpen && serialPort.BytesToRead > 0)
                {

                    m_communication_data_receive_buffer_interrupt[m_communication_data_receive_buffer_interrupt_index] = (short)serialPort.ReadByte();

                    //circular buffer   q
                    m_communication_data_receive_buffer_interrupt_index = (ushort)((m_communication_data_receive_buffer_interrupt_index + 1) % COMMUNICATION_DATA_RECEIVE_BUFFER_INTERRUPT_SIZE);
                    // An AutoResetEvent stays set until a waiter wakes. Several Sets before the
                    // handler runs cost one pass, and that pass copies everything pending.
                    m_communication_data_receive_handler_event.Set();

                }    
           
                
            }
            catch (IOException)
            {
                //Note if this exception is thrown: a breakpoint cannot be placed before the try too catch this exception!!!
                //Apparently when Data is send from the devkit too quickly the program RAISESTHE exception and data is lost! the Exception "The I/O Operation has been aborted".
            }
            //Raised when you try and access a closed com port or alternatively terminate the program and leave the port open.
            //Note: After unlocking robot with simulated CAN the indicator if switched off and com port closed (so cannot receive data) - therefore happens a lot
            catch (Exception ex)
            {
                // Any other exception ends this read pass and is shown to the user from the serial
                // event thread.
                FormUserMessageType1 messageBox = new FormUserMessageType1(Properties.Resources.V_mouse_over,Properties.Resources.V_button);
                messageBox.Show_message_box(String.Format("Exception trying communicate with the port: \r\n{0}", ex.Message), FormUserMessageType1.Message_type.ERROR);
            }
            
        }

        //***********************************************************************************
        //Communication_data_receive_buffer_clear(...)                                  Written on 29-12-2012                         
        //This function clears the buffers which is reset when another packet is send
        //Outputs         : None
        //Pre-conditions  : None
        //Returns         : None
        //************************************************************************************
        public void Communication_data_receive_buffer_clear()
        {
            // Only the data buffer and its count are reset. Bytes still pending in the interrupt
            // ring are copied in after the clear.
            lock (m_communication_data_receive_buffer_lock)
            {
                for (short i = 0; i < COMMUNICATION_DATA_RECEIVE_BUFFER_SIZE; i++)
                    m_communication_data_receive_buffer[i] = 0;

                m_communication_data_receive_buffer_index = 0;
            }
        }

        //***********************************************************************************
        //Communication_data_receive_buffer()                                  Written on 29-12-2012                         
        //This function returns a pointer to the received data buffer
        //Outputs         : None
        //Pre-conditions  : None
        //Returns         : byte array containing received bytes
        //************************************************************************************
        public byte[] Communication_data_receive_buffer()
        {
            // Returns the live array, not a copy; the handler thread keeps writing into it.
            return m_communication_data_receive_buffer;
        }

        //***********************************************************************************
        //Communication_data_receive_buffer_bytes()                                  Written on 29-12-2012                         
        //This function returns a specific byte of the received data buffer
        //Outputs         : None
        //Pre-conditions  : None
        //Returns         : byte from buffer
        //************************************************************************************
        public byte Communication_data_receive_buffer_byte(ushort buffer_index)
        {
            byte byte_retrieve = 0;
            // An index of 500 or above returns 0, the same as a received zero byte.
            if (buffer_index >= 0 && buffer_index < COMMUNICATION_DATA_RECEIVE_BUFFER_SIZE)
                byte_retrieve = m_communication_data_receive_buffer[buffer_index];
            return byte_retrieve;
        }

        //***********************************************************************************
        //Communication_data_receive_buffer_byte_number()                                  Written on 29-12-2012                         
        //This function returns the buffer size
        //Outputs         : None
        //Pre-conditions  : None
        //Returns         : ushort number of bytes in buffer (also index to next entry)
        //************************************************************************************
        public ushort Communication_data_receive_buffer_byte_number()
        {
            return m_communication_data_receive_buffer_index;
        }

        //***********************************************************************************
        //Communication_data_receive_handler(...)                                  Written on 29-12-2012                         
        //This function moves received data from the interrupt buffer into the data received buffer
        //Outputs         : None
        //Pre-conditions  : None
        //Returns         : None
        //************************************************************************************
        void Communication_data_receive_handler()
        {
            byte data_retrieve;
            // The handler's own read position in the interrupt ring. It starts at 0, matching the
            // write index.
            ushort temp_interrupt_buffer_index=0;
            while (true)
            {
                //Wait for data from port
                m_communication_data_receive_handler_event.WaitOne();
                // Copies until the read position meets the write index, then waits for the next
                // signal.
                while (m_communication_data_receive_buffer_interrupt_index != temp_interrupt_buffer_index)
                {  
                    data_retrieve = (byte)m_communication_data_receive_buffer_interrupt[temp_interrupt_buffer_index]; //read the next byte in the data received bufer
                    temp_interrupt_buffer_index = (ushort)((temp_interrupt_buffer_index+1) % COMMUNICATION_DATA_RECEIVE_BUFFER_INTERRUPT_SIZE); //inrease and wrap to create a indicator for handled data
                    lock (m_communication_data_receive_buffer_lock)
                    {
                        m_communication_data_receive_buffer[m_communication_data_receive_buffer_index] = data_retrieve; //put it into the data received buffer
                        m_communication_data_receive_buffer_index = (ushort)((m_communication_data_receive_buffer_index+1) % COMMUNICATION_DATA_RECEIVE_BUFFER_SIZE); //dend of databuffer, wrap at end         
                    }
                }
                              
            }
        }

        //***********************************************************************************
        //Communication_data_send(...)                                  Written on 29-12-2012                         
        //This function sends data to the comport
        //Inputs        : byte[] packet = data send to comport
        //              : int offset = index of the first byte to send
        //              : int count = number of bytes to send
        //Outputs         : None
        //Pre-conditions  : None
        //Returns         : None
        //************************************************************************************
        public void Communication_data_send(byte[] packet, int offset, int count)
        {
            int communication_speed_fix;
            // Console mode or development mode selects the local delay setting; otherwise the
            // global one is used.
            communication_speed_fix = (m_console_mode || Properties.Settings.Default.development_mode) ? Properties.Settings.Default.communication_speed_fix_local : Properties.Settings.Default.communication_speed_fix_global;
            // A nonzero delay sends one byte per write with communication_speed_fix × 100 empty
            // iterations after each, e.g. 50 gives 5000. The real pause therefore depends on CPU
            // speed.
            if (communication_speed_fix != 0)
            {
                for (int i = 0; i < count; i++)
                {
                    // m_com_port must have been set by Com_port_connect first, and offset + count
                    // must lie within packet.
                    m_com_port.Write(packet, offset + i, 1);
                    for (int j = 0; j < communication_speed_fix; j++)
                    {
                        for (int k = 0; k < 100; k++) ;

                    }
                }
            }
            else
            {
                m_com_port.Write(packet, offset, count);
            }

        }
    }
}
