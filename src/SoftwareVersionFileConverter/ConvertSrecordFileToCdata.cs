/*
 * Turns the lines of an S-record file into the text of a C initialiser. The output holds a name,
 * the address of the first data record in the file, a byte count, and every byte from that address
 * to the end of the last record, with gaps filled by 0xff. Each line is checksum-checked and its
 * type read from its first two characters. Data records are stored under an eight-digit address
 * key. A second pass then walks the address range byte by byte, looking each address up as a
 * record start. The text is returned and, if a path is given, also written to a file.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.IO;
using System.Globalization;

namespace SoftwareVersionFileConverter
{
    class ConvertSrecordFileToCdata
    {
        private const int S_RECORD_PARAMETER_INDEX_RECORD = 0;
        private const int S_RECORD_PARAMETER_INDEX_BYTE_COUNT = 2;
        private const int S_RECORD_PARAMETER_INDEX_ADDRESS = 4;

        private const int S_RECORD_PARAMETER_SIZE_RECORD = 2;
        private const int S_RECORD_PARAMETER_SIZE_BYTE_COUNT = 2;

        #region Public Methods
        
        public string Convert(string[] s_record, string struct_name, string output_file = "")
        {

            StringBuilder sb_code = new StringBuilder();
            // Key = Address
            // Value = Code   
            Dictionary<string, string> dictionary = new Dictionary<string, string>();
            List<string> address_list = new List<string>();

            string record = string.Empty;
            int byte_count = 0; 

            foreach (string s in s_record)
            {
                record = string.Empty;
                byte_count = 0;

                record = s.Substring(S_RECORD_PARAMETER_INDEX_RECORD, S_RECORD_PARAMETER_SIZE_RECORD);

#region Check Sum Calculation
                int outer_sum = 0;
                int data = 0;
                int original_check_sum = 0;

                // The sum covers every hex pair after the type (count, address and data) and stops
                // before the final pair, which is the stored checksum. Example: S1050010AABB85
                // sums 05+00+10+AA+BB = 0x17A.
                for (int i = S_RECORD_PARAMETER_INDEX_RECORD + S_RECORD_PARAMETER_SIZE_RECORD; i < s.Length - S_RECORD_PARAMETER_SIZE_BYTE_COUNT; i += S_RECORD_PARAMETER_SIZE_BYTE_COUNT) // from after the record to the last byte, (each byte is 2 hex numbers)
                {
                    if (!int.TryParse(s.Substring(i, 2).ToLower(), NumberStyles.HexNumber, CultureInfo.InvariantCulture, out data))
                    {
                        Exception e = new Exception("Unable to parse byte during check sum calculation");
                        throw e;
                    }
                    outer_sum += data;
                }

                if (!int.TryParse(s.Substring(s.Length - S_RECORD_PARAMETER_SIZE_BYTE_COUNT, 2).ToLower(), NumberStyles.HexNumber, CultureInfo.InvariantCulture, out original_check_sum))
                {
                    Exception e = new Exception("Unable to parse check sum during check sum calculation");
                    throw e;
                }

                // Formatting as eight hex digits and keeping the last two takes the low byte of
                // the sum, 0x7A in the example.
                if (!int.TryParse(outer_sum.ToString("x8").Substring(6, 2).ToLower(), NumberStyles.HexNumber, CultureInfo.InvariantCulture, out outer_sum))
                {
                    Exception e = new Exception("Unable to parse check sum during check sum calculation");
                    throw e;
                }

                // The stored checksum is the one's complement of that low byte: ~0x85 is 0x7A, so
                // the example passes. Any mismatch throws and stops the whole conversion.
                if ((byte)~original_check_sum != (byte)outer_sum)
                {
                    Exception e = new Exception("CheckSum Failure");
                    throw e; 
                }
#endregion 
                
                string byte_Count_string = string.Empty;
                bool testbytecounttext = false;
                byte_Count_string = s.Substring(S_RECORD_PARAMETER_INDEX_BYTE_COUNT, S_RECORD_PARAMETER_SIZE_BYTE_COUNT).ToLower();
                testbytecounttext = int.TryParse(byte_Count_string, NumberStyles.HexNumber, CultureInfo.InvariantCulture, out byte_count);

                // A count field that is not hex throws.
                if (!testbytecounttext)
                {
                    Exception e = new Exception("Unable to parse byte count");
                    throw e; 
                }

                string address_string = string.Empty;
                int address_length = 0;
                switch (record)
                {
                    // Header, count and start-address records are skipped, but only after their
                    // checksum has already been verified. S4, S6 and any unknown type fall to
                    // default and throw.
                    case "S0":
                    case "S5":
                    case "S7":
                    case "S8":
                    case "S9":
                        continue;
                    case "S1":
                        // Address width in hex digits: S1 carries 16-bit, S2 24-bit and S3 32-bit
                        // addresses.
                        address_length = 4;
                        break;
                    case "S2":
                        address_length = 6;
                        break;
                    case "S3":
                        address_length = 8;
                        break;
                    default:
                        Exception e1 = new Exception("Unable to parse record type");
                        throw e1;

                }

                address_string = s.Substring(S_RECORD_PARAMETER_INDEX_ADDRESS, address_length);
                // Padding to eight digits lets S1, S2 and S3 addresses match the X8 keys built in
                // the main loop. Those keys are upper-case hex, so the address is upper-cased too.
                address_string = address_string.PadLeft(8, '0').ToUpper();
                // The stored value is everything after the address: the data plus the two checksum
                // digits, which later code trims off. A second record with the same address makes
                // Add throw.
                dictionary.Add(address_string, s.Substring(S_RECORD_PARAMETER_INDEX_ADDRESS + address_length));
                address_list.Add(address_string);
            }

            string first_address = string.Empty;
            string last_address = string.Empty;
            bool addresstest = false;
            int first_address_int = 0;
            int last_address_int = 0;

            //stringbuilder for code 
            StringBuilder sb_cdata= new StringBuilder();

            int bytenumberline = 0;
            int bytenumberdata = 0;

            // First and last are taken in file order, not by value. A file with no S1, S2 or S3
            // record leaves the list empty, and indexing throws here.
            first_address = address_list[0];
            last_address = address_list[address_list.Count - 1];

            addresstest = int.TryParse(first_address, NumberStyles.HexNumber, CultureInfo.InvariantCulture, out first_address_int);
            addresstest &= int.TryParse(last_address, NumberStyles.HexNumber, CultureInfo.InvariantCulture, out last_address_int);

            if (!addresstest)
            {
                Exception e1 = new Exception("Unable to parse addresses");
                throw e1;
            }

            int last_address_length = 0;

            string last_address_string;
            if (dictionary.TryGetValue(last_address, out last_address_string))
            {
                // Halving the digit count and dropping one for the checksum gives the number of
                // data bytes: "AABB85" gives 6/2-1 = 2.
                last_address_length = last_address_string.Length / 2 - 1;
            }

            /* Main loop */
            for (int i = first_address_int; i < last_address_int + last_address_length; )
            {
                // A matching key emits all of that record's bytes and advances i once per byte.
                // Any address that is not a record start emits a single 0xff. Example: records at
                // 0x10 (aa bb) and 0x14 (cc) give aa, bb, ff, ff, cc and a count of 5, with the
                // loop ending at 0x14+1.
                string address = i.ToString("X8");
                string code_on_this_line;
                if (dictionary.TryGetValue(address, out code_on_this_line))
                {
                    for (int j = 0; j < code_on_this_line.Length - 2; j += 2)
                    {
                        i += 1;
                        
                        bytenumberdata++;
                        bytenumberline++;
                        
                        sb_cdata.Append("0x").Append(code_on_this_line.Substring(j, 2).ToLower()).Append(", ");

                        // Ten bytes go on each output line. The break resets the per-line counter,
                        // while bytenumberdata keeps counting the total.
                        if (bytenumberline >= 10)
                        {                           
                            sb_cdata.Append("\r\n\t");
                            bytenumberline = 0;                            
                        }
                    }
                }
                else
                {
                    i += 1;
                    
                    bytenumberdata++;
                    bytenumberline++;
                    
                    sb_cdata.Append("0xff, ");
                    if (bytenumberline >= 10)
                    {                       
                        sb_cdata.Append("\r\n\t");
                        bytenumberline = 0;                       
                    }
                }
            }

            // Replaces the separator after the last byte with a newline. The last five characters
            // hold it either as "xab, " or, after a tenth byte, as the comma and space followed by
            // the line break and tab.
            sb_cdata = sb_cdata.Replace(", ", Environment.NewLine, sb_cdata.Length - 5, 5);
            
            sb_code.Append(struct_name).Append(" = {\r\n\t");
            // The first address comes from the padded key, so it is always eight digits; here it
            // is lower-cased.
            sb_code.Append("0x").Append(first_address.ToLower()).Append(", \r\n\t");
            // The count covers data bytes and 0xff filler bytes alike, written as eight lower-case
            // hex digits.
            sb_code.Append("0x").Append(bytenumberdata.ToString("x8")).Append(", \r\n\t");
            sb_code.Append(sb_cdata.ToString()).Append("};\r\n");
            
            // An empty output_file means no file is written. A write error, for example while the
            // file is open elsewhere, is thrown on to the caller.
            if (!output_file.Equals(string.Empty))
                File.WriteAllText(output_file, sb_code.ToString());

            return sb_code.ToString(); 

        }

        #endregion 

    }
}
