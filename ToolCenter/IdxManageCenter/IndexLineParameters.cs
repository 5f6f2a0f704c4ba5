using System.Drawing;
using System.Xml.Serialization;

namespace ToolCenter.IdxManageCenter
{
    /// <summary>线型: how a line's sample points are joined or marked in the preview.</summary>
    public enum LineStyle
    {
        Circle,
        Curve,
        NonDotted,
        BigDotted,
        Dotted,
        X
    }

    /// <summary>
    /// One indicator drawn with a colour for its rising (plus) and falling (minus) parts. Colours
    /// are written to the file as ARGB numbers.
    /// </summary>
    public class IndexColorParameter
    {
        public string IndexName { get; set; }

        [XmlIgnore]
        public Color PlusColor { get; set; }

        [XmlIgnore]
        public Color MinusColor { get; set; }

        [XmlElement("PlusColor")]
        public int PlusArgb
        {
            get { return PlusColor.ToArgb(); }
            set { PlusColor = Color.FromArgb(value); }
        }

        [XmlElement("MinusColor")]
        public int MinusArgb
        {
            get { return MinusColor.ToArgb(); }
            set { MinusColor = Color.FromArgb(value); }
        }
    }

    /// <summary>普通折线图的一条线</summary>
    public class LineParameter : IndexColorParameter
    {
        public int LineWidth { get; set; }

        public LineStyle LineStyle { get; set; }
    }

    /// <summary>K线图(直方图)的一个指标</summary>
    public class HistogramParameter : IndexColorParameter
    {
    }

    /// <summary>同向双线的一个指标</summary>
    public class SingleDirectionParameter : IndexColorParameter
    {
    }

    /// <summary>反向双线的一个指标</summary>
    public class DoubleDirectionParameter : IndexColorParameter
    {
    }

    /// <summary>坐标系: axis colour and width, background colour.</summary>
    public class CoordinateParameter
    {
        public CoordinateParameter()
        {
            AxisColor = Color.Red;
            AxisLineWidth = 1;
            CoordinateBackgroundColor = Color.Black;
        }

        [XmlIgnore]
        public Color AxisColor { get; set; }

        public int AxisLineWidth { get; set; }

        [XmlIgnore]
        public Color CoordinateBackgroundColor { get; set; }

        [XmlElement("AxisColor")]
        public int AxisArgb
        {
            get { return AxisColor.ToArgb(); }
            set { AxisColor = Color.FromArgb(value); }
        }

        [XmlElement("CoordinateBackgroundColor")]
        public int BackgroundArgb
        {
            get { return CoordinateBackgroundColor.ToArgb(); }
            set { CoordinateBackgroundColor = Color.FromArgb(value); }
        }
    }
}
