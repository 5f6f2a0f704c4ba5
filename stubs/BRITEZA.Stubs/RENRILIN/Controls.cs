// Stand-in for the host framework's dialog base (BRITEZA.RENRILIN.Controls.FrmDialogBase): a
// borderless window that draws its own 24-pixel caption with the title and a close button.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace BRITEZA.RENRILIN.Controls
{
    public class FrmDialogBase : Form
    {
        const int CaptionHeight = 24;
        readonly Label close = new Label { Text = "×", Size = new Size(CaptionHeight, CaptionHeight), TextAlign = ContentAlignment.MiddleCenter, ForeColor = Color.White, BackColor = Color.Transparent };

        public FrmDialogBase()
        {
            FormBorderStyle = FormBorderStyle.None;
            ShowInTaskbar = false;
            close.Click += (sender, e) => Close();
            Controls.Add(close);
        }

        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);
            close.Location = new Point(ClientSize.Width - CaptionHeight, 0);
            Invalidate();
        }

        protected override void OnTextChanged(EventArgs e)
        {
            base.OnTextChanged(e);
            Invalidate();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            e.Graphics.FillRectangle(Brushes.SteelBlue, 0, 0, ClientSize.Width, CaptionHeight);
            TextRenderer.DrawText(e.Graphics, Text, Font, new Rectangle(6, 0, ClientSize.Width - CaptionHeight - 6, CaptionHeight), Color.White, TextFormatFlags.VerticalCenter | TextFormatFlags.Left);
        }
    }
}
