// Stand-in for the maker's drawing framework (BRITEZA.Foundation.GDI): the base of the tool centre's
// graphs and the text placement that DrawUtils.DrawString takes.
using System.Drawing;

namespace BRITEZA.Foundation.GDI
{
    /// <summary>
    /// A graph drawn by Draw onto Graphics within Area. The owner hands over the paint Graphics and
    /// the client rectangle; needRedraw tells the owner that mouse input changed the picture.
    /// </summary>
    public abstract class BaseGraph
    {
        protected Graphics g;
        protected Rectangle rect;
        protected bool needRedraw;
        protected bool active;

        protected BaseGraph(Graphics graphics)
        {
            g = graphics;
        }

        public Graphics Graphics
        {
            set { g = value; }
        }

        public Rectangle Area
        {
            get { return rect; }
            set { rect = value; }
        }

        public bool NeedRedraw
        {
            get { return needRedraw; }
        }

        public bool Active
        {
            get { return active; }
            set { active = value; }
        }

        public abstract void Draw();
    }

    /// <summary>Horizontal placement of text in its rectangle; both spellings are written.</summary>
    public enum Align
    {
        Left = StringAlignment.Near,
        LEFT = Left
    }

    /// <summary>Vertical placement of text in its rectangle; both spellings are written.</summary>
    public enum Layer
    {
        Top = StringAlignment.Near,
        TOP = Top
    }
}
