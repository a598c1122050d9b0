/*
 * Stand-in for the outside library Xheo.Licensing (a licensing library): its activation dialog. It
 * asks for a serial number, but there is no licence server to send it to, so every activation is
 * refused and the dialog never closes with DialogResult.OK.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Xheo.Licensing
{
    public class ActivationForm : Form
    {
        private TextBox serialBox;
        private Label messageLabel;

        public ActivationForm()
        {
            Text = "Activation";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            MaximizeBox = false;
            MinimizeBox = false;
            ClientSize = new Size(320, 120);

            Label serialLabel = new Label();
            serialLabel.Text = "Serial number:";
            serialLabel.SetBounds(10, 12, 100, 20);
            serialBox = new TextBox();
            serialBox.SetBounds(110, 10, 200, 20);
            messageLabel = new Label();
            messageLabel.SetBounds(10, 40, 300, 36);
            Button activateButton = new Button();
            activateButton.Text = "Activate";
            activateButton.SetBounds(150, 85, 75, 25);
            activateButton.Click += new EventHandler(OnActivateClick);
            Button cancelButton = new Button();
            cancelButton.Text = "Cancel";
            cancelButton.SetBounds(235, 85, 75, 25);
            cancelButton.DialogResult = DialogResult.Cancel;
            CancelButton = cancelButton;
            Controls.AddRange(new Control[] { serialLabel, serialBox, messageLabel, activateButton, cancelButton });
        }

        private void OnActivateClick(object sender, EventArgs e)
        {
            // No licence server is reachable from the stand-in: the activation is refused.
            messageLabel.Text = "Activation refused: the licence server could not be reached.";
        }
    }
}
