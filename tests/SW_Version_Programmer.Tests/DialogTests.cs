/*
 * Drives the program's dialogs through reflection, the way a user's clicks would, and checks what
 * they leave behind: application settings, the serial link to a bootloader process, the flash
 * contents and the debug log files. Each test builds its own FormMain or dialog. The bootloader
 * tests start that process on a pty link and use Wait_for_result to wait until the programmer is
 * back in its first state with a result. Settings are read back after Reload, so the asserts see
 * what was saved rather than only what is held in memory.
 */
using System;
using System.IO;
using System.IO.Ports;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Global_Files;
using SW_Version_Programmer;
using Xunit;
using static SW_Version_Programmer.Tests.Helpers;

namespace SW_Version_Programmer.Tests
{
    /// <summary>
    /// These tests share Properties.Settings.Default and the application directory with the other
    /// test classes. The assembly attribute in Helpers makes them run one at a time.
    /// </summary>
    public class DialogTests
    {
        [Fact]
        public void Dropped_files_make_the_five_most_recent_list()
        {
            FormMain form_main = new FormMain();
            form_main.Start_programming();
            // Six names, fw_1.mot to fw_6.mot, are dropped in order, and then the fourth one is
            // dropped again.
            string[] names = Enumerable.Range(1, 6).Select(i => "/tmp/fw_" + i + ".mot").ToArray();

            // Trace: after the six drops the list is 6, 5, 4, 3, 2, because fw_1 is pushed out of
            // the five slots. Dropping fw_4 again moves it to the front without making a
            // duplicate, which gives 4, 6, 5, 3, 2.
            foreach (string name in names.Concat(new[] { names[3] }))
                Call(form_main, "FormMain_DragDrop", form_main, new DragEventArgs(new DataObject(DataFormats.FileDrop, new[] { name }), 0, 0, 0, DragDropEffects.Copy, DragDropEffects.Copy));

            string[] newest_first = { names[3], names[5], names[4], names[2], names[1] };
            ComboBox combo_box = Field<ComboBox>(form_main, "combo_box_software_version_file_name");
            Assert.Equal(newest_first, combo_box.Items.Cast<string>());
            // Reload reads the persisted values, so the next assert proves the five names were
            // saved in slot order and not just shown in the combo box.
            Properties.Settings.Default.Reload();
            Assert.Equal(newest_first, new[] { Properties.Settings.Default.software_version_file_name_1, Properties.Settings.Default.software_version_file_name_2,
                Properties.Settings.Default.software_version_file_name_3, Properties.Settings.Default.software_version_file_name_4, Properties.Settings.Default.software_version_file_name_5 });

            // An older entry chosen from the drop-down goes first and stays shown.
            combo_box.SelectedIndex = 2;
            // Index 2 holds fw_5. Choosing it must put fw_5 in the first saved slot while the
            // combo box text still shows fw_5.
            Assert.Equal(names[4], combo_box.Text);
            Assert.Equal(names[4], Properties.Settings.Default.software_version_file_name_1);
        }

        [Fact]
        public void Communication_settings_list_the_ports_save_the_choice_and_reconnect()
        {
            // The link gets a /dev/ttyUSB name because the port list is asserted to be "None" plus
            // SerialPort.GetPortNames, and the selection below only takes effect if the link is
            // one of those items.
            using (Bootloader bootloader = new Bootloader("/dev/ttyUSB90"))
            {
                Communication communication = new Communication(false);
                communication.Com_port_connect(bootloader.Link, "9600");
                // The old port is kept so that the NotSame assert can prove the OK click gave
                // communication a new COMPort instead of keeping this one.
                COMPort old_port = communication.m_com_port;
                // The dialog gets the already-connected Communication directly, so the OK handler
                // has to reconnect through this same object.
                FormCommunication form_communication = new FormCommunication { m_communication = communication };
                form_communication.Show();
                ComboBox ports = Field<ComboBox>(form_communication, "ComboBoxRobotCom");
                ComboBox baud_rates = Field<ComboBox>(form_communication, "ComboBoxRobotBaudrate");

                // The list starts with "None", followed by the system's port names in the order
                // GetPortNames returns them.
                Assert.Equal(new[] { "None" }.Concat(SerialPort.GetPortNames()), ports.Items.Cast<string>());
                Assert.Equal(new[] { "9600", "19200", "38400", "57600", "115200" }, baud_rates.Items.Cast<string>());

                ports.SelectedItem = bootloader.Link;
                baud_rates.SelectedItem = "57600";
                // The OK handler is invoked by reflection with the dialog as sender, as a click
                // would invoke it.
                Call(form_communication, "ButtonCommunicationOK_Click", form_communication, EventArgs.Empty);
                form_communication.Close();

                Properties.Settings.Default.Reload();
                Assert.Equal(bootloader.Link, Properties.Settings.Default.com_port_name);
                Assert.Equal("57600", Properties.Settings.Default.com_port_baud_rate);
                Assert.NotSame(old_port, communication.m_com_port);
                Assert.True(communication.m_com_port.IsOpen());
                communication.Com_port_disconnect();
            }
        }

        [Fact]
        public void Programmer_settings_are_saved_shown_again_and_reset_to_default()
        {
            FormMain form_main = new FormMain();
            form_main.Start_programming();
            Programmer programmer = Field<Programmer>(form_main, "m_programmer");
            FormProgrammerSettings settings = new FormProgrammerSettings(programmer);
            settings.Show();
            // Changed values reach the settings only through the OK handler. The second dialog,
            // built after Reload, must show them again.
            Field<CheckBox>(settings, "check_box_programmer_debug_enable").Checked = true;
            Field<ComboBox>(settings, "combo_box_cpu_type").SelectedIndex = 1;
            Call(settings, "button_ok_Click", settings, EventArgs.Empty);
            settings.Close();

            Properties.Settings.Default.Reload();
            FormProgrammerSettings shown_again = new FormProgrammerSettings(programmer);
            shown_again.Show();
            Assert.True(Field<CheckBox>(shown_again, "check_box_programmer_debug_enable").Checked);
            Assert.Equal(1, Field<ComboBox>(shown_again, "combo_box_cpu_type").SelectedIndex);
            shown_again.Close();
            // Status_bar_update reads the stored CPU type: index 1 is shown as "CPU Type 2", so
            // the label counts types from one.
            Call(form_main, "Status_bar_update");
            Assert.Equal("Device Type: CPU Type 2", Field<ToolStripStatusLabel>(form_main, "tool_strip_status_robot_cpu").Text);

            // A type that console mode stored unchecked opens the dialog with no type chosen.
            Properties.Settings.Default.cpu_type = 7;
            FormProgrammerSettings stored_invalid = new FormProgrammerSettings(programmer);
            // This form is never shown, so its Load handler is invoked directly to make it read
            // the stored value 7. That value is outside the list, and the load leaves
            // SelectedIndex at -1.
            Call(stored_invalid, "FormProgrammerSettings_Load", stored_invalid, EventArgs.Empty);
            Assert.Equal(-1, Field<ComboBox>(stored_invalid, "combo_box_cpu_type").SelectedIndex);

            // The asserts read the values after Reload, so this call must save the defaults as
            // well as set them.
            programmer.Programmer_settings_set_default();
            Properties.Settings.Default.Reload();
            Assert.False(Properties.Settings.Default.programmer_debug_enable);
            Assert.Equal(0, Properties.Settings.Default.cpu_type);
        }

        [Fact]
        public void Development_commands_and_single_steps_reach_the_robot_before_and_after_a_run()
        {
            using (Bootloader bootloader = new Bootloader())
            {
                // The new image is put in the first recent-file slot, and the link and baud rate
                // are stored, so that a start from the main form programs through this bootloader.
                string mot = Image(out byte[] image_flash);
                Properties.Settings.Default.software_version_file_name_1 = mot;
                Properties.Settings.Default.com_port_name = bootloader.Link;
                Properties.Settings.Default.com_port_baud_rate = "57600";
                Properties.Settings.Default.cpu_type = 0;
                FormMain form_main = new FormMain();
                form_main.Start_programming();
                FormDevelopment development = Field<FormDevelopment>(form_main, "m_form_development");
                Communication communication = Field<Communication>(form_main, "m_communication");
                // Each step resets m_result to in_progress before it clicks. Wait_for_result waits
                // for any other value, so without the reset it could return at once on the
                // previous step's result.
                Action<string> step = button =>
                {
                    form_main.m_result = (int)Result.in_progress;
                    Call(development, button, development, EventArgs.Empty);
                    Wait_for_result(form_main);
                };

                // A step that fails for want of a port must not leave the next run to pass unprogrammed.
                step("button_robot_cpu_unlock_Click");
                // 3 is the value a failed step leaves in m_result. The start run that follows is
                // checked by comparing the whole flash file with the expected image.
                Assert.Equal(3, form_main.m_result);
                Call(form_main, "button_software_version_program_start_Click", form_main, EventArgs.Empty);
                Wait_for_result(form_main);
                Assert.True(image_flash.SequenceEqual(bootloader.Flash()));

                // With debug enabled, the bootloader version reply is written to the debug log,
                // and the newest log file by write time is read back for it.
                Properties.Settings.Default.programmer_debug_enable = true;
                Call(development, "button_communication_connect_Click", development, EventArgs.Empty);
                Assert.True(communication.m_com_port.IsOpen());
                Call(development, "button_bootloader_version_get_Click", development, EventArgs.Empty);
                Call(development, "button_communication_disconnect_Click", development, EventArgs.Empty);
                Assert.False(communication.m_com_port.IsOpen());
                string log = Directory.GetFiles(FormMain.application_direcory + @"Debug Window\Log Filess").OrderBy(File.GetLastWriteTime).Last();
                Assert.Contains("Bootloader Version: VER.1.00", File.ReadAllText(log));

                // Each step is preceded by its own connect click. Unlock and then erase must each
                // pass, and after them the whole flash must read 0xFF.
                foreach (string button in new[] { "button_robot_cpu_unlock_Click", "button_memory_erase_Click" })
                {
                    Call(development, "button_communication_connect_Click", development, EventArgs.Empty);
                    step(button);
                    Assert.Equal((int)Result.Pass, form_main.m_result);
                }
                Assert.True(bootloader.Flash().All(b => b == 0xFF));
                Call(development, "button_communication_connect_Click", development, EventArgs.Empty);
                // Programming after the erase must leave the flash exactly equal to the image,
                // including the 0xFF bytes that no record covers.
                step("button_memory_program_Click");
                Assert.True(image_flash.SequenceEqual(bootloader.Flash()));
                // Debug is switched off again because Properties.Settings.Default stays shared
                // with the tests that run later.
                Properties.Settings.Default.programmer_debug_enable = false;
            }
        }

        [Fact]
        public void Debug_window_shows_lines_while_started_and_logs_every_line()
        {
            FormDebugWindow debug_window = new FormDebugWindow();
            debug_window.Show();
            // Debug_Activate starts the display. After the stop click, lines still reach the log
            // file but no longer reach the text box.
            debug_window.Debug_Activate();
            TextBox text = Field<TextBox>(debug_window, "TextBoxDebugWindow");

            debug_window.Debug_window_write_line("shown line", true);
            Call(debug_window, "ToolStripButtonStop_Click", debug_window, EventArgs.Empty);
            debug_window.Debug_window_write_line("logged line", true);

            Assert.Contains("shown line", text.Text);
            Assert.DoesNotContain("logged line", text.Text);
            string log = Directory.GetFiles(FormMain.application_direcory + @"Debug Window\Log Filess").OrderBy(File.GetLastWriteTime).Last();
            Assert.Contains("logged line", File.ReadAllText(log));
            Call(debug_window, "ToolStripButtonClear_Click", debug_window, EventArgs.Empty);
            Assert.Equal("", text.Text);

            // While a worker thread waits for the UI thread to show its line, the UI thread writes one too.
            string shown = null;
            // A separate thread owns a second window. The worker's write has to wait for this
            // thread to show its line, while this thread writes a line of its own during that
            // wait.
            Thread ui_thread = new Thread(() =>
            {
                FormDebugWindow window = new FormDebugWindow();
                window.Show();
                window.Debug_Activate();
                Thread worker = new Thread(() => window.Debug_window_write_line("worker line", true)) { IsBackground = true };
                worker.Start();
                // The half-second sleep lets the worker reach its wait before the UI thread
                // writes.
                Thread.Sleep(500);
                window.Debug_window_write_line("ui line", true);
                // Joining with a 10 ms timeout and calling DoEvents keeps this thread pumping
                // messages, so the worker's pending line can be shown here.
                while (!worker.Join(10))
                    Application.DoEvents();
                shown = Field<TextBox>(window, "TextBoxDebugWindow").Text;
            }) { IsBackground = true };
            ui_thread.Start();
            // Ten seconds bounds the wait; if the two threads block each other, the test fails
            // with this message instead of hanging.
            Assert.True(ui_thread.Join(10000), "the UI thread and the worker wait on each other");
            Assert.Contains("worker line", shown);
        }
    }
}
