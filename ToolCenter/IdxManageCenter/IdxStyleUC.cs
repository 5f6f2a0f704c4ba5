/*
 * Lets the user pick an indicator line style and previews it in a picture box. Each style button
 * opens the shared SelectStylesForm for one IndexLineType. Then, depending on what the
 * IndexLinePropertyManager singleton holds, it makes one of four graph objects the active one,
 * sets its Area and invalidates the box. The Paint and Resize handlers hand that active graph the
 * current Graphics and size. Parameters are loaded through the singleton when the control loads
 * and written back by the save button, while the coordinate button opens a separate dialog and
 * repaints afterwards.
 */
#region

using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using BRITEZA.IndexCenterCore.Common;
using ToolCenter.Common;

#endregion

namespace ToolCenter.IdxManageCenter
{
    /// <summary>
    /// Previews an indicator style. At most one of the four graphs should be Active, because Paint
    /// and Resize act on the first active one, in the order Line, KLine, DirectionHistogram,
    /// SingleDirection.
    /// </summary>
    public class IdxStyleUC : UserControl
    {
        /// <summary>
        /// Each graph is created once in the constructor and kept for the control's life;
        /// afterwards only its Active, Area and Graphics are changed.
        /// </summary>
        private IndexLineGraph LineGraph;
        private IndexKLineGraph KLineGraph;
        private IndexDirectionHistogramGraph DirectionHistogramGraph;
        private IndexSingleDirectionGraph SingleDirectionGraph;

        private IContainer components;
        private Panel panel2;
        private Button button10;
        private Button button9;
        private Button button8;
        private Button button7;
        private PictureBox pictureBox;
        private Panel panel1;
        private Button BtnMB;
        private Button BtnDD;
        private Button BtnSD;
        private Button BtnKLine;
        private Button BtnLine;
        private Label label1;

        /// <summary>
        /// One dialog instance is reused for every style button, so its state carries over between
        /// openings.
        /// </summary>
        private SelectStylesForm selectStylesForm = new SelectStylesForm();

        /// <summary>
        /// InitializeComponent must run first, since the graphs need the picture box it creates to
        /// get a Graphics.
        /// </summary>
        public IdxStyleUC()
        {
            InitializeComponent();
            // Every graph starts inactive, so nothing is drawn until a style button succeeds. The
            // Graphics given here is disposed at once; the paint event's Graphics replaces it
            // before each Draw.
            Graphics graphics = pictureBox.CreateGraphics();
            LineGraph = new IndexLineGraph(graphics);
            LineGraph.Active = false;

            KLineGraph = new IndexKLineGraph(graphics);
            KLineGraph.Active = false;

            DirectionHistogramGraph = new IndexDirectionHistogramGraph(graphics);
            DirectionHistogramGraph.Active = false;

            SingleDirectionGraph = new IndexSingleDirectionGraph(graphics);
            SingleDirectionGraph.Active = false;
            graphics.Dispose();
        }

        #region 事件处理

        /// <summary>
        /// The dialog's result is ignored; callers decide whether to switch the preview by reading
        /// IndexLinePropertyManager once it returns.
        /// </summary>
        private void SetLineProperty(IndexLineType indexLineType)
        {
            selectStylesForm.IndexLineType = indexLineType;

            // ShowDialog blocks, so the caller's following code runs only after the user closes
            // the dialog.
            selectStylesForm.ShowDialog();
        }

        private void BtnLine_Click(object sender, System.EventArgs e)
        {
            SetLineProperty(IndexLineType.ltLine);

            // The preview switches only when some line is set. Otherwise the previous graph stays
            // shown.
            if (IndexLinePropertyManager.Instance.LineParameter.Count != 0)
            {
                // The others are turned off first so the Paint order cannot pick a stale graph.
                KLineGraph.Active = false;
                SingleDirectionGraph.Active = false;
                DirectionHistogramGraph.Active = false;

                // Area is set before Invalidate so the repaint uses the current picture box size.
                LineGraph.Area = pictureBox.ClientRectangle;
                LineGraph.Active = true;

                pictureBox.Invalidate();
            }
        }

        /// <summary>
        /// The K-line graph is paired with the ltHistogram type, and the switch depends on
        /// HistogramParameter, not on a K-line list.
        /// </summary>
        private void BtnKLine_Click(object sender, System.EventArgs e)
        {
            SetLineProperty(IndexLineType.ltHistogram);

            if (IndexLinePropertyManager.Instance.HistogramParameter.Count != 0)
            {
                LineGraph.Active = false;
                SingleDirectionGraph.Active = false;
                DirectionHistogramGraph.Active = false;

                KLineGraph.Area = pictureBox.ClientRectangle;
                KLineGraph.Active = true;

                pictureBox.Invalidate();
            }
        }

        /// <summary>
        /// Activating this graph before turning the others off does no harm, because all four flags
        /// are set before Invalidate, so Paint sees only the final state.
        /// </summary>
        private void BtnSD_Click(object sender, System.EventArgs e)
        {
            SetLineProperty(IndexLineType.ltSingleDirection);

            // Unlike the line and K-line buttons, this switches with no parameter check.
            SingleDirectionGraph.Active = true;
            KLineGraph.Active = false;
            LineGraph.Active = false;
            DirectionHistogramGraph.Active = false;

            SingleDirectionGraph.Area = pictureBox.ClientRectangle;
            pictureBox.Invalidate();
        }

        /// <summary>
        /// Like BtnSD_Click, this always switches to its graph. Area is set after Active here,
        /// which is fine since nothing paints until Invalidate.
        /// </summary>
        private void BtnDD_Click(object sender, System.EventArgs e)
        {
            SetLineProperty(IndexLineType.ltDoubleDirection);

            DirectionHistogramGraph.Active = true;
            KLineGraph.Active = false;
            LineGraph.Active = false;
            SingleDirectionGraph.Active = false;

            DirectionHistogramGraph.Area = pictureBox.ClientRectangle;
            pictureBox.Invalidate();
        }

        private void BtnMB_Click(object sender, System.EventArgs e)
        {

        }

        /// <summary>
        /// Unlike the style dialog, this one is created per click and disposed right after it
        /// closes, so it keeps no state between uses.
        /// </summary>
        private void button7_Click(object sender, System.EventArgs e)
        {
            DefineCoordinateForm tmpForm = new DefineCoordinateForm();

            tmpForm.ShowDialog();
            tmpForm.Dispose();
            // Repaints after the dialog closes so the preview reflects any coordinate changes.
            pictureBox.Invalidate();
        }

        private void pictureBox_Resize(object sender, System.EventArgs e)
        {
            // Auto-scaling in InitializeComponent resizes the box before the graphs exist.
            if (LineGraph == null) return;
            // Only the active graph's Area follows resizing, which is why each button sets Area
            // again when it activates a graph.
            if (LineGraph.Active)
            {
                LineGraph.Area = pictureBox.ClientRectangle;
            }
            else if (KLineGraph.Active)
            {
                KLineGraph.Area = pictureBox.ClientRectangle;
            }
            else if (DirectionHistogramGraph.Active)
            {
                DirectionHistogramGraph.Area = pictureBox.ClientRectangle;
            }
            else if (SingleDirectionGraph.Active)
            {
                SingleDirectionGraph.Area = pictureBox.ClientRectangle;
            }
            // The repaint runs even when no graph is active; Paint then draws nothing and only the
            // box's background shows.
            pictureBox.Invalidate();
        }

        /// <summary>
        /// Graphs are checked in the same order as in Resize, so if two were active both handlers
        /// act on the same one, e.g. Line and KLine both active draws only Line.
        /// </summary>
        private void pictureBox_Paint(object sender, PaintEventArgs e)
        {
            if (LineGraph.Active)
            {
                // The paint Graphics is valid only during this handler, so it is handed over on
                // every paint.
                LineGraph.Graphics = e.Graphics;
                LineGraph.Draw();
            }
            else if (KLineGraph.Active)
            {
                KLineGraph.Graphics = e.Graphics;
                KLineGraph.Draw();
            }
            else if (DirectionHistogramGraph.Active)
            {
                DirectionHistogramGraph.Graphics = e.Graphics;
                DirectionHistogramGraph.Draw();
            }
            else if (SingleDirectionGraph.Active)
            {
                SingleDirectionGraph.Graphics = e.Graphics;
                SingleDirectionGraph.Draw();
            }
        }

        private void IdxStyleUC_Load(object sender, System.EventArgs e)
        {
            // Parameters are loaded when the control loads, before any style button can be used.
            IndexLinePropertyManager.Instance.LoadParameter();
        }

        /// <summary>
        /// Writes back through the same singleton that IdxStyleUC_Load filled and that the style
        /// buttons read.
        /// </summary>
        private void button10_Click(object sender, System.EventArgs e)
        {
            IndexLinePropertyManager.Instance.SaveParameter();
        }

        #endregion

        #region Dispose

        /// <summary>
        /// selectStylesForm is created by this control and not added to components, so it is
        /// disposed here explicitly; when disposing is false it is left alone.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            if (disposing)
            {
                selectStylesForm.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion

        #region Designer generated code

        /// <summary>
        /// panel1 is docked at the top, 52 pixels high, with the buttons, and panel2 fills the rest
        /// with the picture box, whose Resize and Paint handlers are wired in its setup here.
        /// </summary>
        private void InitializeComponent()
        {
            this.panel2 = new System.Windows.Forms.Panel();
            this.pictureBox = new System.Windows.Forms.PictureBox();
            this.button10 = new System.Windows.Forms.Button();
            this.button9 = new System.Windows.Forms.Button();
            this.button8 = new System.Windows.Forms.Button();
            this.button7 = new System.Windows.Forms.Button();
            this.panel1 = new System.Windows.Forms.Panel();
            this.BtnMB = new System.Windows.Forms.Button();
            this.BtnDD = new System.Windows.Forms.Button();
            this.BtnSD = new System.Windows.Forms.Button();
            this.BtnKLine = new System.Windows.Forms.Button();
            this.BtnLine = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.panel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox)).BeginInit();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.pictureBox);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel2.Location = new System.Drawing.Point(0, 52);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(894, 533);
            this.panel2.TabIndex = 47;
            // 
            // pictureBox
            // 
            this.pictureBox.BackColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.pictureBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pictureBox.Location = new System.Drawing.Point(0, 0);
            this.pictureBox.Name = "pictureBox";
            this.pictureBox.Size = new System.Drawing.Size(894, 533);
            this.pictureBox.TabIndex = 58;
            this.pictureBox.TabStop = false;
            this.pictureBox.Resize += new System.EventHandler(this.pictureBox_Resize);
            this.pictureBox.Paint += new System.Windows.Forms.PaintEventHandler(this.pictureBox_Paint);
            // 
            // button10
            // 
            this.button10.Location = new System.Drawing.Point(511, 14);
            this.button10.Name = "button10";
            this.button10.Size = new System.Drawing.Size(75, 23);
            this.button10.TabIndex = 59;
            this.button10.Text = "保存";
            this.button10.UseVisualStyleBackColor = true;
            this.button10.Click += new System.EventHandler(this.button10_Click);
            // 
            // button9
            // 
            this.button9.Location = new System.Drawing.Point(794, 14);
            this.button9.Name = "button9";
            this.button9.Size = new System.Drawing.Size(75, 23);
            this.button9.TabIndex = 58;
            this.button9.Text = "应用";
            this.button9.UseVisualStyleBackColor = true;
            this.button9.Visible = false;
            // 
            // button8
            // 
            this.button8.Location = new System.Drawing.Point(713, 14);
            this.button8.Name = "button8";
            this.button8.Size = new System.Drawing.Size(75, 23);
            this.button8.TabIndex = 57;
            this.button8.Text = "清空";
            this.button8.UseVisualStyleBackColor = true;
            this.button8.Visible = false;
            // 
            // button7
            // 
            this.button7.Location = new System.Drawing.Point(430, 14);
            this.button7.Name = "button7";
            this.button7.Size = new System.Drawing.Size(75, 23);
            this.button7.TabIndex = 56;
            this.button7.Text = "定义坐标系";
            this.button7.UseVisualStyleBackColor = true;
            this.button7.Click += new System.EventHandler(this.button7_Click);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.button10);
            this.panel1.Controls.Add(this.button9);
            this.panel1.Controls.Add(this.BtnMB);
            this.panel1.Controls.Add(this.button8);
            this.panel1.Controls.Add(this.BtnDD);
            this.panel1.Controls.Add(this.button7);
            this.panel1.Controls.Add(this.BtnSD);
            this.panel1.Controls.Add(this.BtnKLine);
            this.panel1.Controls.Add(this.BtnLine);
            this.panel1.Controls.Add(this.label1);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(894, 52);
            this.panel1.TabIndex = 46;
            // 
            // BtnMB
            // 
            this.BtnMB.Location = new System.Drawing.Point(713, 14);
            this.BtnMB.Name = "BtnMB";
            this.BtnMB.Size = new System.Drawing.Size(75, 23);
            this.BtnMB.TabIndex = 72;
            this.BtnMB.Text = "差值彩带图";
            this.BtnMB.UseVisualStyleBackColor = true;
            this.BtnMB.Visible = false;
            this.BtnMB.Click += new System.EventHandler(this.BtnMB_Click);
            // 
            // BtnDD
            // 
            this.BtnDD.Location = new System.Drawing.Point(350, 14);
            this.BtnDD.Name = "BtnDD";
            this.BtnDD.Size = new System.Drawing.Size(75, 23);
            this.BtnDD.TabIndex = 71;
            this.BtnDD.Text = "反向直方图";
            this.BtnDD.UseVisualStyleBackColor = true;
            this.BtnDD.Visible = false;
            this.BtnDD.Click += new System.EventHandler(this.BtnDD_Click);
            // 
            // BtnSD
            // 
            this.BtnSD.Location = new System.Drawing.Point(269, 14);
            this.BtnSD.Name = "BtnSD";
            this.BtnSD.Size = new System.Drawing.Size(75, 23);
            this.BtnSD.TabIndex = 70;
            this.BtnSD.Text = "同方直向图";
            this.BtnSD.UseVisualStyleBackColor = true;
            this.BtnSD.Visible = false;
            this.BtnSD.Click += new System.EventHandler(this.BtnSD_Click);
            // 
            // BtnKLine
            // 
            this.BtnKLine.Location = new System.Drawing.Point(188, 14);
            this.BtnKLine.Name = "BtnKLine";
            this.BtnKLine.Size = new System.Drawing.Size(75, 23);
            this.BtnKLine.TabIndex = 69;
            this.BtnKLine.Text = "K线图";
            this.BtnKLine.UseVisualStyleBackColor = true;
            this.BtnKLine.Visible = false;
            this.BtnKLine.Click += new System.EventHandler(this.BtnKLine_Click);
            // 
            // BtnLine
            // 
            this.BtnLine.Location = new System.Drawing.Point(107, 14);
            this.BtnLine.Name = "BtnLine";
            this.BtnLine.Size = new System.Drawing.Size(75, 23);
            this.BtnLine.TabIndex = 68;
            this.BtnLine.Text = "普通折线图";
            this.BtnLine.UseVisualStyleBackColor = true;
            this.BtnLine.Click += new System.EventHandler(this.BtnLine_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 19);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(89, 12);
            this.label1.TabIndex = 67;
            this.label1.Text = "指标线型选择：";
            // 
            // IdxStyleUC
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panel1);
            this.Name = "IdxStyleUC";
            this.Size = new System.Drawing.Size(894, 585);
            this.Load += new System.EventHandler(this.IdxStyleUC_Load);
            this.panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox)).EndInit();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
