/*
 * Draws a pie of a ZJFlowItem's eight counts, four sell and four buy, each slice sized by its
 * share of the combined total and colored from ZJFlow.scolors or ZJFlow.bcolors. Setting Item,
 * resizing, and the mouse entering or leaving all invalidate the control. OnPaint then redraws
 * from the current item, the rectangles laid out by ResetRect, and the drawinfo flag. While the
 * pointer is over the control, a translucent notice box is drawn over the pie.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace BRITEZA.RENRILIN.AddIns
{
public class PieGragh:UserControl
{

    #region Component Designer generated code
    private System.ComponentModel.IContainer components = null;

    #endregion
    /// <summary>
    /// Square area the pie is drawn in, recomputed by ResetRect whenever the size changes.
    /// </summary>
    System.Drawing.Rectangle pierect = new Rectangle();
    /// <summary>
    /// Fixed 200 by 120 box for the hover notice, centered in the control.
    /// </summary>
    System.Drawing.Rectangle inforect = new Rectangle();
    ZJFlowItem item = null;

    /// <summary>
    /// Set by mouse enter and cleared by mouse leave; OnPaint draws the notice only while it is
    /// true.
    /// </summary>
    bool drawinfo = false;
    Font infofont=null;
    public PieGragh()
    {
        InitializeComponent();
        // Built after InitializeComponent so it takes the family of the designer font; owned by
        // this control and released in Dispose.
        infofont=new Font(this.Font.FontFamily,9);
        this.DoubleBuffered = true;
       
        // Must follow InitializeComponent so the rectangles match the designer size.
        ResetRect();
    }
    void DrawPie(Graphics g)
    {
        if (item == null)
            return;
        float total = 0;
        float btotal = 0;
        float stotal = 0;
        btotal = item.Btdds + item.Bdds + item.Bzds + item.Bxds;
        stotal = item.Stdds + item.Sdds + item.Szds + item.Sxds  ;
        total = btotal + stotal;
        // With no trades at all there is no share to show, and the sweeps would be 0 / 0.
        if (total == 0)
            return;

        // Angles are in degrees, clockwise, and -90 starts at the top. Sell slices walk scolors
        // from index 3 to 0, then buy slices walk bcolors from 0 to 3, so equal indexes mirror
        // each other around the point where the two index-0 slices meet. For example, Stdds 50 of
        // a total of 200 sweeps 90 degrees, from -90 to 0.
        float value, start = -90;
        value = 360 * item.Stdds /total;
        using (SolidBrush brush = new SolidBrush(ZJFlow.scolors[3])) g.FillPie(brush, pierect, start, value);
        start += value;

        value =360 * item.Sdds /total;
        using (SolidBrush brush = new SolidBrush(ZJFlow.scolors[2])) g.FillPie(brush, pierect, start, value);
        start += value;

        value = 360 * item.Szds /total;
        using (SolidBrush brush = new SolidBrush(ZJFlow.scolors[1])) g.FillPie(brush, pierect, start, value);
        start += value;

        value =360 * item.Sxds /total;
        using (SolidBrush brush = new SolidBrush(ZJFlow.scolors[0])) g.FillPie(brush, pierect, start, value);
        start += value;

        value = 360 * item.Bxds /total;
        using (SolidBrush brush = new SolidBrush(ZJFlow.bcolors[0])) g.FillPie(brush, pierect, start, value);
        start += value;

        value =360 * item.Bzds /total;
        using (SolidBrush brush = new SolidBrush(ZJFlow.bcolors[1])) g.FillPie(brush, pierect, start, value);
        start += value;

        value = 360 * item.Bdds /total;
        using (SolidBrush brush = new SolidBrush(ZJFlow.bcolors[2])) g.FillPie(brush, pierect, start, value);
        start += value;

        value =360 * item.Btdds /total;
        using (SolidBrush brush = new SolidBrush(ZJFlow.bcolors[3])) g.FillPie(brush, pierect, start, value);

    }
    void ResetRect()

    {
        // The pie is a square whose side is the shorter dimension minus 10, centered along the
        // longer one. With the designer size 250 by 238 this gives X 6, Y 5 and side 228.
        if (Width > Height)
        {
            pierect.X = (Width - Height) / 2;
            pierect.Y = 5;
            pierect.Width = Height - 10;
            pierect.Height =Height - 10;

        }
        else
        {
            pierect.X = 5;
            pierect.Y = (Height-Width)/2;
            pierect.Width = Width -10;
            pierect.Height = Width -10;

        }

        int w=200;
        int h=120;
        // Centers the notice box; with 250 by 238 it lands at 25, 59, and on a control smaller
        // than the box X or Y goes negative.
        inforect.X = ( Width-w)/2;
        inforect.Y = (Height - h) / 2;
        inforect.Width = w;
        inforect.Height = h;

    }
    void DrawInfo(Graphics g)
    {
        // Alpha 128 makes the fill half transparent so the pie stays visible under the notice.
        System.Drawing.Color infocolor = Color.FromArgb(128, Color.Yellow);
        g.DrawRectangle(Pens.Maroon, inforect);
        using (SolidBrush brush = new SolidBrush(infocolor)) g.FillRectangle(brush, inforect);
        string info = "本栏目使用交易所免费level1数据，\n\n若想获得更精确资金进出情况，\n\n请使用“资金动向”功能，\n\n或拨打电话010-55512345";
        // Text starts 5 pixels below the box's top-left corner with no wrapping; line breaks come
        // only from the newlines in the string.
        g.DrawString(info, infofont, Brushes.Black, new Point(inforect.X,inforect.Y+5));
    }

    protected override void OnMouseEnter(EventArgs e)
    {
        drawinfo = true;
        base.OnMouseEnter(e);
        this.Invalidate();
    }
    protected override void OnMouseLeave(EventArgs e)
    {
        drawinfo = false;
        base.OnMouseLeave(e);
        this.Invalidate();
    }
    /// <summary>
    /// Pie first, then the notice over it, then a one-pixel maroon rule along the bottom row, drawn
    /// last so nothing covers it.
    /// </summary>
    protected override void OnPaint(PaintEventArgs e)
    {

        base.OnPaint(e);

        DrawPie(e.Graphics);
        if(drawinfo)
            DrawInfo(e.Graphics);
        e.Graphics.DrawLine(Pens.Maroon, new Point(0, this.Height - 1), new Point(this.Width, this.Height - 1));
    }
    protected override void OnResize(EventArgs e)
    {
        base.OnResize(e);
        ResetRect();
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
            // Assigning null blanks the pie on the next paint because DrawPie returns early.
            item = value;
            this.Invalidate();
        }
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
        if( disposing )
            infofont.Dispose();
        base.Dispose( disposing );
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
        // PieGragh
        // 
        this.AutoScaleDimensions = new System.Drawing.SizeF(10F, 19F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.BackColor = System.Drawing.Color.Black;
        this.Font = new System.Drawing.Font("宋体", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
        this.Margin = new System.Windows.Forms.Padding(5, 5, 5, 5);
        this.Name = "PieGragh";
        this.Size = new System.Drawing.Size(250, 238);
        this.ResumeLayout(false);

    }
    #endregion
}
}
