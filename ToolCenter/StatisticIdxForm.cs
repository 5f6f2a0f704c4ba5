/*
 * Wraps an IdxRankUC control in a dialog, centred on its parent, that either loads an indicator by
 * name or starts blank, and keeps the name the control last saved. The constructor passes sys to
 * the control before any load, and SaveIndex events keep idxName current. When the user closes
 * through the title bar with unsaved edits, the close can be cancelled. After the form closes,
 * subscribers to cb get the indicator type and the saved name if the control reports success.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using ToolCenter.IdxManageCenter;

namespace ToolCenter
{
    public class StatisticIdxForm : System.Windows.Forms.Form
    {
        private CallBackFun callBack;
        private string idxName;

        /// <summary>
        /// Handlers are kept in callBack so FormClosed can invoke them directly.
        /// </summary>
        public event CallBackFun cb
        {
            add
            {
                callBack += value;
            }
            remove
            {
                callBack -= value;
            }
        }

        /// <summary>
        /// Passes an empty name, so nothing is loaded and idxName stays empty until the first save.
        /// </summary>
        public StatisticIdxForm(bool sys) :this("",sys)
        {
        }
        private void idxRankUC1_SaveIndex(object sender, SaveIndexEventArgs e)
        {
                this.idxName = e.IndexName;
        }

        public StatisticIdxForm(string name, bool sys)
        {            
            InitializeComponent();    

            this.Load += new EventHandler(Common.CommonResource.ApplyFormIcon);

            this.idxRankUC1.SaveIndex += new EventHandler<SaveIndexEventArgs>(this.idxRankUC1_SaveIndex);

            // The sys flag reaches the control before UpdateIndexByName runs.
            this.idxRankUC1.UpdatePriority(sys);

            if (name != "")
            {
                this.idxRankUC1.UpdateIndexByName(name);                
            }

            // Starts as the loaded name, or empty for a new indicator; each SaveIndex event
            // replaces it.
            this.idxName = name;
        }

        private void StatisticIdxForm_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
        {            
            // Only a title-bar close with unsaved edits prompts; any answer other than OK cancels
            // the close and keeps the dialog open.
            if (this.idxRankUC1.FormClosedByTitle
                && this.idxRankUC1.Edited
                && System.Windows.Forms.MessageBox.Show("横向指标已被修改, 是否不保存退出", "提示", System.Windows.Forms.MessageBoxButtons.OKCancel, System.Windows.Forms.MessageBoxIcon.Exclamation) != System.Windows.Forms.DialogResult.OK)
            {
                e.Cancel = true;
            }
        }

        private void StatisticIdxForm_FormClosed(object sender, System.Windows.Forms.FormClosedEventArgs e)
        {
            // With no subscribers the delegate is null and invoking it would throw, so the method
            // returns early.
            if (this.callBack == null)
            {
                return;
            }
            // Subscribers hear back only when the control reports a finished edit or creation, and
            // they receive the last saved name.
            if (idxRankUC1.EditOrNew_OkOrNot)
            {
                this.callBack(BRITEZA.IndexCenterCore.Common.IndexType.HengxiangZhibiao, idxName);
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }        
        /// <summary>
        /// FormClosing is wired along with FormClosed, and since FormClosing runs first, a
        /// cancelled close never reaches the callback.
        /// </summary>
        private void InitializeComponent()
        {
            this.idxRankUC1 = new ToolCenter.IdxManageCenter.IdxRankUC();
            this.SuspendLayout();
            // 
            // idxRankUC1
            // 
            this.idxRankUC1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.idxRankUC1.EditOrNew_OkOrNot = false;
            this.idxRankUC1.Location = new System.Drawing.Point(0, 0);
            this.idxRankUC1.Name = "idxRankUC1";
            this.idxRankUC1.Size = new System.Drawing.Size(552, 297);
            this.idxRankUC1.TabIndex = 0;
            // 
            // StatisticIdxForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(552, 297);
            this.Controls.Add(this.idxRankUC1);
            this.Name = "StatisticIdxForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "横向指标";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.StatisticIdxForm_FormClosed);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.StatisticIdxForm_FormClosing);
            this.ResumeLayout(false);

        }

        private IContainer components;
        private IdxRankUC idxRankUC1;        
    }
}
