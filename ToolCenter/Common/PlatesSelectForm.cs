/*
 * Industry i of DataSource.GetIndustries is item i of the checked list, so checked indices map
 * straight back to IndustryInfo objects. The setter matches entries by IndustryName to set the
 * checks, and 确定 rebuilds the selection from the checked indices and raises OnSubmitButtonClick
 * before its DialogResult closes the form.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using BRITEZA.CoreManagement.CommonDataSource;
using BRITEZA.IndexCenterCore.Common;

namespace ToolCenter.Common
{
    /// <summary>
    /// Picks the industries whose stocks a back-test covers. SelectedIndustryInfo preselects them
    /// before the dialog shows; 确定 sets it to the checked ones and raises OnSubmitButtonClick.
    /// </summary>
    public class PlatesSelectForm : Form
    {
        public event EventHandler OnSubmitButtonClick;

        private readonly CheckedListBox industryList = new CheckedListBox();
        /// <summary>
        /// Fetched once per form, when the fields initialize, before the constructor adds the
        /// names.
        /// </summary>
        private readonly List<IndustryInfo> industries = DataSource.GetIndustries();
        /// <summary>
        /// Null until the setter or 确定 assigns it.
        /// </summary>
        private List<IndustryInfo> selected;

        public PlatesSelectForm()
        {
            Text = "选择范围";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            ClientSize = new Size(260, 300);
            industryList.CheckOnClick = true;
            industryList.SetBounds(12, 12, 236, 240);
            foreach (IndustryInfo info in industries)
            {
                industryList.Items.Add(info.IndustryName);
            }
            Controls.Add(industryList);
            AcceptButton = CommonResource.AddDialogButtons(this, submitButton_Click);
        }

        /// <summary>The chosen industries; an empty list means none was checked (all stocks).</summary>
        public List<IndustryInfo> SelectedIndustryInfo
        {
            get { return selected; }
            set
            {
                // The caller's list is kept as given; an entry whose name matches no industry
                // stays in it but checks nothing, and null clears every check.
                selected = value;
                for (int i = 0; i < industries.Count; i++)
                {
                    industryList.SetItemChecked(i, value != null && value.Exists(x => x.IndustryName == industries[i].IndustryName));
                }
            }
        }

        private void submitButton_Click(object sender, EventArgs e)
        {
            selected = new List<IndustryInfo>();
            // CheckedIndices come in ascending order, so the new list follows the industry order,
            // not the order of the clicks.
            foreach (int i in industryList.CheckedIndices)
            {
                selected.Add(industries[i]);
            }
            if (OnSubmitButtonClick != null)
            {
                OnSubmitButtonClick(this, EventArgs.Empty);
            }
        }
    }
}
