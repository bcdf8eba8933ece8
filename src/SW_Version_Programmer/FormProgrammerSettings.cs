/*
 * Lets the user edit two programmer settings, debug output and CPU type, and keep them in the
 * application settings. The constructor keeps the given programmer and fills the CPU list. Load
 * copies the stored values into the controls, and OK copies them back and saves. The default
 * button resets settings through the programmer after a confirmation.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

namespace SW_Version_Programmer
{
    public partial class FormProgrammerSettings : Form
    {
        private Programmer m_programmer;

        public FormProgrammerSettings(Programmer programmer)
        {
            m_programmer = programmer;
            // This call is required by the Windows Form Designer.
            InitializeComponent();
            // Runs after InitializeComponent, which creates the combo box; the item order fixes
            // the stored index, so the first name is cpu_type 0 and the second is 1.
            combo_box_cpu_type.Items.AddRange(new object[] { SW_Version_Programmer.Properties.Resources.CPU_TYPE_1_NAME,
                                                             SW_Version_Programmer.Properties.Resources.CPU_TYPE_2_NAME});
        }

        private void FormProgrammerSettings_Load(System.Object sender, System.EventArgs e)
        {
            check_box_programmer_debug_enable.Checked = SW_Version_Programmer.Properties.Settings.Default.programmer_debug_enable;
            // A stored cpu_type that is no entry of the list (console mode stores it unchecked)
            // chooses no type, as -1 does.
            short cpu_type = SW_Version_Programmer.Properties.Settings.Default.cpu_type;
            combo_box_cpu_type.SelectedIndex = (cpu_type >= 0 && cpu_type < combo_box_cpu_type.Items.Count) ? cpu_type : -1;
        }

        private void button_settings_default_Click(System.Object sender, System.EventArgs e)
        {
            if (MessageBox.Show("Are you sure you want to set all settings back to default?", "Message", MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk) == DialogResult.Yes)
            {
                // The form closes without saving its controls, so the reset values are not
                // overwritten.
                this.m_programmer.Programmer_settings_set_default();
                this.Close();
            }
        }

        private void button_ok_Click(System.Object sender, System.EventArgs e)
        {
            SW_Version_Programmer.Properties.Settings.Default.programmer_debug_enable = check_box_programmer_debug_enable.Checked;
            // With nothing selected, SelectedIndex is -1 and -1 is stored; Load turns it back into
            // no selection.
            SW_Version_Programmer.Properties.Settings.Default.cpu_type = (short)combo_box_cpu_type.SelectedIndex;
            SW_Version_Programmer.Properties.Settings.Default.Save();
        }

    }
}
