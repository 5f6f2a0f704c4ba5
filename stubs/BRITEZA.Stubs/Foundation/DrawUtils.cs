// Stand-in for the maker's drawing helpers (BRITEZA.Foundation.Utils.DrawUtils): lines, marks, fills
// and labels drawn with GDI+.
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using BRITEZA.Foundation.GDI;

namespace BRITEZA.Foundation.Utils
{
    public static class DrawUtils
    {
        private static readonly Font labelFont = new Font("Verdana", 8);

        public static void HorzLine(Graphics g, float x1, float y, float x2, Color color, DashStyle style, float width)
        {
            using (Pen pen = new Pen(color, width))
            {
                pen.DashStyle = style;
                g.DrawLine(pen, x1, y, x2, y);
            }
        }

        public static void VertLine(Graphics g, float x, float y1, float y2, Color color, DashStyle style, float width)
        {
            using (Pen pen = new Pen(color, width))
            {
                pen.DashStyle = style;
                g.DrawLine(pen, x, y1, x, y2);
            }
        }

        public static void FillRect(Graphics g, RectangleF rect, Color color)
        {
            using (SolidBrush brush = new SolidBrush(color))
            {
                g.FillRectangle(brush, rect);
            }
        }

        /// <summary>A circle of radius r around (x, y), filled with the pen's colour when fill is set.</summary>
        public static void DrawRound(Graphics g, Pen pen, float x, float y, float r, bool fill)
        {
            if (fill)
            {
                using (SolidBrush brush = new SolidBrush(pen.Color))
                {
                    g.FillEllipse(brush, x - r, y - r, 2 * r, 2 * r);
                }
            }
            g.DrawEllipse(pen, x - r, y - r, 2 * r, 2 * r);
        }

        /// <summary>An X whose arms reach size pixels from (x, y) each way.</summary>
        public static void DrawCross(Graphics g, Pen pen, float x, float y, float size)
        {
            g.DrawLine(pen, x - size, y - size, x + size, y + size);
            g.DrawLine(pen, x - size, y + size, x + size, y - size);
        }

        /// <summary>A dashed segment: dash pixels drawn, gap pixels left out, from the start point on.</summary>
        public static void DotLine(Graphics g, Pen pen, float x1, float y1, float x2, float y2, int dash, int gap)
        {
            float length = (float)Math.Sqrt((x2 - x1) * (x2 - x1) + (y2 - y1) * (y2 - y1));
            if (length == 0)
            {
                return;
            }
            float dx = (x2 - x1) / length;
            float dy = (y2 - y1) / length;
            for (float s = 0; s < length; s += dash + gap)
            {
                float e = Math.Min(s + dash, length);
                g.DrawLine(pen, x1 + dx * s, y1 + dy * s, x1 + dx * e, y1 + dy * e);
            }
        }

        /// <summary>A horizontal row of single-pixel dots, one every step pixels.</summary>
        public static void DotHorzLine(Graphics g, float x1, float y, float x2, Color color, int step)
        {
            using (SolidBrush brush = new SolidBrush(color))
            {
                for (float x = x1; x <= x2; x += step)
                {
                    g.FillRectangle(brush, x, y, 1, 1);
                }
            }
        }

        /// <summary>
        /// Writes a value with its left edge at x and top at y, in two parts: the integer part when
        /// intPart is set and the two decimals when decimalPart is set.
        /// </summary>
        public static void DrawTwoPartsFloat0_Left(Graphics g, float value, float x, float y, Color color, bool intPart, bool decimalPart)
        {
            string text = value.ToString("0.00");
            int dot = text.IndexOf('.');
            string shown = (intPart ? text.Substring(0, dot) : "") + (decimalPart ? text.Substring(dot) : "");
            using (SolidBrush brush = new SolidBrush(color))
            {
                g.DrawString(shown, labelFont, brush, x, y);
            }
        }

        public static void DrawString(Graphics g, RectangleF rect, string text, Font font, Brush brush, Align align, Layer layer)
        {
            using (StringFormat format = new StringFormat())
            {
                format.Alignment = (StringAlignment)align;
                format.LineAlignment = (StringAlignment)layer;
                g.DrawString(text, font, brush, rect, format);
            }
        }
    }
}
