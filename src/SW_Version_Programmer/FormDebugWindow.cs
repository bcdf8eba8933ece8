using System;
using System.Windows.Forms;
using System.Threading;
using System.Diagnostics;
using System.IO;
using System.Text;

namespace SW_Version_Programmer
{
    public partial class FormDebugWindow : Form
    {
        private bool m_debug_window_active = false;

        private string m_debug_window_file_folder_path;
        /// <summary>
        /// Fixed once per form instance, so every message of the run goes into one file named with
        /// the format dd_MM_yyyy_HH_mm_ss.
        /// </summary>
        private string m_debug_window_file_date_time = DateTime.Now.ToString("dd_MM_yyyy_HH_mm_ss");

        /// <summary>
        /// Serializes writers from any thread so each message reaches the log file whole and in
        /// order. The thread that waits on it must also release it.
        /// </summary>
        private Mutex m_mutex_debug_window_write = new Mutex();

        public FormDebugWindow()
        {
            InitializeComponent();
            // Set here rather than at Load, so lines written before the window is first shown
            // reach the log folder too. application_direcory must end with a path separator,
            // because the subfolder is joined by plain concatenation.
            m_debug_window_file_folder_path = FormMain.application_direcory + @"Debug Window\Log Filess\";
            // Does nothing if the folder already exists.
            Directory.CreateDirectory(m_debug_window_file_folder_path);
        }

        private void FormDebugWindow_Load(object sender, EventArgs e)
        {
            // Start is checked while display is on; Start, Stop and Debug_Activate set its checked
            // state so it matches m_debug_window_active.
            ToolStripButtonStart.CheckOnClick = true;
        }

        public void Debug_window_write_line(string str, bool new_line)
        {
            {
                m_mutex_debug_window_write.WaitOne();
                StringBuilder sb = new StringBuilder();
                sb.Append(DateTime.Now.ToString("(dd.MM.yyyy HH:mm:ss.fff)"));
                sb.Append(": ");
                sb.Append(str);
                if (new_line)
                {
                    sb.AppendLine();
                }

                string debug_window_output = sb.ToString();
                // The log file always gets the message, even when live display is stopped.
                Debug_window_write_to_file(debug_window_output);
                m_mutex_debug_window_write.ReleaseMutex();
                // Shown after the mutex is released, as a worker thread waits here for the UI
                // thread, which may itself be waiting on the mutex to write a line of its own.
                AppendText(debug_window_output);
            }
        }

        void AppendText(string text)
        {
            if (m_debug_window_active)
            {
                if (TextBoxDebugWindow.InvokeRequired)
                {
                    // Invoke is synchronous, so the calling thread waits until the UI thread has
                    // shown the text.
                    TextBoxDebugWindow.Invoke(new Action<string>(AppendText), new object[] { text });
                }
                else
                    TextBoxDebugWindow.AppendText(text);
            }
        }

        private void ToolStripButtonStop_Click(object sender, EventArgs e)
        {
            ToolStripButtonStart.Checked = false;
            m_debug_window_active = false;
        }

        private void ToolStripButtonStart_Click(object sender, EventArgs e)
        {
            // CheckOnClick unchecks a Start that was already checked; display stays on, so it is
            // checked again.
            ToolStripButtonStart.Checked = true;
            m_debug_window_active = true;
        }

        private void ToolStripButtonClear_Click(object sender, EventArgs e)
        {
            TextBoxDebugWindow.Clear();
        }

        private void ToolStripButtonOpen_Click(object sender, EventArgs e)
        {
            string str_file_name = "";
            OpenFileDialog openFileDialog = new OpenFileDialog();

            openFileDialog.Title = "Open";
            openFileDialog.Filter = "txt files (*.txt)|*.txt|All files (*.*)|*.*";
            openFileDialog.FilterIndex = 1;
            openFileDialog.InitialDirectory = m_debug_window_file_folder_path;

            if (openFileDialog.ShowDialog() == DialogResult.OK)
            {
                str_file_name = openFileDialog.FileName;
                // Mono's shell execute does not hand a document to the desktop's opener, so on
                // Unix the file goes to xdg-open directly, with '/' separators, as the program's
                // own backslash paths are translated only for Mono's file calls.
                if (Environment.OSVersion.Platform == PlatformID.Unix)
                    Process.Start("xdg-open", "\"" + str_file_name.Replace('\\', '/') + "\"");
                else
                    Process.Start(str_file_name);
            }
        }

        private void ToolStripButtonSave_Click(object sender, EventArgs e)
        {
            string str_file_name = "";
            SaveFileDialog saveFileDialog = new SaveFileDialog();

            saveFileDialog.Title = "Save";
            saveFileDialog.Filter = "txt files (*.txt)|*.txt|All files (*.*)|*.*";
            saveFileDialog.FilterIndex = 1;
            saveFileDialog.InitialDirectory = m_debug_window_file_folder_path;

            // Any result other than Cancel saves the text.
            if (saveFileDialog.ShowDialog() != DialogResult.Cancel)
            {
                str_file_name = saveFileDialog.FileName;
                try
                {
                    File.WriteAllText(str_file_name, TextBoxDebugWindow.Text);
                }
                catch (Exception ex)
                {
                    MessageBox.Show("Exception trying to save to a file: \r\n" + ex.Message,
                                    "Save File Exception",
                                    MessageBoxButtons.OK,
                                    MessageBoxIcon.Error);
                }                
            }
        }

        private void Debug_window_write_to_file(string str)
        {
            {
                StringBuilder sb = new StringBuilder();
                sb.Append(m_debug_window_file_folder_path);
                sb.Append("Debug Window_");
                sb.Append(m_debug_window_file_date_time);
                sb.Append(".txt");
                string str_file = sb.ToString();

                Write_file(str_file, str);
            }
        }

        private void Write_file(string file_name, string str_to_write)
        {
            StreamWriter streamWriter = null;
            try
            {
                if (!File.Exists(file_name))
                    streamWriter = File.CreateText(file_name);
                else
                    streamWriter = File.AppendText(file_name);

                // The file is opened and closed for each message, so it can be read while the tool
                // runs.
                streamWriter.Write(str_to_write);

                streamWriter.Flush();
                streamWriter.Close();
                streamWriter.Dispose();
            }
            catch (Exception ex)
            {
                MessageBox.Show("Exception trying to write to a file: \r\n" + ex.Message,
                                "Write File Exception",
                                MessageBoxButtons.OK,
                                MessageBoxIcon.Error);
            }
            finally
            {
                // Closes the file also when a write or flush failed.
                if (streamWriter != null)
                    streamWriter.Dispose();
            }
        }

        private void FormDebugWindow_FormClosing(object sender, FormClosingEventArgs e)
        {
            m_debug_window_active = false;

            Hide();
            // Cancelling the close and hiding keeps this form instance alive, so later writes and
            // Debug_Activate still reach it; live display is switched off while hidden.
            e.Cancel = true;
        }

        public void Debug_Activate()
        {
            m_debug_window_active = true;
            ToolStripButtonStart.Checked = true;

            Activate();
        }
    }
}
