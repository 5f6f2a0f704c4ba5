/*
 * Exercises the formula indicator editor end to end against the store that StoreTest keeps in
 * folder. The tests fill in a name, a parameter row and a formula, then compile, confirm and read
 * the status label. Dialogs are answered through WhenShown and AnswerMessage, always set up before
 * the action that opens them. Setting IManagementFactory.DataFolder to the same folder again acts
 * as a restart, so a test can check what was really saved. Tag.Priority is switched on only where
 * the privilege is needed.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using BRITEZA.CoreManagement;
using ToolCenter.Common;
using ToolCenter.IdxManageCenter;
using Xunit;
using static Tests.Ui;

namespace Tests.IdxEditor
{
    /// <summary>
    /// The formula indicator editor (NewIdxForm with IDXEditorUC), each test on a fresh store.
    /// </summary>
    public class IdxEditorTests : StoreTest
    {
        public IdxEditorTests() : base("idxedit")
        {
        }

        public override void Dispose()
        {
            // Cleared before the base cleanup so that a test failing with the privilege on does
            // not hand it to the next test.
            Tag.Priority = false;
            base.Dispose();
        }

        /// <summary>The boxes of the first parameter row: name, default, minimum, maximum.</summary>
        static readonly string[] ParameterBoxes = { "paraName_textbox1", "defval_textBox1", "min_textBox1", "max_textBox1" };

        /// <summary>Types the name, one parameter row and the formula into the editor.</summary>
        static void Type(Form form, string name, string formula, params string[] parameter)
        {
            Find<TextBox>(form, "idxname_textbox").Text = name;
            // Parameter values fill the boxes in ParameterBoxes order; more than four values would
            // index past that array.
            for (int i = 0; i < parameter.Length; i++)
                Find<TextBox>(form, ParameterBoxes[i]).Text = parameter[i];
            Find<FSTextEditorControl>(form, "fsTextEditorControl1").Text = formula;
        }

        static string Click(Form form, string button)
        {
            Find<Button>(form, button).PerformClick();
            // Compile results and validation messages both end up in this label, so every click
            // reports through it.
            return Find<Label>(form, "errorText").Text;
        }

        /// <summary>确定 saves nothing: the editor stays open.</summary>
        static void ConfirmIsRefused(Form form)
        {
            Click(form, "Confirm");
            Assert.False(form.IsDisposed);
        }

        static NewIdxForm Open(bool isNew, string name)
        {
            NewIdxForm form = new NewIdxForm(isNew, name, false);
            form.Show();
            return form;
        }

        [Fact]
        public void ANewIndicatorCompilesIsSavedListedAndReopensAfterARestart()
        {
            string compiled = null;
            using (IdxToolCenterForm centre = new IdxToolCenterForm())
            {
                centre.Show();
                IdxTabsManage manager = Find<IdxTabsManage>(centre, "idxTabsManage1");
                // The handler is registered before the menu click so it runs when the new editor
                // appears; it compiles, keeping the message, and then confirms.
                WhenShown<NewIdxForm>(form =>
                {
                    Type(form, "MA1", "MA1:MA(CLOSE,N);", "N", "5", "1", "100");
                    compiled = Click(form, "Complie");
                    Click(form, "Confirm");
                });
                Item(manager.indexTree.ContextMenuStrip, "新建公式指标").PerformClick();
                Assert.Equal("编译成功!", compiled);
                Assert.Contains("MA1", Listed(manager.indexTree.Nodes[0]));
                centre.Close();
            }

            // This acts as the restart: the second centre must find MA1 from what the first one
            // saved.
            IManagementFactory.DataFolder = folder;
            string[] shown = null;
            using (IdxToolCenterForm centre = new IdxToolCenterForm())
            {
                centre.Show();
                TreeView tree = Find<IdxTabsManage>(centre, "idxTabsManage1").indexTree;
                WhenShown<NewIdxForm>(form =>
                {
                    shown = new[] { form.Text, Find<FSTextEditorControl>(form, "fsTextEditorControl1").Text }
                        .Concat(ParameterBoxes.Select(b => Find<TextBox>(form, b).Text)).ToArray();
                    Click(form, "Cancel");
                });
                // A double click on the MA1 node opens the editor for editing; its title, formula
                // and parameter row are captured before Cancel.
                ClickNode(tree, Node(tree, "MA1"), 2);
                centre.Close();
            }
            Assert.Equal(new[] { "编辑指标", "MA1:MA(CLOSE,N);", "N", "5", "1", "100" }, shown);
        }

        [Fact]
        public void AWrongFormulaShowsTheEnginesMessageInRedAndIsNotSaved()
        {
            using (NewIdxForm form = Open(true, ""))
            {
                // The formula is missing its closing bracket.
                Type(form, "BAD", "X:MA(CLOSE;");
                Assert.Equal("第1行: 括号不匹配", Click(form, "Complie"));
                Assert.Equal(Color.Red.ToArgb(), Find<Label>(form, "errorText").ForeColor.ToArgb());
                ConfirmIsRefused(form);
            }
            // A refused confirm must write neither the index nor the store file.
            Assert.False(Indexes.ContainIndexName("BAD"));
            Assert.False(File.Exists(Path.Combine(folder, "Indexes.xml")));

            // A stored indicator's formula may not name the indicator itself.
            Indexes.ComplieIndex(new IndexInfo { Name = "SELF", Content = "A:CLOSE;" }, true);
            // SELF has just been compiled into the store, so it opens for editing; its stored
            // formula must survive the refused confirm.
            using (NewIdxForm form = Open(false, "SELF"))
            {
                Find<FSTextEditorControl>(form, "fsTextEditorControl1").Text = "A:SELF+1;";
                Assert.Equal("第1行: 未知的标识符 SELF", Click(form, "Complie"));
                ConfirmIsRefused(form);
            }
            Assert.Equal("A:CLOSE;", Indexes.GetIndexInfo("SELF").Content);
        }

        [Fact]
        public void ANewIndicatorNeedsANameNotTakenYet()
        {
            using (NewIdxForm form = Open(true, ""))
            {
                Type(form, "", "A:CLOSE;");
                Assert.Equal("名称不能为空", Click(form, "Complie"));
                // MACD already exists in the fresh store, and its formula, starting with DIF:,
                // must come through unchanged.
                Type(form, "MACD", "A:CLOSE;");
                Assert.Equal("该指标与原有的其他指标重名", Click(form, "Complie"));
                ConfirmIsRefused(form);
            }
            Assert.StartsWith("DIF:", Indexes.GetIndexInfo("MACD").Content);
        }

        [Fact]
        public void ASystemIndicatorNeedsThePrivilegeAndALockedOneItsPassword()
        {
            Func<string> message = AnswerMessage(DialogResult.OK);
            // Without the privilege the constructor itself shows the refusal and disposes the
            // form, so the form is never shown.
            NewIdxForm refused = new NewIdxForm(false, "MA", true);
            Assert.Equal("没有编辑该指标的权限", message());
            Assert.True(refused.IsDisposed);

            Tag.Priority = true;
            // With the privilege a new indicator offers a password box, and saving with a password
            // closes the editor.
            using (NewIdxForm form = Open(true, ""))
            {
                Assert.True(Find<TextBox>(form, "passwordTextBox").Visible);
                Type(form, "LOCKED", "A:CLOSE;");
                Find<TextBox>(form, "passwordTextBox").Text = "secret";
                Find<Button>(form, "Confirm").PerformClick();
                Assert.True(form.IsDisposed);
            }
            Tag.Priority = false;

            // Without the privilege, opening LOCKED asks for its password in a PwdForm: the wrong
            // one leaves the editor disposed, the right one keeps it open.
            foreach (string password in new[] { "wrong", "secret" })
            {
                WhenShown<PwdForm>(pf =>
                {
                    pf.Controls.OfType<TextBox>().Single().Text = password;
                    ((Button)pf.AcceptButton).PerformClick();
                });
                using (NewIdxForm form = new NewIdxForm(false, "LOCKED", false))
                {
                    Assert.Equal(password == "wrong", form.IsDisposed);
                }
            }

            // Edited and saved without the password retyped, it stays locked.
            WhenShown<PwdForm>(pf =>
            {
                pf.Controls.OfType<TextBox>().Single().Text = "secret";
                ((Button)pf.AcceptButton).PerformClick();
            });
            using (NewIdxForm form = new NewIdxForm(false, "LOCKED", false))
            {
                form.Show();
                Find<FSTextEditorControl>(form, "fsTextEditorControl1").Text = "A:OPEN;";
                Find<Button>(form, "Confirm").PerformClick();
                Assert.True(form.IsDisposed);
            }
            Assert.True(Indexes.GetIndexInfo("LOCKED").HasPassword());
        }

        [Fact]
        public void TheFastCodeIsThePinyinInitialsOfTheName()
        {
            using (NewIdxForm form = Open(true, ""))
            {
                TextBox name = Find<TextBox>(form, "idxname_textbox");
                TextBox fastCode = Find<TextBox>(form, "fastcode_textBox");
                // Only the name's text is set and no button is clicked, so the fast code follows
                // each change of the name by itself.
                name.Text = "平滑异同平均线";
                Assert.Equal("PHYTPJ", fastCode.Text);
                name.Text = "kdj测试";
                Assert.Equal("KDJCS", fastCode.Text);
            }
        }

        [Fact]
        public void DeletingNeedsThePrivilegeForASystemIndicatorAndAsksFirst()
        {
            using (IdxToolCenterForm centre = new IdxToolCenterForm())
            {
                centre.Show();
                IdxTabsManage manager = Find<IdxTabsManage>(centre, "idxTabsManage1");
                // The fourth node under the first group is VOL, as the message and the list left
                // after deleting show.
                manager.indexTree.SelectedNode = manager.indexTree.Nodes[0].Nodes[3];
                ToolStripItem delete = Item(manager.indexTree.ContextMenuStrip, "删除指标");
                Func<string> message = AnswerMessage(DialogResult.OK);
                delete.PerformClick();
                Assert.Equal("没有编辑该指标的权限", message());
                Assert.True(Indexes.ContainIndexName("VOL"));

                Tag.Priority = true;
                // With the privilege the user is asked to confirm first, and answering Cancel
                // keeps VOL.
                message = AnswerMessage(DialogResult.Cancel);
                delete.PerformClick();
                Assert.Equal("是否删除指标 VOL?", message());
                Assert.True(Indexes.ContainIndexName("VOL"));

                AnswerMessage(DialogResult.OK);
                delete.PerformClick();
                Assert.Equal(new[] { "MA", "MACD", "RSI" }, Listed(manager.indexTree.Nodes[0]));
            }
            // Reloading from the same folder shows that the deletion was saved, not only removed
            // from the tree.
            IManagementFactory.DataFolder = folder;
            Assert.False(Indexes.ContainIndexName("VOL"));
        }
    }
}
