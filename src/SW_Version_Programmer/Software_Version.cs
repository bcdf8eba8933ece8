/*
 * Parses a text file of separated tokens into one data block: a decimal data type, a hex start
 * address, a hex byte count, then that many hex byte values. Software_version_analyze resets the
 * fields before parsing and sets m_data_valid last, so a failed parse leaves it false.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;
using System.Windows.Forms;

namespace SW_Version_Programmer
{
    public class Software_Version
    {
        public bool m_data_valid;
        public byte m_data_type;
        public UInt32 m_data_address_start;
        public UInt32 m_data_size;
        public byte[] m_data;

        public Software_Version()
        {
            Software_version_init();
        }

        public void Software_version_init()
        {
            m_data_valid = false;
            m_data_address_start = 0;
            m_data_size = 0;
            m_data = null;
        }

        /// <summary>
        /// Token positions after splitting; data bytes begin at token 3.
        /// </summary>
        private const int DATA_ID_DATA_TYPE = 0;
        private const int DATA_ID_DATA_ADDRESS_START = 1;
        private const int DATA_ID_DATA_SIZE = 2;
        private const int DATA_ID_DATA_VALUES = 3;

        public void Software_version_analyze(string file_name)
        {
            // Read data from file
            string st = File.ReadAllText(file_name);

            // Remove spaces & split data to separate bytes:
            string[] data_st = st.Split(new string[] { ",", "\r\n", "\n", "\t", " ", "=", "{", "}", ";", "0x" }, StringSplitOptions.RemoveEmptyEntries);


            List<byte> data_list = new List<byte>(); ;

            // Init
            Software_version_init();
            // Copy DATA_TYPE:
            m_data_type = byte.Parse(data_st[DATA_ID_DATA_TYPE]);

            // Copy DATA_ADDRESS_START:
            m_data_address_start = UInt32.Parse(data_st[DATA_ID_DATA_ADDRESS_START], System.Globalization.NumberStyles.HexNumber);

            // Copy DATA_SIZE:
            m_data_size = UInt32.Parse(data_st[DATA_ID_DATA_SIZE], System.Globalization.NumberStyles.HexNumber);

            // Reads exactly m_data_size tokens after the header, e.g. size "04" reads tokens 3 to
            // 6; fewer tokens throw, extras are ignored.
            for (UInt32 i = 0; i < m_data_size; i++)
            {
                // Copy DATA:
                string data_value_st = data_st[i + DATA_ID_DATA_VALUES];
                data_list.Add(byte.Parse(data_value_st, System.Globalization.NumberStyles.HexNumber));
            }

            // Conert:
            m_data = data_list.ToArray();

            // mark that are loaded OK
            m_data_valid = true;
        }
    }
}
