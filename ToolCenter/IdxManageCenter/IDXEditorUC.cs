/*
 * Collects an editable definition (name, fast code, description, parameter list, code text, two
 * comment texts, axis values, forbidden data types, flags and an optional password) into an
 * IndexInfo and hands it to the simple index manager from IManagementFactory to compile, replace
 * and save. Every edit handler sets idx_changed and edited, and a successful ComplieIdx clears
 * idx_changed. Confirm saves only when the last compile succeeded with no edit since: it deletes
 * the entry under lastName, compiles again with addToIndexTable true, calls SaveIndexes and closes
 * the enclosing Form. Load and Confirm cast Parent to NewIdxForm, so the control must sit directly
 * in one.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using BRITEZA.CoreManagement;
using ToolCenter.Common;
using BRITEZA.IndexCenterCore.Common;
using ToolCenter.IdxManageCenter.TextEditor.Document;
using ToolCenter.IdxManageCenter.TextEditor.AutoText;


namespace ToolCenter.IdxManageCenter
{
    public partial class IDXEditorUC : UserControl
    {
        /// <summary>
        /// Stays true unless CloseParentForm runs, so the owner can tell a close from Confirm or
        /// Cancel apart from one through the title bar.
        /// </summary>
        private bool formClosedByTitle = true;
        public bool FormClosedByTitle
        {
            get { return formClosedByTitle; }
        }

        /// <summary>
        /// Outcome of the most recent ComplieIdx; Confirm requires it to be true before anything is
        /// saved.
        /// </summary>
        private bool complie_success = false;
        /// <summary>
        /// Name the entry had when loaded for editing, empty for a new one; used for the
        /// duplicate-name check and as the key deleted before saving.
        /// </summary>
        private string lastName = "";
        /// <summary>
        /// Set by every change handler and cleared only by a successful compile, so it means
        /// "edited since the last good compile".
        /// </summary>
        private bool idx_changed = false;
        private string comment_content = "";
        private string paras_comment = "";
        private bool mainImageAdd = false;
        private bool edited = false;  //标识指标是否被编辑过
        private bool systemIdx = false;  //指标是否系统指标
        /// <summary>
        /// Set by any typing in the password box; only then does ComplieIdx compute a new password
        /// hash instead of keeping storedPassword.
        /// </summary>
        private bool passwordchanges = false;
        private string storedPassword = "";  //编辑时原有的密码密文, 未重新输入密码时保留

        public bool Edited
        {
            get { return edited; }
        }

        /// <summary>
        /// Null until filled from the loaded entry or the forbidden-type dialog; passed to
        /// IndexInfo.ForbidenType unchanged.
        /// </summary>
        private List<DATA_TYPE> forbidenDataTypelist = null;

        private event EventHandler applyToImageHandlers;

        /// <summary>
        /// Handlers are kept in the private applyToImageHandlers and raised only from ApplyToImage_Click.
        /// </summary>
        public event EventHandler ApplyToImageEvent
        {
            add { applyToImageHandlers += value; }
            remove { applyToImageHandlers -= value; }
        }

        public IDXEditorUC()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Validation runs first; if nothing changed since the last successful compile, the click
        /// returns and leaves the previous message shown.
        /// </summary>
        private void Complie_Click(object sender, EventArgs e)
        {
            string error = checkValid();
            if (error != "")
            {
                this.errorText.Text = error;
                return;
            }
            IManagement indexComplier = IManagementFactory.GetInstance();

            if (idx_changed == false)
            {
                return;
            }
          
            ComplieIdx(false);
        }

        /// <summary>
        /// Builds IndexInfo from the controls and fields, then stops at the first failure in this
        /// order: parameter errors, duplicate name, compile errors. The manager's ComplieIndex
        /// returns an empty string on success and a message otherwise; addToIndexTable is passed
        /// through and is true only on Confirm's save path.
        /// </summary>
        private void ComplieIdx(bool addToIndexTable)
        {
            IManagement indexComplier = IManagementFactory.GetInstance();
            IndexInfo idxInfo = new IndexInfo();
            idxInfo.Name = idxname_textbox.Text.Trim();
            idxInfo.Name = idxInfo.Name.ToUpper();
            idxInfo.Description = describe_textBox.Text;
            idxInfo.Content = fsTextEditorControl1.Text;
            idxInfo.Comment = comment_content;
            idxInfo.ParasDescription = paras_comment;
            idxInfo.Axises = null;
            idxInfo.Axises = this.SplitStringToFloat(this.Axis_TextBox.Text);
            idxInfo.ForbidenType = forbidenDataTypelist;
            idxInfo.FastCode = fastcode_textBox.Text;
            idxInfo.MainImage = MainImage.Checked;
            idxInfo.MainImageAddIn = mainImageAdd;
            idxInfo.NoCoordinateLine = NoCoordinateline.Checked;
            idxInfo.SystemIndex = systemIdx;
            idxInfo.Password = storedPassword;  //未重新输入密码时保留原密码, 新建指标为空(不加密)

            // The stored password stays unless Priority is set and the password box was typed into.
            if (ToolCenter.Common.Tag.Priority && passwordchanges)
            {
                //根据用户输入的明文密码, 生产由日期+用户输入密文组成的明文字符串
                string org_plain_password = EncryptionTool.GeneratePasswordString(this.passwordTextBox.Text.Trim());

                //根据明文生产密文
                idxInfo.Password = EncryptionTool.EncryptionOneWay(org_plain_password);
            }


            List<Paras_Def> paralist = this.paraEditorUC.GetParasDefition();
            if (this.paraEditorUC.ErrorMsg != "")
            {
                // The parameter editor's error is cleared once shown so the next call starts
                // without a stale message.
                this.errorText.Text = this.paraEditorUC.ErrorMsg; this.paraEditorUC.ClearError();
                complie_success = false;
                return;
            }

            idxInfo.ParasList = paralist;
            //更名的情况下该名称已经存在

            if (lastName != idxInfo.Name && indexComplier.GetSimpleIndexManager().ContainIndexName(idxInfo.Name))
            {
                // Reached when the name differs from lastName (always, for a new entry where
                // lastName is empty) and the manager already has that name; keeping the loaded
                // name skips the check so an entry can be recompiled over itself.
                this.errorText.Text = "该指标与原有的其他指标重名";
                complie_success = false;
                return;
            }



            string complieResult = indexComplier.GetSimpleIndexManager().ComplieIndex(idxInfo, addToIndexTable);
            if (complieResult == "")
            {
                this.errorText.Text = "编译成功!";
                complie_success = true;
                idx_changed = false;
            }
            else
            {
                this.errorText.Text = complieResult;
                complie_success = false;
            }
        }

        /// <summary>
        /// Returns an empty string when valid; otherwise focuses the offending control and returns
        /// the message, and callers compare the result to "".
        /// </summary>
        private string checkValid()
        {

            // An empty name or one of spaces only is rejected here; surrounding spaces are trimmed
            // later in ComplieIdx.
            string idxName = idxname_textbox.Text;
            if (idxName.Trim() == "")
            {
                idxname_textbox.Focus();
                return "名称不能为空";
            }
            if (this.fsTextEditorControl1.Text == "" || this.fsTextEditorControl1.Text == null)
            {
                fsTextEditorControl1.Focus();
                return "指标代码不允许为空";
            }

            return "";
        }

        /// <summary>
        /// Three cases: edited, so validate and compile, then save only if that compile succeeded;
        /// unedited after a good compile, so save at once; unedited with no good compile, so do
        /// nothing.
        /// </summary>
        private void Confirm_Click(object sender, EventArgs e)
        {
            
            if (idx_changed)
            {
                string error = checkValid();
                if (error != "")
                {
                    this.errorText.Text = error;
                    return;
                }

                ComplieIdx(false);
            }
            else
            {
                if (!complie_success)
                {
                    return;
                }
            }

            if (complie_success && !idx_changed)
            {
                // The save path compiles a second time: the old entry under lastName is removed
                // first, then ComplieIdx(true) adds the new one before every entry is saved.
                IManagement indexComplier = IManagementFactory.GetInstance();

                //保存指标
                //先刪除以前的指标
                indexComplier.GetSimpleIndexManager().DeleteIndexInfo(lastName);
                //编译新的指标
                ComplieIdx(true);
                //保存所有的指标
                if (indexComplier.GetSimpleIndexManager().SaveIndexes())
                {
                    errorText.Text = "指标保存成功!";
                    //成功情况下返回到上一级编辑目录,设置增加状态由新增为编辑
                    NewIdxForm parentForm = (NewIdxForm)this.Parent;
                    parentForm.IdxName = idxname_textbox.Text.Trim();
                    parentForm.EditOrNew_OkOrNot = true;

                    // Clears the fields before closing, so the NewIdxForm only keeps IdxName and
                    // EditOrNew_OkOrNot from this save.
                    this.Clear();

                  
                    this.CloseParentForm(this);
                }
                else
                {
                    errorText.Text = "指标保存失败!";
                }

            }
        }

        private void Clear()
        {
            this.idxname_textbox.Clear();
            this.fastcode_textBox.Clear();
            this.describe_textBox.Clear();
            this.paraEditorUC.Clear();
            this.fsTextEditorControl1.ResetText();
            this.fsTextEditorControl1.Refresh();
            idx_changed = false;
            complie_success = false;
            lastName = "";
            comment_content = "";
            mainImageAdd = false;
        }


        /// <summary>
        /// Walks up the Parent chain until the first Form and closes it; if no Form is found
        /// nothing closes, but formClosedByTitle has already been set to false.
        /// </summary>
        private void CloseParentForm(Control ctrl)
        {
            formClosedByTitle = false;
            Control parent = ctrl.Parent;
            if (parent == null)
            {
                return;
            }
            else
            {
                if (parent is Form)
                {
                    ((Form)parent).Close();
                }
                else
                {
                    CloseParentForm(parent);
                }
            }
        }

        /// <summary>
        /// 装载工具栏,编辑指标
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void IDXEditorUC_Load(object sender, EventArgs e)
        {

            this.ApplyToImage.Visible = false;  //默认不显示应用于图的按钮

            // Subscribed before the loaded content is written, so loading an existing entry fires
            // this handler and leaves idx_changed true.
            fsTextEditorControl1.Document.DocumentChanged += new DocumentEventHandler(Document_DocumentChanged);
            fsTextEditorControl1.ShowEOLMarkers = false;
            fsTextEditorControl1.ShowSpaces = false;
            fsTextEditorControl1.ShowTabs = false;
            fsTextEditorControl1.ShowInvalidLines = false;

            this.pwdLabel.Visible = ToolCenter.Common.Tag.Priority;
            this.passwordTextBox.Visible = ToolCenter.Common.Tag.Priority;
            this.passwordTextBox.PasswordChar = '*';
            this.passwordTextBox.TextChanged += new EventHandler(passwordTextBox_TextChanged);

            fsTextEditorControl1.OptionsChanged();

            // Also attached before loading, so setting the name and fast code below marks the
            // entry changed; setting the name also runs idxname_textbox_TextChanged, which
            // rewrites the fast code.
            this.idxname_textbox.TextChanged += Properties_Changed;
            this.fastcode_textBox.TextChanged += Properties_Changed;
            this.paraEditorUC.ParasChanged += Properties_Changed;


            // Load needs the hosting NewIdxForm to tell new from edit and to give the editor its
            // owner form.
            NewIdxForm parentForm = (NewIdxForm)this.Parent;
            this.fsTextEditorControl1.OwnerForm = parentForm;
            if (!parentForm.IsNewIdx)    //如果是编辑状态(指示新建状态false)
            {
                IManagement indexComplier = IManagementFactory.GetInstance();
                IndexInfo info = indexComplier.GetSimpleIndexManager().GetIndexInfo(parentForm.IdxName);
                if (info != null)
                {
                    this.idxname_textbox.Text = info.Name;
                    this.describe_textBox.Text = info.Description;
                    this.fsTextEditorControl1.Text = info.Content;
                    this.paraEditorUC.SetParasDefition(info.ParasList);
                    
                    // Checking MainImageAdd runs MainImageAdd_CheckedChanged, which enables
                    // MainImage and clears the axis box; Axis_TextBox is filled last so that
                    // clearing does not wipe the loaded values.
                    MainImageAdd.Checked = info.MainImageAddIn;

                    MainImage.Checked = info.MainImage;
                    NoCoordinateline.Checked = info.NoCoordinateLine;
                    // Written after the name, so the stored fast code replaces the one generated
                    // from the name.
                    this.fastcode_textBox.Text = info.FastCode;
                    comment_content = info.Comment;
                    paras_comment = info.ParasDescription;
                    this.lastName = info.Name;
                    this.storedPassword = info.Password ?? "";
                    this.forbidenDataTypelist = info.ForbidenType;
                    this.Axis_TextBox.Text = MergeFloatToString(info.Axises);
                    // Only edited is reset here; idx_changed stays true from the writes above, so
                    // the first Compile click on a loaded entry really compiles.
                    edited = false;
                }

            }

        }

      
        private void passwordTextBox_TextChanged(object sender, EventArgs e)
        {
            idx_changed = true;
            edited = true;
            passwordchanges = true;
        }

        /// <summary>
        /// The value is copied into IndexInfo.SystemIndex on every compile.
        /// </summary>
        public void UpdatePriority(bool sys)
        {
            this.systemIdx = sys;
        }


        /// <summary>
        /// Document Changed
        /// </summary>
        private void Document_DocumentChanged(object sender, DocumentEventArgs e)
        {
            idx_changed = true;
            edited = true;
        }
        /// <summary>
        /// beginner peoperty changed, then do somethings
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Properties_Changed(object sender, EventArgs e)
        {
            idx_changed = true;
            edited = true;
        }

        #region 工具栏上各按钮的响应函数


        private void LineStyle_Click(object sender, EventArgs e)
        {
        }
        /// <summary>
        /// 注释 用法注释
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Comment_Click(object sender, EventArgs e)
        {
            CommentEditor commentEditor = new CommentEditor(comment_content, "用法注释");
            commentEditor.Comment_Confirm += new EventHandler(CommentEditor_Comment_Confirm);
            commentEditor.ShowInTaskbar = false;
            commentEditor.StartPosition = FormStartPosition.CenterParent;
            commentEditor.ShowDialog();
            commentEditor.Close();
        }

        /// <summary>
        /// Shared by both comment dialogs: CommentType 0 stores the text as the parameter
        /// description, any other value as the usage comment.
        /// </summary>
        private void CommentEditor_Comment_Confirm(object sender, EventArgs e)
        {
            CommentEditor editor = (CommentEditor)sender;
            CommentEditorEventArgs args = e as CommentEditorEventArgs;
            
            if (args.CommentType == 0)
            {
                paras_comment = editor.CommentContent;
            }
            else
            {
                comment_content = editor.CommentContent;
            }
            idx_changed = true; 
            edited = true;
        }
          
        /// <summary>
        /// With overlay on, MainImage becomes settable and the axis box is emptied and disabled;
        /// with it off, MainImage is disabled but keeps its Checked value, which ComplieIdx still
        /// sends.
        /// </summary>
        private void MainImageAdd_CheckedChanged(object sender, EventArgs e)
        {
            mainImageAdd = MainImageAdd.Checked;
            
            if (mainImageAdd)
            {
                MainImage.Enabled = true;  //叠加的情况下能设置创建为主图的属性
                
                this.Axis_TextBox.Text = "";
                this.Axis_TextBox.Enabled = false;
            }
            else
            {
                MainImage.Enabled = false;
                this.Axis_TextBox.Enabled = true;
            }
        }


        /// <summary>
        /// Splits on commas, looks at the first seven pieces only and skips any that float.TryParse
        /// rejects; "1, x, 3" gives [1, 3], "a,b,c,d,e,f,g,8" gives an empty list because the
        /// eighth piece is never read, and an empty string gives an empty list.
        /// </summary>
        private List<float> SplitStringToFloat(string s)
        {
            List<float> result = new List<float>();
            string[] strList = s.Split(new char[] { ',' });
            for (int i = 0; i < strList.Length; i++)
            {
                float value = 0;
                if (i > 6)
                {
                    break;
                }
                if (float.TryParse(strList[i], out value))
                {
                    result.Add(value);
                }
            }
            return result;
        }

        /// <summary>
        /// 将表示坐标线的list序列化的字符串显示在textbox中
        /// </summary>
        /// <param name="axies"></param>
        /// <returns></returns>
        private string MergeFloatToString(List<float> axies)
        {
            System.Text.StringBuilder sb = new System.Text.StringBuilder();
            if (axies == null || axies.Count == 0)
            {
                return "";
            }
            foreach (float f in axies)
            {
                // "R" keeps the full float value so SplitStringToFloat reads back the same number;
                // the leading space of each later piece is accepted by float.TryParse.
                sb.Append(f.ToString("R"));
                sb.Append(", ");
            }
            // Removes the trailing ", ", so [1.5, 2] becomes "1.5, 2".
            sb.Remove(sb.Length - 2, 2);
            return sb.ToString();
        }

       
        /// <summary>
        /// Raises the event with this control as sender; Load hides the button.
        /// </summary>
        private void ApplyToImage_Click(object sender, EventArgs e)
        {
            if (applyToImageHandlers != null)
            {
                applyToImageHandlers(this, e);
            }
        }

        /// <summary>
        /// The fast code is the first six characters of the C2E.ToChineseSpell result, or all of it
        /// when shorter; a nine-character result keeps characters 0 to 5. Writing fastcode_textBox
        /// also fires Properties_Changed.
        /// </summary>
        private void idxname_textbox_TextChanged(object sender, EventArgs e)
        {
            const Int32 Fast_Length = 6;
            string pinyin_string = C2E.ToChineseSpell(this.idxname_textbox.Text);

            int string_length;
            if (pinyin_string.Length > Fast_Length)
            {
                string_length = Fast_Length;
            }
            else
            {
                string_length = pinyin_string.Length;
            }
            this.fastcode_textBox.Text = pinyin_string.Substring(0, string_length);
        }

        #endregion

        /// <summary>
        /// An existing forbidden-type list is passed to the dialog so it opens with the current
        /// selection.
        /// </summary>
        private void ForbiddenType_Click(object sender, EventArgs e)
        {
            SetForbiddenTypeForm ForbiddenTypeSetForm;
            if (this.forbidenDataTypelist != null)
            {

                ForbiddenTypeSetForm = new SetForbiddenTypeForm(this.forbidenDataTypelist);
            }
            else
            {

                ForbiddenTypeSetForm = new SetForbiddenTypeForm();
            }
            ForbiddenTypeSetForm.ForbiddentTypeConfirm += new EventHandler(st_ForbiddentTypeConfirm);

            ForbiddenTypeSetForm.ShowDialog();
            ForbiddenTypeSetForm.Close();
        }

        private void st_ForbiddentTypeConfirm(object sender, System.EventArgs e)
        {
            SetForbiddenTypeForm st = (SetForbiddenTypeForm)sender;
            // Replaces the list outright with the dialog's result and marks the entry changed.
            this.forbidenDataTypelist = st.ForbiddenTypeList;
            idx_changed = true;
            edited = true;
        }

        private void idxStyle_Click(object sender, EventArgs e)
        {
            ShowStyleForm st = new ShowStyleForm();
            st.Show();

        }

        private void ParasComment_Click(object sender, EventArgs e)
        {
            CommentEditor commentEditor = new CommentEditor(paras_comment, "参数精灵");
            commentEditor.Comment_Confirm += new EventHandler(CommentEditor_Comment_Confirm);
            commentEditor.ShowInTaskbar = false;
            commentEditor.StartPosition = FormStartPosition.CenterParent;
            commentEditor.ShowDialog();
            commentEditor.Close();
        }

        /// <summary>
        /// 指标函数的相关列表
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void InsertFunction_Click(object sender, EventArgs e)
        {
            InsertFunction FunctionForm = new InsertFunction();
            FunctionForm.StartPosition = FormStartPosition.CenterParent;
            
            FunctionForm.insertFunction += form_insertFunction;     //函数函数插入的核心所在
            FunctionForm.ShowDialog();
            FunctionForm.Close();
        }

        /// <summary>
        /// Inserts the chosen function text into the active text area and returns focus there so
        /// typing can continue.
        /// </summary>
        private void form_insertFunction(object sender, EventArgs e)    //函数插入
        {
            InsertFunction form = sender as InsertFunction;
            this.fsTextEditorControl1.ActiveTextAreaControl.TextArea.InsertString(form.SelectedFunction);
            this.fsTextEditorControl1.ActiveTextAreaControl.TextArea.Focus();
        }
        /// <summary>
        /// 指标编辑器取消
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Cancel_Click(object sender, EventArgs e)
        {
            // Closes the enclosing Form without saving and sets formClosedByTitle to false.
            this.CloseParentForm(this);
        }

        private void autoCompleteCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            CheckBox cb = sender as CheckBox;
            if (cb == null) return;

            // Turns the editor's completion window on or off to match the check box.
            fsTextEditorControl1.CompletionWindow = cb.Checked;
        }
    }
}
