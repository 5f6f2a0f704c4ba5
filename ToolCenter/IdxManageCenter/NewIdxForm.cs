/*
 * Hosts an IDXEditorUC so the user can create or edit an index. The constructor first checks
 * permission and, for locked indexes, a password; if a check fails it closes the form and returns
 * before any controls are built. When the form closes, the callback is raised and, for edits, the
 * matching group node is renamed and an update is broadcast, but only if EditOrNew_OkOrNot is
 * true. Closing from the title bar with unsaved edits asks for confirmation first.
 */
using System;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using BRITEZA.IndexCenterCore;
using BRITEZA.IndexCenterCore.Common;
using BRITEZA.CoreManagement;
using ToolCenter.Common;
using BRITEZA.XTrend.Foundation;
using BRITEZA.XTrend.Foundation.CommonControls.BackgroundBool;
using BRITEZA.XTrend.Foundation.CommonControls.EditorRich;

namespace ToolCenter.IdxManageCenter
{
    public class NewIdxForm : Form
    {
        /// <summary>
        /// Raised from NewIdxForm_FormClosed with the final name; the event accessors are
        /// synchronized.
        /// </summary>
        private CallBackFun callBack;
        /// <summary>
        /// Only when this is true does closing the form raise the callback and rename the group
        /// node.
        /// </summary>
        private bool editOrNew_OkOrNot;
        private string idxName;
        private bool isNewIdx;
        /// <summary>
        /// Keeps the constructor's name so the group node can still be found after IdxName changes.
        /// </summary>
        private string oldIdxName;
        private string password;
        /// <summary>
        /// Stays true unless the password dialog's confirm handler runs, so closing that dialog any
        /// other way cancels opening.
        /// </summary>
        private bool cancelOpen;
        private System.ComponentModel.IContainer components = null;
        private IDXEditorUC idxEditorUC1;

        public event CallBackFun cb
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                callBack += value;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                callBack -= value;
            }
        }

        public bool EditOrNew_OkOrNot
        {
            get
            {
                return editOrNew_OkOrNot;
            }
            set
            {
                editOrNew_OkOrNot = value;
            }
        }

        public string IdxName
        {
            get
            {
                return idxName;
            }
            set
            {
                idxName = value;
            }
        }

        public bool IsNewIdx
        {
            get
            {
                return isNewIdx;
            }
            set
            {
                isNewIdx = value;
            }
        }


        /// <summary>
        /// 
        /// </summary>
        /// <param name="isNewIndex">false为编辑状态</param>
        /// <param name="name"></param>
        public NewIdxForm(bool isNewIndex, string name, bool system)
        {
            // GetIndex may return null, for example for a new name; both checks below then skip.
            IIndex idx = IManagementFactory.GetInstance().GetIndex(name);
            // 加载图标
            this.Load += CommonResource.ApplyFormIcon;
            //只有具有优先级的用户可以编辑系统指标, 如果不是, 返回
            if (idx != null && idx.SystemIndex && !Common.Tag.Priority)
            {
                MessageBox.Show("没有编辑该指标的权限");
                // Returns before InitializeComponent runs, so idxEditorUC1 is never created on
                // this path.
                this.Close();
                return;
            }

            // 对于系统指标加锁的情况， 双击后， 直接弹出锁框
            if (idx != null && idx.HasPassword())
            {
                PwdForm pf = new PwdForm();
                // Set to true before the dialog is shown, so only pf_ConfirmButtonClick can clear
                // it.
                cancelOpen = true;
                pf.ConfirmButtonClick += new EventHandler(pf_ConfirmButtonClick);
                pf.ShowDialog();
                pf.Close();
                if (cancelOpen == true)
                {
                    this.Close();
                    return;
                }
                // Receives the hashed password built in pf_ConfirmButtonClick; a mismatch closes
                // the form.
                if (!idx.Decryption(password))
                {
                    this.Close();
                    return;
                }
            }

            // Both registrations use the FSRes resource set and run before the editor control is
            // created.
            ResourceService.RegisterNeutralStrings(new System.Resources.ResourceManager("ToolCenter.IdxManageCenter.FSRes", System.Reflection.Assembly.GetExecutingAssembly()));
            ResourceService.RegisterNeutralImages(new System.Resources.ResourceManager("ToolCenter.IdxManageCenter.FSRes", System.Reflection.Assembly.GetExecutingAssembly()));
            

            this.InitializeComponent();
            this.idxEditorUC1.Parent = this;
            this.isNewIdx = isNewIndex;
            this.idxName = name;
            this.oldIdxName = name;
            if (isNewIdx)
            {
                Text = "新建指标";
            }
            else
            {
                Text = "编辑指标";
            }
            // Passes the constructor's system flag on to the editor control.
            this.idxEditorUC1.UpdatePriority(system);
            this.ImeMode = System.Windows.Forms.ImeMode.KatakanaHalf;
        }

        void pf_ConfirmButtonClick(object sender, EventArgs e)
        {
            PwdForm pf = sender as PwdForm;
            if (pf == null)
            {
                return;
            }
            this.password = pf.Password;
            // A null or empty password is passed on unchanged; any other password is transformed
            // by GeneratePasswordString and then by EncryptionOneWay, in that order.
            if (password != null && password != "")
            {
                password = EncryptionTool.GeneratePasswordString(password);
                password = EncryptionTool.EncryptionOneWay(password);
            }
            cancelOpen = false;
        }

        private void NewIdxForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            //编辑指标 点OK 则保存指标
            if (this.editOrNew_OkOrNot)
            {
                // 我们认为重命名是一种特殊的更新

                if (callBack != null)
                {
                    // Runs for both new and edited indexes, before the group rename.
                    callBack(IndexType.Formual, idxName);
                }
                if (!isNewIdx)
                {
                    IGroupManager groupManager = IManagementFactory.GetInstance().GetGroupManager();
                    IGroup group = groupManager.CurrentGroup;
                    // With no current group, the Index group is used.
                    if (group == null)
                    {
                        group = groupManager.GetGroup(GroupType.Index);
                    }
                    // If no node matches the old name, nothing is renamed or saved, but the update
                    // notice is still sent.
                    IGroupNode node = group.Find(oldIdxName);
                    if (node != null)
                    {
                        node.Name = idxName;
                        group.Save(GroupType.Index);
                    }
                    IndexUpdateUtility.NotifyIndexUpdate(oldIdxName, idxName, GroupType.Index);
                }
            }
        }

        private void NewIdxForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            //formClosing若是从标题栏点击关闭后, 则参数为true, 若是其他按钮关闭, 则为false
            if (this.idxEditorUC1.FormClosedByTitle && this.idxEditorUC1.Edited)
            {
                // Only this path prompts; choosing anything other than OK sets Cancel and keeps
                // the form open.
                if (MessageBox.Show("公式已被修改, 是否不保存退出", "提示", MessageBoxButtons.OKCancel, MessageBoxIcon.Exclamation) != DialogResult.OK)
                {
                    e.Cancel = true;
                }
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Docks the editor to fill a 689x420 client area and wires the closing and closed
        /// handlers.
        /// </summary>
        private void InitializeComponent()
        {
            this.idxEditorUC1 = new IDXEditorUC();
            this.SuspendLayout();
            // 
            // idxEditorUC1
            // 
            this.idxEditorUC1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.idxEditorUC1.Location = new System.Drawing.Point(0, 0);
            this.idxEditorUC1.Name = "idxEditorUC1";
            this.idxEditorUC1.Size = new System.Drawing.Size(689, 420);
            this.idxEditorUC1.TabIndex = 0;
            // 
            // NewIdxForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(689, 420);
            this.Controls.Add(this.idxEditorUC1);
            this.Name = "NewIdxForm";
            this.Text = "新建指标";
            this.ShowInTaskbar = false;
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.NewIdxForm_FormClosed);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.NewIdxForm_FormClosing);
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.ResumeLayout(false);
        }
    }
}
