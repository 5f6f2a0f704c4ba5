/*
 * A read-only drop-down whose items are Color values painted as swatches. FillColors builds the
 * list from the fixed palette or from the non-system known colours, and rebuilding drops any
 * selection. SelectedColor looks a colour up by ARGB value, appends it when absent and selects it
 * under the settingColor flag, which OnSelectedIndexChanged checks before raising ColorChanged.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace ToolCenter.Common
{
    public class ColorChangeArgs : EventArgs
    {
        public Color color;

        public ColorChangeArgs(Color color)
        {
            this.color = color;
        }
    }

    public delegate void ColorChangedHandler(object sender, ColorChangeArgs e);

    /// <summary>
    /// 颜色下拉框: a drop-down list of colour swatches. Extended offers every named colour instead of
    /// the sixteen basic ones. ColorChanged is raised only when the user picks a colour, not when
    /// SelectedColor is set in code.
    /// </summary>
    public class ColorComboBox : ComboBox
    {
        private static readonly Color[] basicColors =
        {
            Color.Black, Color.White, Color.Red, Color.Lime, Color.Blue, Color.Yellow, Color.Cyan, Color.Magenta,
            Color.Gray, Color.Silver, Color.Maroon, Color.Green, Color.Navy, Color.Olive, Color.Teal, Color.Purple
        };

        private bool extended;
        /// <summary>
        /// True only while the SelectedColor setter changes SelectedIndex, which raises
        /// OnSelectedIndexChanged synchronously.
        /// </summary>
        private bool settingColor;

        public event ColorChangedHandler ColorChanged;

        public ColorComboBox()
        {
            DropDownStyle = ComboBoxStyle.DropDownList;
            DrawMode = DrawMode.OwnerDrawFixed;
            FillColors();
        }

        public bool Extended
        {
            get { return extended; }
            set
            {
                extended = value;
                FillColors();
            }
        }

        public Color SelectedColor
        {
            // Black is returned when nothing is selected, for example right after Extended refills
            // the list.
            get { return SelectedItem is Color ? (Color)SelectedItem : Color.Black; }
            set
            {
                // Matching is on ARGB rather than on Color equality, which also compares names, so
                // Color.Red and Color.FromArgb(255, 0, 0) match here. The search runs from the
                // end, so among items with equal values the last one is chosen.
                int index = Items.Count - 1;
                while (index >= 0 && ((Color)Items[index]).ToArgb() != value.ToArgb())
                {
                    index--;
                }
                if (index < 0)
                {
                    // A colour not in the list is appended, so the list grows by one and keeps it
                    // until the next FillColors.
                    index = Items.Add(value);
                }
                settingColor = true;
                SelectedIndex = index;
                settingColor = false;
            }
        }

        private void FillColors()
        {
            Items.Clear();
            if (extended)
            {
                foreach (KnownColor known in Enum.GetValues(typeof(KnownColor)))
                {
                    Color color = Color.FromKnownColor(known);
                    // KnownColor also lists system colours such as Control and WindowText; these
                    // are left out, keeping only fixed named colours.
                    if (!color.IsSystemColor)
                    {
                        Items.Add(color);
                    }
                }
            }
            else
            {
                foreach (Color color in basicColors)
                {
                    Items.Add(color);
                }
            }
        }

        protected override void OnDrawItem(DrawItemEventArgs e)
        {
            e.DrawBackground();
            if (e.Index >= 0)
            {
                // The swatch is inset 2 pixels on each side so the highlight background and the
                // focus rectangle stay visible around it.
                Rectangle swatch = new Rectangle(e.Bounds.X + 2, e.Bounds.Y + 2, e.Bounds.Width - 4, e.Bounds.Height - 4);
                using (SolidBrush brush = new SolidBrush((Color)Items[e.Index]))
                {
                    e.Graphics.FillRectangle(brush, swatch);
                }
                e.Graphics.DrawRectangle(Pens.Gray, swatch);
            }
            e.DrawFocusRectangle();
        }

        protected override void OnSelectedIndexChanged(EventArgs e)
        {
            base.OnSelectedIndexChanged(e);
            if (!settingColor && ColorChanged != null)
            {
                ColorChanged(this, new ColorChangeArgs(SelectedColor));
            }
        }
    }
}
