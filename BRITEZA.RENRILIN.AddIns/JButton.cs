using System.Drawing;
using System.Windows.Forms;

namespace BRITEZA.RENRILIN.AddIns
{
    /// <summary>
    /// Label used as a toggle menu entry. Checked selects black/bold or blue/regular styling,
    /// applied on every invalidation.
    /// </summary>
    public class JButton : Label
    {
        /// <summary>
        /// 设置Label是否选中
        /// </summary>
        private bool chk = false;
        // Setting Font invalidates again; on Mono that would re-enter OnInvalidated without end.
        private bool styling = false;
        // The font this label made for its state, released when the next one replaces it.
        private Font stateFont = null;
        public bool Checked
        {
            get { return chk; }
            set
            {
                chk = value;
                // Invalidate makes OnInvalidated run, which applies the style for the new state.
                this.Invalidate();
            }
        }
        /// <summary>
        /// 重绘无效的时候...选中与未选中的效果
        /// </summary>
        /// <param name="e"></param>
        protected override void OnInvalidated(InvalidateEventArgs e)
        {
            base.OnInvalidated(e);
            if (styling) return;
            styling = true;
            if (chk)
            {
                BackColor = Color.Black;
                ForeColor = Color.WhiteSmoke;
                Font = new Font(Font, FontStyle.Bold);
            }
            else
            {
                BackColor = Color.FromArgb(86, 136, 190);
                // The hex text parses to the packed int 0xFBB102 (R=0xFB, G=0xB1, B=0x02), made opaque.
                ForeColor =Color.FromArgb(255, Color.FromArgb(int.Parse("fbb102", System.Globalization.NumberStyles.HexNumber)));
                Font = new Font(Font, FontStyle.Regular);
            }
            if (stateFont != null)
                stateFont.Dispose();
            stateFont = Font;
            styling = false;
        }

        /// <summary>
        /// 绘制边框作为背景
        /// </summary>
        /// <param name="e"></param>
        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            // Only the right edge is drawn, as a 1-pixel white solid line. The other edges have
            // width 0 and style None. It is drawn after base.OnPaint so it sits on top.
            ControlPaint.DrawBorder(e.Graphics, this.ClientRectangle, Color.Transparent, 0, ButtonBorderStyle.None, Color.Transparent, 0, ButtonBorderStyle.None, Color.White, 1, ButtonBorderStyle.Solid, Color.Transparent, 0, ButtonBorderStyle.None);
        }
        /// <summary>
        /// 设置鼠标移入后的样式
        /// </summary>
        /// <param name="e"></param>
        protected override void OnMouseEnter(System.EventArgs e)
        {
            base.OnMouseEnter(e);
            // The hand cursor marks the label as clickable. OnMouseLeave restores the default.
            this.Cursor = Cursors.Hand;
        }
        /// <summary>
        /// 设置鼠标移出之后的样式
        /// </summary>
        /// <param name="e"></param>
        protected override void OnMouseLeave(System.EventArgs e)
        {
            base.OnMouseLeave(e);
            this.Cursor = Cursors.Default;
        }
    }
}
