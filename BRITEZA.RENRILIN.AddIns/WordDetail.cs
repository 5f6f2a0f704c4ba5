/*
 * Shows a ZJFlowItem's eight counts as a table: a bordered grid with buy counts in the top half
 * and sell counts in the bottom. Each row carries a color swatch, a label, the raw count and its
 * percentage of that side's total. Painting draws the grid lines first and the text over them.
 * Setting Item or resizing invalidates the control, so the table is redrawn from the current item
 * and size. Swatches use the same ZJFlow.bcolors and ZJFlow.scolors index for each field as
 * PieGragh, so rows match that control's slices.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace BRITEZA.RENRILIN.AddIns
{
public class WordDetail:UserControl
{
    #region Component Designer generated code
    private System.ComponentModel.IContainer components = null;

    #endregion
    ZJFlowItem item;

    public WordDetail()
    {
        InitializeComponent();
        this.DoubleBuffered = true;
    }

    /// <summary> 
    /// Clean resources that are being used.
    /// </summary>
    protected override void Dispose( bool disposing )
    {
        if( disposing && components != null )
        {
            components.Dispose();
        }
        base.Dispose( disposing );
    }
    /// <summary>
    /// Outer border plus a 20-pixel left column and a right area, each split at Height/2. This
    /// gives a narrow label cell and a wide data cell for each half.
    /// </summary>
    void DrawLine(Graphics g)
    {
       g.DrawRectangle(new Pen(Color.Maroon),this.ClientRectangle);
       g.DrawRectangle(new Pen(Color.Maroon), new Rectangle(0, 0, 20, this.Height));
       g.DrawRectangle(new Pen(Color.Maroon), new Rectangle(20, 0, Width-20, this.Height/2));
       g.DrawRectangle(new Pen(Color.Maroon), new Rectangle(20,this.Height/2, Width-20, this.Height / 2));
       g.DrawRectangle(new Pen(Color.Maroon), new Rectangle(0, Height / 2, 20,Height/ 2));

    }
    /// <summary>
    /// Until Item is set only the grid from DrawLine is shown.
    /// </summary>
    void DrawText(Graphics g)
    {
        if (item == null)
            return;
        // Percentages are taken against each side's own total, not the combined total, so the four
        // buy rows and the four sell rows each add up to about 100. For example, Btdds 30 with
        // totalbuy 120 shows 25.00%.
        float totalbuy=0,totalsell=0,ratio=0;
        totalbuy=item.Btdds + item.Bdds + item.Bzds + item.Bxds ;
        totalsell=item.Stdds + item.Sdds + item.Szds + item.Sxds;

        // Far alignment makes the given point the right edge of the text. Counts therefore end at
        // x 145+s.Width, and percentages end 5 pixels from the right border whatever their length.
        StringFormat sf = new StringFormat();
        sf.Alignment=StringAlignment.Far;
        // Two characters are stacked in the left column for each half, one 20 pixels below the
        // half's top and one near its bottom.
        g.DrawString("买",this.Font,new SolidBrush(Color.White),new Point(0,20));
        g.DrawString("入",this.Font,new SolidBrush(Color.White),new Point(0,this.Height/2-20));
        g.DrawString("卖",this.Font,new SolidBrush(Color.White),new Point(0,this.Height/2+20));
        g.DrawString("出",this.Font,new SolidBrush(Color.White),new Point(0,this.Height-20));
        // The size of one character sets the swatch size and the row pitch: each row is s.Height
        // plus a 5-pixel gap below the previous one, starting 5 pixels down. With s.Height 14 the
        // buy rows start at 5, 24, 43 and 62.
        SizeF s = g.MeasureString("买", this.Font);
        // When totalbuy is 0 this float division yields NaN, but the test below then prints a
        // dash, so the value is never shown.
        ratio = 100 *item.Btdds/ totalbuy;
        // The swatch is placed at x 22, just right of the left column, and is 2 pixels smaller
        // than the character cell in each direction.
        g.FillRectangle(new SolidBrush(ZJFlow.bcolors[3]), new RectangleF(22, 5, s.Width - 2, s.Height - 2));
        // The label starts 3 pixels past the swatch's right edge.
        g.DrawString("特大", this.Font, new SolidBrush(Color.White), new PointF(25+s.Width, 5));
        g.DrawString(item.Btdds.ToString(), this.Font, new SolidBrush(Color.White), new PointF(145 + s.Width, 5),sf);
        if (totalbuy==0)
            g.DrawString("-", this.Font, new SolidBrush(Color.White), new PointF(Width-5, 5), sf);
        else
            g.DrawString(ratio.ToString("0.00") + "%", this.Font, new SolidBrush(Color.White), new PointF(Width-5,5), sf);


        ratio = 100 * item.Bdds / totalbuy;
        g.FillRectangle(new SolidBrush(ZJFlow.bcolors[2]), new RectangleF(22, 5+s.Height+5, s.Width - 2, s.Height - 2));
        g.DrawString("大单", this.Font, new SolidBrush(Color.White), new PointF(25 + s.Width,5+ s.Height + 5));
        g.DrawString(item.Bdds.ToString(), this.Font, new SolidBrush(Color.White), new PointF(145 + s.Width,5+ s.Height + 5),sf);
        if (totalbuy == 0)
            g.DrawString("-", this.Font, new SolidBrush(Color.White), new PointF(Width-5, 5 + s.Height + 5),sf);
        else
            g.DrawString(ratio.ToString("0.00") + "%", this.Font, new SolidBrush(Color.White), new PointF(Width-5, 5 + s.Height + 5),sf);

        ratio = 100 * item.Bzds / totalbuy;
        g.FillRectangle(new SolidBrush(ZJFlow.bcolors[1]), new RectangleF(22, 2*s.Height+5+10, s.Width - 2, s.Height - 2));
        g.DrawString("中单", this.Font, new SolidBrush(Color.White), new PointF(25 + s.Width, 2*s.Height + 5 + 10));
        g.DrawString(item.Bzds.ToString(), this.Font, new SolidBrush(Color.White), new PointF(145 + s.Width, 2*s.Height + 5 + 10),sf);
        if (totalbuy == 0)
            g.DrawString("-", this.Font, new SolidBrush(Color.White), new PointF(Width-5,2* s.Height + 5 + 10),sf);
        else
            g.DrawString(ratio.ToString("0.00") + "%", this.Font, new SolidBrush(Color.White), new PointF(Width-5, 2*s.Height + 5 + 10),sf);

        ratio = 100 * item.Bxds / totalbuy;
        g.FillRectangle(new SolidBrush(ZJFlow.bcolors[0]), new RectangleF(22, 3*s.Height + 5 + 15, s.Width - 2, s.Height - 2));
        g.DrawString("小单", this.Font, new SolidBrush(Color.White), new PointF(25 + s.Width, 3*s.Height + 5 + 15));
        g.DrawString(item.Bxds.ToString(), this.Font, new SolidBrush(Color.White), new PointF(145 + s.Width, 3*s.Height + 5 + 15),sf);
        if (totalbuy == 0)
            g.DrawString("-", this.Font, new SolidBrush(Color.White), new PointF(Width-5, 3*s.Height + 5 + 15),sf);
        else
            g.DrawString(ratio.ToString("0.00") + "%", this.Font, new SolidBrush(Color.White), new PointF(Width-5, 3*s.Height + 5 + 15),sf);

        // Sell rows repeat the buy layout shifted down by Height/2, with totalsell as the divisor
        // and scolors in place of bcolors; the same dash rule covers a zero totalsell.
        ratio = 100 * item.Stdds / totalsell;
        g.FillRectangle(new SolidBrush(ZJFlow.scolors[3]), new RectangleF(22, Height/2+5, s.Width - 2, s.Height - 2));
        g.DrawString("特大", this.Font, new SolidBrush(Color.White), new PointF(25 + s.Width, Height/2+5));
        g.DrawString(item.Stdds.ToString(), this.Font, new SolidBrush(Color.White), new PointF(145 + s.Width, Height/2+5),sf);
        if (totalsell == 0)
            g.DrawString("-", this.Font, new SolidBrush(Color.White), new PointF(Width-5,Height/2+5),sf);
        else
            g.DrawString(ratio.ToString("0.00") + "%", this.Font, new SolidBrush(Color.White), new PointF(Width-5, Height/2+5),sf);

        ratio = 100 * item.Sdds / totalsell;
        g.FillRectangle(new SolidBrush(ZJFlow.scolors[2]), new RectangleF(22, Height/2+5+s.Height + 5, s.Width - 2, s.Height - 2));
        g.DrawString("大单", this.Font, new SolidBrush(Color.White), new PointF(25 + s.Width, Height/2+5+s.Height + 5));
        g.DrawString(item.Sdds.ToString(), this.Font, new SolidBrush(Color.White), new PointF(145 + s.Width, Height/2+5+s.Height + 5),sf);
        if (totalsell == 0)
            g.DrawString("-", this.Font, new SolidBrush(Color.White), new PointF(Width-5, Height/2+5+s.Height + 5),sf);
        else
            g.DrawString(ratio.ToString("0.00") + "%", this.Font, new SolidBrush(Color.White), new PointF(Width-5, Height/2+5+s.Height + 5),sf);

        ratio = 100 * item.Szds / totalsell;
        g.FillRectangle(new SolidBrush(ZJFlow.scolors[1]), new RectangleF(22, Height / 2+2 * s.Height + 5 + 10, s.Width - 2, s.Height - 2));
        g.DrawString("中单", this.Font, new SolidBrush(Color.White), new PointF(25 + s.Width, Height/2+2 * s.Height + 5 + 10));
        g.DrawString(item.Szds.ToString(), this.Font, new SolidBrush(Color.White), new PointF(145 + s.Width, Height/2+2 * s.Height + 5 + 10),sf);
        if (totalsell == 0)
            g.DrawString("-", this.Font, new SolidBrush(Color.White), new PointF(Width-5, Height/2+2 * s.Height + 5 + 10),sf);
        else
            g.DrawString(ratio.ToString("0.00") + "%", this.Font, new SolidBrush(Color.White), new PointF(Width-5, Height/2+2 * s.Height + 5 + 10),sf);

        ratio = 100 * item.Sxds / totalsell;
        g.FillRectangle(new SolidBrush(ZJFlow.scolors[0]), new RectangleF(22, Height/2+3 * s.Height + 5 + 15, s.Width - 2, s.Height - 2));
        g.DrawString("小单", this.Font, new SolidBrush(Color.White), new PointF(25 + s.Width, Height/2+3 * s.Height + 5 + 15));
        g.DrawString(item.Sxds.ToString(), this.Font, new SolidBrush(Color.White), new PointF(145 + s.Width, Height/2+3 * s.Height + 5 + 15),sf);
        if (totalsell == 0)
            g.DrawString("-", this.Font, new SolidBrush(Color.White), new PointF(Width-5, Height/2+3 * s.Height + 5 + 15),sf);
        else
            g.DrawString(ratio.ToString("0.00") + "%", this.Font, new SolidBrush(Color.White), new PointF(Width-5, Height/2+3 * s.Height + 5 + 15),sf);
    }

    /// <summary>
    /// Grid lines go down before the text so labels sit on top of them.
    /// </summary>
    protected override void OnPaint(PaintEventArgs e)
    {
        base.OnPaint(e);
        DrawLine(e.Graphics);
        DrawText(e.Graphics);


    }
    protected override void OnResize(EventArgs e)
    {
        // Every position is computed from Width and Height at paint time, so a resize needs only a
        // repaint.
        base.OnResize(e);
        this.Invalidate();
    }
    public ZJFlowItem Item
    {
        get
        {
            return item;
        }
        set
        {
            // Assigning null leaves only the empty grid on the next paint.
            item = value;
            this.Invalidate();
        }
    }
    #region Component Designer generated code
    /// <summary> 
    /// Required method for Designer support - do not modify 
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
        this.SuspendLayout();
        // 
        // WordDetail
        // 
        this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.Name = "WordDetail";
        this.Size = new System.Drawing.Size(332, 314);
        this.ResumeLayout(false);

    }
    #endregion
}
}
