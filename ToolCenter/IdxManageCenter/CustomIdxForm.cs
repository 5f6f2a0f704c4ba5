/*
 * Hosts an IdxOutsideUC control as a dialog, loading an existing index by name when one is given,
 * and passes the index name to subscribers after the form closes. The control's SaveIndex event
 * overwrites that name, so a save wins over the name passed in. Closing from the title bar with
 * unsaved edits asks for confirmation first.
 */
using System;
using System.Windows.Forms;
using ToolCenter.Common;
using BRITEZA.IndexCenterCore.Common;
using BRITEZA.CoreManagement.IndexManagement;

namespace ToolCenter.IdxManageCenter
{
    public partial class CustomIdxForm : Form
    {
        CallBackFun callBack;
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


        string idxname;
        public CustomIdxForm(bool sys)
            : this("", sys)
        {

        }

        /// <summary>
        /// Runs on each save, so the name reported on close is the last one saved.
        /// </summary>
        void idxOutsideUC1_SaveIndex(object sender, SaveIndexEventArgs e)
        {
            idxname = e.IndexName;
        }
        public CustomIdxForm(string name, bool sys)
        {
            InitializeComponent();

            this.Load += new EventHandler(CommonResource.ApplyFormIcon);
            idxOutsideUC1.SaveIndex += new EventHandler<SaveIndexEventArgs>(idxOutsideUC1_SaveIndex);
            idxOutsideUC1.UpdatePriority(sys);

            // Null or empty names skip loading, so the control opens with no index loaded.
            if (name != "" && name != null)
            {
                idxOutsideUC1.UpdateIndexByName(name);
            }
            idxname = name;
        }

        private void CustomIdxForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (this.idxOutsideUC1.FormClosedByTitle && this.idxOutsideUC1.Edited
                && MessageBox.Show("外部指标已被修改, 是否不保存退出", "提示", MessageBoxButtons.OKCancel, MessageBoxIcon.Warning) != DialogResult.OK)
            {
                // Keeps the form open when the user declines to discard edits.
                e.Cancel = true;
                return;
            }
        }

        private void CustomIdxForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            if (callBack == null)
                return;
            // Subscribers are called only when the control's EditOrNew_OkOrNot flag is set, always
            // with IndexType.Custom.
            if (this.idxOutsideUC1.EditOrNew_OkOrNot)
                callBack(IndexType.Custom, idxname);
        }

    }
}
