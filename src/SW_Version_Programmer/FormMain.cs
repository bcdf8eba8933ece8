/*
 * Drives programming of a robot CPU from a chosen software version file. The constructor and Load
 * build the window, and Start_programming creates one Communication, one Programmer and the helper
 * forms, all sharing the same communication and debug window objects. Programming starts only when
 * a flag is set on the Programmer. A 300 ms designer timer then polls the programmer's state to
 * switch controls on or off, size the progress bar and fill the time and status fields. With
 * command-line arguments the form takes its settings from them, starts programming at once and can
 * close itself when the run ends. Text and errors for the user also go to public strings, so a
 * caller without the window can read them.
 */
using Global_Files;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Text;
using System.Windows.Forms;

namespace SW_Version_Programmer
{
    public partial class FormMain : Form
    {
        /////////////////////////////////////////////////////////////////
        // Constants
        /////////////////////////////////////////////////////////////////
        private const String SOFTWARE_VERSIONS_PATH = @"Software Versions\";
        private const String APPLICATION_FOLDER     = @"RenbeLio\Software Version Programmer\";
        /// <summary>
        /// Starts from the global setting, but each Start click replaces it with the local setting,
        /// which console mode sets from argument 0.
        /// </summary>
        public static bool s_memory_readback_verify_enable = Properties.Settings.Default.memory_readback_verify_enable_global;
        /// <summary>
        /// Built from the root of the process's current directory at type load. For example, a
        /// current directory of D:\work\bin gives D:\ followed by the folder constant. Conversions
        /// and the results file are placed under it.
        /// </summary>
        public static String application_direcory = Directory.GetDirectoryRoot(Environment.CurrentDirectory) + APPLICATION_FOLDER;

        /////////////////////////////////////////////////////////////////
        // Members
        /////////////////////////////////////////////////////////////////
        private bool m_form_close = false;
        /// <summary>
        /// Default number of verification retries; console mode overwrites it only when a ninth
        /// argument is given.
        /// </summary>
        public byte m_verification_retry_number = 2;

        // Form members
        private FormDebugWindow m_debug_window;
        private FormDevelopment m_form_development;
        private FormCommunication m_form_communication;


        // Application members
        private Communication m_communication;
        private Programmer m_programmer;
        private SoftwareVersionFileConverter.SoftwareVersionFileConverter m_software_version_file_converter;
        private List<String> m_software_version_file_name;
        /// <summary>
        /// True only while Software_version_file_name_update rebinds the combo box, so the
        /// SelectedIndexChanged handler ignores the events raised during that rebind.
        /// </summary>
        private bool m_software_version_file_name_rebinding = false;
        private String[] m_args; //console mode arguments
        private String burn_total_time;
        private DateTime burn_end_time;
        public DateTime burn_start_time;
        /// <summary>
        /// Holds a Result value cast to int. It is set to in_progress at construction and on each
        /// Start; the timer, the auto-close check and the CSV writer compare it with Result.Pass.
        /// </summary>
        public int m_result;
        public FormUserMessageType1 message_box;
        private bool m_console_mode;

        public int status_bar_percent;

        /// <summary>
        /// False until Load runs. While false, message boxes are skipped and display text is
        /// buffered in user_info_str instead of the rich text box.
        /// </summary>
        private bool send_text_to_user; // this is used to check if to user has a GUI to display
        public string user_info_str;
        public string user_error_str;

        public FormMain(String[] args = null)
        {
            InitializeComponent();

            // Enable the form to recieve drag and drop

            this.AllowDrop = true;
            this.DragEnter  += new DragEventHandler(this.FormMain_DragEnter);
            this.DragDrop += new DragEventHandler(this.FormMain_DragDrop);

            // Until a run sets a final result, the auto-close check in Form_controls_update cannot
            // fire.
            m_result = (int)Result.in_progress;
            m_args = args;
            status_bar_percent = -1;

            user_info_str = "";
            user_error_str = "";
            send_text_to_user = false;
        }

        private void FormMain_Load(object sender, EventArgs e)
        {
            send_text_to_user = true; // GUI is built
            // Load is the normal entry point for wiring, so every object that timer ticks and menu
            // clicks use exists once the window is shown.
            Start_programming();
            

        }


        public void Start_programming()
        {
            // Title, icon and colours are set here, so a caller that runs Start_programming itself
            // gets the same look as the Load path.
            this.Text    = Properties.Resources.SOFTWARE_VERSION_PROGRAMMER_TITLE + "  (Version " + GeneralFunctions.Get_application_version() + ")";
            this.Icon = Icon.ExtractAssociatedIcon(Application.ExecutablePath);
            this.BackColor = Color.FromArgb(255, 255, 255);

            message_box = new FormUserMessageType1(Properties.Resources.V_mouse_over, Properties.Resources.V_button);

            button_software_version_program_start.BackColor = Color.FromArgb(55, 55, 55);
            button_software_version_program_stop.BackColor = Color.FromArgb(55, 55, 55);
            progress_bar_programmer_static.BackColor = Color.FromArgb(246, 214, 0);
            progress_bar_programmer_status.BackColor = Color.FromArgb(55, 55, 55);
            // The status bar overlays the static bar and starts empty; Form_controls_update widens
            // it only while memory is being programmed.
            progress_bar_programmer_status.Width = 0;

            // Programmer debug output is switched off and saved on every start, whatever value the
            // settings file had.
            Properties.Settings.Default.programmer_debug_enable = false;
            Properties.Settings.Default.Save();

            m_debug_window = new FormDebugWindow();
            // The assignment inside the argument sets console mode: any non-empty argument array
            // counts as console mode, and a null or empty array does not.
            m_communication = new Communication(m_console_mode = (m_args != null) && (m_args.Length != 0)); //the console mode is determined by number of arguments
            m_communication.m_debug_window = m_debug_window;
            
            m_form_communication = new FormCommunication();
            m_form_communication.m_communication = m_communication;

            // The Programmer gets the same Communication and debug window, plus a back reference
            // to this form so it can call the display, time and result methods.
            m_programmer = new Programmer();
            m_programmer.m_communication = m_communication;
            m_programmer.m_debug_window = m_debug_window;
            m_programmer.m_form_main = this;

            m_form_development = new FormDevelopment();
            m_form_development.m_programmer = m_programmer;
            m_form_development.m_debug_window = m_debug_window;
            m_form_development.m_communication = m_communication;

            // Always five entries, one per stored setting, and empty settings stay as empty
            // strings. Software_version_file_name_update relies on this count when it writes
            // indexes 0 to 4 back to the settings.
            m_software_version_file_name = new List<string>() { Properties.Settings.Default.software_version_file_name_1,
                                                    Properties.Settings.Default.software_version_file_name_2,
                                                    Properties.Settings.Default.software_version_file_name_3,
                                                    Properties.Settings.Default.software_version_file_name_4,
                                                    Properties.Settings.Default.software_version_file_name_5 };

            // The combo box is bound to this list object, so later updates change the list in
            // place and then rebind it.
            combo_box_software_version_file_name.DataSource = m_software_version_file_name;

            // Runs after every object is wired, because in console mode it presses Start straight
            // away.
            Console_mode_args_initialize();
            // Makes sure the folder for .mot conversions exists. Creating a folder that already
            // exists does nothing.
            Directory.CreateDirectory(application_direcory + SOFTWARE_VERSIONS_PATH);
        }

        private void FormMain_FormClosing(object sender, FormClosingEventArgs e)
        {
            // The port is closed only if one was created, and the programmer is then told to stop
            // through its stop flag.
            if (m_communication.m_com_port != null) m_communication.m_com_port.Close();
            m_programmer.m_programmer_process_stop = true;
        }

        private void FormMain_DragEnter(object sender, DragEventArgs e)
        {
            // Determine if the dragged item is a file, is so select the copy icone
            if (e.Data.GetDataPresent(DataFormats.FileDrop))
                e.Effect = DragDropEffects.Copy;
        }

        private void FormMain_DragDrop(object sender, DragEventArgs e)
        {
            
            try
            {
                // Only the first dropped file is used; any others in the same drop are ignored.
                string[] FileList = (string[])e.Data.GetData(DataFormats.FileDrop);
                string file_dir = "";
                if (FileList.Length > 0)
                {
                    file_dir = FileList[0].ToString();
                    // The dropped path goes to the front of the recent list, and the settings that
                    // method changes are saved here.
                    Software_version_file_name_update(file_dir);
                    Properties.Settings.Default.Save();
                }
            }
            catch (Exception ex)
            {
                // Error 3 marks a drop failure. The exception text follows on the next line of the
                // message.
                message_box.Show_message_box(User_error_message(3, ex.Message),FormUserMessageType1.Message_type.MB_OK);
            }
        } // private void FormMain_DragDrop(object sender, DragEventArgs e)

        private void ToolStripMenuItem_debug_window_click(object sender, EventArgs e)
        {
            m_debug_window.Show();
            m_debug_window.Debug_Activate();
        }

        
        private void ToolStripMenuItem_communication_click(object sender, System.EventArgs e)
        {
            m_form_communication.ShowDialog();
        }

        private void ToolStripMenuItem_programmer_settings_click(object sender, System.EventArgs e)
        {
            FormProgrammerSettings form_prog_settings = new FormProgrammerSettings(m_programmer);
            form_prog_settings.ShowDialog();
        }

        private void programmerDebugToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Requre password
            String input_password = Microsoft.VisualBasic.Interaction.InputBox("Software Development Password", "Password Required",  "", -1, -1);

            // The development form opens only when the typed text matches. Cancelling the input
            // box returns an empty string, which does not match, so nothing happens.
            if (input_password.Equals("sw1"))
            {
                // Development mode is saved as on before the dialog opens, and nothing in this
                // method turns it off again.
                Properties.Settings.Default.development_mode = true;
                Properties.Settings.Default.Save();
                m_form_development.ShowDialog();
            }
        }

        /// <summary>
        /// Pass-through to the Programmer, so other classes holding only the form can read page
        /// counts.
        /// </summary>
        public UInt32 Get_total_pages_number()
        {
            return m_programmer.Get_total_pages_number();
        }

        public UInt32 Get_received_pages_number()
        {
            return m_programmer.Get_received_pages_number();
        }

        private void FormMain_timer_tick(object sender, EventArgs e)
        {
            // Every 300 ms tick refreshes all controls from the programmer's state; no other code
            // here pushes state into the controls.
            Form_controls_update();
        }

        private void Status_bar_update()
        {
            StringBuilder sb_status_bar = new StringBuilder();
            sb_status_bar.Clear();
            // Builds a line such as "Port: COM3  Baud Rate: 115200  Status: Connected" from the
            // saved settings and the live port state.
            sb_status_bar.Append("Port: " + Properties.Settings.Default.com_port_name + "  ");
            sb_status_bar.Append("Baud Rate: " + Properties.Settings.Default.com_port_baud_rate + "  ");

            sb_status_bar.Append("Status: ");
            // A port that was never created and a port that is closed both show as Disconnected.
            String com_port_status = "Disconnected";
            if (m_communication.m_com_port != null)
            {
                if (m_communication.m_com_port.IsOpen())
                    com_port_status = "Connected";
            }
            sb_status_bar.Append(com_port_status);
            // The two counters are redrawn on every tick, so the boxes follow the Programmer's
            // values as it raises them during a run.
            TextBoxVerifyFailNumber.Clear();
            TextBoxVerifyFailNumber.AppendText(m_programmer.m_verify_fail_number.ToString());
            TextBoxNumberOfRetries.Clear();
            TextBoxNumberOfRetries.AppendText(m_programmer.m_communication_fail_number.ToString());
            tool_strip_status_communication.Text = sb_status_bar.ToString();
            sb_status_bar.Clear();
            sb_status_bar.Append("Device Type: " + m_programmer.CPU_type_convert_value_to_string(Properties.Settings.Default.cpu_type));
            tool_strip_status_robot_cpu.Text = sb_status_bar.ToString();
        }

        public void User_information_clear()
        {
            // The buffer is cleared on whichever thread calls. The method then runs again on the
            // UI thread, which clears the buffer once more and then the box.
            user_info_str = "";

            if (rich_text_box_user_information.InvokeRequired)
            {
                Invoke(new MethodInvoker(User_information_clear));
            }
            else
                rich_text_box_user_information.Clear();
        }

        public void User_information_display(String str, Color font_color, bool new_line)
        {
            // The newline is added once here. The marshalled call passes false so the text does
            // not get a second newline.
            if (new_line)
                str = str + Environment.NewLine;

            if (!send_text_to_user)
            {
                // Before the GUI exists the colour is dropped and the text is only appended to
                // user_info_str.
                user_info_str += str;
            }
            else
            {
                if (rich_text_box_user_information.InvokeRequired)
                {
                    // Invoke blocks the worker thread until the UI thread has appended the text,
                    // which keeps messages in call order.
                    Invoke(new MethodInvoker(delegate { User_information_display(str, font_color, false); }));
                }
                else
                {
                    rich_text_box_user_information.SelectionColor = font_color;
                    rich_text_box_user_information.AppendText(str);
                    // Moving the caret to the end and scrolling keeps the newest line in view.
                    // Refresh repaints at once, even while a long run keeps the UI thread busy.
                    rich_text_box_user_information.SelectionStart = rich_text_box_user_information.Text.Length;
                    rich_text_box_user_information.ScrollToCaret();
                    rich_text_box_user_information.Refresh();

                    if (Properties.Settings.Default.programmer_debug_enable)
                    {
                        m_debug_window.Debug_window_write_line("User Display: " + str, false);
                    }
                }
            }

        } // public void User_information_display(String str)

        private void Form_controls_update()
        {
            if (m_programmer != null)
            {
                // Any state other than INIT counts as a running process, including the final
                // SUCCESS and FAIL states.
                bool programmer_process_active = (m_programmer.m_programmer_state != Programmer.Programmer_state_type.PROGRAMMER_STATE_INIT);

                if (!programmer_process_active)
                {
                    button_software_version_program_start.Enabled = true;
                    combo_box_software_version_file_name.Enabled = true;
                    button_open_file.Enabled = true;

                    // The menu is locked during a run, so communication and programmer settings
                    // cannot change while a device is being written.
                    MainMenuStripProgrammer.Enabled = true; //user is able to manage the G/K parameters , COMM parameters
                    if (m_result != (int)Result.in_progress)
                    {
                        // Auto-close needs an idle programmer, a result other than in_progress and
                        // the close flag, which only console argument 3 sets.
                        if (m_form_close)
                        {
                            // The timer is stopped first so no further tick can reach Close again.
                            // The one-second sleep blocks the UI thread before the form closes.
                            m_timer_form_main.Enabled = false;
                            System.Threading.Thread.Sleep(1000);
                            Close();
                        }
                    }
              
                }
                else
                {
                    button_software_version_program_start.Enabled = false;
                    combo_box_software_version_file_name.Enabled = false;
                    button_open_file.Enabled = false;

                    MainMenuStripProgrammer.Enabled = false;
                }

                if (programmer_process_active)
                    button_software_version_program_stop.Enabled = true;
                else
                    button_software_version_program_stop.Enabled = false;

               
            }

            switch (m_programmer.m_programmer_state)
            {
                case Programmer.Programmer_state_type.PROGRAMMER_STATE_ROBOT_MEMORY_PROGRAM:
                    // Scales the static bar's width by the percent. For example, 770 pixels at 45
                    // percent gives 770*45/100 = 346 pixels, rounded down by integer division.
                    progress_bar_programmer_status.Width = (progress_bar_programmer_static.Width * m_programmer.Programmer_state_progress()) / 100;
                    break;

                case Programmer.Programmer_state_type.PROGRAMMER_STATE_SUCCESS:
                    progress_bar_programmer_status.Width = 0;
                    break;

                case Programmer.Programmer_state_type.PROGRAMMER_STATE_FAIL:
                    // While the state stays FAIL, every tick clears the start, end and total time
                    // boxes.
                    Time_stats_initialize();
                    progress_bar_programmer_status.Width = 0;
                    break;

                default:
                    progress_bar_programmer_status.Width = 0;
                    break;

            } // switch (m_programmer.m_programmer_state)

            // Runs once per passing run: after the end time box is filled, the condition is false
            // on later ticks. The values shown come from Time_stats_calculate_total_time.
            if ((m_result == (int)Result.Pass) && (TextBoxEndTime.Text == String.Empty))
                Time_stats_set_total_time();

            // The status bar is only redrawn once the GUI is built.
            if (send_text_to_user) 
                Status_bar_update();

        } // private void Form_controls_update()

        private void button_software_version_program_start_Click(object sender, EventArgs e)
        {
            // A null sender means console mode pressed the button, so the menu and the information
            // group are hidden for that run.
            if (sender == null) //gui mode flag
            {
                MainMenuStripProgrammer.Visible = false;
                groupBoxProgrammingInformation.Visible = false;
            }

            GeneralFunctions.InstallUpdateSyncWithInfo(false);

            // Read here, so each run uses the local verify setting saved at that moment.
            s_memory_readback_verify_enable = Properties.Settings.Default.memory_readback_verify_enable_local;

            Time_stats_initialize();
            burn_start_time = DateTime.Now;
            TextBoxStartTime.Text = burn_start_time.ToString("HH:mm:ss");
            m_result = (int)Result.in_progress;
            // Both counters are reset before each run, so the boxes and the CSV line show counts
            // for this run only.
            m_programmer.m_verify_fail_number = 0;
            m_programmer.m_communication_fail_number = 0;
            Software_version_program_start();
        }

        public void Software_version_program_start()
        {
            try
            {
                bool check;
                bool ok_to_start_program = false;
                // Only the first recent-list entry, the one shown on top of the combo box, is
                // checked and programmed.
                if (m_software_version_file_name[0] != "")
                {
                    ok_to_start_program = true;
                }

                if (!ok_to_start_program)
                {
                    if (send_text_to_user) message_box.Show_message_box("Software Version is missing", FormUserMessageType1.Message_type.MB_OK);
                    user_error_str = "Software Version is missing";
                }

                // CPU types are checked by enum order: any stored value up to and including
                // MEMORY_K is accepted.
                check = false;
                if (((Programmer.CPU_type)Properties.Settings.Default.cpu_type) <= (Programmer.CPU_type.MEMORY_K))
                    check = true;

                // Both checks run on their own, so a missing file and a bad CPU type each show a
                // message. user_error_str keeps the last one.
                if (!check)
                {
                    if (send_text_to_user) message_box.Show_message_box("Robot CPU device type is invalid", FormUserMessageType1.Message_type.MB_OK);
                    user_error_str = "Robot CPU device type is invalid";
                }

                if ((ok_to_start_program) && (check))
                {
                    // Setting this flag is the only thing that starts programming; the Programmer
                    // acts on it.
                    m_programmer.m_programmer_process_start = true;
                }

            }
            catch (Exception)
            { }
        }

        public String Software_version_analyze(String file_name)
        {
            String return_file = null;

            try
            {
                string file_extension = Path.GetExtension(file_name);
                // A file that does not exist returns null without any message.
                if (!File.Exists(file_name)) return null;

                switch (file_extension.ToLower())
                {
                    // .robomo files are used as they are; the extension test is case-insensitive
                    // because of ToLower.
                    case ".robomo":
                        return_file = file_name;
                        break;

                    case ".mot":
                        m_software_version_file_converter = new SoftwareVersionFileConverter.SoftwareVersionFileConverter();

                        // The converted file goes into the software versions folder with the
                        // extension swapped. For example, C:\in\fw.mot becomes that folder plus
                        // fw.robomo, and an older conversion with the same name is written over.
                        return_file = application_direcory + SOFTWARE_VERSIONS_PATH + Path.GetFileName(file_name).Replace(file_extension, ".robomo");
                        m_software_version_file_converter.ConvertMotToTxt(file_name, return_file);
                        break;

                    // Any other extension returns null, and no message is shown.
                    default:
                        break;
                }

            }
            catch (Exception ee)
            {
                // Conversion or file errors also return null, with error 2 shown and stored.
                return_file = null;
                if (send_text_to_user) message_box.Show_message_box(User_error_message(2, ee.Message), FormUserMessageType1.Message_type.MB_OK);
                user_error_str =  User_error_message(2, ee.Message);
            }
            return return_file;

        } // public String Software_version_analyze(String file_name)

        private void Software_version_file_name_update(String file_name)
        {
            if (m_software_version_file_name == null)
                return;

            // With several equal entries, for example empty settings, only the last one is
            // removed, so duplicates can stay in the list.
            if (m_software_version_file_name.Contains(file_name))
                m_software_version_file_name.RemoveAt(m_software_version_file_name.LastIndexOf(file_name));

            // Keeps the list newest first and five long. For example, [A,B,C,D,E] with C gives
            // [C,A,B,D,E], and a new F gives [F,A,B,C,D].
            m_software_version_file_name.Insert(0, file_name);
            if (m_software_version_file_name.Count > 5)
                m_software_version_file_name.RemoveRange(5, (m_software_version_file_name.Count - 5));

            // The same list instance is rebound, so DataSource is cleared first; otherwise the
            // combo box does not show the new order. Mono raises SelectedIndexChanged while it is
            // rebound, and that handler must not call back here. Mono also keeps the list's last
            // position, so the box is put back on the first entry, the file that Start programs.
            m_software_version_file_name_rebinding = true;
            combo_box_software_version_file_name.DataSource = null;
            combo_box_software_version_file_name.DataSource = m_software_version_file_name;
            combo_box_software_version_file_name.SelectedIndex = 0;
            m_software_version_file_name_rebinding = false;

            // The settings are only updated here. Each caller calls Save afterwards, so console
            // mode can leave them unsaved if a later argument fails.
            Properties.Settings.Default.software_version_file_name_1 = m_software_version_file_name[0];
            Properties.Settings.Default.software_version_file_name_2 = m_software_version_file_name[1];
            Properties.Settings.Default.software_version_file_name_3 = m_software_version_file_name[2];
            Properties.Settings.Default.software_version_file_name_4 = m_software_version_file_name[3];
            Properties.Settings.Default.software_version_file_name_5 = m_software_version_file_name[4];

        }

        private void button_software_version_program_stop_Click(object sender, EventArgs e)
        {
            // The port is disconnected before the stop flag is set, so the running process loses
            // its link at once and then sees the stop request.
            m_communication.Com_port_disconnect();
            Time_stats_initialize();

            m_programmer.m_programmer_process_stop = true;

            User_information_display("User Action:\tProcess Stopped By The User", Color.Black, true);
        }

        private void button_open_file_Click(object sender, EventArgs e)
        {
            OpenFileDialog open_file_dialog = new OpenFileDialog();

            // Opens the dialog at the most recent file's path. RestoreDirectory puts the process
            // current directory back after the dialog closes.
            open_file_dialog.InitialDirectory = Properties.Settings.Default.software_version_file_name_1;
            open_file_dialog.Filter = "Robot Files(*.robomo;*.mot)|*.robomo;*.mot|All files (*.*)|*.*";
            open_file_dialog.FilterIndex = 1;
            open_file_dialog.RestoreDirectory = true;
            open_file_dialog.Multiselect = false;

            if (open_file_dialog.ShowDialog() == DialogResult.OK)
            {
                try
                {
                    String file_dir = open_file_dialog.FileName;
                    // The chosen file becomes the first recent entry, and the updated settings are
                    // saved right away.
                    Software_version_file_name_update(file_dir);
                    Properties.Settings.Default.Save();
                }
                catch (Exception ex)
                {
                    // Error 1 marks a failure from the open-file path.
                    message_box.Show_message_box(User_error_message(1, ex.Message), FormUserMessageType1.Message_type.MB_OK);
                }
            }
        }

        private String User_error_message(short error_number, String message = null)
        {
            StringBuilder this_message = new StringBuilder();
            // Builds, for example, "Error 2" followed by a newline and then the message. With a
            // null message only the first line is returned.
            this_message.Append("Error " + Convert.ToString(error_number) + Environment.NewLine);

            if (message != null)
                this_message.Append(message);

            return this_message.ToString();
        }

        private void combo_box_software_version_file_name_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (m_software_version_file_name_rebinding)
                return;

            // Choosing any entry moves it to the front of the list, because Start only programs
            // entry 0.
            String file_name_temp = combo_box_software_version_file_name.Text;

            if (file_name_temp != "")
                Software_version_file_name_update(combo_box_software_version_file_name.Text);

            // The settings are saved even when the text is empty and nothing was changed.
            Properties.Settings.Default.Save();
        }

        public void Time_stats_set_total_time()
        {
            // If Time_stats_calculate_total_time has not run yet, the end time shows the default
            // DateTime as 00:00:00.
            TextBoxEndTime.Text = burn_end_time.ToString("HH:mm:ss");
            TextBoxTotalTime.Clear();
            // The disposed check stops an append to a box that is already gone when this runs late
            // in a closing form.
            if ((burn_total_time != null) && (!TextBoxTotalTime.IsDisposed))
                TextBoxTotalTime.AppendText(burn_total_time);
        }

        public void Time_stats_calculate_total_time()
        {
            // The total is measured from burn_start_time, which the Start click sets. For example,
            // a start at 10:00:00 and an end at 10:01:05.5 gives "65.50 Sec".
            burn_end_time = DateTime.Now;
            TimeSpan time_span = burn_end_time.Subtract(burn_start_time);
            burn_total_time = String.Format("{0} Sec", time_span.TotalSeconds.ToString("N2"));
        }

        public void Time_stats_initialize()
        {
            // Clears only the displayed boxes; the stored start and end times stay as they are.
            TextBoxStartTime.Clear();
            TextBoxEndTime.Clear();
            TextBoxTotalTime.Clear();
        }

        public void Console_mode_args_initialize()
        {
            try
            {
                // Not console mode
                if (!m_console_mode)
                {
                  return;    
                }

                // Check to Verify that the arguments are corrects
                if (m_args.Length < 8)                  
                {
                    // Eight arguments are required. In order they are: verify flag, file, port
                    // name, close flag, communication type, baud rate, CPU type and speed fix. The
                    // ninth, retry count, is optional.
                    throw new Exception("Not enough arguments");
                }

                // The file is added before any conversion runs, so a bad later argument still
                // leaves it in the list, but unsaved.
                Software_version_file_name_update(m_args[1]);
                m_form_close = Convert.ToBoolean(m_args[3]);
                short cpu_type = Convert.ToInt16(m_args[6]);
                int speed_fix = Convert.ToInt32(m_args[7]);

                Properties.Settings.Default.memory_readback_verify_enable_local = Convert.ToBoolean(m_args[0]);
                Properties.Settings.Default.com_port_name = m_args[2];
                Properties.Settings.Default.com_port_baud_rate = m_args[5];
                Properties.Settings.Default.communication_type = m_args[4];
                Properties.Settings.Default.communication_speed_fix_local = speed_fix;
                Properties.Settings.Default.cpu_type = cpu_type;

                if (m_args.Length >= 9)
                {
                    // Convert.ToByte throws when the value is outside 0 to 255, which lands in the
                    // catch below.
                    m_verification_retry_number = Convert.ToByte(m_args[8]);
                }
                // Everything is saved before Start, because the start path and the Programmer read
                // these values from the settings.
                Properties.Settings.Default.Save();


               
                // Start the programmer
                button_software_version_program_start_Click(null, null);

            }
            catch (Exception ee)
            {
                if (send_text_to_user) message_box.Show_message_box(String.Format("Error trying to run Console Mode: {0}", ee.Message), FormUserMessageType1.Message_type.MB_OK);
                // Any parse or count failure stops console mode before Start, and the text is kept
                // for a caller without a window.
                user_error_str = String.Format("Error trying to run Console Mode: {0}", ee.Message);
            }
 
        }

        // This function appends the programming result into a csv file
        public void Write_programming_result()
        {
            // Files directory
            String files_folder = String.Format(@"{0}\Files", application_direcory);
            // Create the full path of the file
            String file = String.Format(@"{0}\Results.csv", files_folder);

            // Sets the end time and total string first; the CSV line and the timer's total-time
            // display both read them.
            Time_stats_calculate_total_time();

            try
            {
                //Create files directory
                if (!File.Exists(file))
                {
                    // The header row is written only when the file is first created, so later runs
                    // add lines under it.
                    Directory.CreateDirectory(files_folder);
                    File.AppendAllText(file, String.Format("{0}{1}", "Date,PC Name,Baudrate,Speed Fix,Result,Process Total Time,Verify Fail Number,Communication Retries", Environment.NewLine), Encoding.UTF8);
                }

                //Write the result line
                String line = String.Format("{0},{1},{2},{3},{4},{5},{6},{7}{8}", DateTime.Now, Environment.MachineName, Properties.Settings.Default.com_port_baud_rate,
                                                                                    Properties.Settings.Default.communication_speed_fix_local, m_result == (int)Result.Pass ? "Pass" : "Fail",
                                                                                    burn_total_time, m_programmer.m_verify_fail_number, m_programmer.m_communication_fail_number, Environment.NewLine);
                // Any result other than Pass is written as Fail, including a run still marked
                // in_progress.
                File.AppendAllText(file, line, Encoding.UTF8);
            }
            catch (Exception e)
            {
                // Write failures are reported to the user and stored. They are not rethrown, so
                // the caller's run continues.
                if (send_text_to_user) message_box.Show_message_box(e.Message, FormUserMessageType1.Message_type.MB_OK);
                user_error_str = e.Message;
            }
        }

    }
}
