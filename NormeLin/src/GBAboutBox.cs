/*
 * Holds the About dialog: the product name and version of the program's assembly, read from its
 * attributes, and a button that closes it.
 */
namespace GBAboutBox
{
    using System;
    using System.Drawing;
    using System.Reflection;
    using System.Windows.Forms;

    /// <summary>
    /// Shows the About dialog: the constructor reads the product name and version from the
    /// attributes of the assembly containing this class, builds two labels and one OK button at
    /// fixed pixel positions, and needs no handlers, because the button's DialogResult closes the
    /// dialog when it is shown modally.
    /// </summary>
    public class AboutBox : Form
    {
        private Label labelProduct;
        private Label labelVersion;
        private Button okButton;

        public AboutBox()
        {
            Assembly assembly = typeof(AboutBox).Assembly;
            // Without an AssemblyProduct attribute the assembly's name stands for the product.
            object[] attributes = assembly.GetCustomAttributes(typeof(AssemblyProductAttribute), false);
            string product = attributes.Length > 0 ? ((AssemblyProductAttribute)attributes[0]).Product : assembly.GetName().Name;

            this.labelProduct = new Label();
            this.labelVersion = new Label();
            this.okButton = new Button();
            this.labelProduct.Location = new Point(16, 16);
            this.labelProduct.Size = new Size(256, 20);
            this.labelProduct.Font = new Font(this.Font, FontStyle.Bold);
            this.labelProduct.Text = product;
            this.labelVersion.Location = new Point(16, 40);
            this.labelVersion.Size = new Size(256, 20);
            this.labelVersion.Text = assembly.GetName().Version.ToString();
            this.okButton.Location = new Point(200, 72);
            this.okButton.Size = new Size(72, 24);
            // The caption is the enum member's name, OK.
            this.okButton.Text = DialogResult.OK.ToString();
            this.okButton.DialogResult = DialogResult.OK;
            this.ClientSize = new Size(288, 108);
            this.Controls.Add(this.labelProduct);
            this.Controls.Add(this.labelVersion);
            this.Controls.Add(this.okButton);
            // Enter and Escape both press the same button, so either one closes the dialog with
            // the result OK.
            this.AcceptButton = this.okButton;
            this.CancelButton = this.okButton;
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.ShowInTaskbar = false;
            // CenterParent centres the dialog on its owner when it is opened with ShowDialog.
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = product;
        }
    }
}
