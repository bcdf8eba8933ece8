/*
 * Turns a .mot S-record file into a .tellera text file with one token per line: a tag of 1
 * followed by the values of the initialiser text. Both methods first get that initialiser text
 * into C_Data.txt in the current directory. ConvertMotToTxt does this in process through
 * ConvertSrecordFileToCdata. ConvertMotToTxtByExternalProcess instead extracts an embedded
 * converter program, runs it and deletes it. The text from the struct name onwards is then split
 * on its punctuation and whitespace, leaving only the tokens.
 */
using System;
using System.Text;
using System.Diagnostics;
using System.Reflection;
using System.IO;
using System.Windows.Forms;

namespace SoftwareVersionFileConverter
{
    class SoftwareVersionFileConverter
    {

        public SoftwareVersionFileConverter()
        {
        }

        /// <summary>
        /// The output path is tellera_path with every ".mot" replaced by ".tellera". Errors are
        /// written to the console and thrown on to the caller.
        /// </summary>
        public void ConvertMotToTxt(string mot_path, string tellera_path)
        {
            try
            {
                string temp_path = Environment.CurrentDirectory + "\\C_Data.txt";
                string stuct_name = "Tellera";
                ConvertSrecordFileToCdata convert = new ConvertSrecordFileToCdata();
                // The returned string is not used; the text is read back from the file written
                // here.
                convert.Convert(File.ReadAllLines(mot_path), stuct_name, temp_path);

                string temp_strings = File.ReadAllText(temp_path);
                
                // If the struct name is not found, the method returns without writing any output
                // and without an error.
                int index = temp_strings.IndexOf(stuct_name + " = {");
                
                //if " = {" string not found, return 
                if (index == -1)
                    return; 
                
                char software_version_tag_number = '1';

                // The tag is placed in front so it becomes the first token after the split.
                string zero_tag_and_remaining_strings = software_version_tag_number + " " + temp_strings.Substring(index);

                string[] remove_strings = new string[] {
                                                        stuct_name, 
                                                        ",", 
                                                        "\r\n", 
                                                        "\t", 
                                                        " ", 
                                                        "=", 
                                                        "{",   
                                                        "}",  
                                                        ";",
                                                        "0x"
                                                       };   // removes "Tellera = {" and "};" and all 



                var result = zero_tag_and_remaining_strings.Split(remove_strings, StringSplitOptions.RemoveEmptyEntries);
                File.WriteAllLines(tellera_path.Replace(".mot", ".tellera"), result);
            }
            catch (Exception exception)
            {
                Console.WriteLine(exception.Message);
                // A bare throw keeps the original stack trace after the message is printed.
                throw;
            }

        }

        //namespace_name = Assembly.GetExecutingAssembly().GetName().Name
        public void ConvertMotToTxtByExternalProcess(string mot_path, string namespace_name, bool ui_enable = true)
        {
            try
            {
                //Note: File needs to be fetched inside the namespace of the main application. 
                //ie SW_Version_Programmer.Renesas_Convert_S_Record_File_To_C_Data.exe
                //Based on Namespace 

                string exe_path = Environment.CurrentDirectory + "\\Renesas_Convert_S_Record_File_To_C_Data.exe";
                string temp_path = Environment.CurrentDirectory + "\\C_Data.txt";
                string stuct_name = "Tellera";

                // The resource name is the given namespace followed by the program's file name, so
                // it must match the name under which the exe was embedded.
                string m_ManifestResourceName = namespace_name + ".Renesas_Convert_S_Record_File_To_C_Data.exe";

                byte[] exe_file = Generate_exe_file_from_resource(m_ManifestResourceName);

                // The embedded program is written into the current directory so it can be started,
                // then deleted once it exits.
                File.WriteAllBytes(exe_path, exe_file); 

                Process process = new Process();
                if (!ui_enable)
                {
                    // With ui_enable false the converter's window is hidden; the call still waits
                    // for it to finish.
                    process.StartInfo.WindowStyle = ProcessWindowStyle.Hidden;
                }
                process.StartInfo.FileName = exe_path;

                // Both paths are quoted so that spaces in them survive. The arguments are the
                // input file, the output file and the struct name.
                process.StartInfo.Arguments = "\"" + mot_path + "\" " + "\"" + temp_path + "\" " + stuct_name;
                process.Start();
                // Waiting matters: the exe is deleted and C_Data.txt is read right after this
                // call.
                process.WaitForExit();
                process.Dispose();
                File.Delete(exe_path);

                // From here on, the parsing matches ConvertMotToTxt.
                string temp_strings = File.ReadAllText(temp_path);

                int index = temp_strings.IndexOf(stuct_name + " = {");
                
                //if " = {" string not found, return 
                if (index == -1)
                    return; 

                char software_version_tag_number = '1';

                string zero_tag_and_remaining_strings = software_version_tag_number + " " + temp_strings.Substring(index);

                string[] remove_strings = new string[] { 
                                                        stuct_name, 
                                                        ",", 
                                                        "\r\n", 
                                                        "\t", 
                                                        " ", 
                                                        "=", 
                                                        "{",   
                                                        "}",  
                                                        ";",  
                                                        "0x"
                                                       };   // removes "Tellera = {" and "};" and all 



                var result = zero_tag_and_remaining_strings.Split(remove_strings, StringSplitOptions.RemoveEmptyEntries);
                // Here the output path is the input path with its extension changed, so it never
                // names the input file itself.
                File.WriteAllLines(Path.ChangeExtension(mot_path, ".tellera"), result);
            }
            catch (Exception exception)
            {
                Console.WriteLine(exception.Message);
                throw;
            }

        }

        private byte[] Generate_exe_file_from_resource(string manifest_resource_name)
        {
            string file_name = Path.Combine(Application.StartupPath, manifest_resource_name.Replace("EmbeddedReferenceApplication.", ""));

            Assembly _Assembly = Assembly.GetExecutingAssembly();
            // GetManifestResourceStream returns null for an unknown name, so _Stream.Length then
            // throws; the caller prints that exception and rethrows it.
            using (Stream _Stream = _Assembly.GetManifestResourceStream(manifest_resource_name))
            {
                byte[] _ByteArray = new Byte[_Stream.Length];
                _Stream.Read(_ByteArray, 0, _ByteArray.Length);
                return _ByteArray;
            }
        }
    }
}
