/*
 * Edits a list of disabled chart periods with one check box per DATA_TYPE. A caller either starts
 * empty or passes its own list, whose entries tick the matching boxes. Confirm then clears that
 * same list, refills it from the ticked boxes, raises ForbiddentTypeConfirm and closes, while
 * Cancel only closes. Because the list is shared rather than copied, a caller holding oldList sees
 * the new selection even without reading ForbiddenTypeList.
 */
#region

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using BRITEZA.IndexCenterCore.Common;
using ToolCenter.Common;

#endregion

namespace ToolCenter.IdxManageCenter
{
    /// <summary>
    /// Dialog for choosing disabled chart periods. Each check box stands for one DATA_TYPE. Confirm
    /// rebuilds the list from the ticked boxes, raises the event, then closes.
    /// </summary>
    public class SetForbiddenTypeForm : Form
    {
        #region 控件B

        private IContainer components;
        private GroupBox FobiddenTypeGroup;
        private CheckBox Min30;
        private CheckBox Min15;
        private CheckBox Min5;
        private CheckBox Min1;
        private CheckBox TickK;
        private CheckBox Min60;
        private CheckBox YearK;
        private CheckBox MonthK;
        private CheckBox WeekK;
        private CheckBox DayK;
        private Button Confirm;
        private Button Cancel;

        #endregion

        /// <summary>
        /// Stays null until a handler is added through ForbiddentTypeConfirm; Confirm_Click calls
        /// it directly.
        /// </summary>
        private EventHandler forbiddenTypeConfirm;

        /// <summary>
        /// Holds the disabled periods. When built from oldList, this is the caller's own list, so
        /// Confirm changes that list in place.
        /// </summary>
        private List<DATA_TYPE> list;


        #region Dispose

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // components is only disposed when non-null; the check boxes and buttons are released
            // by base.Dispose as child controls.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion

        #region Designer generated code

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.FobiddenTypeGroup = new System.Windows.Forms.GroupBox();
            this.YearK = new System.Windows.Forms.CheckBox();
            this.MonthK = new System.Windows.Forms.CheckBox();
            this.WeekK = new System.Windows.Forms.CheckBox();
            this.DayK = new System.Windows.Forms.CheckBox();
            this.Min60 = new System.Windows.Forms.CheckBox();
            this.Min30 = new System.Windows.Forms.CheckBox();
            this.Min15 = new System.Windows.Forms.CheckBox();
            this.Min5 = new System.Windows.Forms.CheckBox();
            this.Min1 = new System.Windows.Forms.CheckBox();
            this.TickK = new System.Windows.Forms.CheckBox();
            this.Confirm = new System.Windows.Forms.Button();
            this.Cancel = new System.Windows.Forms.Button();
            this.FobiddenTypeGroup.SuspendLayout();
            this.SuspendLayout();
            // 
            // FobiddenTypeGroup
            // 
            this.FobiddenTypeGroup.Controls.Add(this.YearK);
            this.FobiddenTypeGroup.Controls.Add(this.MonthK);
            this.FobiddenTypeGroup.Controls.Add(this.WeekK);
            this.FobiddenTypeGroup.Controls.Add(this.DayK);
            this.FobiddenTypeGroup.Controls.Add(this.Min60);
            this.FobiddenTypeGroup.Controls.Add(this.Min30);
            this.FobiddenTypeGroup.Controls.Add(this.Min15);
            this.FobiddenTypeGroup.Controls.Add(this.Min5);
            this.FobiddenTypeGroup.Controls.Add(this.Min1);
            this.FobiddenTypeGroup.Controls.Add(this.TickK);
            this.FobiddenTypeGroup.Location = new System.Drawing.Point(13, 13);
            this.FobiddenTypeGroup.Name = "FobiddenTypeGroup";
            this.FobiddenTypeGroup.Size = new System.Drawing.Size(246, 188);
            this.FobiddenTypeGroup.TabIndex = 0;
            this.FobiddenTypeGroup.TabStop = false;
            this.FobiddenTypeGroup.Text = "禁用周期";
            // 
            // YearK
            // 
            this.YearK.AutoSize = true;
            this.YearK.Location = new System.Drawing.Point(158, 87);
            this.YearK.Name = "YearK";
            this.YearK.Size = new System.Drawing.Size(48, 16);
            this.YearK.TabIndex = 9;
            this.YearK.Text = "年线";
            this.YearK.UseVisualStyleBackColor = true;
            // 
            // MonthK
            // 
            this.MonthK.AutoSize = true;
            this.MonthK.Location = new System.Drawing.Point(158, 65);
            this.MonthK.Name = "MonthK";
            this.MonthK.Size = new System.Drawing.Size(48, 16);
            this.MonthK.TabIndex = 8;
            this.MonthK.Text = "月线";
            this.MonthK.UseVisualStyleBackColor = true;
            // 
            // WeekK
            // 
            this.WeekK.AutoSize = true;
            this.WeekK.Location = new System.Drawing.Point(158, 42);
            this.WeekK.Name = "WeekK";
            this.WeekK.Size = new System.Drawing.Size(48, 16);
            this.WeekK.TabIndex = 7;
            this.WeekK.Text = "周线";
            this.WeekK.UseVisualStyleBackColor = true;
            // 
            // DayK
            // 
            this.DayK.AutoSize = true;
            this.DayK.Location = new System.Drawing.Point(158, 20);
            this.DayK.Name = "DayK";
            this.DayK.Size = new System.Drawing.Size(48, 16);
            this.DayK.TabIndex = 6;
            this.DayK.Text = "日线";
            this.DayK.UseVisualStyleBackColor = true;
            // 
            // Min60
            // 
            this.Min60.AutoSize = true;
            this.Min60.Location = new System.Drawing.Point(28, 132);
            this.Min60.Name = "Min60";
            this.Min60.Size = new System.Drawing.Size(72, 16);
            this.Min60.TabIndex = 5;
            this.Min60.Text = "60分钟线";
            this.Min60.UseVisualStyleBackColor = true;
            // 
            // Min30
            // 
            this.Min30.AutoSize = true;
            this.Min30.Location = new System.Drawing.Point(28, 109);
            this.Min30.Name = "Min30";
            this.Min30.Size = new System.Drawing.Size(72, 16);
            this.Min30.TabIndex = 4;
            this.Min30.Text = "30分钟线";
            this.Min30.UseVisualStyleBackColor = true;
            // 
            // Min15
            // 
            this.Min15.AutoSize = true;
            this.Min15.Location = new System.Drawing.Point(28, 87);
            this.Min15.Name = "Min15";
            this.Min15.Size = new System.Drawing.Size(72, 16);
            this.Min15.TabIndex = 3;
            this.Min15.Text = "15分钟线";
            this.Min15.UseVisualStyleBackColor = true;
            // 
            // Min5
            // 
            this.Min5.AutoSize = true;
            this.Min5.Location = new System.Drawing.Point(28, 65);
            this.Min5.Name = "Min5";
            this.Min5.Size = new System.Drawing.Size(66, 16);
            this.Min5.TabIndex = 2;
            this.Min5.Text = "5分钟线";
            this.Min5.UseVisualStyleBackColor = true;
            // 
            // Min1
            // 
            this.Min1.AutoSize = true;
            this.Min1.Location = new System.Drawing.Point(28, 43);
            this.Min1.Name = "Min1";
            this.Min1.Size = new System.Drawing.Size(66, 16);
            this.Min1.TabIndex = 1;
            this.Min1.Text = "1分钟线";
            this.Min1.UseVisualStyleBackColor = true;
            // 
            // TickK
            // 
            this.TickK.AutoSize = true;
            this.TickK.Location = new System.Drawing.Point(28, 21);
            this.TickK.Name = "TickK";
            this.TickK.Size = new System.Drawing.Size(72, 16);
            this.TickK.TabIndex = 0;
            this.TickK.Text = "分笔成交";
            this.TickK.UseVisualStyleBackColor = true;
            // 
            // Confirm
            // 
            this.Confirm.Location = new System.Drawing.Point(103, 209);
            this.Confirm.Name = "Confirm";
            this.Confirm.Size = new System.Drawing.Size(75, 23);
            this.Confirm.TabIndex = 1;
            this.Confirm.Text = "确定";
            this.Confirm.UseVisualStyleBackColor = true;
            this.Confirm.Click += new System.EventHandler(this.Confirm_Click);
            // 
            // Cancel
            // 
            this.Cancel.Location = new System.Drawing.Point(184, 209);
            this.Cancel.Name = "Cancel";
            this.Cancel.Size = new System.Drawing.Size(75, 23);
            this.Cancel.TabIndex = 2;
            this.Cancel.Text = "取消";
            this.Cancel.UseVisualStyleBackColor = true;
            this.Cancel.Click += new System.EventHandler(this.Cancel_Click);
            // 
            // SetForbiddenTypeForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(271, 244);
            this.Controls.Add(this.Cancel);
            this.Controls.Add(this.Confirm);
            this.Controls.Add(this.FobiddenTypeGroup);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SetForbiddenTypeForm";
            this.Text = "禁用周期";
            this.FobiddenTypeGroup.ResumeLayout(false);
            this.FobiddenTypeGroup.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        /// <summary>
        /// C# 构造函数
        /// </summary>
        public SetForbiddenTypeForm()
        {
            // Starts with an empty list and no ticked boxes, so ForbiddenTypeList is empty until
            // Confirm fills it.
            InitializeComponent();

            // Hooked to Load rather than called here, so it runs when the form is about to be
            // shown, after all controls exist.
            this.Load += new EventHandler(CommonResource.ApplyFormIcon);

            list = new List<DATA_TYPE>();
        }

        /// <summary>
        /// C# 构造函数
        /// </summary>
        public SetForbiddenTypeForm(List<DATA_TYPE> oldList)
        {
            // Example: oldList {tDAY, tMIN5, tDAY} ticks DayK and Min5; confirming unchanged
            // leaves the same list as {tMIN5, tDAY}, with the duplicate gone and the order reset.
            InitializeComponent();

            this.Load += new EventHandler(CommonResource.ApplyFormIcon);

            // No copy is made: the caller sees the same list after Confirm. A null oldList throws
            // in the foreach below.
            list = oldList;

            // Duplicates just re-tick the same box. Types that have no box are ignored.
            foreach (DATA_TYPE tmpDataType in oldList)
            {
                // This must follow InitializeComponent, since it sets Checked on the boxes created
                // there.
                CheckAssociateBox(tmpDataType);
            }
        }

        /// <summary>
        /// Returns the live list, not a snapshot. It only holds the new selection after Confirm.
        /// </summary>
        public List<DATA_TYPE> ForbiddenTypeList
        {
            get { return list; }
        }

        /// <summary>
        /// The explicit add and remove store handlers in forbiddenTypeConfirm, the field
        /// Confirm_Click invokes.
        /// </summary>
        public event EventHandler ForbiddentTypeConfirm
        {
            add { forbiddenTypeConfirm += value; }
            remove { forbiddenTypeConfirm -= value; }
        }

        #region 事件处理

        private void Confirm_Click(object sender, EventArgs e)
        {
            // Cleared first so that unticked periods drop out. The list is empty if nothing is
            // ticked.
            list.Clear();

            // Entries are added in this fixed order, tick up to year, whatever order oldList had.
            if (TickK.Checked)
            {
                // Example: ticking YearK, DayK and Min1 yields {tMIN1, tDAY, tYEAR}, whatever
                // order they were ticked in.
                list.Add(DATA_TYPE.tTICK);
            }

            if (Min1.Checked)
            {
                list.Add(DATA_TYPE.tMIN1);
            }

            if (Min5.Checked)
            {
                list.Add(DATA_TYPE.tMIN5);
            }

            if (Min15.Checked)
            {
                list.Add(DATA_TYPE.tMIN15);
            }

            if (Min30.Checked)
            {
                list.Add(DATA_TYPE.tMIN30);
            }

            if (Min60.Checked)
            {
                list.Add(DATA_TYPE.tMIN60);
            }

            if (DayK.Checked)
            {
                list.Add(DATA_TYPE.tDAY);
            }

            if (WeekK.Checked)
            {
                list.Add(DATA_TYPE.tWEEK);
            }

            if (MonthK.Checked)
            {
                list.Add(DATA_TYPE.tMONTH);
            }

            if (YearK.Checked)
            {
                list.Add(DATA_TYPE.tYEAR);
            }

            // Raised before Close so handlers can read ForbiddenTypeList while the form is still
            // open. A handler must be attached first, or this call throws.
            forbiddenTypeConfirm(this, e);

            // Both Confirm and Cancel close without setting DialogResult, so a caller using
            // ShowDialog cannot tell them apart by its return value; the event is the signal that
            // Confirm ran.
            this.Close();
        }

        /// <summary>
        /// Ticks the box that matches the type. There is no default branch, so other values change
        /// nothing.
        /// </summary>
        private void CheckAssociateBox(DATA_TYPE type)
        {
            // Setting Checked here only ever ticks a box; nothing unticks, so calling this for
            // several types adds up ticks.
            switch (type)
            {
                case DATA_TYPE.tDAY:
                    DayK.Checked = true;
                    break;
                case DATA_TYPE.tMIN1:
                    Min1.Checked = true;
                    break;
                case DATA_TYPE.tMIN15:
                    Min15.Checked = true;
                    break;
                case DATA_TYPE.tMIN30:
                    Min30.Checked = true;
                    break;
                case DATA_TYPE.tMIN5:
                    Min5.Checked = true;
                    break;
                case DATA_TYPE.tMIN60:
                    Min60.Checked = true;
                    break;
                case DATA_TYPE.tMONTH:
                    MonthK.Checked = true;
                    break;
                case DATA_TYPE.tWEEK:
                    WeekK.Checked = true;
                    break;
                case DATA_TYPE.tYEAR:
                    YearK.Checked = true;
                    break;
                case DATA_TYPE.tTICK:
                    TickK.Checked = true;
                    break;
            }
        }

        #endregion

        /// <summary>
        /// Closes without touching the list, so it keeps whatever it held before.
        /// </summary>
        private void Cancel_Click(object sender, EventArgs e)
        {
            // No event is raised here, so subscribers only hear about confirmed selections.
            this.Close();
        }
    }
}
