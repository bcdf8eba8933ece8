/*
 * Builds a fixed-size modal dialog that is centred on the screen and holds one message label and
 * an OK button whose image changes while the mouse is over it. The constructor lays out the
 * controls once. Each Show_message_box call then sets the title and the text, and blocks the
 * caller until the button closes the dialog.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Global_Files
{
    /// <summary>
    /// A small modal message box: the text and an OK button that shows the button image, and the
    /// mouse-over image while the mouse is on it.
    /// </summary>
    public class FormUserMessageType1 : Form
    {
        /// <summary>
        /// Only ERROR changes the window title, to "Error"; MB_OK gives the title "Message".
        /// </summary>
        public enum Message_type
        {
            MB_OK,
            ERROR
        }

        private Label m_label_message = new Label();
        private Button m_button_ok = new Button();

        public FormUserMessageType1(Image mouse_over_image, Image button_image)
        {
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterScreen;
            MaximizeBox = false;
            MinimizeBox = false;
            ClientSize = new Size(360, 150);
            BackColor = Color.White;

            m_label_message.SetBounds(12, 12, 336, 80);
            m_label_message.TextAlign = ContentAlignment.MiddleCenter;

            m_button_ok.SetBounds(150, 100, 60, 40);
            m_button_ok.Text = "OK";
            m_button_ok.Image = button_image;
            // Giving the button a DialogResult makes a click close the modal dialog with OK.
            // Setting it as AcceptButton below lets the Enter key do the same.
            m_button_ok.DialogResult = DialogResult.OK;
            // The two handlers capture both images passed in: entering the button shows
            // mouse_over_image, and leaving it restores button_image.
            m_button_ok.MouseEnter += delegate { m_button_ok.Image = mouse_over_image; };
            m_button_ok.MouseLeave += delegate { m_button_ok.Image = button_image; };

            Controls.Add(m_label_message);
            Controls.Add(m_button_ok);
            AcceptButton = m_button_ok;
        }

        public void Show_message_box(string message, Message_type message_type)
        {
            Text = (message_type == Message_type.ERROR) ? "Error" : "Message";
            m_label_message.Text = message;
            // ShowDialog blocks until the dialog closes and only hides the form, so the same
            // instance can be shown again with a new message.
            ShowDialog();
        }
    }
}
