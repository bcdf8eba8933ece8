/*
 * Runs whole programming jobs, mostly in console mode against a bootloader process. The outcome is
 * checked in FormMain's result, info and error strings, the flash file, the results file and the
 * saved .robomo file. Other tests cover arguments and files that are refused before or during a
 * run, and the conversion from S-records to .robomo on its own. Each run is awaited with
 * Wait_for_result or Wait_until before anything is asserted.
 */
using System;
using System.IO;
using System.Linq;
using Global_Files;
using SW_Version_Programmer;
using Xunit;
using static SW_Version_Programmer.Tests.Helpers;

namespace SW_Version_Programmer.Tests
{
    public class ProgrammingTests
    {
        [Fact]
        public void Start_without_a_file_reports_it_and_starts_nothing()
        {
            // All five recent-file slots are emptied, so FormMain has no software version to
            // program.
            Properties.Settings.Default.software_version_file_name_1 = "";
            Properties.Settings.Default.software_version_file_name_2 = "";
            Properties.Settings.Default.software_version_file_name_3 = "";
            Properties.Settings.Default.software_version_file_name_4 = "";
            Properties.Settings.Default.software_version_file_name_5 = "";
            FormMain form_main = new FormMain();
            form_main.Start_programming();

            Call(form_main, "button_software_version_program_start_Click", form_main, EventArgs.Empty);

            Assert.Equal("Software Version is missing", form_main.user_error_str);
            // m_programmer_process_start staying false shows that the start click began no run.
            Assert.False(Field<Programmer>(form_main, "m_programmer").m_programmer_process_start);
        }

        [Fact]
        public void Console_run_programs_the_image_into_the_robot_flash()
        {
            using (Bootloader bootloader = new Bootloader())
            {
                string mot = Image(out byte[] flash);

                // Of the eight console arguments, the tests vary the .mot path (second), the link
                // (third), the baud rate (sixth) and the CPU type (seventh).
                FormMain form_main = Console_mode("true", mot, bootloader.Link, "false", "serial", "57600", "0", "0");
                Wait_for_result(form_main);

                Assert.Equal((int)Result.Pass, form_main.m_result);
                Assert.Contains("Robot Bootloader Version:\tVER.1.00", form_main.user_info_str);
                Assert.True(flash.SequenceEqual(bootloader.Flash()));
                // In the results line, the baud rate, a 0 and the verdict appear as consecutive
                // fields.
                Assert.Contains(",57600,0,Pass,", Last_result_line());
                // The conversion leaves a .robomo file named after the .mot file under Software
                // Versions.
                Assert.True(File.Exists(String.Format(@"{0}Software Versions\{1}.robomo", FormMain.application_direcory, Path.GetFileNameWithoutExtension(mot))));
            }
        }

        [Fact]
        public void Console_run_on_a_port_that_does_not_open_fails()
        {
            // No process serves this path, so opening the port fails and the run ends as a
            // failure.
            FormMain form_main = Console_mode("true", Image(out _), "/dev/ttyNOTHING", "false", "serial", "57600", "0", "0");
            Wait_for_result(form_main);

            // 3 is the value a failed run leaves in m_result, and the results file records Fail
            // for it.
            Assert.Equal(3, form_main.m_result);
            Assert.Contains("Failure", form_main.user_info_str);
            Assert.Contains(",Fail,", Last_result_line());
        }

        [Fact]
        public void Console_arguments_that_cannot_start_a_run()
        {
            // Three arguments are too few: the error is set and no run starts. A CPU type of 7 is
            // refused the same way.
            FormMain too_few = Console_mode("true", Image(out _), "/dev/ttyNOTHING");
            Assert.Equal("Error trying to run Console Mode: Not enough arguments", too_few.user_error_str);
            Assert.False(Field<Programmer>(too_few, "m_programmer").m_programmer_process_start);

            FormMain bad_cpu = Console_mode("true", Image(out _), "/dev/ttyNOTHING", "false", "serial", "57600", "7", "0");
            Assert.Equal("Robot CPU device type is invalid", bad_cpu.user_error_str);
            Assert.False(Field<Programmer>(bad_cpu, "m_programmer").m_programmer_process_start);
        }

        [Fact]
        public void Stop_ends_a_run_and_returns_to_idle()
        {
            using (Bootloader bootloader = new Bootloader())
            {
                // 64 KiB of varied bytes in 2048 records of 32 bytes keep the memory-program state
                // going long enough for the stop click to land inside it.
                byte[] code = Enumerable.Range(0, 0x10000).Select(i => (byte)(i * 7)).ToArray();
                string mot = Mot(Enumerable.Range(0, 0x10000 / 32).Select(i => Record(0xF0000 + 32 * i, code.Skip(32 * i).Take(32).ToArray())).ToArray());
                FormMain form_main = Console_mode("true", mot, bootloader.Link, "false", "serial", "57600", "0", "0");
                Programmer programmer = Field<Programmer>(form_main, "m_programmer");
                Wait_until(() => programmer.m_programmer_state == Programmer.Programmer_state_type.PROGRAMMER_STATE_ROBOT_MEMORY_PROGRAM);

                // A stop during PROGRAMMER_STATE_ROBOT_MEMORY_PROGRAM must bring the state back to
                // INIT, report the stop and leave the port closed.
                Call(form_main, "button_software_version_program_stop_Click", form_main, EventArgs.Empty);
                Wait_until(() => programmer.m_programmer_state == Programmer.Programmer_state_type.PROGRAMMER_STATE_INIT);

                Assert.Contains("Process Stopped By The User", form_main.user_info_str);
                Assert.False(Field<Communication>(form_main, "m_communication").m_com_port.IsOpen());
            }
        }

        [Fact]
        public void Srecord_file_converts_to_the_image_with_gaps_filled()
        {
            FormMain form_main = new FormMain();
            form_main.Start_programming();
            // Records at 0xF0000 (3 bytes), 0xF0005 (1 byte) and 0xF0010 (2 bytes) become one
            // 18-byte image starting at 0xF0000, with 0xFF in the gaps: 3 data, 2 fill, 1 data, 10
            // fill, 2 data.
            string robomo = form_main.Software_version_analyze(Mot(Record(0xF0000, 1, 2, 3), Record(0xF0005, 4), Record(0xF0010, 5, 6)));
            Software_Version software_version = new Software_Version();
            // The returned .robomo path is read by Software_Version, whose start address and data
            // are then checked.
            software_version.Software_version_analyze(robomo);

            Assert.Equal(0xF0000u, software_version.m_data_address_start);
            Assert.Equal(new byte[] { 1, 2, 3, 0xFF, 0xFF, 4, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 5, 6 }, software_version.m_data);

            // A file written on Windows, with CR LF line ends, reads the same.
            File.WriteAllText(robomo, File.ReadAllText(robomo).Replace("\n", "\r\n"));
            Software_Version windows_file = new Software_Version();
            windows_file.Software_version_analyze(robomo);
            Assert.Equal(software_version.m_data, windows_file.m_data);

            // Hex digits in lower case give the same image.
            string mot = Mot(Record(0xFAB00, 1, 2), Record(0xFAB03, 3));
            // The first two characters, the record type, are kept as they are. Only the hex after
            // them, checksums included, is lower-cased. The expected image is 1, 2, then 0xFF for
            // the gap at 0xFAB02, then 3.
            File.WriteAllLines(mot, File.ReadAllLines(mot).Select(line => line.Substring(0, 2) + line.Substring(2).ToLower()));
            Software_Version lower_case = new Software_Version();
            lower_case.Software_version_analyze(form_main.Software_version_analyze(mot));
            Assert.Equal(new byte[] { 1, 2, 0xFF, 3 }, lower_case.m_data);

            // While C_Data.txt is open elsewhere, the conversion fails instead of reading what it held.
            using (new FileStream(Path.Combine(Environment.CurrentDirectory, "C_Data.txt"), FileMode.Open, FileAccess.Read, FileShare.Read))
                Assert.Null(form_main.Software_version_analyze(Mot(Record(0xF0000, 7))));
        }

        [Fact]
        public void Srecord_with_a_wrong_checksum_is_refused()
        {
            using (Bootloader bootloader = new Bootloader())
            {
                // An earlier good conversion of the same name leaves its .robomo behind.
                string mot = Image(out _);
                FormMain earlier = new FormMain();
                earlier.Start_programming();
                earlier.Software_version_analyze(mot);
                string[] lines = File.ReadAllLines(mot);
                // The last two hex digits of the first S2 record, its checksum, are replaced with
                // 00. The right value for this record is DC, from 0x24 + 0x0F + 0 + 0 + (0 + 1 + …
                // + 31) = 0x223, whose low byte complemented is DC.
                lines[1] = lines[1].Substring(0, lines[1].Length - 2) + "00";
                File.WriteAllLines(mot, lines);

                FormMain form_main = Console_mode("true", mot, bootloader.Link, "false", "serial", "57600", "0", "0");
                Wait_for_result(form_main);

                Assert.Equal(3, form_main.m_result);
                // The error is "Error 2" and "CheckSum Failure" on two lines, joined with
                // Environment.NewLine.
                Assert.Equal("Error 2" + Environment.NewLine + "CheckSum Failure", form_main.user_error_str);
                // The flash still reads all 0xFF, so no byte was programmed from the refused file
                // or from the earlier .robomo.
                Assert.True(bootloader.Flash().All(b => b == 0xFF));
                Assert.Contains(",Fail,", Last_result_line());
            }
        }
    }
}
