/*
 * Draws two vertical stacked bars, buy on the left and sell on the right, each split into four
 * segments for a ZJFlowItem's counts. Segments stack from the bottom, starting with Bxds or Sxds
 * and ending with Btdds or Stdds. DrawVertPipe shades each segment as a cylinder. The side with
 * the smaller total is shrunk in proportion so the two bar heights can be compared. Resizing
 * recomputes the bar rectangles in ResetRect, and as in PieGragh, hovering shows a translucent
 * notice box over the bars.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Text;

namespace BRITEZA.RENRILIN.AddIns
{
/// <summary>
/// 资金筹码分布
/// </summary>
public class ZXGragh:UserControl
{
    ZJFlowItem item = null;

    bool drawinfo = false;
    /// <summary>
    /// brect and srect are the full-height slots of the buy and sell bars; inforect is the 200 by
    /// 120 hover box.
    /// </summary>
    System.Drawing.Rectangle brect = new Rectangle(), srect = new Rectangle(), inforect = new Rectangle();
    Font infofont=null;
	private System.ComponentModel.IContainer components = null;

    public ZXGragh()
    {
        InitializeComponent();
        // Depends on InitializeComponent having set the font first; disposed with the control.
        infofont = new Font(this.Font.FontFamily, 9);
        this.DoubleBuffered = true;
        ResetRect();

    }
    /// <summary>
    /// y is the bottom edge: the pipe spans from y-h up to y, so callers pass the current top of a
    /// stack. A violet fill is painted first and then covered by the gradient.
    /// </summary>
    public void DrawVertPipe(Graphics g, float x, float y, float w, float h, Color BeginColor, Color EndColor)
    {
        // The container keeps the anti-alias smoothing mode set below from carrying over into
        // drawing done after this call.
        GraphicsContainer container = g.BeginContainer();
        RectangleF pipeRect = new RectangleF(x, y - h, w, h);
        GraphicsPath pipePath = new GraphicsPath();
        g.SmoothingMode = SmoothingMode.AntiAlias;
        pipePath.AddRectangle(pipeRect);
        g.FillPath(Brushes.Violet, pipePath);
        FillCylinderShadow(g, pipePath, 0.5F, BeginColor, EndColor);
        pipePath.Dispose();
        g.EndContainer(container);

    }
    /// <summary>
    /// The gradient runs between the path's first two points; for a rectangle added with
    /// AddRectangle those are the top corners, so the color varies across the width.
    /// SetSigmaBellShape with focus 0.5 peaks EndColor in the middle and fades to BeginColor at
    /// both sides, which reads as a rounded cylinder.
    /// </summary>
    public void FillCylinderShadow(Graphics g, GraphicsPath gp, float focus, Color BeginColor, Color EndColor)
    {
        LinearGradientBrush lb = new LinearGradientBrush(gp.PathPoints[0], gp.PathPoints[1], BeginColor, EndColor);
        lb.SetSigmaBellShape(focus);
        g.FillPath(lb, gp);
        lb.Dispose();
    }
    void DrawGragh(Graphics g)
    {
        if (item==null)
            return;
        // Both scale factors start at 1, which also covers equal totals.
        float totalbuy = 0, totalsell = 0, iratiob = 1, iratios = 1;
        totalbuy = item.Btdds + item.Bdds + item.Bzds + item.Bxds;
        totalsell = item.Stdds + item.Sdds + item.Szds + item.Sxds;
        // Only the side with the smaller total is scaled, by smaller/larger. For example, buy 300
        // and sell 100 give iratiob 1 and iratios 0.33.
        if (totalbuy > totalsell)
        {
            iratiob = 1;
            iratios = totalsell / totalbuy;
        }
        else if (totalbuy < totalsell)
        {
            iratios = 1;
            iratiob = totalbuy / totalsell;
        }
        // vy tracks how high the stack already reaches, so each following segment is drawn with
        // its bottom at brect.Bottom - vy.
        int vy = 0;
        int height = 0;
        // With brect.Height 200, Bxds 60 and totalbuy 300, this gives 40 pixels before scaling.
        vy = (int)(brect.Height * item.Bxds / totalbuy); 
        // Each segment gets at least 1 pixel before scaling, so a zero count still shows on the
        // larger side. On the scaled side the int cast can drop it to 0, as 1 times 0.33 does, and
        // the test below then skips drawing it.
        vy =(int) (Math.Max(1, vy)*iratiob);
        if (vy>0)
            DrawVertPipe(g, brect.X, brect.Bottom, brect.Width, vy,Color.FromArgb(40,0,0), Color.FromArgb(170,21, 1));
        height = (int)(brect.Height * item.Bzds / totalbuy); 
        height = (int)(Math.Max(1, height)*iratiob);
        if (height > 0)
            DrawVertPipe(g, brect.X, brect.Bottom - vy, brect.Width, height, Color.FromArgb(74, 0, 1), Color.FromArgb(135, 29, 0));
        vy += height;

        height = (int)(brect.Height * item.Bdds / totalbuy); 
        height = (int)(Math.Max(1, height)*iratiob);
        if (height>0)
            DrawVertPipe(g, brect.X, brect.Bottom - vy, brect.Width, height,Color.FromArgb(132, 12, 0),Color.FromArgb(239, 30, 0));
        vy += height;

        height = (int)(brect.Height * item.Btdds / totalbuy); 
        height = (int)(Math.Max(1, height)*iratiob);
        if (height > 0)
            DrawVertPipe(g, brect.X, brect.Bottom - vy, brect.Width, height, Color.FromArgb(156, 0, 0), Color.FromArgb(255, 100, 78));
        vy += height;

        // The sell stack restarts from srect.Bottom with its own running height.
        vy = (int)(srect.Height * item.Sxds / totalsell); 
        vy = (int)(Math.Max(1, vy)*iratios);
        if (vy > 0)
            DrawVertPipe(g, srect.X, srect.Bottom, srect.Width, vy, Color.FromArgb(0, 58, 62), Color.FromArgb(0, 123, 125));

        height = (int)(srect.Height * item.Szds / totalsell); 
        height = (int)(Math.Max(1, height)*iratios);
        if (height > 0)
            DrawVertPipe(g, srect.X, srect.Bottom - vy, srect.Width, height, Color.FromArgb(0, 72, 84), Color.FromArgb(0, 176, 176));
        vy += height;

        height = (int)(srect.Height * item.Sdds / totalsell); 
        height = (int)(Math.Max(1, height)*iratios);
        if (height>0)
            DrawVertPipe(g, srect.X, srect.Bottom-vy, srect.Width, height,Color.FromArgb(0, 105, 124), Color.FromArgb(0, 215, 218));
        vy += height;

        height = (int)(srect.Height * item.Stdds / totalsell); 
        height = (int)(Math.Max(1, height)*iratios);
        if (height > 0)
            DrawVertPipe(g, srect.X, srect.Bottom - vy, srect.Width, height, Color.FromArgb(60, 99, 106), Color.FromArgb(9, 248, 251));

    }
    /// <summary>
    /// Both captions are centered using the width measured for the buy caption and placed 5 pixels
    /// below the bars; the maroon rule sits on the bottom pixel row.
    /// </summary>
    void DrawBottem(Graphics g)
    {
        SizeF s = g.MeasureString("买入", this.Font);
        g.DrawString("买入", this.Font, Brushes.White, new PointF(brect.X + (brect.Width - s.Width) / 2, brect.Bottom + 5));
        g.DrawString("卖出", this.Font, Brushes.White, new PointF(srect.X + (srect.Width - s.Width) / 2, srect.Bottom + 5));
        g.DrawLine(Pens.Maroon, new Point(0, this.Height - 1), new Point(this.Width, this.Height - 1));
    }
    void DrawInfo(Graphics g)
    {
        System.Drawing.Color infocolor = Color.FromArgb(128, Color.Yellow);
        g.DrawRectangle(Pens.Maroon, inforect);
        using (SolidBrush brush = new SolidBrush(infocolor)) g.FillRectangle(brush, inforect);
        string info = "本栏目使用交易所免费level1数据，\n\n若想获得更精确资金进出情况，\n\n请使用“资金动向”功能，\n\n或拨打电话010-55512345";
        g.DrawString(info, infofont, Brushes.Black, new Point(inforect.X,inforect.Y+5));
    }
    /// <summary>
    /// Bars first, then captions, then the notice, so the notice overlays both.
    /// </summary>
    protected override void OnPaint(PaintEventArgs e)
    {
        base.OnPaint(e);
        DrawGragh(e.Graphics);
        DrawBottem(e.Graphics);
        if (drawinfo)
            DrawInfo( e.Graphics );
    }
    void ResetRect()
    {
        // Each bar is one eighth of the width, placed at 2/8 and 5/8 so the two sit symmetrically
        // about the center. Both start 10 pixels down and are 40 pixels shorter than the control,
        // leaving 30 pixels under them for captions. For width 320, brect spans x 80 to 120 and
        // srect 200 to 240.
        brect.X = Width / 4;
        brect.Y = 10;
        brect.Height = Height - 40;
        brect.Width = Width / 8;

        srect.X = 5 * Width / 8;
        srect.Y = 10;
        srect.Height = Height - 40;
        srect.Width = Width / 8;

        int w = 200;
        int h = 120;
        inforect.X = ( Width-w)/2;
        inforect.Y = (Height - h) / 2;
        inforect.Width = w;
        inforect.Height = h;



    }
    /// <summary>
    /// Turns on the notice and repaints so it appears at once.
    /// </summary>
    protected override void OnMouseEnter(EventArgs e)
    {
        drawinfo = true;
        base.OnMouseEnter(e);
        this.Invalidate();
    }
    protected override void OnMouseLeave(EventArgs e)
    {
        // Turns off the notice; the Invalidate below removes it on the next paint.
        drawinfo = false;
        base.OnMouseLeave(e);
        this.Invalidate();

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
            // A null item leaves only the captions, since DrawGragh returns early.
            item = value;
            this.Invalidate();
        }
    }
    /// <summary> 
    /// 清理所有正在使用的资源。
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
	#region 组件设计器生成的代码
	/// <summary> 
	/// 设计器支持所需的方法 - 不要使用代码编辑器修改
	/// 此方法的内容。
	/// </summary>
	private void InitializeComponent()
	{
        this.SuspendLayout();
        // 
        // ZXGragh
        // 
        this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.BackColor = System.Drawing.Color.Black;
        this.Name = "ZXGragh";
        this.ResumeLayout(false);
	}
    #endregion
}
}
