/*
 * Draws a preview of the configured index line settings, using synthetic sine waves in place of
 * real data. Draw computes the layout, then paints the background, the title strip and the axes,
 * and finally one wave per entry in IndexLinePropertyManager.LineParameter. Every entry gets its
 * own horizontal baseline, evenly spaced down the line area. The drawing methods take the entry's
 * index and read its style, colours and width from the shared manager. Segments or markers drawn
 * below the baseline use MinusColor, and those drawn above it use PlusColor.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

using BRITEZA.Foundation;
using BRITEZA.Foundation.Log;
using BRITEZA.Foundation.GDI;
using BRITEZA.Foundation.Utils;
using BRITEZA.Foundation.Windows;

using BRITEZA.IndexCenterCore.Common;
using BRITEZA.DataProvision;

namespace ToolCenter.IdxManageCenter
{
    /// <summary>
    /// 使用 BaseGraph 为基类制作的 LineGraph
    /// 
    /// 此 Graph 用以预览设置结果
    /// </summary>
    internal class IndexLineGraph : BaseGraph
    {
        private float AxisY;
        private float AxisY0;
        private float AxisHeight;

        private float AxisX;
        private float AxisX0;
        private float AxisWidth;

        private float step;

        private float topMargin;
        private float leftMargin;
        private float bottomMargin;

        private RectangleF topRect;
        private RectangleF lineRect;

        private float avgAxisHeight;

        private int horzAxisCount;

        public IndexLineGraph(Graphics graphics): base(graphics)
        {

        }

        /// <summary>
        /// The line area is split into count + 1 equal bands, and entry i's baseline lies at
        /// lineRect.Top + (i + 1) * avgAxisHeight. Example: rect height 330 and two entries give a
        /// lineRect height of 300, so the baselines sit 100 and 200 px below lineRect.Top.
        /// </summary>
        private void CalcArea()
        {
            topMargin = 30f;
            leftMargin = 30f;
            bottomMargin = 30f;

            this.topRect = new RectangleF(0.0f, 0.0f, rect.Width, topMargin);
            this.lineRect = new RectangleF(0.0f, this.topRect.Bottom + 1, rect.Width, rect.Height - this.topRect.Height);

            this.horzAxisCount = IndexLinePropertyManager.Instance.LineParameter.Count;

            // Returning here leaves avgAxisHeight and the axis fields as they were after the
            // previous call, which is zero on the first call. DrawTitle still reads AxisX in that
            // case.
            if (this.horzAxisCount == 0)
                return;


            // The divisor is count + 1, not count, so that the last baseline stays one band above
            // the bottom of the area.
            this.avgAxisHeight = (this.lineRect.Height) / (this.horzAxisCount + 1);


            this.AxisY0 = this.topRect.Bottom + 1;
            this.AxisHeight = lineRect.Bottom - AxisY0;

            // Vertical axis position. Every wave and marker is placed relative to this x.
            this.AxisX = rect.Left + leftMargin;      // 横轴 起点
            this.AxisX0 = rect.Right;
            this.AxisWidth = AxisX0 - AxisX;
        }

        /// <summary>
        /// Draws a fixed caption in the 30 px strip and underlines the strip. The caption starts
        /// just right of the vertical axis, so CalcArea must run before this method.
        /// </summary>
        private void DrawTitle()
        {
            String title = String.Empty;

            for (int i = 0; i < IndexLinePropertyManager.Instance.LineParameter.Count; i++)
            {
                title = title + IndexLinePropertyManager.Instance.LineParameter[i].IndexName + ", ";
            }

            // The font is created on every draw and disposed after it.
            using (Font font = new Font("宋体", 9))
            {
                g.DrawString("指标线形预览", font, Brushes.Cyan, this.AxisX + 1, 10);
            }
            g.DrawLine(Pens.Cyan, this.topRect.Left, this.topRect.Bottom, this.topRect.Right, this.topRect.Bottom);
        }


        /// <summary>
        /// Draws a dotted baseline for each entry, at the same y that the drawing methods compute
        /// as lineCenter, and a solid vertical axis from the top of the line area down to the
        /// bottom of rect.
        /// </summary>
        private void DrawAxis()
        {
            // 画横轴
            for (int i = 0; i < this.horzAxisCount; i++)
            {
                // 画 水平轴                                                                                  
                float y = this.lineRect.Top + (i+1) * this.avgAxisHeight;
                DrawUtils.HorzLine(g, this.AxisX, y, this.rect.Right, IndexLinePropertyManager.Instance.CoordinateParameter.AxisColor, DashStyle.Dot, IndexLinePropertyManager.Instance.CoordinateParameter.AxisLineWidth);
            }
            // 画 竖轴
            DrawUtils.VertLine(g, this.AxisX, this.lineRect.Top, rect.Bottom, IndexLinePropertyManager.Instance.CoordinateParameter.AxisColor, DashStyle.Solid, IndexLinePropertyManager.Instance.CoordinateParameter.AxisLineWidth);

        }
        private void FillBackground()
        {
             DrawUtils.FillRect(g, rect, IndexLinePropertyManager.Instance.CoordinateParameter.CoordinateBackgroundColor); 
        }



        /// <summary>
        /// Approximates a sine curve with a run of straight segments. The loop counts degrees from
        /// 1 to 2879 but only acts on multiples of 30. That gives 95 segments covering eight full
        /// periods with an amplitude of 15 px. Each 30 degrees adds 16.67 px to x, so the last
        /// point lies about 1593 px right of AxisX.
        /// </summary>
        private void DrawLine(int idx, DashStyle style)
        {
            float y0;
            float y;
            float x0;
            double i;
            double lastX;
            double lastOffset;
            double offset;
            lastX = this.AxisX;
            lastOffset = 0.0;
            offset = 0.0;
            x0 = this.AxisX;
            Pen pen = new Pen(IndexLinePropertyManager.Instance.LineParameter[idx].PlusColor, 1f);
            for (i = 1.0; i < 2880.0; ++i)
            {
                offset = Math.Sin(i / 180.0 * Math.PI) * 15.0;
                // Example of the first segment: at i = 30 it runs from (AxisX, lineCenter) to
                // (AxisX + 26.67, lineCenter + 7.5). Both ends are at or below the baseline, so it
                // takes MinusColor.
                if (i % 30.0 == 0.0)
                {
                    float lineCenter = this.lineRect.Top + (idx+1) * avgAxisHeight;

                    // lastOffset holds the previous sample's offset and lastX its x, so each segment
                    // joins the last point to the new one. The first segment starts at AxisX with offset 0.
                    y0 = (float)(lastOffset) + lineCenter;
                    y = (float)offset + lineCenter;

                    // Screen y grows downward, so a positive sine offset places a point below the
                    // baseline. A segment gets MinusColor only when both of its ends lie at or
                    // below the baseline.
                    if (y0 >= lineCenter && y >= lineCenter) 
                    {
                        pen.Color = IndexLinePropertyManager.Instance.LineParameter[idx].MinusColor;
                        pen.Width = IndexLinePropertyManager.Instance.LineParameter[idx].LineWidth;
                    }
                    else 
                    {
                        pen.Color = IndexLinePropertyManager.Instance.LineParameter[idx].PlusColor;
                        pen.Width = IndexLinePropertyManager.Instance.LineParameter[idx].LineWidth;
                    }

                    pen.DashStyle = style;
                    // The end x is recomputed here, and then stored in lastX so that the next
                    // segment starts where this one ends.
                    g.DrawLine(pen, (float)lastX, y0, (float)((i / 1.8) + 10.0) + x0, y);
                    lastX = x0 + i / 1.8 + 10.0;
                    lastOffset = offset;
                }
            }
            pen.Dispose();
        }

        /// <summary>
        /// Draws a DrawRound marker every 8 degrees, which gives 359 markers from 8 to 2872, along
        /// a sine wave with an amplitude of 50 px. The markers can reach past neighbouring
        /// baselines whenever avgAxisHeight is less than 50.
        /// </summary>
        private void DrawCircle(int idx)
        {
            float x;
            float y;
            float x0 = this.AxisX;
            float offset;
            double H;

            float lineCenter = this.lineRect.Top + (idx + 1) * avgAxisHeight;  
            Pen pen = new Pen(IndexLinePropertyManager.Instance.LineParameter[idx].PlusColor, 1f);
            for (H = 1.0; H < 2880.0; ++H)
            {
                offset = (float)(Math.Sin(H / 180.0 * Math.PI) * 50.0);
                if (H % 8.0 == 0.0)
                {
                    
                    x = (float)((H / 1.8) + 10.0) + x0;
                    y = offset + lineCenter;

                    // A marker exactly on the baseline takes MinusColor here.
                    if (y >= lineCenter) 
                    {
                        pen.Width = IndexLinePropertyManager.Instance.LineParameter[idx].LineWidth;
                        pen.Color = IndexLinePropertyManager.Instance.LineParameter[idx].MinusColor;
                    }
                    else 
                    {
                        pen.Color = IndexLinePropertyManager.Instance.LineParameter[idx].PlusColor;
                        pen.Width = IndexLinePropertyManager.Instance.LineParameter[idx].LineWidth;
                    }

                    DrawUtils.DrawRound(g, pen, x, y, 4f, false);
                }
            }
            pen.Dispose();
        }

        /// <summary>
        /// Same placement as DrawCircle, but the markers are drawn with DrawUtils.DrawCross and a
        /// size argument of 3.
        /// </summary>
        private void DrawCross(int idx)
        {
            float x;
            float y;

            float x0 = this.AxisX;
            float offset;
            double H;

            float lineCenter = this.lineRect.Top + (idx + 1) * avgAxisHeight;  
            Pen pen = new Pen(IndexLinePropertyManager.Instance.LineParameter[idx].PlusColor, 1f);
            for (H = 1.0; H < 2880.0; ++H)
            {
                offset = (float)(Math.Sin(H / 180.0 * Math.PI) * 50.0);
                
                if (H % 8.0 == 0.0)
                {
                    x = (float)((H / 1.8) + 10.0) + x0;
                    y = offset + lineCenter;

                    // This is a strict comparison, unlike the one in DrawCircle, so a marker
                    // exactly on the baseline takes PlusColor.
                    if (y > lineCenter) 
                    {
                        pen.Width = IndexLinePropertyManager.Instance.LineParameter[idx].LineWidth;
                        pen.Color = IndexLinePropertyManager.Instance.LineParameter[idx].MinusColor;
                    }
                    else 
                    {
                        pen.Width = IndexLinePropertyManager.Instance.LineParameter[idx].LineWidth;
                        pen.Color = IndexLinePropertyManager.Instance.LineParameter[idx].PlusColor;
                    }

                    DrawUtils.DrawCross(g, pen, x, y, 3f);
                }
            }
            pen.Dispose();
        }

        /// <summary>
        /// Same segment walk and colouring as DrawLine, but each segment is drawn by
        /// DrawUtils.DotLine, with l1 and l2 passed through unchanged.
        /// </summary>
        private void DrawDotLine(int idx, int l1, int l2)
        {
            float y0;
            float y;
            float x0;
            double H;
            double lastX;
            double lastOffset;
            double offset;
            lastX = this.AxisX;
            lastOffset = 0.0;
            offset = 0.0;
            x0 = this.AxisX;
            Pen pen = new Pen(IndexLinePropertyManager.Instance.LineParameter[idx].PlusColor, 1f);
            for (H = 1.0; H < 2880.0; ++H)
            {
                offset = Math.Sin(H / 180.0 * Math.PI) * 15.0;
                if (H % 30.0 == 0.0)
                {
                    float lineCenter = this.lineRect.Top + (idx + 1) * avgAxisHeight;

                    y0 = (float)(lastOffset) + lineCenter;
                    y = (float)offset + lineCenter;

                    if (y0 >= lineCenter && y >= lineCenter)
                    {
                        pen.Width = IndexLinePropertyManager.Instance.LineParameter[idx].LineWidth;
                        pen.Color = IndexLinePropertyManager.Instance.LineParameter[idx].MinusColor;
                    }
                    else 
                    {
                        pen.Width = IndexLinePropertyManager.Instance.LineParameter[idx].LineWidth;
                        pen.Color = IndexLinePropertyManager.Instance.LineParameter[idx].PlusColor;
                    }
                    DrawUtils.DotLine(g, pen, (float)lastX, y0, (float)((H / 1.8) + 10.0) + x0, y, l1, l2);
                    lastX = x0 + H / 1.8 + 10.0;
                    lastOffset = offset;
                }
            }
            pen.Dispose();
        }

        /// <summary>
        /// Maps the entry's LineStyle to a drawing method. Curve and any unlisted style draw a
        /// solid wave, Dotted draws a wave with DashStyle.Dot, and NonDotted and BigDotted call
        /// DrawDotLine with the pairs 15, 5 and 10, 3.
        /// </summary>
        private void DrawSingleLine( int idx)
        {
            switch (IndexLinePropertyManager.Instance.LineParameter[idx].LineStyle)
            {
                // 圆圈形
                case LineStyle.Circle:
                    this.DrawCircle(idx);
                    return;
                case LineStyle.Curve:
                    this.DrawLine(idx, DashStyle.Solid);
                    return;
                case LineStyle.NonDotted:
                    this.DrawDotLine(idx, 15, 5);
                    return;
                case LineStyle.BigDotted:
                    this.DrawDotLine(idx, 10, 3);
                    return;
                case LineStyle.Dotted:
                    this.DrawLine(idx, DashStyle.Dot);
                    return;
                case LineStyle.X:
                    this.DrawCross(idx);
                    return;
                default:
                    this.DrawLine(idx, DashStyle.Solid);
                    return;
            }
        }

        private void DrawLines()
        {
            for (int i = 0; i < IndexLinePropertyManager.Instance.LineParameter.Count; i++)
            {
                this.DrawSingleLine(i);
            }
        }

        /// <summary>
        /// CalcArea has to come first because every later step reads the layout fields. The
        /// background is painted before the title, axes and lines so that it sits underneath them.
        /// </summary>
        public override void Draw()
        {
            this.CalcArea();
            this.FillBackground();
            
            this.DrawTitle();
            this.DrawAxis();

            // 最后 画线
            this.DrawLines();

        }
    }
}
