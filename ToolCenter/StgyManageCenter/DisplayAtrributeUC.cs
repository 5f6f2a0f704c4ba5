/*
 * Lets the user edit how one named strategy is displayed: whether a prompt is shown and under
 * which condition, where its icon goes, which of 36 icons is used and its tint, whether the
 * comment is shown, and the comment colour. The caller sets StyName and calls ShowOptions, which
 * loads the strategy from IStrategyManager into the controls and fields. The event handlers keep
 * iconID, showpos, currentColor and commentColor in step with the controls. ConfirmButton writes
 * those values back through SaveToStrategy, which saves every strategy and sends an index-update
 * notice. For tinting, InitIconButton repaints each icon once to defaultColor, and every later
 * tint swaps defaultColor pixels in a copy of that image.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using BRITEZA.CoreManagement;
using BRITEZA.IndexCenterCore.Common;

namespace ToolCenter.StgyManageCenter
{
    public partial class DisplayAtrributeUC : UserControl
    {
        /// <summary>
        /// Strategy name given by the caller. Lookups uppercase and trim it, so letter case and
        /// outer spaces do not matter.
        /// </summary>
        private string styName;
        /// <summary>
        /// Tag of the chosen icon button, 1 to 36 as set in the designer, or 0 when a clicked
        /// button has no tag.
        /// </summary>
        private int iconID;
        private IStrategyManager styMgr;
        /// <summary>
        /// Position last picked through a tagged position radio button. SaveToStrategy writes it
        /// first, then replaces it with whichever position radio button is checked.
        /// </summary>
        private StrategyShowPos showpos;
        private Color currentColor;
        /// <summary>
        /// Colour that every icon button image carries after InitIconButton. Each later recolour
        /// searches for pixels of exactly this value.
        /// </summary>
        private Color defaultColor;
        /// <summary>
        /// Saved as the comment colour. It keeps its default value until ShowOptions, the comment
        /// colour picker or the reset button sets it.
        /// </summary>
        private Color commentColor;
        /// <summary>
        /// Default-tinted image of the chosen button, kept as the recolouring source because a
        /// tinted preview no longer contains defaultColor pixels.
        /// </summary>
        private Image selectedImage;

        public string StyName
        {
            get { return styName; }
            set { styName = value; }
        }
        
        public DisplayAtrributeUC()
        {
            InitializeComponent();
            radioButton1.Checked = true;
            styMgr = IManagementFactory.GetInstance().GetStrategyManager();
            // Tags must be set before the position handler can act, because
            // ShowPosRadioButton_CheckedChanged ignores buttons whose Tag is null.
            radioButton3.Tag = StrategyShowPos.Top;
            radioButton4.Tag = StrategyShowPos.Bottom;
            radioButton5.Tag = StrategyShowPos.TopWindow;
            radioButton6.Tag = StrategyShowPos.BottomWindow;
            this.showpos = StrategyShowPos.Bottom;
            comboBox1.SelectedIndex = 0;
            radioButton4.Checked = true;
            defaultColor = Color.FromArgb(255, 45, 45);
            currentColor = defaultColor;
            // Must run before selectedImage is taken from iconButton1, so that the preview starts
            // from the default-tinted image.
            InitIconButton();
            // iconButton1 is the icon shown by default, so a colour picked before any icon is
            // chosen tints it. The preview is a copy, so it can be disposed when replaced.
            selectedImage = iconButton1.Image;
            pictureBox1.Image = new Bitmap(selectedImage);
            colorComboBox1.SelectedColor = currentColor;
            colorComboBox1.Refresh();
            colorComboBox2.SelectedColor = Color.Gray;
            colorComboBox2.Refresh();
            // The designer leaves this box unchecked, so setting it raises
            // checkBox2_CheckedChanged, which shows the icon colour picker and enables the icon
            // buttons.
            showIconCheckBox.Checked = true;
            commentTextBox.SelectionColor = Color.Gray;
            checkBox1.Checked = true;
        }

        /// <summary>
        /// Only radioButton2 is wired to this handler, but it shares a panel with radioButton1, so
        /// checking either button changes radioButton2 and runs it. Hiding the prompt disables the
        /// four position choices and the whole content group.
        /// </summary>
        private void radioButton2_CheckedChanged(object sender, EventArgs e)
        {
            if (radioButton2.Checked)
            {
                radioButton3.Enabled = false;
                radioButton4.Enabled = false;
                radioButton5.Enabled = false;
                radioButton6.Enabled = false;
                showGroupBox.Enabled = false;
            }
            else
            {
                radioButton3.Enabled = true;
                radioButton4.Enabled = true;
                radioButton5.Enabled = true;
                radioButton6.Enabled = true;
                showGroupBox.Enabled = true;
            }
        }

        private void colorButton_Click(object sender, EventArgs e)
        {
            Button iconButton = sender as Button;
            if (iconButton == null)
            {
                return;
            }
            // Designer tags are boxed ints, so the cast holds. For example, clicking iconButton7
            // sets iconID to 7.
            iconID = iconButton.Tag == null ? 0 : (int)iconButton.Tag;
            Image preview = pictureBox1.Image;
            // Button images already carry defaultColor, so each pixel of that colour becomes
            // currentColor. The old preview is captured first and disposed only after the new one
            // is assigned, so the PictureBox never holds a disposed image.
            pictureBox1.Image = DrawImage(iconButton.Image, currentColor, defaultColor);
            preview.Dispose();
            // Keeps the default-tinted source rather than the tinted preview, so that later colour
            // changes can still find defaultColor pixels.
            selectedImage = iconButton.Image;
            colorComboBox1.SelectedColor = currentColor;
            colorComboBox1.Refresh();
        }
        
        private void checkBox2_CheckedChanged(object sender, EventArgs e)
        {
            CheckBox cb = sender as CheckBox;
            bool status = cb.Checked;
            if (cb != null)
            {
                colorComboBox1.Visible = status;
            }
            // The only Buttons in this group are the 36 icon buttons, so they follow the checkbox.
            // colorComboBox2 is skipped, so the comment colour stays editable when colour icons
            // are off.
            foreach (Control ctrl in this.showGroupBox.Controls)
            {
                Button btn = ctrl as Button;
                if (btn != null)
                {
                    btn.Enabled = status;
                }
                ToolCenter.Common.ColorComboBox ccb = ctrl as ToolCenter.Common.ColorComboBox;
                if (ccb != null && ccb.Name != "colorComboBox2")
                {
                    ccb.Enabled = status;
                }
            }
        }

        private void ConfirmButton_Click(object sender, EventArgs e)
        {
            SaveToStrategy(true);
        }
        
        private void SaveToStrategy(bool byConfirm)
        {
            // Both checks show a message and leave the strategy unchanged.
            if (styName == "" || styName == null)
            {
                MessageBox.Show("请选择有效的策略文件");
                return;
            }
            Strategy sty = styMgr.GetStrategyByName(styName.ToUpper().Trim());
            if (sty == null)
            {
                MessageBox.Show("未选中策略文件");
                return;
            }
            sty.IconId = this.iconID;
            sty.ShowComment = checkBox1.Checked;
            sty.ShowIcon = showIconCheckBox.Checked;
            sty.IconColor = this.currentColor;
            sty.ShowType = this.showpos;
            // comboBox1 index 0 gives Success with radioButton1 and SuccessBack with radioButton2.
            // Index 1 gives UnSuccess or UnSuccessBack. ShowOptions maps these values back the
            // same way.
            if (comboBox1.SelectedIndex == 0)
            {
                if (radioButton1.Checked)
                {
                    sty.ShowStyle = StrategyShow.Success;
                }
                else
                {
                    sty.ShowStyle = StrategyShow.SuccessBack;
                }
            }
            else
            {
                if (radioButton1.Checked)
                {
                    sty.ShowStyle = StrategyShow.UnSuccess;
                }
                else
                {
                    sty.ShowStyle = StrategyShow.UnSuccessBack;
                }
            }
            // The checked position radio button takes priority over showpos. showpos is kept only
            // when none of the four is checked.
            if (radioButton3.Checked)
            {
                sty.ShowType = StrategyShowPos.Top;
            }
            else if (radioButton4.Checked)
            {
                sty.ShowType = StrategyShowPos.Bottom;
            }
            else if (radioButton5.Checked)
            {
                sty.ShowType = StrategyShowPos.TopWindow;
            }
            else if (radioButton6.Checked)
            {
                sty.ShowType = StrategyShowPos.BottomWindow;
            }
            sty.CommentColor = this.commentColor;
            sty.IconColor = this.currentColor;
            // Persists every strategy the manager holds, then sends the notice with the strategy
            // name in both name arguments.
            this.styMgr.SaveStrategys();
            ToolCenter.Common.IndexUpdateUtility.NotifyIndexUpdate(sty.StrategyName, sty.StrategyName, GroupType.Strategy);
            if (byConfirm)
            {
                MessageBox.Show("保存显示属性成功!");
            }
            else
            {
                MessageBox.Show("已恢复默认设置!");
            }
        }

        /// <summary>
        /// Callers set StyName first. Returns silently on an empty name or an unknown strategy,
        /// leaving the controls as they were.
        /// </summary>
        public void ShowOptions()
        {
            if (styName == null || styName == "")
            {
                return;
            }
            Strategy sty = this.styMgr.GetStrategyByName(styName.ToUpper().Trim());
            if (sty == null)
            {
                return;
            }
            ////策略备注
            this.commentTextBox.Text = sty.Comment;
            this.colorComboBox2.SelectedColor = sty.CommentColor;
            this.commentColor = sty.CommentColor;
            ///图标颜色
            this.colorComboBox1.SelectedColor = sty.IconColor;
            // When these values change they raise checkBox2_CheckedChanged. Checking radioButton2
            // below raises radioButton2_CheckedChanged, so the enabled states follow the loaded
            // settings.
            this.checkBox1.Checked = sty.ShowComment;
            this.showIconCheckBox.Checked = sty.ShowIcon;
            ///显示位置
            this.showpos = sty.ShowType;
            switch (sty.ShowType)
            {
                case StrategyShowPos.Top:
                    radioButton3.Checked = true;
                    break;
                case StrategyShowPos.Bottom:
                    radioButton4.Checked = true;
                    break;
                case StrategyShowPos.TopWindow:
                    radioButton5.Checked = true;
                    break;
                case StrategyShowPos.BottomWindow:
                    radioButton6.Checked = true;
                    break;
            }
            switch (sty.ShowStyle)
            {
                case StrategyShow.Success:
                    this.comboBox1.SelectedIndex = 0;
                    radioButton1.Checked = true;
                    break;
                case StrategyShow.UnSuccess:
                    this.comboBox1.SelectedIndex = 1;
                    radioButton1.Checked = true;
                    break;
                case StrategyShow.SuccessBack:
                    this.comboBox1.SelectedIndex = 0;
                    radioButton2.Checked = true;
                    break;
                case StrategyShow.UnSuccessBack:
                    this.comboBox1.SelectedIndex = 1;
                    radioButton2.Checked = true;
                    break;
            }
            // The text is set again and fully selected because RichTextBox applies SelectionColor
            // only to the current selection.
            this.commentTextBox.Text = sty.Comment;
            this.commentTextBox.Select(0, this.commentTextBox.Text.Length);
            this.commentTextBox.SelectionColor = sty.CommentColor;
            this.currentColor = sty.IconColor;
            this.iconID = sty.IconId;
            
            // Finds the first button whose Tag equals iconID and rebuilds the preview from it. If
            // none matches, as with iconID 0, the previous preview and selectedImage stay.
            foreach (Control ctrl in showGroupBox.Controls)
            {
                //选中的图片
                Button btn = ctrl as Button;
                if (btn != null)
                {
                    object tag = btn.Tag;
                    if (tag != null && (int)tag == iconID)
                    {
                        selectedImage = btn.Image;
                        Image preview = pictureBox1.Image;
                        pictureBox1.Image = DrawImage(btn.Image, this.currentColor, this.defaultColor);
                        preview.Dispose();
                        break;
                    }
                }
            }
            colorComboBox1.Refresh();
            colorComboBox2.Refresh();
        }

        private void ShowPosRadioButton_CheckedChanged(object sender, EventArgs e)
        {
            RadioButton rb = sender as RadioButton;
            if (rb == null)
            {
                return;
            }
            // CheckedChanged fires both for the button losing the check and for the one gaining
            // it. Only the checked, tagged button updates showpos.
            if (rb.Tag != null && rb.Checked)
            {
                this.showpos = (StrategyShowPos)rb.Tag;
            }
        }

        private void colorComboBox1_ColorChanged(object sender, ToolCenter.Common.ColorChangeArgs e)
        {
            this.currentColor = e.color;
            Image preview = this.pictureBox1.Image;
            // Recolours from selectedImage rather than the current preview. After one tint the
            // preview has no defaultColor pixels left, so a second change would find nothing to
            // swap.
            this.pictureBox1.Image = DrawImage(selectedImage, currentColor, defaultColor);
            preview.Dispose();
        }

        private void InitIconButton()
        {
            foreach (Control ctrl in this.showGroupBox.Controls)
            {
                Button btn = ctrl as Button;
                if (btn != null)
                {
                    // Opaque black pixels become defaultColor. The colour is built with FromArgb
                    // because Color.Equals also compares known-colour state, so Color.Black would
                    // never equal a pixel read through GetPixel.
                    btn.Image = DrawImage(btn.Image, this.defaultColor, Color.FromArgb(255, 0, 0, 0));
                }
            }
        }

        /// <summary>
        /// Returns a new bitmap in which every pixel exactly equal to lastColor, alpha included, is
        /// replaced by color. Near-matches such as anti-aliased edges stay as they are. The source
        /// image is not changed, and the caller owns the result.
        /// </summary>
        private Image DrawImage(Image image, Color color, Color lastColor)
        {
            Bitmap bitmap = new Bitmap(image);
            for (int j = 0; j < bitmap.Width; j++)
            {
                for (int i = 0; i < bitmap.Height; i++)
                {
                    if (bitmap.GetPixel(j, i).Equals(lastColor))
                    {
                        bitmap.SetPixel(j, i, color);
                    }
                }
            }
            return bitmap;
        }

        private void RecoverToDefButton_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show("请点击确认恢复默认设置", "警告", MessageBoxButtons.OKCancel,MessageBoxIcon.Warning) == DialogResult.Cancel)
            {
                return;
            }
            // Resets the fields and controls to the constructor defaults except the two show
            // checkboxes, which keep their current state and are saved as they are.
            this.colorComboBox1.SelectedColor = currentColor = defaultColor;
            this.colorComboBox2.SelectedColor = commentColor = Color.Gray;
            this.showpos = StrategyShowPos.Bottom;
            radioButton4.Checked = true;
            comboBox1.SelectedIndex = 0;
            radioButton1.Checked = true;
            iconID = 1;
            // Saving first and then reloading through ShowOptions rebuilds the preview for icon 1
            // from the saved strategy. If the save finds no strategy, ShowOptions also returns
            // early, so the defaults are shown but not saved.
            this.SaveToStrategy(false);
            this.ShowOptions();
        }

        private void colorComboBox2_ColorChanged(object sender, ToolCenter.Common.ColorChangeArgs e)
        {
            commentColor = e.color;
            // Reloads the comment from the strategy and colours all of it. With no name or no
            // matching strategy the box stays empty, and the null-coalescing keeps ToUpper from
            // being called on null.
            this.commentTextBox.Clear();
            Strategy sty = this.styMgr.GetStrategyByName((styName ?? "").ToUpper().Trim());
            if (sty != null)
            {
                this.commentTextBox.Text = sty.Comment;
            }
            this.commentTextBox.Select(0, this.commentTextBox.Text.Length);
            this.commentTextBox.SelectionColor = commentColor;
        }
    }
}
