using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using BRITEZA.IndexCenterCore;
using ToolCenter.Common;

namespace ToolCenter.IdxManageCenter
{
    /// <summary>
    /// 插入函数: lists the formula language's functions with their descriptions; 确定 or a
    /// double-click raises insertFunction for the chosen one.
    /// </summary>
    public class InsertFunction : Form
    {
        private readonly ListBox functionList = new ListBox { Dock = DockStyle.Fill, IntegralHeight = false };
        private readonly Label detail = new Label { Dock = DockStyle.Bottom, Height = 60 };

        public event EventHandler insertFunction;

        public InsertFunction()
        {
            Text = "插入函数";
            ClientSize = new Size(360, 320);
            functionList.Items.AddRange(CommonDefinition.FunctionsDefintion.Select(f => (object)f.FunctionNames[0]).ToArray());
            functionList.SelectedIndexChanged += FunctionList_SelectedIndexChanged;
            functionList.DoubleClick += FunctionList_DoubleClick;
            Controls.Add(functionList);
            Controls.Add(detail);
            AcceptButton = CommonResource.AddDialogButtons(this, Confirm_Click);
        }

        /// <summary>
        /// The chosen function's name, null while none is chosen.
        /// </summary>
        public string SelectedFunction
        {
            get { return (string)functionList.SelectedItem; }
        }

        /// <summary>
        /// Shows the usage and the description (the description's fields after the aliases and the kind).
        /// </summary>
        private void FunctionList_SelectedIndexChanged(object sender, EventArgs e)
        {
            detail.Text = string.Join(Environment.NewLine, FunctionDescription.GetDetail(SelectedFunction).Split(';').Skip(2));
        }

        private void FunctionList_DoubleClick(object sender, EventArgs e)
        {
            Confirm_Click(sender, e);
            DialogResult = DialogResult.OK;
        }

        private void Confirm_Click(object sender, EventArgs e)
        {
            if (SelectedFunction != null && insertFunction != null)
            {
                insertFunction(this, e);
            }
        }
    }
}
