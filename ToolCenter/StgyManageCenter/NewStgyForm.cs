/*
 * Dialog that hosts a NewStgyUC for creating or editing a stock-selection strategy, and reports
 * the outcome when it closes. The constructor records the starting name and picks the title from
 * isNewStrategy. On close, if EditOrNew_OkOrNot is true, subscribers to cb receive that flag and
 * the current StrategyName, and an edit also calls NotifyIndexUpdate with the old and new names.
 * FormClosing asks for confirmation before discarding changes when the hosted control reports it
 * was closed from the title bar with edits.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace ToolCenter.StgyManageCenter
{
    public class NewStgyForm : Form
    {
        /// <summary>
        /// Required designer variable
        /// </summary>
        private System.ComponentModel.IContainer components = null;

		CallBackFun callBack;

		/// <summary>
		/// The Synchronized accessors lock on this form instance while they change the callBack
		/// delegate chain.
		/// </summary>
		public event CallBackFun cb
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			add
			{
				callBack += value;
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			remove
			{
				callBack -= value;
			}
		}

		/// <summary>
		/// Stays false unless it is set through the property, and while false FormClosed does
		/// nothing.
		/// </summary>
		bool editOrNew_OkOrNot;
		public bool EditOrNew_OkOrNot
		{
			get { return editOrNew_OkOrNot; }
			set { editOrNew_OkOrNot = value; }
		}

		private string strategyName;
		/// <summary>
		/// 策略名称
		/// </summary>
		public string StrategyName
		{
			get { return strategyName; }
			set { strategyName = value; }
		}

		private bool isNewStrategy;
		/// <summary>
		/// 判断是否是需要新建策略，还是修改策略
		/// </summary>
		public bool IsNewStrategy
		{
			get { return isNewStrategy; }
			set { isNewStrategy = value; }
		}

		/// <summary>
		/// Keeps the name passed to the constructor, because StrategyName can change before closing
		/// and the edit notice needs both names.
		/// </summary>
		string oldStrategyName;
		/// <summary>
		/// 新建策略对话框
		/// </summary>
		/// <param name="strategyName">策略名</param>
		/// <param name="isNewStrategy">是否是新建策略</param>
        public NewStgyForm(string strategyName, bool isNewStrategy,bool sys)
		{
			this.strategyName = strategyName;
			this.oldStrategyName = strategyName;
			this.isNewStrategy = isNewStrategy;
			InitializeComponent();

			this.Load += new EventHandler(ToolCenter.Common.CommonResource.ApplyFormIcon);

			if (isNewStrategy)
			{
				this.Text = "新建策略";
			}
			else
			{
				this.Text = "编辑策略";
			}
			// Passes the sys flag to the hosted control unchanged.
			this.newStgyUC1.UpdatePriority(sys);
        }

        #region 增量更新
        private void NewStgyForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            if (!editOrNew_OkOrNot)
                return;

            if (callBack != null)
			{
				// Subscribers receive the flag, which is always true at this point, and the
				// possibly renamed strategy.
				callBack(editOrNew_OkOrNot, strategyName);
			}
			// 是否编辑的
			if (isNewStrategy)
				return;
			// 增量更新选股方案
		    ToolCenter.Common.IndexUpdateUtility.NotifyIndexUpdate(oldStrategyName, strategyName, BRITEZA.IndexCenterCore.Common.GroupType.GPT_STOCK);
		}
		#endregion

		/// <summary>
		/// 保存不成功则取消退出
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void NewStgyForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Only a title-bar close with unsaved edits prompts; any answer other than OK keeps
            // the form open.
            if (newStgyUC1.FormClosedByTitle && newStgyUC1.Edited)
                if (MessageBox.Show("选股方案已被修改, 是否不保存退出", "提示", MessageBoxButtons.OKCancel, MessageBoxIcon.Exclamation) != DialogResult.OK)
			        e.Cancel = true;
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.newStgyUC1 = new ToolCenter.StgyManageCenter.NewStgyUC();
            this.SuspendLayout();
            // 
            // newStgyUC1
            // 
            this.newStgyUC1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.newStgyUC1.Location = new System.Drawing.Point(0, 0);
            this.newStgyUC1.Name = "newStgyUC1";
            this.newStgyUC1.Size = new System.Drawing.Size(851, 468);
            this.newStgyUC1.TabIndex = 0;
            this.newStgyUC1.Parent=this;
            // 
            // NewStgyForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(851, 468);
            this.Controls.Add(this.newStgyUC1);
            this.Name = "NewStgyForm";
            this.ShowInTaskbar = false;
            this.Text = "新建策略";
            this.DoubleBuffered = true;
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.NewStgyForm_FormClosed);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.NewStgyForm_FormClosing);
            this.ResumeLayout(false);

        }

        #endregion

        private ToolCenter.StgyManageCenter.NewStgyUC newStgyUC1;
    }
}
