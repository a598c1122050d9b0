/*
 * Holds the camera choice dialog that the main window shows when more than one camera is
 * connected. It lists the connected cameras by name with the first one selected; OK leaves the
 * chosen index in the CameraController, where the main window reads it, and Cancel leaves the
 * controller unchanged.
 */
namespace GBCamera
{
    using System;
    using System.Drawing;
    using System.Windows.Forms;

    public class SetupForm : Form
    {
        private CameraController camera;
        private ListBox listCameras;
        private Button okButton;
        private Button cancelButton;

        public SetupForm(CameraController camera)
        {
            this.camera = camera;
            this.listCameras = new ListBox();
            this.okButton = new Button();
            this.cancelButton = new Button();
            this.listCameras.Location = new Point(8, 8);
            this.listCameras.Size = new Size(272, 108);
            this.okButton.Location = new Point(128, 124);
            this.okButton.Size = new Size(72, 24);
            this.okButton.Text = DialogResult.OK.ToString();
            this.okButton.DialogResult = DialogResult.OK;
            this.okButton.Click += new EventHandler(this.okButton_Click);
            this.cancelButton.Location = new Point(208, 124);
            this.cancelButton.Size = new Size(72, 24);
            this.cancelButton.Text = DialogResult.Cancel.ToString();
            this.cancelButton.DialogResult = DialogResult.Cancel;
            this.ClientSize = new Size(288, 156);
            this.Controls.Add(this.listCameras);
            this.Controls.Add(this.okButton);
            this.Controls.Add(this.cancelButton);
            this.AcceptButton = this.okButton;
            this.CancelButton = this.cancelButton;
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Load += new EventHandler(this.SetupForm_Load);
        }

        /// <summary>
        /// The list is filled when the dialog opens, so it shows the cameras connected then.
        /// </summary>
        private void SetupForm_Load(object sender, EventArgs e)
        {
            this.listCameras.Items.Clear();
            for (int i = 0; i < this.camera.GetDeviceCount(); i++)
                this.listCameras.Items.Add(this.camera.GetCamera(i));
            if (this.listCameras.Items.Count > 0)
                this.listCameras.SelectedIndex = 0;
        }

        private void okButton_Click(object sender, EventArgs e)
        {
            this.camera.SetPendingIndex(this.listCameras.SelectedIndex);
        }
    }
}
