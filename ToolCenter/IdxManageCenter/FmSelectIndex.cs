/*
 * Shows a modal pick list of the stored indicator names for a caller to choose from. The list is
 * filled from the simple index manager each time the form is shown. The 确定 button, Enter and a
 * double-click all run one handler, which records the name and closes with OK only while an item
 * is selected.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using BRITEZA.CoreManagement;

namespace ToolCenter.IdxManageCenter
{
    /// <summary>
    /// 选择指标: lists the stored indicators each time it is shown; 确定 or a double-click takes the
    /// selected name, 取消 leaves SelectedIndexName as it was.
    /// </summary>
    public class FmSelectIndex : Form
    {
        private ListBox IndexList;
        private Button BtnOK;
        private Button BtnCancel;

        public FmSelectIndex()
        {
            InitializeComponent();
        }

        public string SelectedIndexName { get; private set; }

        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);
            // Emptied first because one instance can be shown many times (SelectStylesForm keeps
            // one), and each showing would otherwise add every name again.
            IndexList.Items.Clear();
            foreach (IndexInfo info in IManagementFactory.GetInstance().GetSimpleIndexManager().Indexes)
            {
                IndexList.Items.Add(info.Name);
            }
        }

        private void BtnOK_Click(object sender, EventArgs e)
        {
            // With nothing selected the click does nothing and the dialog stays open.
            if (IndexList.SelectedItem != null)
            {
                SelectedIndexName = (string)IndexList.SelectedItem;
                DialogResult = DialogResult.OK;
            }
        }

        private void InitializeComponent()
        {
            this.IndexList = new ListBox();
            this.BtnOK = new Button();
            this.BtnCancel = new Button();
            this.SuspendLayout();
            // 
            // IndexList
            // 
            this.IndexList.Location = new Point(12, 12);
            this.IndexList.Name = "IndexList";
            this.IndexList.Size = new Size(200, 244);
            this.IndexList.DoubleClick += new EventHandler(this.BtnOK_Click);
            // 
            // BtnOK
            // 
            this.BtnOK.Location = new Point(56, 264);
            this.BtnOK.Name = "BtnOK";
            this.BtnOK.Size = new Size(75, 23);
            this.BtnOK.Text = "确定";
            this.BtnOK.Click += new EventHandler(this.BtnOK_Click);
            // 
            // BtnCancel
            // 
            this.BtnCancel.DialogResult = DialogResult.Cancel;
            this.BtnCancel.Location = new Point(137, 264);
            this.BtnCancel.Name = "BtnCancel";
            this.BtnCancel.Size = new Size(75, 23);
            this.BtnCancel.Text = "取消";
            // 
            // FmSelectIndex
            // 
            this.AcceptButton = this.BtnOK;
            this.CancelButton = this.BtnCancel;
            this.ClientSize = new Size(224, 297);
            this.Controls.Add(this.IndexList);
            this.Controls.Add(this.BtnOK);
            this.Controls.Add(this.BtnCancel);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FmSelectIndex";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "选择指标";
            this.ResumeLayout(false);
        }
    }
}
