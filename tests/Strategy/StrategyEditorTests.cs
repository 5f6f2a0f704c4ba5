/*
 * Drives the strategy editor and the strategy list through their private buttons, radio buttons,
 * inputs and tree fields, which Ui.Private fetches by reflection, then checks the editor's tree
 * and the strategy store. Each test clicks the tree node it works on before it fills a template
 * and presses a button, so the node is selected when the handler runs. Message boxes are answered
 * and collected by Messages. Modal dialogs are handled by WhenShown, which is registered before
 * the click that opens them. Saves are checked by reading the store back, in some tests after the
 * data folder is assigned again.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using BRITEZA.CoreManagement;
using ToolCenter.StgyManageCenter;
using Xunit;
using static Tests.Ui;

namespace Tests.StrategyEditor
{
    /// <summary>
    /// The strategy editor (NewStgyForm / NewStgyUC) driven through its own buttons and tree
    /// handlers, on a fresh store in a folder of its own.
    /// </summary>
    public class StrategyEditorTests : StoreTest
    {
        /// <summary>
        /// The base constructor picks a new temporary folder whose name starts with "stgyedit" and
        /// makes it the store's data folder.
        /// </summary>
        public StrategyEditorTests() : base("stgyedit")
        {
            // StgyUCOption's index list is static, so it is refreshed here, after the base
            // constructor has selected this test's store.
            StgyUCOption.RefreshIndexList();
        }

        /// <summary>
        /// The third constructor argument is always false here. Single throws unless the form holds
        /// exactly one NewStgyUC.
        /// </summary>
        private static NewStgyUC Open(string name, bool isNew)
        {
            NewStgyForm form = new NewStgyForm(name, isNew, false);
            form.Show();
            return form.Controls.OfType<NewStgyUC>().Single();
        }

        /// <summary>
        /// This is the private styTreeView field. The tests assert on its nodes and raise its mouse
        /// events.
        /// </summary>
        private static TreeView Tree(NewStgyUC uc)
        {
            return Private<TreeView>(uc, "styTreeView");
        }

        /// <summary>Clicks a tree node as the mouse does: it is selected and NodeMouseClick is raised.</summary>
        private static void Click(NewStgyUC uc, TreeNode node)
        {
            // Raising NodeMouseClick by reflection does not select the node, so the selection is
            // set first for any handler that reads SelectedNode.
            Tree(uc).SelectedNode = node;
            ClickNode(Tree(uc), node);
        }

        private static void DoubleClick(NewStgyUC uc, TreeNode node)
        {
            // Mirrors a mouse: one click selects the node and raises NodeMouseClick, then
            // NodeMouseDoubleClick is raised with a click count of 2.
            Click(uc, node);
            ClickNode(Tree(uc), node, 2);
        }

        private static void Press(NewStgyUC uc, string button)
        {
            // A wrong field name makes GetField return null, so the call fails with an exception
            // instead of silently doing nothing.
            Private<ToolStripItem>(uc, button).PerformClick();
        }

        /// <summary>Checks template N and fills its inputs: an int selects an item, a string is typed.</summary>
        private static void Fill(NewStgyUC uc, int template, params object[] nameValuePairs)
        {
            // The radio button's name is built from the number, so template 2 checks
            // cRadioButton2.
            Private<RadioButton>(uc, "cRadioButton" + template).Checked = true;
            // The arguments are read as pairs of field name and value. An odd count would read
            // past the end of the array.
            for (int i = 0; i < nameValuePairs.Length; i += 2)
            {
                Control input = Private<Control>(uc, (string)nameValuePairs[i]);
                // An int value needs the input to be a ComboBox and sets its SelectedIndex. Any
                // other value is cast to string and becomes the input's text.
                if (nameValuePairs[i + 1] is int)
                    ((ComboBox)input).SelectedIndex = (int)nameValuePairs[i + 1];
                else
                    input.Text = (string)nameValuePairs[i + 1];
            }
        }

        /// <summary>
        /// Builds a strategy through the manager's toolbar, saves it, checks that the list shows
        /// the normalized name, then reopens the strategy and compares its conditions and exit rule
        /// text.
        /// </summary>
        [Fact]
        public void NewStrategyIsBuiltSavedListedAndReopenedWithTheSameTreeAndExitRule()
        {
            StgyTabsManage manage = new StgyTabsManage();
            ToolStrip actions = manage.tabControl.TabPages[0].Controls.OfType<ToolStrip>().Single();
            // The first toolbar item opens the editor. The form is then found among the open
            // forms, because the click does not return it.
            actions.Items[0].PerformClick();
            NewStgyForm form = Application.OpenForms.OfType<NewStgyForm>().Single();
            NewStgyUC uc = form.Controls.OfType<NewStgyUC>().Single();
            TreeView tree = Tree(uc);
            // The name is pasted with surrounding spaces and in lower case. After saving it is
            // listed as "CROSS VOL".
            Private<ToolStripTextBox>(uc, "titleTextBox").TextBox.Paste("  cross vol ");
            // Nodes[0].Nodes[0] is the buy side's root logic node, which the reopened tree shows
            // as "且".
            Click(uc, tree.Nodes[0].Nodes[0]);
            // Template 2 with operator index 0 produces "上穿", as the reopened tree shows:
            // "本股票日线CLOSE上穿MA(CLOSE,5)".
            Fill(uc, 2, "cond2IndxInput1", "CLOSE", "cond2OpSelect1", 0, "cond2IndxInput2", "MA(CLOSE,5)");
            Press(uc, "AddConditionButton");
            Fill(uc, 1, "cond1IndxInput1", "VOL", "cond1OpSelect1", 0, "cond1IndxInput2", "1000");
            Press(uc, "AddConditionButton");
            List<string> refused = null;
            // Registered before the double-click, because the dialog is modal and that call
            // returns only after the handler has closed it.
            WhenShown<WinnerLoserNodeForm>(dialog =>
            {
                TextBox[] boxes = dialog.Controls.OfType<TextBox>().ToArray();
                Button ok = dialog.Controls.OfType<FlowLayoutPanel>().Single().Controls.OfType<Button>().Single(b => b.Text == "确定");
                // "5%" is not a number. Messages collects the refusal and answers it, and the
                // dialog stays open.
                boxes[1].Text = "5%";
                refused = Messages(() => ok.PerformClick());
                // The numbers are typed again in the dialog that stayed open.
                WhenShown<WinnerLoserNodeForm>(again =>
                {
                    boxes[1].Text = "5";
                    boxes[2].Text = "3";
                    boxes[3].Text = "10";
                    ok.PerformClick();
                });
            });
            // Nodes[2] is the exit rule node. Double-clicking it opens the WinnerLoserNodeForm
            // that the handler above fills in.
            DoubleClick(uc, tree.Nodes[2]);
            // Checked only here, because refused is assigned inside the dialog handler, which has
            // run by the time the double-click returns.
            Assert.Equal(new[] { "请输入合法的数字" }, refused);
            Press(uc, "saveButton");

            // A successful save disposes the editor form.
            Assert.True(form.IsDisposed);
            // Nodes[1] of the list holds strategies that are not seeded. Single proves the new one
            // is the only entry.
            TreeNode listed = manage.stgyTree.Nodes[1].Nodes.Cast<TreeNode>().Single();
            Assert.Equal("CROSS VOL", listed.Text);
            // Assigning the folder again before refreshing is how these tests read back what the
            // save left in the store.
            IManagementFactory.DataFolder = folder;
            manage.RefreshList();
            listed = manage.stgyTree.Nodes[1].Nodes[0];
            ClickNode(manage.stgyTree, listed, 2);
            form = Application.OpenForms.OfType<NewStgyForm>().Single();
            tree = Tree(form.Controls.OfType<NewStgyUC>().Single());
            Assert.Equal("且", tree.Nodes[0].Nodes[0].Text);
            Assert.Equal(new[] { "本股票日线CLOSE上穿MA(CLOSE,5)", "本股票日线VOL大于1000" }, Listed(tree.Nodes[0].Nodes[0]));
            // Traced from the dialog: boxes[0] was left untouched and shows 0%, while 5, 3 and 10
            // become the profit, stop and holding-day parts.
            Assert.Equal(new[] { "买入价: 收盘价下0%;  盈利位: 买入价上5%;  止损位: 买入价下3%;  最长持股时间: 10天" }, Listed(tree.Nodes[2]));
            form.Close();
        }

        [Fact]
        public void StrategyIsDeletedFromTheList()
        {
            // Seeds a strategy whose buy and sell roots are both empty AND nodes, and saves it so
            // that the list shows it.
            Strategies.AddStrategy(new Strategy { StrategyName = "GONE", BuyerNode = new LogicNode(LogicNodeType.AndNode), SellerNode = new LogicNode(LogicNodeType.AndNode) });
            Strategies.SaveStrategys();
            StgyTabsManage manage = new StgyTabsManage();
            manage.stgyTree.SelectedNode = manage.stgyTree.Nodes[1].Nodes[0];
            ToolStrip actions = manage.tabControl.TabPages[0].Controls.OfType<ToolStrip>().Single();

            // The second toolbar item asks for confirmation with the strategy's name. Messages
            // answers with its default, OK, and the deletion goes ahead.
            Assert.Equal(new[] { "确定删除策略 GONE 吗?" }, Messages(() => actions.Items[1].PerformClick()));
            Assert.Empty(manage.stgyTree.Nodes[1].Nodes);
            IManagementFactory.DataFolder = folder;
            // After the folder is assigned again the store no longer knows the name, so the
            // deletion was persisted as well as taken off the list.
            Assert.Null(Strategies.GetStrategyByName("GONE"));
        }

        [Fact]
        public void TemplateWithAMissingOrNonNumericInputIsRefused()
        {
            NewStgyUC uc = Open("", true);
            TreeNode buy = Tree(uc).Nodes[0].Nodes[0];
            Click(uc, buy);
            // Template 4 gets "abc" in a field that needs a number, which is refused with
            // "请输入合法的数字".
            Fill(uc, 4, "cond4IndxInput1", "CLOSE", "cond4TextBox1", "abc");
            Assert.Equal(new[] { "请输入合法的数字" }, Messages(() => Press(uc, "AddConditionButton")));
            // An unbalanced "MA(CLOSE" is refused with a different message, which asks for a valid
            // indicator or number.
            Fill(uc, 2, "cond2IndxInput1", "MA(CLOSE");
            Assert.Equal(new[] { "请输入合法的指标或者数字" }, Messages(() => Press(uc, "AddConditionButton")));

            Assert.Empty(buy.Nodes);
            // The tree node is also a StyTreeNode whose StyNode holds the model, so both the view
            // and the model are checked to be unchanged.
            Assert.Empty(((StyTreeNode)buy).StyNode.Children);
            ((Form)uc.Parent).Close();
        }

        [Fact]
        public void DuplicateNameIsRefused()
        {
            Strategy old = new Strategy { StrategyName = "OLD", BuyerNode = new LogicNode(LogicNodeType.AndNode), SellerNode = new LogicNode(LogicNodeType.AndNode) };
            Strategies.AddStrategy(old);
            NewStgyUC uc = Open("", true);
            // "old" differs only in case from the stored "OLD", and saving still reports a clash
            // with an existing name.
            Private<ToolStripTextBox>(uc, "titleTextBox").TextBox.Paste("old");
            Click(uc, Tree(uc).Nodes[0].Nodes[0]);
            Fill(uc, 1, "cond1IndxInput1", "CLOSE", "cond1IndxInput2", "10");
            Press(uc, "AddConditionButton");

            Assert.Equal(new[] { "该策略名字与原有其他策略名重名" }, Messages(() => Press(uc, "saveButton")));
            // A refused save leaves the editor open.
            Assert.True(uc.Parent.Visible);
            // The stored strategy is still the same instance, and its empty buy side shows that
            // the new condition did not reach it.
            Assert.Same(old, Strategies.GetStrategyByName("OLD"));
            Assert.Empty(old.BuyerNode.Children);
            uc.Parent.Dispose();
        }

        [Fact]
        public void ConditionIsModifiedAndDeleted()
        {
            LogicNode buyer = new LogicNode(LogicNodeType.AndNode);
            // The Condition8Node arguments traced through the test: operator 5, period 1 to 5, and
            // bounds "10" and "20". Bound "10" is later replaced by "12".
            buyer.Children.Add(new Condition8Node(0, 0, "CLOSE", 5, "1", "5", "10", "20"));
            buyer.Children.Add(new Condition1Node(0, 0, "VOL", 0, "1000", ""));
            Strategies.AddStrategy(new Strategy { StrategyName = "EDIT", BuyerNode = buyer, SellerNode = new LogicNode(LogicNodeType.AndNode) });
            NewStgyUC uc = Open("EDIT", false);
            TreeNode buy = Tree(uc).Nodes[0].Nodes[0];

            // The leaf's values come back into its template, its operator (介于) and upper bound too.
            Click(uc, buy.Nodes[0]);
            // Selecting a leaf loads its values back into the template, so operator index 5 and
            // the upper bound "20" are shown.
            Assert.Equal(5, Private<ComboBox>(uc, "cond8OpSelect1").SelectedIndex);
            Assert.Equal("20", Private<TextBox>(uc, "cond8TextBox4").Text);
            // Only cond8TextBox3 is retyped. The other inputs keep the values just loaded, which
            // gives 1到5 and 12到20 in the new text.
            Fill(uc, 8, "cond8TextBox3", "12");
            Press(uc, "ModifyConditionButton");
            Assert.Equal("本股票日线CLOSE在过去1到5周期内介于12到20之间", buy.Nodes[0].Text);
            Click(uc, buy.Nodes[1]);
            // Deletes the selected second leaf, the VOL condition, so only the modified one is
            // left.
            Press(uc, "DeleteConditionButton");
            Assert.Equal(new[] { "本股票日线CLOSE在过去1到5周期内介于12到20之间" }, Listed(buy));
            Press(uc, "saveButton");

            Condition8Node saved = (Condition8Node)Strategies.GetStrategyByName("EDIT").BuyerNode.Children.Single();
            // Saved as operator 5 with FirstElement "12" and SecondElement "20", matching the
            // edited template.
            Assert.Equal(new[] { "5", "12", "20" }, new[] { saved.OpType.ToString(), saved.FirstElement, saved.SecondElement });
        }

        [Fact]
        public void OrNodeIsAddedFilledAndChanged()
        {
            NewStgyUC uc = Open("", true);
            Private<ToolStripTextBox>(uc, "titleTextBox").TextBox.Paste("either");
            TreeNode buy = Tree(uc).Nodes[0].Nodes[0];
            Click(uc, buy);
            // With the OR radio checked, AddLogicSymbalButton adds a logic child, "或", under the
            // selected buy node.
            Private<ToolStripRadioButton>(uc, "LogicOrRadioButton").Checked = true;
            Press(uc, "AddLogicSymbalButton");
            TreeNode or = buy.Nodes[0];
            Assert.Equal("或", or.Text);
            Click(uc, or);
            Fill(uc, 1, "cond1IndxInput1", "CLOSE", "cond1OpSelect1", 0, "cond1IndxInput2", "10");
            Press(uc, "AddConditionButton");
            // Only the operator and value change, so the index input still holds CLOSE from the
            // previous fill, and the result is "CLOSE小于5".
            Fill(uc, 1, "cond1OpSelect1", 1, "cond1IndxInput2", "5");
            Press(uc, "AddConditionButton");
            Click(uc, buy);
            // Selecting a logic node sets the radios to its type: the buy root is an AND node, so
            // the AND radio comes back checked.
            Assert.True(Private<ToolStripRadioButton>(uc, "LogicAndRadioButton").Checked);
            // Pressed with AND checked while the AND root is selected.
            Press(uc, "ModifyLogicSymbalButton");
            Click(uc, or);
            Assert.True(Private<ToolStripRadioButton>(uc, "LogicOrRadioButton").Checked);
            Private<ToolStripRadioButton>(uc, "LogicAndRadioButton").Checked = true;
            Press(uc, "ModifyLogicSymbalButton");
            // Switching the OR node to AND changes its text to "且". The next press switches it
            // back before the save.
            Assert.Equal("且", or.Text);
            Private<ToolStripRadioButton>(uc, "LogicOrRadioButton").Checked = true;
            Press(uc, "ModifyLogicSymbalButton");
            Press(uc, "saveButton");

            // The name "either" is stored as "EITHER". The saved child is a LogicNode of type
            // OrNode that holds both conditions in the order they were added.
            LogicNode saved = (LogicNode)Strategies.GetStrategyByName("EITHER").BuyerNode.Children.Single();
            Assert.Equal(LogicNodeType.OrNode, saved.NodeType);
            Assert.Equal(new[] { "本股票日线CLOSE大于10", "本股票日线CLOSE小于5" }, saved.Children.Select(c => c.Text));
        }
    }
}
