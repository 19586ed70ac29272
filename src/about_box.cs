/*
 * Builds a fixed-size dialog that shows the given title in its caption bar, and the given text
 * centered in a label that fills the whole window.
 */
using System.Drawing;
using System.Windows.Forms;

namespace datalogger
{
    /// <summary>
    /// About: the program's name and its maker.
    /// </summary>
    public class about_box : Form
    {
        public about_box(string title, string text)
        {
            Label label_about = new Label();
            label_about.Text = text;
            label_about.TextAlign = ContentAlignment.MiddleCenter;
            // Fill docking keeps the label the same size as the 280x120 client area, so the
            // centered text sits in the middle of the dialog.
            label_about.Dock = DockStyle.Fill;
            base.Controls.Add(label_about);
            base.ClientSize = new Size(280, 120);
            base.FormBorderStyle = FormBorderStyle.FixedDialog;
            base.MaximizeBox = false;
            base.MinimizeBox = false;
            base.StartPosition = FormStartPosition.CenterParent;
            this.BackColor = Color.White;
            this.Text = title;
        }
    }
}
