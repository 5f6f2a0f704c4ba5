using System.Drawing;

namespace ToolCenter.IdxManageCenter.TextEditor.Util
{
    /// <summary>A part of a tip: it is given a maximum size, tells the size it needs and draws itself.</summary>
    internal abstract class TipSection
    {
        SizeF maximumSize;
        SizeF requiredSize;

        protected TipSection(Graphics graphics)
        {
            Graphics = graphics;
        }

        protected Graphics Graphics { get; private set; }

        protected SizeF AllocatedSize { get; private set; }

        protected SizeF MaximumSize
        {
            get { return maximumSize; }
        }

        public abstract void Draw(PointF location);

        public SizeF GetRequiredSize()
        {
            return requiredSize;
        }

        public void SetAllocatedSize(SizeF size)
        {
            AllocatedSize = size;
        }

        public void SetMaximumSize(SizeF size)
        {
            maximumSize = size;
            OnMaximumSizeChanged();
        }

        protected virtual void OnMaximumSizeChanged()
        {
        }

        /// <summary>The needed size, cut to the maximum.</summary>
        protected void SetRequiredSize(SizeF size)
        {
            requiredSize = new SizeF(System.Math.Min(size.Width, maximumSize.Width), System.Math.Min(size.Height, maximumSize.Height));
        }
    }
}
