/*
 * Edits one trading strategy as a buy logic tree and a sell logic tree of conditions, plus
 * optional exit settings, and writes the result to the shared strategy store. Load reads the host
 * form's flag and name and adds the three header nodes. It then either seeds empty 且 roots or
 * rebuilds both trees from a cloned stored strategy. Eleven condition templates sit in the lower
 * panel. The checked radio button picks one, controlList enables its controls, and
 * GenerateCondtionNode turns their values into a node with display text. Tree buttons change the
 * StyTreeNode view and the IStrategyNode model together. Save rebuilds a Strategy from the roots,
 * replaces the old store entry and closes the host form.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using BRITEZA.CoreManagement;
using System.Drawing;
using ToolCenter.Common;

namespace ToolCenter.StgyManageCenter
{
    /// <summary>
    /// Editor panel for one strategy. It must sit directly on a NewStgyForm, because Load and Save
    /// cast Parent to that type. styTreeView always holds three top-level nodes. Index 0 is the buy
    /// side, index 1 is the sell side, and index 2 holds the profit/stop-loss/holding-days exit
    /// settings. Code elsewhere reaches these nodes by index, so their order must not change.
    /// </summary>
    public class NewStgyUC : UserControl
    {
        
        #region 初始化参数
        /// <summary>
        /// Load overwrites this from the host form. Only Load reads it, to choose between seeding
        /// empty roots and rebuilding stored trees.
        /// </summary>
        private bool isNewStrategy = true;
        /// <summary>
        /// This sizes controlList. Only slots 1 to 11 are filled, so every loop over it skips null
        /// slots.
        /// </summary>
        private const int MaxConditonNum = 20;
        /// <summary>
        /// This holds the note text between CommentEditor confirmations and Save. It starts empty
        /// for a new strategy and takes the stored Comment when editing, so an untouched note is
        /// saved back unchanged.
        /// </summary>
        private string comment = "";
        /// <summary>
        /// This is the name of the store entry that Save deletes before it adds the new one. Load
        /// sets it first, and a failed disk write moves it to the name just added.
        /// </summary>
        private string lastName = "";
        /// <summary>
        /// This stays true until CloseParentForm runs after a successful save.
        /// </summary>
        private bool formClosedByTitle = true;//指示在编辑策略中，本窗体是否是因为用户点击标题栏X按钮而被关闭，
         //                                     是：整个编辑策略窗体被关闭，且不保存该策略，
        //                                     否：整个编辑策略窗体并不被关闭，且保存该策略
        public NewStgyUC()
        {
            // This creates the designer controls and wires their events. The condition maps, radio
            // tags and default values are set later, in Load, through InitSomeProperties.
            InitializeComponent();
        }

        /// <summary>
        /// This is read-only. Nothing in the class sets the field back to true once CloseParentForm
        /// has cleared it.
        /// </summary>
        public bool FormClosedByTitle
        {
            // This is false after a save-triggered close.
            get { return formClosedByTitle; }
        }

        /// <summary>
        /// This is set by any tree, comment or exit-setting change. Saving does not reset it, and
        /// renaming alone does not set it.
        /// </summary>
        public bool Edited
        {
            // This is true after any edit.
            get { return edited; }
        }

        /// <summary>
        /// 加载编辑策略
        /// </summary>
        private void NewStgyUC_Load(object sender, EventArgs e)
        {
            // This is 0 until InitSomeProperties checks the first radio button. controlList[0] is
            // never filled, so any enable or disable call made for 0 does nothing.
            currentConditionSelected = 0;
            // This builds the control maps and the default state for every template.
            InitSomeProperties();
           

            // This throws if the direct parent is not a NewStgyForm.
            NewStgyForm parentform = (NewStgyForm)this.Parent;
            // The flag and the name come from the host form before any tree is built.
            isNewStrategy = parentform.IsNewStrategy;
            // For an existing strategy this is the key passed to GetStrategyByName below. For a
            // new one it only seeds lastName.
            String name = parentform.StrategyName;
            // For a new strategy this is the name handed in by the host form. Save deletes any
            // entry stored under it.
            lastName = name;

            // Any nodes left from the designer are dropped.
            styTreeView.Nodes.Clear();
            // The headers are plain TreeNodes with no StyNode. The click handler records them but
            // loads nothing, and Delete leaves them in place.
            TreeNode buyHeader = new TreeNode("买策略，请修改本步骤");
            TreeNode sellHeader = new TreeNode("卖策略，请修改本步骤");
            // This third header never holds strategy nodes. Only BuildWinnerLoserPointNode adds a
            // child to it, and at most one at a time.
            TreeNode winnerLoserSellerNode = new TreeNode("与买入有关的卖出条件(双击编辑)");
            // Tag 1 marks the exit header for the double-click editor. Its summary child gets Tag
            // 2.
            winnerLoserSellerNode.Tag = 1;
            // Adding in this order gives the indexes 0, 1 and 2 that Load, Save and
            // BuildWinnerLoserPointNode rely on.
            styTreeView.Nodes.Add(buyHeader);
            styTreeView.Nodes.Add(sellHeader);
            styTreeView.Nodes.Add(winnerLoserSellerNode);

            //进入编辑界面
            if (isNewStrategy == true)
            {//新建策略
                // For a new strategy both sides start from empty 且 roots.
                initTreeView(buyHeader, sellHeader);

            }
            else
            {//编辑策略
                // The strategy is looked up in the shared store by the incoming name.
                IManagement adapter = IManagementFactory.GetInstance();

                styTreeView.Visible = true;
                // The tree below is built from this object's nodes. stgy is also kept so that Save
                // can copy its display settings. It stays null for a new strategy.
                stgy = adapter.GetStrategyManager().GetStrategyByName(lastName).Clone();

                // lastName holds the stored name. Save deletes the entry under this name and skips
                // the duplicate check when the name is unchanged.
                lastName = stgy.StrategyName;
                // The stored note becomes the starting text of CommentEditor.
                comment = stgy.Comment;
                // The name box shows the stored name.
                titleTextBox.Text = stgy.StrategyName;

                //买入策略节点树
                buyRootNode = BuildTreeByStrategyNode(stgy.BuyerNode);
                // The buy tree hangs under header 0.
                styTreeView.Nodes[0].Nodes.Add(buyRootNode);

                //卖出策略节点树
                sellRootNode = BuildTreeByStrategyNode(stgy.SellerNode);
                // The sell tree hangs under header 1.
                styTreeView.Nodes[1].Nodes.Add(sellRootNode);

                // The exit settings stored with the strategy are loaded.
                point = stgy.WinnerLoserSellerpoint;
                // The buy percent stored with the strategy is loaded.
                buyPrice = stgy.BuyerPricePercent;

                // A null point means no exit settings, and the exit header then has no child.
                if (point != null)
                {
                    // The summary child exists only when exit settings were saved.
                    BuildWinnerLoserPointNode(buyPrice, point);
                }

            }
            // Expanding after the build shows every condition, including the exit summary.
            styTreeView.ExpandAll();

        }

        /// <summary>
        /// Each side starts with an empty 且 root. Conditions can only be inserted under a
        /// LogicNode, and Save reads these two roots.
        /// </summary>
        private void initTreeView(TreeNode buyHeader, TreeNode sellHeader)
        {
            //建立"且"和"或"树型节点
            StyTreeNode buyLogic = new StyTreeNode("且");
            // The buy root starts as an And node.
            buyLogic.StyNode = new LogicNode(LogicNodeType.AndNode);

            StyTreeNode sellLogic = new StyTreeNode("且");
            // The sell root starts as an And node.
            sellLogic.StyNode = new LogicNode(LogicNodeType.AndNode);

            // The buy root goes under header 0.
            buyHeader.Nodes.Add(buyLogic);
            // The sell root goes under header 1.
            sellHeader.Nodes.Add(sellLogic);

            // These roots are kept so that Save and Delete can recognise them.
            buyRootNode = buyLogic;
            sellRootNode = sellLogic;
        }

        /// <summary>
        /// This is set only through UpdatePriority and is copied into SystemStrategy on save.
        /// </summary>
        private bool systemStrategy;

        /// <summary>
        /// 创建策略子节点树(买和卖）
        /// </summary>
        private StyTreeNode BuildTreeByStrategyNode(IStrategyNode root)
        {
            // A non-logic node gets no child TreeNodes.
            StyTreeNode retNode = null;
            // This recurses. Each LogicNode yields a StyTreeNode whose children come from this
            // same method, so the view mirrors the model's nesting, child by child, in Children
            // order.
            if (root is LogicNode)
            {//如果该节点是逻辑节点,递归构造其子节点树
                LogicNode logicNode = (LogicNode)root;
                // Logic nodes keep their own text, which shows 且 or 或.
                retNode = new StyTreeNode();
                // The model node itself is attached, not a copy, so later edits through the view
                // change the cloned tree that Load received. Save then stores those same objects.
                retNode.StyNode = logicNode;
                retNode.Text = logicNode.Text;

                // For example, a 且 node with children A and 或(B, C) yields a 且 view node holding A
                // and a 或 node, and the 或 node holds B and C, in that order.
                foreach (IStrategyNode child in logicNode.Children)
                {
                    retNode.Nodes.Add(BuildTreeByStrategyNode(child));
                }
            }
            else
            {//如果该节点是叶子节点，不予递归构造其子节点树
                // A leaf's text was built when it was created.
                retNode = new StyTreeNode();
                retNode.StyNode = root;
                retNode.Text = root.Text;
            }
            return retNode;
        }

        #endregion

        #region 编辑指标

        /// <summary>
        /// The last node clicked or selected. It may be null or a plain TreeNode.
        /// </summary>
        private TreeNode editor_currentNode;
        /// <summary>
        /// The buy side's root logic node. It cannot be deleted, and Save reads it.
        /// </summary>
        private StyTreeNode buyRootNode;
        /// <summary>
        /// Like buyRootNode, this holds the sell side's root logic node.
        /// </summary>
        private StyTreeNode sellRootNode;
        /// <summary>
        /// Null for a new strategy.
        /// </summary>
        private Strategy stgy;// 编辑前的策略

        /// <summary>
        /// This handles a click on any node, including headers and the exit summary. Keyboard
        /// selection goes through styTreeView_AfterSelect instead.
        /// </summary>
        private void styTreeView_NodeMouseClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            // The node is recorded before any type test, so the toolbar buttons also see headers
            // and the summary. Each button then filters by node type.
            editor_currentNode = e.Node;
            // The three top-level headers are plain TreeNodes. They are recorded as current but
            // not loaded into the editor.
            if (!(editor_currentNode is StyTreeNode))
                return;
            StyTreeNode current = (StyTreeNode)editor_currentNode;

            // Only logic nodes update the 且/或 selector. NodeToConditionEditor ignores them.
            if (current.StyNode is LogicNode)
            {
                LogicNode logic = current.StyNode as LogicNode;
                // Only the two logic types are handled. Any other NodeType leaves both toolbar
                // radio buttons as they were.
                switch (logic.NodeType)
                {
                    case LogicNodeType.AndNode:
                        LogicAndRadioButton.Checked = true;
                        LogicOrRadioButton.Checked = false;
                        break;
                    case LogicNodeType.OrNode:
                        LogicAndRadioButton.Checked = false;
                        LogicOrRadioButton.Checked = true;
                        break;
                }
            }
            // The leaf's stored values are loaded into its template.
            NodeToConditionEditor(current.StyNode);
        }

        /// <summary>
        /// 将一个策略条件显示到编辑界面
        /// </summary>
        private void NodeToConditionEditor(IStrategyNode node)
        {
            // Each branch checks its template's radio button first, and then copies the node's
            // stored values back into that template's controls. The integers are the same
            // SelectedIndex values the matching Build method stored, so a round trip restores the
            // same list items.
            if (node is Condition1Node)
            {
                Condition1Node cond = (Condition1Node)node;
                // Checking the template's radio button switches currentConditionSelected and the
                // enabled controls before the fields are filled in.
                cRadioButton1.Checked = true;
                // StockType and DataType are list indexes stored by BuildCondition1Node, not item
                // texts.
                Stock1.SelectedIndex = cond.StockType;
                DataType1.SelectedIndex = cond.DataType;
                cond1IndxInput1.Text = cond.LeftElement;
                cond1OpSelect1.SelectedIndex = cond.OpType;
                cond1IndxInput2.Text = cond.RightElement;
                // Index 5 is 介于 in cond1OpSelect1's list. The third value only exists for that
                // operator. Setting SelectedIndex above has already raised
                // OpSelect_SelectedIndexChanged, which shows or hides the third input.
                if (cond.OpType == 5)
                {
                    cond1IndxInput3.Text = cond.ThirdElement;
                }
            }
            else if (node is Condition2Node)
            {
                // Template 2 has no optional part, so every stored value is copied back.
                Condition2Node cond = (Condition2Node)node;
                cRadioButton2.Checked = true;
                Stock2.SelectedIndex = cond.StockType;
                DataType2.SelectedIndex = cond.DataType;
                cond2IndxInput1.Text = cond.LeftElement;
                cond2OpSelect1.SelectedIndex = cond.OpType;
                cond2IndxInput2.Text = cond.RightElement;
            }
            else if (node is Condition3Node)
            {
                Condition3Node cond = (Condition3Node)node;
                cRadioButton3.Checked = true;
                Stock3.SelectedIndex = cond.StockType;
                DataType3.SelectedIndex = cond.DataType;
                // The operator is set before the four inputs. cond3OpSelect1 has no displaydic
                // entry, so its change event shows or hides nothing.
                cond3OpSelect1.SelectedIndex = cond.OpType;
                cond3IndxInput1.Text = cond.Element1;
                cond3IndxInput2.Text = cond.Element2;
                cond3IndxInput3.Text = cond.Element3;
                // Element4 may be empty, which matches the optional fourth input.
                cond3IndxInput4.Text = cond.Element4;

            }
            else if (node is Condition4Node)
            {
                Condition4Node cond = (Condition4Node)node;
                cRadioButton4.Checked = true;
                Stock4.SelectedIndex = cond.StockType;
                DataType4.SelectedIndex = cond.DataType;
                cond4IndxInput1.Text = cond.Element;
                // The operator index picks 连续向上 (0) or 连续向下 (1), the two items of cond4OpSelect1.
                cond4OpSelect1.SelectedIndex = cond.OpType;
                cond4TextBox1.Text = cond.FirstPeriod;
                cond4TextBox2.Text = cond.SecondPeriod;
            }
            else if (node is Condition5Node)
            {
                Condition5Node cond = (Condition5Node)node;
                cRadioButton5.Checked = true;
                Stock5.SelectedIndex = cond.StockType;
                DataType5.SelectedIndex = cond.DataType;
                cond5IndxInput1.Text = cond.Element;
                cond5TextBox1.Text = cond.FirstPeriod;
                cond5TextBox2.Text = cond.SecondPeriod;
                // Times is kept as text and shown as it was entered.
                cond5TextBox3.Text = cond.Times;
            }
            else if (node is Condition6Node)
            {
                Condition6Node cond = (Condition6Node)node;
                cRadioButton6.Checked = true;
                Stock6.SelectedIndex = cond.StockType;
                DataType6.SelectedIndex = cond.DataType;
                cond6IndxInput1.Text = cond.Element;
                // Setting OpType1 raises OpSelect_SelectedIndexChanged. That shows or hides the
                // second period range before the branch below fills it.
                cond6OpSelect1.SelectedIndex = cond.OpType1;
                cond6OpSelect2.SelectedIndex = cond.OpType2;
                cond6TextBox1.Text = cond.FirstPeriod;
                cond6TextBox2.Text = cond.SecondPeriod;
                // Index 5 is 介于 in cond6OpSelect1's list. Only then does the node carry the second
                // period range and its operator.
                if (cond.OpType1 == 5)
                {
                    cond6TextBox3.Text = cond.FirstPeriod2;
                    cond6TextBox4.Text = cond.SecondPeriod2;
                    cond6OpSelect3.SelectedIndex = cond.OpType3;
                }
            }
            else if (node is Condition7Node)
            {
                Condition7Node cond = (Condition7Node)node;
                cRadioButton7.Checked = true;
                Stock7.SelectedIndex = cond.StockType;
                DataType7.SelectedIndex = cond.DataType;
                cond7IndxInput1.Text = cond.Element;
                // OpType1 indexes 最大值, 最小值 or 平均值, and OpType2 indexes the four 大/小 至多/至少 items.
                cond7OpSelect1.SelectedIndex = cond.OpType1;
                cond7OpSelect2.SelectedIndex = cond.OpType2;
                cond7TextBox1.Text = cond.FirstPeriod;
                cond7TextBox2.Text = cond.SecondPeriod;
                cond7TextBox3.Text = cond.Percent;
            }
            else if (node is Condition8Node)
            {
                Condition8Node cond = (Condition8Node)node;
                cRadioButton8.Checked = true;
                Stock8.SelectedIndex = cond.StockType;
                DataType8.SelectedIndex = cond.DataType;
                cond8IndxInput1.Text = cond.Element;
                cond8OpSelect1.SelectedIndex = cond.OpType;
                cond8TextBox1.Text = cond.FirstPeriod;
                cond8TextBox2.Text = cond.SecondPeriod;
                cond8TextBox3.Text = cond.FirstElement;
                // As in template 1, index 5 is 介于, and only then is the upper bound restored.
                // Otherwise cond8TextBox4 keeps whatever it held before.
                if (cond.OpType == 5)
                {
                    cond8TextBox4.Text = cond.SecondElement;
                }
            }
            else if (node is Condition9Node)
            {
                Condition9Node cond = (Condition9Node)node;
                cRadioButton9.Checked = true;
                Stock9.SelectedIndex = cond.StockType;
                DataType9.SelectedIndex = cond.DataType;
                cond9IndxInput1.Text = cond.Element1;
                cond9IndxInput2.Text = cond.Element2;
                cond9OpSelect1.SelectedIndex = cond.OpType;
                // Numorpercent 0 is 百分比 and 1 is 数值, the same rule that BuildCondition9Node uses
                // for its "%" suffix.
                cond9comboBox1.SelectedIndex = cond.Numorpercent;
                cond9TextBox1.Text = cond.Value;
            }
            else if (node is Condition10Node)
            {
                Condition10Node cond = (Condition10Node)node;
                cRadioButton10.Checked = true;
                Stock10.SelectedIndex = cond.StockType;
                DataType10.SelectedIndex = cond.DataType;
                cond10IndxInput1.Text = cond.Element1;
                cond10IndxInput2.Text = cond.Element2;
                cond10OpSelect1.SelectedIndex = cond.OpType1;
                cond10OpSelect2.SelectedIndex = cond.OpType2;
                cond10TextBox1.Text = cond.FirstPeriod;
                cond10TextBox2.Text = cond.SecondPeriod;
                // Period is the count written just before the 个周期 label.
                cond10TextBox3.Text = cond.Period;
            }
            else if (node is Condition11Node)
            {
                Condition11Node cond = (Condition11Node)node;
                cRadioButton11.Checked = true;
                Stock11.SelectedIndex = cond.StockType;
                DataType11.SelectedIndex = cond.DataType;
                cond11IndxInput1.Text = cond.Element;
                cond11TextBox1.Text = cond.FirstPeriod;
                cond11TextBox2.Text = cond.SecondPeriod;
                // Percent1 and Percent2 are the two bounds of the relative-position range, in the
                // order shown.
                cond11TextBox3.Text = cond.Percent1;
                cond11TextBox4.Text = cond.Percent2;
            }
        }

        /// <summary>
        /// 修改逻辑节点
        /// </summary>
        private void ModifyLogicSymbalButton_Click(object sender, EventArgs e)
        {
            // This needs a current node.
            if ((editor_currentNode == null))
                return;
            // Headers and the exit summary are plain TreeNodes and have no logic type to change.
            if (!(editor_currentNode is StyTreeNode))
                return;
            StyTreeNode current = (StyTreeNode)editor_currentNode;

            if (!(current.StyNode is LogicNode))
                return;

            LogicNode logic = (LogicNode)current.StyNode;

            // The 且/或 choice must be made on the toolbar before clicking 修改. The type is taken
            // from those buttons, not from the node.
            if (LogicAndRadioButton.Checked)
                logic.NodeType = LogicNodeType.AndNode;
            else if (LogicOrRadioButton.Checked)
                logic.NodeType = LogicNodeType.OrNode;

            // The label is re-read from the model so that it follows the new type. If neither
            // radio is checked, the type is kept but edited is still set.
            current.Text = current.StyNode.Text;
            edited = true;
            styTreeView.ExpandAll();
        }

        /// <summary>
        /// 添加一个逻辑节点
        /// </summary>
        private void AddLogicSymbalButton_Click(object sender, EventArgs e)
        {
            // This needs a current node.
            if ((editor_currentNode == null))
                return;
            if (!(editor_currentNode is StyTreeNode))
                return;
            StyTreeNode current = (StyTreeNode)editor_currentNode;
            // Only logic nodes take children.
            if (!(current.StyNode is LogicNode))
                return;
            StyTreeNode child = null;

            // The new logic node goes at the end of the current node's children. It starts with no
            // children and can take conditions or further logic nodes.
            if (LogicAndRadioButton.Checked)
            {
                child = new StyTreeNode("且");
                child.StyNode = new LogicNode(LogicNodeType.AndNode);
            }
            else if (LogicOrRadioButton.Checked)
            {
                child = new StyTreeNode("或");
                child.StyNode = new LogicNode(LogicNodeType.OrNode);
            }
            // With neither 且 nor 或 checked, nothing is added.
            if (child == null)
                return;

            // The model and the view are both updated so that Save sees the new node.
            current.StyNode.Children.Add(child.StyNode);
            current.Nodes.Add(child);
            edited = true;
            styTreeView.ExpandAll();
        }

        /// <summary>
        /// 插入一个条件
        /// </summary>
        private void insertCondButton_Click(object sender, EventArgs e)
        {
            // This needs a current node.
            if ((editor_currentNode == null))
                return;
            if (!(editor_currentNode is StyTreeNode))
                return;
            // Validation runs before the node type is checked, so an invalid entry is reported
            // even when the target is not a logic node.
            if (!CheckValid()) return;

            StyTreeNode current = (StyTreeNode)editor_currentNode;
            // Only logic nodes take children.
            if (!(current.StyNode is LogicNode))
                return;

            StyTreeNode child = new StyTreeNode();
            // The node type follows the checked template, so its values are read from the controls
            // that are currently enabled. The display text is built in the same call.
            child.StyNode = GenerateCondtionNode(currentConditionSelected);
            child.Text = child.StyNode.Text;
            // The view and the model are both appended at the end, so their child lists keep the
            // same order.
            current.Nodes.Add(child);
            current.StyNode.Children.Add(child.StyNode);
            edited = true;
            styTreeView.ExpandAll();
        }

        /// <summary>
        /// 修改一个条件
        /// </summary>
        private void modifyCondButton_Click(object sender, EventArgs e)
        {
            // This needs a current node.
            if ((editor_currentNode == null))
                return;
            if (!(editor_currentNode is StyTreeNode))
                return;
            // Validation covers only the controls of the checked template, not the one the leaf
            // was first built from.
            if (!CheckValid())
                return;

            StyTreeNode current = (StyTreeNode)editor_currentNode;
            // Only leaves can be replaced this way. Logic nodes change through
            // ModifyLogicSymbalButton.
            if (current.StyNode is LogicNode)
                return;

            // A leaf is only ever created under a logic StyTreeNode, which is what this cast
            // expects.
            StyTreeNode parent = (StyTreeNode)current.Parent;
            // The node is removed from the parent's Children and the replacement is added at the
            // end of that list. The TreeNode itself stays where it was in the view, so only its
            // StyNode and Text change.
            parent.StyNode.Children.Remove(current.StyNode);

            // The old leaf's model children are carried over onto the replacement node.
            List<IStrategyNode> childList = current.StyNode.Children;
            // GenerateCondtionNode returns a new node. From here the old node is reachable only
            // through childList.
            current.StyNode = GenerateCondtionNode(currentConditionSelected);
            current.Text = current.StyNode.Text;
            parent.StyNode.Children.Add(current.StyNode);
            // In this class children are only ever added under logic nodes, so for leaves built
            // here the list is empty and nothing is copied.
            current.StyNode.Children.AddRange(childList.ToArray());
            edited = true;
            styTreeView.ExpandAll();
        }

        #endregion


        #region 保存策略

        /// <summary>
        /// 保存策略
        /// </summary>
        private void SaveButton_Click(object sender, EventArgs e)
        {
            // The same manager serves the duplicate check, the delete, the add and the disk write
            // below.
            IManagement adapter = IManagementFactory.GetInstance();
            String name = titleTextBox.Text;

            // A blank or whitespace-only name is refused, and focus returns to the name box.
            if (name == null || name.Trim() == "")
            {
                // The save is aborted.
                MessageBox.Show("请输入策略名字");
                this.titleTextBox.Focus();
                return;
            }

            // At least one side needs a condition. Exit settings on their own do not count.
            if (this.buyRootNode.StyNode.Children.Count == 0 && this.sellRootNode.StyNode.Children.Count == 0)
            {
                // The save is aborted.
                MessageBox.Show("请编辑一个有效策略条件");
                return;
            }

            // A fresh Strategy object is built and takes the roots' model nodes as they are.
            Strategy strategy = new Strategy();
            // titleTextBox uses CharacterCasing.Upper, so the stored name is upper case, with
            // surrounding spaces trimmed.
            strategy.StrategyName = titleTextBox.Text.Trim();
            // The model trees are stored as they are, without a copy.
            strategy.BuyerNode = buyRootNode.StyNode;
            strategy.SellerNode = sellRootNode.StyNode;
            // The note is the one last confirmed in CommentEditor.
            strategy.Comment = comment;
            // This is 0 when no exit settings were confirmed or they were deleted.
            strategy.BuyerPricePercent = buyPrice;
            // Null here means no exit settings are saved.
            strategy.WinnerLoserSellerpoint = point;


            //处理指标显示
            GeneratePaintingOptions(strategy, stgy);  //处理绘图相关属性
            // The flag comes from UpdatePriority, not from the edited strategy.
            strategy.SystemStrategy = systemStrategy;



            // The duplicate check runs only when the name differs from lastName. Saving under the
            // unchanged name replaces the existing entry.
            if (this.lastName != strategy.StrategyName
                && adapter.GetStrategyManager().ContainStrategy(strategy.StrategyName))
            {
                // The save is aborted and the form stays open.
                MessageBox.Show("该策略名字与原有其他策略名重名");
                return;
            }

            // The old entry is deleted before the new one is added, so a rename leaves a single
            // entry. If SaveStrategys returns false, the in-memory store already holds the new
            // entry and the form stays open, with lastName now naming that entry.
            adapter.GetStrategyManager().DeleteStrategy(lastName);
            adapter.GetStrategyManager().AddStrategy(strategy);

            // Its boolean result decides whether the host form closes or stays open for another
            // try.
            if (adapter.GetStrategyManager().SaveStrategys())
            {
                // The outcome and the final name are written to the host form before it closes, so
                // the host can read them afterwards.
                NewStgyForm newstgy = (NewStgyForm)this.Parent;
                // This flag is set only on success. Nothing in this class sets it to false.
                newstgy.EditOrNew_OkOrNot = true;
                newstgy.StrategyName = strategy.StrategyName;

                // Closing comes last, after the host form already holds the result and the final
                // name.
                CloseParentForm(this);

            }
            else
            {
                // On failure the form stays open so the user can retry.
                lastName = strategy.StrategyName;
                MessageBox.Show("策略保存至磁盘失败");
            }

        }

        /// <summary>
        /// This walks up the Parent chain one level per call, until it reaches a Form or runs out
        /// of parents.
        /// </summary>
        private void CloseParentForm(Control ctrl)
        {
            // The flag is cleared before Close, so anything checking FormClosedByTitle during
            // closing sees a save rather than a click on the title-bar X. The walk stops at the
            // first Form ancestor. Without one, nothing closes, but the flag is still cleared.
            formClosedByTitle = false;
            Control parent = ctrl.Parent;
            if (parent != null)
            {
                if (parent is Form)
                {
                    ((Form)parent).Close();
                }
                else
                {
                    // Intermediate containers are passed through until a Form is found.
                    CloseParentForm(parent);
                }
            }
        }

        /// <summary>
        /// 处理绘图相关属性
        /// </summary>
        private void GeneratePaintingOptions(Strategy newstrategy, Strategy last)
        {
            // Editing keeps the existing display settings. A new strategy gets fixed defaults.
            if (last != null)
            {
                // The display settings are copied field by field from the strategy that Load
                // cloned. An edit therefore keeps the icon, colours and show options it had
                // before.
                newstrategy.IconColor = last.IconColor;
                newstrategy.IconId = last.IconId;
                newstrategy.ShowComment = last.ShowComment;
                newstrategy.ShowIcon = last.ShowIcon;
                newstrategy.ShowStyle = last.ShowStyle;
                newstrategy.ShowType = last.ShowType;
                newstrategy.CommentColor = last.CommentColor;
            }
            else
            {
                // Default icon colour.
                newstrategy.IconColor = Color.FromArgb(255, 45, 45);
                newstrategy.IconId = 1;
                // Both the comment and the icon are shown for a new strategy.
                newstrategy.ShowComment = true;
                newstrategy.ShowIcon = true;
                // These are the defaults used when no earlier strategy exists.
                newstrategy.ShowStyle = BRITEZA.IndexCenterCore.Common.StrategyShow.Sort;
                newstrategy.ShowType = BRITEZA.IndexCenterCore.Common.StrategyShowPos.Right;
                // Default comment colour.
                newstrategy.CommentColor = Color.Gray;
            }
        }
        #endregion

        #region 编辑策略内容时需要进行的界面操作

        /// <summary>
        /// Maps an operator box's Name to the controls shown only for 介于.
        /// </summary>
        private Dictionary<string, List<Control>> displaydic;
        /// <summary>
        /// Indexed by template tag, from 1 to 11. Holds the controls that are enabled, defaulted
        /// and validated together.
        /// </summary>
        private List<Control>[] controlList;
        /// <summary>
        /// This holds the tag of the checked template, from 1 to 11, or 0 before initialisation.
        /// </summary>
        private int currentConditionSelected;

        /// <summary>
        /// 条件单选按钮事件
        /// </summary>
        private void RadioButton_CheckedChanged(object sender, EventArgs e)
        {
            // Only the template radio buttons are wired to this handler.
            RadioButton radio = (RadioButton)sender;
            // Only the checked branch moves currentConditionSelected. The unchecked branch reads
            // the value still in place.
            if (radio.Checked == true)
            {
                // Tag must be a boxed int from 1 to 11. InitSomeProperties sets the tags before it
                // checks cRadioButton1, because the cast here would throw on a null Tag.
                currentConditionSelected = (int)radio.Tag;//记录选中的条件类型
                // A template with no control list stays as it is.
                if (controlList[currentConditionSelected] == null)
                    return;
                // The template's inputs are enabled.
                SetEnable(currentConditionSelected, true);
            }
            else
            {
                // The unchecked event arrives for the button being left, so
                // currentConditionSelected still names the old template here. That template's
                // controls are disabled before the newly checked one enables its own.
                SetEnable(currentConditionSelected, false);
            }
        }

        /// <summary>
        /// 比较条件选择事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OpSelect_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Only OpSelectComboBoxes are wired to this handler.
            OpSelectComboBox box = (OpSelectComboBox)sender;
            // Only cond1OpSelect1, cond6OpSelect1 and cond8OpSelect1 have extra controls
            // registered. The other boxes wired to this handler change nothing.
            if (displaydic.ContainsKey(box.Name))
            {
                // Only 介于 shows the extra inputs.
                if (box.OperationType == OpType.Between)
                {//对于介于两者之间的
                    // For cond1OpSelect1 these extras are the third input and its labels 与 and 之间.
                    ShowOrHideControl(box.Name, true);
                }
                else
                {
                    // Any other operator hides them again. Hiding clears no text, so a value typed
                    // earlier stays in the control.
                    ShowOrHideControl(box.Name, false);
                }
            }
        }

        /// <summary>
        /// 增加一个显示设置项
        /// </summary>
        /// <param name="name">键值，0～菜单条目数</param>
        /// <param name="controls">显示的菜单项的所有控件</param>
        private void AddDisplayControl(String name, params Control[] controls)
        {
            // Controls are appended, so registering the same key twice lists them twice.
            if (!displaydic.ContainsKey(name))
            {
                // Each key gets one list. Later calls for the same key extend it.
                displaydic.Add(name, new List<Control>());
            }
            foreach (Control c in controls)
            {
                displaydic[name].Add(c);
            }
        }

        /// <summary>
        /// 增加一个条目的控件列表
        /// </summary>
        /// <param name="index">条目索引，0～菜单条目数（可扩展）</param>
        /// <param name="controls">新条目内控件的列表</param>
        private void AddControlList(int index, params Control[] controls)
        {
            // Lists are created on first use, so a template may be registered in several calls.
            if (controlList[index] == null)
            {
                // Slots are created lazily. Slots that are never registered stay null, and every
                // reader checks for that.
                controlList[index] = new List<Control>();
            }
            foreach (Control c in controls)
            {
                controlList[index].Add(c);
            }
        }

        /// <summary>
        /// 显示或者隐藏某个条目的所有控件
        /// </summary>
        private void ShowOrHideControl(String name, bool b)
        {
            // Names with no registered controls are ignored.
            if (displaydic.ContainsKey(name))
            {
                // Only visibility changes here, and Enabled stays under SetEnable. The Build
                // methods test Visible to decide whether the extra parts go into the display text.
                foreach (Control c in displaydic[name])
                {
                    c.Visible = b;
                }
            }
        }

        /// <summary>
        /// 映射用户键入指标文本框事件
        /// </summary>
        private void IndxInput_TextChanged(object sender, EventArgs e)
        {
            // Only IndxInputComboBoxes are wired to this handler.
            IndxInputComboBox box = (IndxInputComboBox)sender;
            // Index input is kept upper case. Reassigning Text resets the caret, so it is put back
            // at the end.
            box.Text = box.Text.ToUpper();
            // The caret goes back to the end of the text.
            box.SelectionStart = box.Text.Length;
            box.SelectionLength = 0;
        }

        private void styTreeView_AfterSelect(object sender, TreeViewEventArgs e)
        {
            // Keyboard selection also updates the current node. A mouse click sets it again in
            // NodeMouseClick.
            editor_currentNode = e.Node;
        }

        /// <summary>
        /// 判断当前条件节点输入数据是否合法
        /// </summary>
        private bool CheckValid()
        {
            // Every control in the template's list is checked, whether or not it is visible. The
            // "as" casts yield null for other control types, and null passes both checks. This
            // means Stock, DataType and operator boxes always pass.
            foreach (Control c in controlList[currentConditionSelected])
            {
                // Both checks run on each control in list order. The first failure stops the loop,
                // shows its message and moves focus to that control.
                if (!CheckInputIndexValid(c as IndxInputComboBox))
                {
                    MessageBox.Show("请输入合法的指标或者数字");
                    c.Focus();
                    return false;
                }
                if (!CheckNumTextBoxValid(c as TextBox))
                {
                    MessageBox.Show("请输入合法的数字");
                    c.Focus();
                    return false;
                }
            }
            // This is reached only when every control in the list passed both checks.
            return true;
        }

        /// <summary>
        /// 检查指标输入框是否合法
        /// </summary>
        private bool CheckInputIndexValid(IndxInputComboBox box)
        {
            // Controls that are not index boxes arrive here as null and pass.
            if (box == null)
                return true;
            // Only this input may stay empty. Every other index box must resolve to an input type
            // other than None.
            if (box.Name == "cond3IndxInput4")
            {
                // Both empty and null count as blank here.
                if (box.Text == "" || box.Text == null)
                {
                    return true;
                }
            }
            // IndexInputType.None marks text that is neither an index nor a number.
            return (box.InputType != IndexInputType.None);
        }

        /// <summary>
        /// 检查数字输入框是否合法
        /// </summary>
        private bool CheckNumTextBoxValid(TextBox tb)
        {
            // Controls that are not text boxes arrive here as null and pass.
            if (tb == null)
                return true;
            float result;
            // The text must parse as a float under the current culture. An empty box fails, while
            // the default "0" passes.
            return float.TryParse(tb.Text, out result);
        }

        /// <summary>
        /// Public setter for the flag that Save writes into SystemStrategy.
        /// </summary>
        public void UpdatePriority(bool sys)
        {
            // Only the field changes here. The value reaches the store at the next successful
            // Save.
            systemStrategy = sys;
        }

        #endregion




        #region 界面初始化

        /// <summary>
        /// This runs once per Load, before any tree is built. It must finish before
        /// NodeToConditionEditor checks any template radio button, because the handlers it triggers
        /// read controlList and the tags.
        /// </summary>
        private void InitSomeProperties()
        {
            // Both maps are rebuilt on every load.
            displaydic = new Dictionary<string, List<Control>>();
            // One slot per tag, with slot 0 unused.
            controlList = new List<Control>[MaxConditonNum];
            // The splitter of splitContainer2 cannot be moved.
            splitContainer2.IsSplitterFixed = true;

            //建立条目条件和需要显示控件列表的对应关系
            #region 给一些比较操作符添加对应的需要显示的内容
            AddDisplayControl(cond1OpSelect1.Name, cond1IndxInput3, cond1Label1, cond1Label2);
            // Template 6's extras are its whole second period range and third operator, so 介于
            // shows a full second clause.
            AddDisplayControl(cond6OpSelect1.Name, cond6Label4, cond6TextBox3, cond6TextBox4, cond6Label5, cond6Label6, cond6OpSelect3);
            // Template 8's extras are the upper bound and its two labels, 到 and 之间.
            AddDisplayControl(cond8OpSelect1.Name, cond8TextBox4, cond8Label4, cond8Label5);
            #endregion

            #region 为每一项条件设置对应的需要操作的控件
            // Each template lists every input that is enabled, defaulted and validated with it.
            AddControlList(1, cond1IndxInput1, cond1IndxInput2, cond1IndxInput3, Stock1, DataType1, cond1OpSelect1);
            // Template 2 has no extras. All five controls are always enabled, defaulted and
            // validated together.
            AddControlList(2, Stock2, DataType2, cond2IndxInput1, cond2IndxInput2, cond2OpSelect1);
            // Template 3 lists its optional fourth input as well. CheckInputIndexValid lets it
            // through when empty.
            AddControlList(3, Stock3, DataType3, cond3IndxInput1, cond3IndxInput2, cond3IndxInput3, cond3IndxInput4, cond3OpSelect1);
            AddControlList(4, Stock4, DataType4, cond4IndxInput1, cond4OpSelect1, cond4TextBox1, cond4TextBox2);
            AddControlList(5, Stock5, DataType5, cond5IndxInput1, cond5TextBox1, cond5TextBox2, cond5TextBox3);
            // Template 6 also lists its hidden second-range controls. They are enabled, set to "0"
            // and validated along with the rest, whatever the operator.
            AddControlList(6, Stock6, DataType6, cond6IndxInput1, cond6OpSelect1, cond6OpSelect2, cond6OpSelect3, cond6TextBox1, cond6TextBox2, cond6TextBox3, cond6TextBox4);
            AddControlList(7, Stock7, DataType7, cond7IndxInput1, cond7OpSelect1, cond7OpSelect2, cond7TextBox1, cond7TextBox2, cond7TextBox3);
            // cond8TextBox4 is listed too. Because BuildCondition8Node tests Enabled, the stored
            // upper bound is this box's text, "0" unless it was typed over, even when 介于 is not
            // chosen.
            AddControlList(8, Stock8, DataType8, cond8IndxInput1, cond8OpSelect1, cond8TextBox1, cond8TextBox2, cond8TextBox3, cond8TextBox4);
            // cond9comboBox1 is a plain ComboBox, so SetControlDefaultStat gives it its first
            // item, 百分比.
            AddControlList(9, Stock9, DataType9, cond9comboBox1, cond9IndxInput1, cond9IndxInput2, cond9OpSelect1, cond9TextBox1);
            AddControlList(10, Stock10, DataType10, cond10IndxInput1, cond10IndxInput2, cond10OpSelect1, cond10OpSelect2, cond10TextBox1, cond10TextBox2, cond10TextBox3);
            AddControlList(11, Stock11, DataType11, cond11IndxInput1, cond11TextBox1, cond11TextBox2, cond11TextBox3, cond11TextBox4);

            #endregion

            #region 为每一个条件选择条目添加事件
            // The radio buttons share the Enter handler that template controls receive in
            // SetControlDefaultStat.
            cRadioButton1.Enter += new EventHandler(condIndxInput_Enter);
            cRadioButton2.Enter += new EventHandler(condIndxInput_Enter);
            cRadioButton3.Enter += new EventHandler(condIndxInput_Enter);
            cRadioButton4.Enter += new EventHandler(condIndxInput_Enter);
            cRadioButton5.Enter += new EventHandler(condIndxInput_Enter);
            cRadioButton6.Enter += new EventHandler(condIndxInput_Enter);
            cRadioButton7.Enter += new EventHandler(condIndxInput_Enter);
            cRadioButton8.Enter += new EventHandler(condIndxInput_Enter);
            cRadioButton9.Enter += new EventHandler(condIndxInput_Enter);
            cRadioButton10.Enter += new EventHandler(condIndxInput_Enter);
            cRadioButton11.Enter += new EventHandler(condIndxInput_Enter);
            #endregion

            #region 为每一个条件选择条目构造tag
            // These tags must match the case labels in GenerateCondtionNode.
            cRadioButton1.Tag = 1;
            cRadioButton2.Tag = 2;
            cRadioButton3.Tag = 3;
            cRadioButton4.Tag = 4;
            cRadioButton5.Tag = 5;
            cRadioButton6.Tag = 6;
            cRadioButton7.Tag = 7;
            cRadioButton8.Tag = 8;
            cRadioButton9.Tag = 9;
            cRadioButton10.Tag = 10;
            cRadioButton11.Tag = 11;
            #endregion

            // Slots with no control list are skipped inside SetControlDefaultStat.
            for (int i = 1; i < MaxConditonNum; i++)
            {
                // Each filled slot gets its first list item or "0", and one Enter subscription per
                // control.
                SetControlDefaultStat(i);
            }

            // Checking the first template raises RadioButton_CheckedChanged. That sets
            // currentConditionSelected to 1 and enables template 1. The tags above must already be
            // set at that point.
            cRadioButton1.Checked = true;
            // The value 12 is one past the last template tag. All templates except the first start
            // disabled.
            for (int i = 2; i < 12; i++)
            {
                // Disabling comes after template 1 is enabled, so exactly one template starts out
                // editable.
                SetEnable(i, false);
            }
        }
        
        /// <summary>
        /// 选择某项指标按钮的时候调用
        /// </summary>
        private void condIndxInput_Enter(object sender, EventArgs e)
        {
            // This is attached to the radio buttons and to every template control. It drops any
            // text selection in the active template's combo boxes.
            if (controlList[currentConditionSelected] == null)
                return;
            foreach (Control c in controlList[currentConditionSelected])
            {
                if (c is ComboBox)
                {
                    ComboBox box = c as ComboBox;
                    // Any selection in the box is cleared.
                    box.Select(0, 0);
                }
            }
        }

        /// <summary>
        /// 设置某一项条件的所有控件为默认状态
        /// </summary>
        /// <param name="i"></param>
        private void SetControlDefaultStat(int i)
        {
            // Slots that were never filled are ignored.
            if (controlList[i] == null)
                return;
            foreach (Control c in controlList[i])
            {
                // Each control is given the Enter handler here, once per call.
                c.Enter += new EventHandler(condIndxInput_Enter);
                if (c is ComboBox)
                {
                    ComboBox box = (ComboBox)c;
                    {
                        // Empty combo boxes keep their unselected state.
                        if (box.Items.Count != 0)
                            box.SelectedIndex = 0;
                    }
                }
                else if (c is TextBox)
                {
                    // Number boxes start at "0", so they pass CheckNumTextBoxValid without input.
                    c.Text = "0";
                }
            }
        }

        /// <summary>
        /// 设置某一项条件可编辑
        /// </summary>
        private void SetEnable(int i, bool b)
        {
            // Slots that were never filled are ignored.
            if (controlList[i] == null)
                return;
            foreach (Control c in controlList[i])
            {
                // Disabled controls keep their values until they are reset or overwritten.
                c.Enabled = b;
            }
        }

        /// <summary>
        /// 构造一个策略条件节点
        /// </summary>
        private IStrategyNode GenerateCondtionNode(int radioButtonTag)
        {
            // currentConditionSelected is set only from the radio tags 1 to 11, so once a template
            // is checked one case matches.
            IStrategyNode node = null;
            // The tags run from 1 to 11. Any other value returns null.
            switch (radioButtonTag)
            {
                case 1://条件1
                    node = BuildCondition1Node();
                    break;
                case 2://条件2
                    node = BuildCondition2Node();
                    break;
                case 3://条件3
                    node = BuildCondition3Node();
                    break;
                case 4://条件4
                    node = BuildCondition4Node();
                    break;
                case 5://条件5
                    node = BuildCondition5Node();
                    break;
                case 6://条件6
                    node = BuildCondition6Node();
                    break;
                case 7://条件7
                    node = BuildCondition7Node();
                    break;
                case 8://条件8
                    node = BuildCondition8Node();
                    break;
                case 9://条件9
                    node = BuildCondition9Node();
                    break;
                case 10://条件10
                    node = BuildCondition10Node();
                    break;
                case 11://条件11
                    node = BuildCondition11Node();
                    break;
            }
            return node;

        }

        /// <summary>
        /// 构造条件1节点
        /// </summary>
        /// <returns></returns>
        private IStrategyNode BuildCondition1Node()
        {
            // The node takes list indexes and raw input texts. The display text below uses the
            // visible item texts instead.
            int stockType = Stock1.SelectedIndex;
            int dataType = DataType1.SelectedIndex;
            String left = cond1IndxInput1.Text;
            int optype = cond1OpSelect1.SelectedIndex;
            String right = cond1IndxInput2.Text;
            // The stored third value follows Enabled, which is true whenever template 1 is active.
            // The display text below follows Visible, which only 介于 turns on.
            String third = cond1IndxInput3.Enabled ? cond1IndxInput3.Text : "";

            // The third value is an empty string, not null, when its input is disabled.
            Condition1Node ret = new Condition1Node(stockType, dataType, left, optype, right, third);

            // Display texts are joined with no separator. For example, 本股票 + 日线 + X + 大于 + Y gives
            // "本股票日线X大于Y".
            StringBuilder sb = new StringBuilder();

            sb.Append(Stock1.Text);
            sb.Append(DataType1.Text);
            sb.Append(cond1IndxInput1.Text);
            sb.Append(cond1OpSelect1.Text);
            sb.Append(cond1IndxInput2.Text);

            // With 介于, the text becomes for example "本股票日线X介于Y与Z之间".
            if (cond1IndxInput3.Visible)
            {
                sb.Append(cond1Label1.Text);
                sb.Append(cond1IndxInput3.Text);
                sb.Append(cond1Label2.Text);
            }

            ret.Text = sb.ToString();
            // The node carries both its values and its display text.
            return ret;
        }

        /// <summary>
        /// 构造条件2节点
        /// </summary>
        /// <returns></returns>
        private IStrategyNode BuildCondition2Node()
        {
            int stockType = Stock2.SelectedIndex;
            int dataType = DataType2.SelectedIndex;
            String left = cond2IndxInput1.Text;
            int optype = cond2OpSelect1.SelectedIndex;
            String right = cond2IndxInput2.Text;

            Condition2Node ret = new Condition2Node(stockType, dataType, left, optype, right);

            StringBuilder sb = new StringBuilder();

            // Built the same way as the other templates.
            sb.Append(Stock2.Text);
            sb.Append(DataType2.Text);
            sb.Append(cond2IndxInput1.Text);
            sb.Append(cond2OpSelect1.Text);
            // For example, X 上穿 Y on 日线 gives "本股票日线X上穿Y".
            sb.Append(cond2IndxInput2.Text);

            ret.Text = sb.ToString();
            return ret;

        }

        /// <summary>
        /// 构造条件3节点
        /// </summary>
        /// <returns></returns>
        private IStrategyNode BuildCondition3Node()
        {
            int stockType = Stock3.SelectedIndex;
            int dataType = DataType3.SelectedIndex;
            int optype = cond3OpSelect1.SelectedIndex;
            String ele1 = cond3IndxInput1.Text;
            String ele2 = cond3IndxInput2.Text;
            String ele3 = cond3IndxInput3.Text;
            String ele4 = cond3IndxInput4.Text;

            // Here the operator comes before the four elements, unlike templates 1 and 2.
            Condition3Node ret = new Condition3Node(stockType, dataType, optype, ele1, ele2, ele3, ele4);

            // Built the same way as the other templates.
            StringBuilder sb = new StringBuilder();
            sb.Append(Stock3.Text);
            sb.Append(DataType3.Text);
            sb.Append(cond3IndxInput1.Text);
            // The elements are separated by commas. For example, A, B and C with 多头排列 give
            // "本股票日线A,B,C多头排列".
            sb.Append(',');
            sb.Append(cond3IndxInput2.Text);
            sb.Append(',');
            sb.Append(cond3IndxInput3.Text);
            // The fourth input is optional, so it is written only when non-empty.
            // CheckInputIndexValid accepts it when blank.
            if (cond3IndxInput4.Text != "" && cond3IndxInput4.Text != null)
            {
                sb.Append(',');
                sb.Append(cond3IndxInput4.Text);
            }
            // The operator text is written last, after all the elements.
            sb.Append(cond3OpSelect1.Text);
            ret.Text = sb.ToString();
            return ret;
        }

        /// <summary>
        /// 构造条件4节点
        /// </summary>
        /// <returns></returns>
        private IStrategyNode BuildCondition4Node()
        {
            int stockType = Stock4.SelectedIndex;
            int dataType = DataType4.SelectedIndex;
            int optype = cond4OpSelect1.SelectedIndex;
            String element = cond4IndxInput1.Text;
            String firstPeriod = cond4TextBox1.Text;
            String secondPeriod = cond4TextBox2.Text;

            // Unlike the other templates, this constructor takes the operator last.
            Condition4Node ret = new Condition4Node(stockType, dataType, element, firstPeriod, secondPeriod, optype);
            // Built the same way as the other templates.
            StringBuilder sb = new StringBuilder();
            sb.Append(Stock4.Text);
            sb.Append(DataType4.Text);
            sb.Append(cond4IndxInput1.Text);
            // For example, X over 1 to 5 with 连续向上 gives "本股票日线X在过去1到5周期内连续向上".
            sb.Append(cond4Label1.Text);
            sb.Append(cond4TextBox1.Text);
            sb.Append(cond4Label2.Text);
            sb.Append(cond4TextBox2.Text);
            sb.Append(cond4Label3.Text);
            sb.Append(cond4OpSelect1.Text);
            ret.Text = sb.ToString();
            return ret;
        }

        /// <summary>
        /// 构造条件5节点
        /// </summary>
        /// <returns></returns>
        private IStrategyNode BuildCondition5Node()
        {
            int stockType = Stock5.SelectedIndex;
            int dataType = DataType5.SelectedIndex;
            String element = cond5IndxInput1.Text;
            String per1 = cond5TextBox1.Text;
            String per2 = cond5TextBox2.Text;
            String times = cond5TextBox3.Text;

            Condition5Node ret = new Condition5Node(stockType, dataType, element, per1, per2, times);

            // The element is written after the count. For example, periods 1 and 5, count 2 and
            // element X give "本股票日线在前1到5周期内出现过2次X成立".
            StringBuilder sb = new StringBuilder();
            sb.Append(Stock5.Text);
            sb.Append(DataType5.Text);
            sb.Append(cond5Label1.Text);
            sb.Append(cond5TextBox1.Text);
            sb.Append(cond5Label2.Text);
            sb.Append(cond5TextBox2.Text);
            // Built the same way as the other templates.
            sb.Append(cond5Label3.Text);
            sb.Append(cond5TextBox3.Text);
            sb.Append(cond5Label4.Text);
            sb.Append(cond5IndxInput1.Text);
            // cond5Label5 supplies the closing 成立.
            sb.Append(cond5Label5.Text);
            
            ret.Text = sb.ToString();

            return ret;
        }

        /// <summary>
        /// 构造条件6节点
        /// </summary>
        /// <returns></returns>
        private IStrategyNode BuildCondition6Node()
        {
            int stockType = Stock6.SelectedIndex;
            int dataType = DataType6.SelectedIndex;
            String indx = cond6IndxInput1.Text;
            int optype1 = cond6OpSelect1.SelectedIndex;
            String per1 = cond6TextBox1.Text;
            String per2 = cond6TextBox2.Text;
            int optype2 = cond6OpSelect2.SelectedIndex;
            // These defaults stand when the second range is hidden.
            String per12 = "";
            String per22 = "";
            // -1 means no third operator.
            int optype3 = -1;

            // The second range is visible only for 介于. Otherwise the node gets empty strings and
            // operator -1.
            if (cond6TextBox3.Visible)
            {
                per12 = cond6TextBox3.Text;
                per22 = cond6TextBox4.Text;
                optype3 = cond6OpSelect3.SelectedIndex;
            }

            // The arguments run stock, data type, index, first operator, first range, second
            // operator, and then the optional second range and its operator.
            Condition6Node ret = new Condition6Node(stockType, dataType, indx, optype1, per1, per2, optype2, per12, per22, optype3);

            // Built the same way as the other templates.
            StringBuilder sb = new StringBuilder();
            sb.Append(Stock6.Text);
            sb.Append(DataType6.Text);
            sb.Append(cond6IndxInput1.Text);
            // Without 介于, X 大于 over 1 to 5 with 最高价 gives "本股票日线X大于前1到5周期内的最高价".
            sb.Append(cond6OpSelect1.Text);
            sb.Append(cond6Label1.Text);
            sb.Append(cond6TextBox1.Text);
            sb.Append(cond6Label2.Text);
            sb.Append(cond6TextBox2.Text);
            sb.Append(cond6Label3.Text);
            sb.Append(cond6OpSelect2.Text);
            // These parts are written only when 介于 is visible.
            if (cond6TextBox3.Visible)
            {
                // With 介于, the text goes on, for example with "和 前6到10周期内的最低价".
                sb.Append(cond6Label4.Text);
                sb.Append(cond6TextBox3.Text);
                sb.Append(cond6Label5.Text);
                sb.Append(cond6TextBox4.Text);
                sb.Append(cond6Label6.Text);
                sb.Append(cond6OpSelect3.Text);
            }
            ret.Text = sb.ToString();
            return ret;
        }

        /// <summary>
        /// 构造条件7节点
        /// </summary>
        /// <returns></returns>
        private IStrategyNode BuildCondition7Node()
        {
            int stockType = Stock7.SelectedIndex;
            int dataType = DataType7.SelectedIndex;
            String indx = cond7IndxInput1.Text;
            String per1 = cond7TextBox1.Text;
            String per2 = cond7TextBox2.Text;
            int optype1 = cond7OpSelect1.SelectedIndex;
            String per = cond7TextBox3.Text;
            int optype2 = cond7OpSelect2.SelectedIndex;

            // The constructor takes the index, the first operator, the range, the second operator
            // and the percent, in that order.
            Condition7Node ret = new Condition7Node(stockType, dataType, indx, optype1, per1, per2, optype2, per);

            StringBuilder sb = new StringBuilder();
            // Built the same way as the other templates.
            sb.Append(Stock7.Text);
            sb.Append(DataType7.Text);
            sb.Append(cond7IndxInput1.Text);
            sb.Append(cond7Label1.Text);
            sb.Append(cond7TextBox1.Text);
            sb.Append(cond7Label2.Text);
            sb.Append(cond7TextBox2.Text);
            sb.Append(cond7Label3.Text);
            sb.Append(cond7OpSelect1.Text);
            // The two operators are written back to back. For example, X over 1 to 5 with 最大值, 大至少
            // and 3 gives "本股票日线X比前1到5周期内最大值大至少3%".
            sb.Append(cond7OpSelect2.Text);
            sb.Append(cond7TextBox3.Text);
            sb.Append(cond7Label4.Text);
            ret.Text = sb.ToString();
            return ret;
        }

        /// <summary>
        /// 构造条件8节点
        /// </summary>
        /// <returns></returns>
        private IStrategyNode BuildCondition8Node()
        {
            int stockType = Stock8.SelectedIndex;
            int dataType = DataType8.SelectedIndex;
            String indx = cond8IndxInput1.Text;
            String per1 = cond8TextBox1.Text;
            String per2 = cond8TextBox2.Text;
            int optype = cond8OpSelect1.SelectedIndex;
            String per = cond8TextBox3.Text;
            // As in template 1, the stored value follows Enabled and the text follows Visible.
            String per2_2 = cond8TextBox4.Enabled ? cond8TextBox4.Text : "";

            // The last two strings are the lower and upper bounds. The upper bound is an empty
            // string when its box is disabled.
            Condition8Node ret = new Condition8Node(stockType, dataType, indx, optype, per1, per2, per, per2_2);

            // Built the same way as the other templates.
            StringBuilder sb = new StringBuilder();
            sb.Append(Stock8.Text);
            sb.Append(DataType8.Text);
            sb.Append(cond8IndxInput1.Text);
            sb.Append(cond8Label1.Text);
            sb.Append(cond8TextBox1.Text);
            sb.Append(cond8Label2.Text);
            sb.Append(cond8TextBox2.Text);
            sb.Append(cond8Label3.Text);
            sb.Append(cond8OpSelect1.Text);
            // For example, X over 1 to 5 with 大于 and 10 gives "本股票日线X在过去1到5周期内大于10".
            sb.Append(cond8TextBox3.Text);
            // These parts are written only when 介于 is visible.
            if (cond8TextBox4.Visible)
            {
                // With 介于 this appends, for example, "到20之间".
                sb.Append(cond8Label4.Text);
                sb.Append(cond8TextBox4.Text);
                sb.Append(cond8Label5.Text);
            }
            ret.Text = sb.ToString();
            return ret;
        }

        /// <summary>
        /// 构造条件9节点
        /// </summary>
        /// <returns></returns>
        private IStrategyNode BuildCondition9Node()
        {
            int stockType = Stock9.SelectedIndex;
            int dataType = DataType9.SelectedIndex;
            String idx1 = cond9IndxInput1.Text;
            String idx2 = cond9IndxInput2.Text;
            int optype = cond9OpSelect1.SelectedIndex;
            String per = cond9TextBox1.Text;
            int numorper = cond9comboBox1.SelectedIndex;

            Condition9Node ret = new Condition9Node(stockType, dataType, idx1, idx2, optype, per, numorper);

            // Built the same way as the other templates.
            StringBuilder sb = new StringBuilder();
            sb.Append(Stock9.Text);
            sb.Append(DataType9.Text);
            sb.Append(cond9IndxInput1.Text);
            sb.Append(cond9Label1.Text);
            sb.Append(cond9IndxInput2.Text);
            sb.Append(cond9OpSelect1.Text);
            sb.Append(cond9TextBox1.Text);
            // Index 0 is 百分比, so a "%" is added. Index 1 is 数值 and gets no suffix. For example, a
            // value of 5 at index 0 ends the text with "大至少5%".
            if (cond9comboBox1.SelectedIndex == 0)
            {
                sb.Append("%");
            }
            ret.Text = sb.ToString();
            return ret;
        }

        /// <summary>
        /// 构造条件10节点
        /// </summary>
        /// <returns></returns>
        private IStrategyNode BuildCondition10Node()
        {
            int stockType = Stock10.SelectedIndex;
            int dataType = DataType10.SelectedIndex;
            String ele1 = cond10IndxInput1.Text;
            String per1 = cond10TextBox1.Text;
            String per2 = cond10TextBox2.Text;
            int optype1 = cond10OpSelect1.SelectedIndex;
            // ele reads the same input as ele1, and ele is the one passed to the node.
            String ele = cond10IndxInput1.Text;
            String ele2 = cond10IndxInput2.Text;
            int optype2 = cond10OpSelect2.SelectedIndex;
            String per = cond10TextBox3.Text;

            // ele2 goes after the second operator and before the period count.
            Condition10Node ret = new Condition10Node(stockType, dataType, ele, optype1, per1, per2, optype2, ele2, per);

            // Built the same way as the other templates.
            StringBuilder sb = new StringBuilder();
            sb.Append(Stock10.Text);
            sb.Append(DataType10.Text);
            sb.Append(cond10IndxInput1.Text);
            sb.Append(cond10Label1.Text);
            sb.Append(cond10TextBox1.Text);
            sb.Append(cond10Label2.Text);
            sb.Append(cond10TextBox2.Text);
            sb.Append(cond10Label3.Text);
            // For example, X over 1 to 5, 大于 Y, 不少于 3 gives "本股票日线X在过去1到5周期内大于Y的情形不少于3个周期".
            sb.Append(cond10OpSelect1.Text);
            sb.Append(cond10IndxInput2.Text);
            sb.Append(cond10Label4.Text);
            sb.Append(cond10OpSelect2.Text);
            sb.Append(cond10TextBox3.Text);
            sb.Append(cond10Label5.Text);
            ret.Text = sb.ToString();
            return ret;
        }

        /// <summary>
        /// 构造条件11节点
        /// </summary>
        /// <returns></returns>
        private IStrategyNode BuildCondition11Node()
        {
            int stockType = Stock11.SelectedIndex;
            int dataType = DataType11.SelectedIndex;
            // Built the same way as the other templates.
            String element = cond11IndxInput1.Text;
            String per1 = cond11TextBox1.Text;
            String per2 = cond11TextBox2.Text;
            String per3 = cond11TextBox3.Text;
            String per4 = cond11TextBox4.Text;

            Condition11Node ret = new Condition11Node(stockType, dataType, element, per1, per2, per3, per4);

            // Built the same way as the other templates.
            StringBuilder sb = new StringBuilder();
            sb.Append(Stock11.Text);
            sb.Append(DataType11.Text);
            sb.Append(cond11IndxInput1.Text);
            sb.Append(cond11Label1.Text);
            sb.Append(cond11TextBox1.Text);
            sb.Append(cond11Label2.Text);
            sb.Append(cond11TextBox2.Text);
            sb.Append(cond11Label3.Text);
            sb.Append(cond11TextBox3.Text);
            sb.Append(cond11Label4.Text);
            // For example, X over 1 to 5 between 20 and 80 gives "本股票日线X在过去1到5周期内相对位置在20% 与80%
            // 之间".
            sb.Append(cond11TextBox4.Text);
            sb.Append(cond11Label5.Text);
            ret.Text = sb.ToString();
            return ret;
        }

        /// <summary>
        /// 删除条件树节点
        /// </summary>
        private void DeleteConditionButton_Click(object sender, EventArgs e)
        {
            // This needs a current node.
            if (editor_currentNode == null)
                return;
            // Plain TreeNodes are only the headers and the exit summary. Of these, only the
            // summary may go.
            if (!(editor_currentNode is StyTreeNode))
            {
                TreeNode node = editor_currentNode;
                // Removing the summary also clears the exit settings, so Save stores a null point
                // and a 0 buy percent.
                if (node.Tag != null && (int)node.Tag == 2)
                {
                    // Only the view node is removed. The summary has no model node, so clearing
                    // the two fields below is what drops the settings from the next Save.
                    node.Remove();
                    // These stay at null and 0 until the exit dialog is confirmed again.
                    point = null;
                    buyPrice = 0;
                    edited = true;
                }
                // Any other plain node, such as a header, leaves the tree unchanged.
                return;
            }
            // The two logic roots cannot be deleted. Save reads buyRootNode.StyNode and
            // sellRootNode.StyNode, and insertions need a logic node to attach to.
            if (editor_currentNode.Equals(buyRootNode) || editor_currentNode.Equals(sellRootNode))
            {
                // The message explains the refusal.
                MessageBox.Show("不允许删除根节点");
                return;
            }

            StyTreeNode current = (StyTreeNode)editor_currentNode;
            // The cast is done before the null check. Casting null is allowed and the check
            // follows.
            StyTreeNode parent = (StyTreeNode)current.Parent;
            if (current.Parent == null)
            {
                // A node without a parent cannot be removed here.
                MessageBox.Show("NULL");
                return;
            }
            // Removing the exit summary above sets edited as well.
            edited = true;
            // The node is removed from both the view and the model, so the two stay in step.
            // Removing a logic node drops its whole subtree.
            parent.Nodes.Remove(current);
            parent.StyNode.Children.Remove(current.StyNode);
            // The removal may move the selection. The current node is re-read from the view, and
            // it may be null.
            editor_currentNode = this.styTreeView.SelectedNode;
        }

        #endregion

        #region 编辑备注
        /// <summary>
        /// The note dialog is modal, so the lines after ShowDialog run only once it has closed.
        /// </summary>
        private void CommentButton_Click(object sender, EventArgs e)
        {
            String str = comment;
            // The dialog starts from the current note.
            CommentEditor ce = new CommentEditor(str, "策略备注");
            // The handler is attached before ShowDialog so that a confirmation made inside the
            // dialog reaches this panel.
            ce.Comment_Confirm += ce_Comment_Confirm;
            // The comment changes only through Comment_Confirm. It reaches the store only when
            // Save is clicked.
            ce.ShowDialog();
            // The dialog is closed and disposed after it returns.
            ce.Close();
            ce.Dispose();
        }

        private void ce_Comment_Confirm(Object sender, EventArgs e)
        {
            // The sender is the dialog opened in CommentButton_Click.
            CommentEditor ce = sender as CommentEditor;
            // The text returned by the dialog replaces the whole note.
            comment = ce.CommentContent;
            // Confirming the note marks the strategy as edited.
            edited = true;
        }

        #endregion

        #region 编辑盈利和止损设置

        /// <summary>
        /// This is a signed percent relative to the close. Its sign picks 上 or 下 in the summary.
        /// </summary>
        private float buyPrice = 0;
        /// <summary>
        /// Null when no exit settings are set.
        /// </summary>
        private SellerPoint point;
        /// <summary>
        /// Read through the Edited property.
        /// </summary>
        private bool edited;


        /// <summary>
        /// 编辑盈利和止损
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void styTreeView_NodeMouseDoubleClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            // The node recorded by the preceding click is used. Only the exit header, tagged 1,
            // opens the dialog, and only with the left button. The summary node, tagged 2, and all
            // StyTreeNodes, which have no int Tag, are ignored.
            if (editor_currentNode.Tag == null || editor_currentNode.Tag.GetType() != typeof(int))
                return;

            int tag = (int)editor_currentNode.Tag;
            // Any other button does nothing.
            if (tag == 1 && e.Button == MouseButtons.Left)
            {
                WinnerLoserNodeForm form = null;
                // Existing settings are passed in for editing. Otherwise the dialog starts from 0
                // and null.
                if (point != null)
                    form = new WinnerLoserNodeForm(buyPrice, point);
                else
                    form = new WinnerLoserNodeForm(0, null);

                // Expanding now shows the summary that form_ConfirmSettings adds.
                e.Node.Expand();
                // The handler copies the confirmed values back into this panel.
                form.ConfirmSettings += new WinnerLoserNodeForm.GetWinnerLoserNodeSettings(form_ConfirmSettings);
                // This is modal. form_ConfirmSettings may replace the settings and the summary
                // before it returns.
                form.ShowDialog();
                // The dialog is closed and disposed after it returns.
                form.Close();
                form.Dispose();
            }
        }

        /// <summary>
        /// 用户确认盈亏设置后触发的事件
        /// </summary>
        /// <param name="node"></param>
        private void form_ConfirmSettings(float buyPoint, SellerPoint node)
        {
            // buyPoint keeps its sign, which BuildWinnerLoserPointNode turns into 上 or 下.
            this.buyPrice = buyPoint;
            // This replaces the settings used by Save and refreshes the summary node.
            point = node;
            // The summary is rebuilt from the same two values just stored.
            BuildWinnerLoserPointNode(buyPoint, node);
            // Confirming marks the strategy as edited.
            edited = true;
        }

        /// <summary>
        /// 构造一个与盈亏、持股天数有关的节点
        /// </summary>
        /// <param name="node"></param>
        private void BuildWinnerLoserPointNode(float buyPoint, SellerPoint node)
        {
            // The header keeps at most one summary child, which is rebuilt on every confirmation.
            styTreeView.Nodes[2].Nodes.Clear();
            StringBuilder sb = new StringBuilder();
            sb.Append("买入价: 收盘价");
            // Any value that is not positive, including 0, is shown as 下 with its absolute value.
            // For example, -2, profit 10, stop-loss 5 and 20 days give "买入价: 收盘价下2%;  盈利位:
            // 买入价上10%;  止损位: 买入价下5%;  最长持股时间: 20天".
            sb.Append(buyPoint > 0 ? "上" : "下");
            // The sign already chose 上 or 下, so only the magnitude is shown.
            float percent = Math.Abs(buyPoint);
            // The magnitude uses float's default ToString, so 2 prints as "2" and 2.5 as "2.5" in
            // cultures that use a dot.
            sb.Append(percent.ToString() + "%;  ");
            // WinnerValue is shown as a rise above the buy price.
            sb.Append("盈利位: 买入价上" + node.WinnerValue.ToString() + "%;  ");
            // LoserValue is shown as a drop below the buy price.
            sb.Append("止损位: 买入价下" + node.LoserValue.ToString() + "%;  ");
            // Days is the maximum holding period.
            sb.Append("最长持股时间: " + node.Days.ToString() + "天");
            // The summary is a plain TreeNode. The click handler records it but loads nothing into
            // the templates.
            TreeNode summary = new TreeNode(sb.ToString());
            // Tag 2 marks the summary as the only non-StyTreeNode that DeleteConditionButton_Click
            // may remove.
            summary.Tag = 2;
            styTreeView.Nodes[2].Nodes.Add(summary);
            // The exit header is expanded so the summary is visible.
            styTreeView.Nodes[2].Expand();
        }
        #endregion

        private void toolStrip2_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {

        }














        #region 生成代码自动产生的--此注释是辨认代码范围
        /// <summary> 
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            // Only the designer container is disposed here.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // The base call disposes the child controls.
            base.Dispose(disposing);
        }

        #region 组件设计器生成的代码


        /// <summary>
        /// This fills the control. Panel1 holds the tree and the top bar, Panel2 holds the
        /// templates and the bottom bar, and Panel1 keeps its size when the control is resized.
        /// </summary>
        private SplitContainer splitContainer1;
        /// <summary>
        /// AutoScroll lets the template rows, which reach below the panel's height, be scrolled
        /// into view.
        /// </summary>
        private Panel panel1;
        private RadioButton cRadioButton2;
        private ComboBox DataType1;
        /// <summary>
        /// The template radio buttons share one parent, panel1, so checking one unchecks the
        /// others.
        /// </summary>
        private RadioButton cRadioButton1;
        private ComboBox Stock1;
        /// <summary>
        /// Its sixth item, 介于, is index 5 and is the only one that shows cond1IndxInput3.
        /// </summary>
        private OpSelectComboBox cond1OpSelect1;
        private RadioButton cRadioButton4;
        private RadioButton cRadioButton3;
        private RadioButton cRadioButton5;
        private Label cond4Label3;
        private TextBox cond4TextBox2;
        private Label cond4Label2;
        private TextBox cond4TextBox1;
        private RadioButton cRadioButton6;
        private Label cond7Label4;
        private TextBox cond5TextBox2;
        private Label cond5Label2;
        private TextBox cond5TextBox1;
        private Label cond5Label4;
        private RadioButton cRadioButton7;
        private Label cond6Label3;
        private TextBox cond6TextBox2;
        private Label cond6Label2;
        private TextBox cond5TextBox3;
        private Label cond4Label1;
        private RadioButton cRadioButton8;
        private Label cond5Label3;
        private Label cond6Label4;
        private TextBox cond6TextBox1;
        private Label cond5Label1;
        private Label cond7Label1;
        private Label cond6Label1;
        /// <summary>
        /// This is the top bar, with the name box, the 且/或 selector, the logic buttons and Save.
        /// </summary>
        private ToolStrip toolStrip1;
        private ToolStripLabel toolStripLabel1;
        private ToolStripButton saveButton;
        private ToolStripTextBox titleTextBox;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripSeparator toolStripSeparator2;
        private ComboBox Stock4;
        private ComboBox Stock3;
        private ComboBox Stock2;
        private IndxInputComboBox cond1IndxInput1;
        private IndxInputComboBox cond1IndxInput3;
        private Label cond1Label1;
        private IndxInputComboBox cond1IndxInput2;
        private Label cond1Label2;
        private ComboBox DataType2;
        private IndxInputComboBox cond2IndxInput1;
        private IndxInputComboBox cond2IndxInput2;
        private ComboBox DataType3;
        private OpSelectComboBox cond2OpSelect1;
        private OpSelectComboBox cond3OpSelect1;
        /// <summary>
        /// This is the only index input that may stay empty.
        /// </summary>
        private IndxInputComboBox cond3IndxInput4;
        private IndxInputComboBox cond3IndxInput3;
        private IndxInputComboBox cond3IndxInput2;
        private IndxInputComboBox cond3IndxInput1;
        private ComboBox DataType4;
        private IndxInputComboBox cond4IndxInput1;
        private OpSelectComboBox cond4OpSelect1;
        private ComboBox DataType5;
        private ComboBox Stock5;
        private ComboBox DataType6;
        private ComboBox Stock6;
        private IndxInputComboBox cond5IndxInput1;
        private Label cond5Label5;
        private OpSelectComboBox cond6OpSelect1;
        private IndxInputComboBox cond6IndxInput1;
        private ComboBox DataType7;
        private ComboBox Stock7;
        private OpSelectComboBox cond6OpSelect2;
        private SplitContainer splitContainer2;
        /// <summary>
        /// HideSelection is false, so the selected node stays highlighted while the templates below
        /// have focus.
        /// </summary>
        private TreeView styTreeView;
        private OpSelectComboBox cond6OpSelect3;
        private Label cond6Label6;
        private TextBox cond6TextBox4;
        private Label cond6Label5;
        private TextBox cond6TextBox3;
        private IndxInputComboBox cond7IndxInput1;
        private Label cond7Label3;
        private TextBox cond7TextBox2;
        private Label cond7Label2;
        private TextBox cond7TextBox1;
        private OpSelectComboBox cond7OpSelect2;
        private OpSelectComboBox cond7OpSelect1;
        private TextBox cond7TextBox3;
        private Label cond8Label1;
        private IndxInputComboBox cond8IndxInput1;
        private ComboBox DataType8;
        private ComboBox Stock8;
        private Label cond8Label3;
        private TextBox cond8TextBox2;
        private Label cond8Label2;
        private TextBox cond8TextBox1;
        private Label cond8Label5;
        private TextBox cond8TextBox4;
        private Label cond8Label4;
        private TextBox cond8TextBox3;
        private OpSelectComboBox cond8OpSelect1;
        private ComboBox Stock9;
        private RadioButton cRadioButton9;
        private TextBox cond9TextBox1;
        private Label cond9Label1;
        private ComboBox DataType9;
        private IndxInputComboBox cond9IndxInput2;
        private RadioButton cRadioButton10;
        private IndxInputComboBox cond9IndxInput1;
        private OpSelectComboBox cond9OpSelect1;
        private ComboBox DataType10;
        private ComboBox Stock10;
        /// <summary>
        /// This plain ComboBox chooses 百分比 (0) or 数值 (1).
        /// </summary>
        private ComboBox cond9comboBox1;
        private Label cond10Label4;
        private IndxInputComboBox cond10IndxInput2;
        private OpSelectComboBox cond10OpSelect1;
        private TextBox cond10TextBox2;
        private Label cond10Label2;
        private TextBox cond10TextBox1;
        private Label cond10Label1;
        private IndxInputComboBox cond10IndxInput1;
        private Label cond11Label5;
        private TextBox cond11TextBox4;
        private Label cond11Label4;
        private TextBox cond11TextBox3;
        private Label cond11Label3;
        private TextBox cond11TextBox2;
        private Label cond11Label2;
        private TextBox cond11TextBox1;
        private Label cond11Label1;
        private IndxInputComboBox cond11IndxInput1;
        private ComboBox DataType11;
        private ComboBox Stock11;
        private RadioButton cRadioButton11;
        private Label cond10Label5;
        private TextBox cond10TextBox3;
        private OpSelectComboBox cond10OpSelect2;
        /// <summary>
        /// This is a two-pixel 3D label that serves as a divider line in panel1.
        /// </summary>
        private System.Windows.Forms.Label partitionline;
        private System.Windows.Forms.ToolStripButton AddLogicSymbalButton;
        private System.Windows.Forms.ToolStripButton ModifyLogicSymbalButton;
        private System.Windows.Forms.ToolStripButton AddConditionButton;
        private System.Windows.Forms.ToolStripButton ModifyConditionButton;
        /// <summary>
        /// This is hosted inside LogicAndRadioButton, whose constructor takes this control.
        /// </summary>
        private System.Windows.Forms.RadioButton radioButtonAnd;
        private System.Windows.Forms.RadioButton radioButtonOr;
        /// <summary>
        /// RightToLeft is set, so CommentButton, the first item, sits at the right end of the bar.
        /// </summary>
        private System.Windows.Forms.ToolStrip toolStrip2;
        private System.Windows.Forms.ToolStripButton DeleteConditionButton;
        private System.Windows.Forms.ToolStripButton CommentButton;
        private ToolStripLabel NameLabel;
        private Label cond10Label3;
        /// <summary>
        /// This is the toolbar 且 choice read by the logic buttons. The designer starts it
        /// unchecked.
        /// </summary>
        private ToolStripRadioButton LogicAndRadioButton;
        /// <summary>
        /// This is the toolbar 或 choice. With both choices unchecked, Add does nothing and Modify
        /// keeps the node's type.
        /// </summary>
        private ToolStripRadioButton LogicOrRadioButton;



        /// <summary> 
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(NewStgyUC));
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.styTreeView = new System.Windows.Forms.TreeView();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.NameLabel = new System.Windows.Forms.ToolStripLabel();
            this.titleTextBox = new System.Windows.Forms.ToolStripTextBox();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripLabel1 = new System.Windows.Forms.ToolStripLabel();
            this.radioButtonAnd = new System.Windows.Forms.RadioButton();
            this.radioButtonOr = new System.Windows.Forms.RadioButton();
            LogicAndRadioButton = new ToolStripRadioButton(radioButtonAnd);
            LogicOrRadioButton = new ToolStripRadioButton(radioButtonOr);
            this.AddLogicSymbalButton = new System.Windows.Forms.ToolStripButton();
            this.ModifyLogicSymbalButton = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.saveButton = new System.Windows.Forms.ToolStripButton();
            this.panel1 = new System.Windows.Forms.Panel();
            this.cond10Label3 = new System.Windows.Forms.Label();
            this.partitionline = new System.Windows.Forms.Label();
            this.cond11Label5 = new System.Windows.Forms.Label();
            this.cond11TextBox4 = new System.Windows.Forms.TextBox();
            this.cond11Label4 = new System.Windows.Forms.Label();
            this.cond11TextBox3 = new System.Windows.Forms.TextBox();
            this.cond11Label3 = new System.Windows.Forms.Label();
            this.cond11TextBox2 = new System.Windows.Forms.TextBox();
            this.cond11Label2 = new System.Windows.Forms.Label();
            this.cond11TextBox1 = new System.Windows.Forms.TextBox();
            this.cond11Label1 = new System.Windows.Forms.Label();
            this.cond11IndxInput1 = new IndxInputComboBox();
            this.DataType11 = new System.Windows.Forms.ComboBox();
            this.Stock11 = new System.Windows.Forms.ComboBox();
            this.cRadioButton11 = new System.Windows.Forms.RadioButton();
            this.cond10Label5 = new System.Windows.Forms.Label();
            this.cond10TextBox3 = new System.Windows.Forms.TextBox();
            this.cond10OpSelect2 = new OpSelectComboBox();
            this.cond10Label4 = new System.Windows.Forms.Label();
            this.cond10IndxInput2 = new IndxInputComboBox();
            this.cond10OpSelect1 = new OpSelectComboBox();
            this.cond10TextBox2 = new System.Windows.Forms.TextBox();
            this.cond10Label2 = new System.Windows.Forms.Label();
            this.cond10TextBox1 = new System.Windows.Forms.TextBox();
            this.cond10Label1 = new System.Windows.Forms.Label();
            this.cond10IndxInput1 = new IndxInputComboBox();
            this.DataType10 = new System.Windows.Forms.ComboBox();
            this.Stock10 = new System.Windows.Forms.ComboBox();
            this.cond9comboBox1 = new System.Windows.Forms.ComboBox();
            this.cond9OpSelect1 = new OpSelectComboBox();
            this.cond9IndxInput2 = new IndxInputComboBox();
            this.cRadioButton10 = new System.Windows.Forms.RadioButton();
            this.cond9IndxInput1 = new IndxInputComboBox();
            this.cond9TextBox1 = new System.Windows.Forms.TextBox();
            this.cond9Label1 = new System.Windows.Forms.Label();
            this.DataType9 = new System.Windows.Forms.ComboBox();
            this.Stock9 = new System.Windows.Forms.ComboBox();
            this.cRadioButton9 = new System.Windows.Forms.RadioButton();
            this.cond8Label5 = new System.Windows.Forms.Label();
            this.cond8TextBox4 = new System.Windows.Forms.TextBox();
            this.cond8Label4 = new System.Windows.Forms.Label();
            this.cond8TextBox3 = new System.Windows.Forms.TextBox();
            this.cond8OpSelect1 = new OpSelectComboBox();
            this.cond8Label3 = new System.Windows.Forms.Label();
            this.cond8TextBox2 = new System.Windows.Forms.TextBox();
            this.cond8Label2 = new System.Windows.Forms.Label();
            this.cond8TextBox1 = new System.Windows.Forms.TextBox();
            this.cond8Label1 = new System.Windows.Forms.Label();
            this.cond8IndxInput1 = new IndxInputComboBox();
            this.DataType8 = new System.Windows.Forms.ComboBox();
            this.Stock8 = new System.Windows.Forms.ComboBox();
            this.cond7TextBox3 = new System.Windows.Forms.TextBox();
            this.cond7OpSelect2 = new OpSelectComboBox();
            this.cond7OpSelect1 = new OpSelectComboBox();
            this.cond7Label3 = new System.Windows.Forms.Label();
            this.cond7TextBox2 = new System.Windows.Forms.TextBox();
            this.cond7Label2 = new System.Windows.Forms.Label();
            this.cond7TextBox1 = new System.Windows.Forms.TextBox();
            this.cond7IndxInput1 = new IndxInputComboBox();
            this.cond6OpSelect3 = new OpSelectComboBox();
            this.cond6Label6 = new System.Windows.Forms.Label();
            this.cond6TextBox4 = new System.Windows.Forms.TextBox();
            this.cond6Label5 = new System.Windows.Forms.Label();
            this.cond6TextBox3 = new System.Windows.Forms.TextBox();
            this.cond6OpSelect2 = new OpSelectComboBox();
            this.DataType7 = new System.Windows.Forms.ComboBox();
            this.Stock7 = new System.Windows.Forms.ComboBox();
            this.cond6OpSelect1 = new OpSelectComboBox();
            this.cond6IndxInput1 = new IndxInputComboBox();
            this.DataType6 = new System.Windows.Forms.ComboBox();
            this.Stock6 = new System.Windows.Forms.ComboBox();
            this.cond5IndxInput1 = new IndxInputComboBox();
            this.DataType5 = new System.Windows.Forms.ComboBox();
            this.Stock5 = new System.Windows.Forms.ComboBox();
            this.cond4OpSelect1 = new OpSelectComboBox();
            this.cond4IndxInput1 = new IndxInputComboBox();
            this.DataType4 = new System.Windows.Forms.ComboBox();
            this.cond3IndxInput4 = new IndxInputComboBox();
            this.cond3IndxInput3 = new IndxInputComboBox();
            this.cond3IndxInput2 = new IndxInputComboBox();
            this.cond3IndxInput1 = new IndxInputComboBox();
            this.cond3OpSelect1 = new OpSelectComboBox();
            this.DataType3 = new System.Windows.Forms.ComboBox();
            this.cond2OpSelect1 = new OpSelectComboBox();
            this.cond2IndxInput2 = new IndxInputComboBox();
            this.cond2IndxInput1 = new IndxInputComboBox();
            this.DataType2 = new System.Windows.Forms.ComboBox();
            this.cond1Label2 = new System.Windows.Forms.Label();
            this.cond1IndxInput3 = new IndxInputComboBox();
            this.cond1Label1 = new System.Windows.Forms.Label();
            this.cond1IndxInput2 = new IndxInputComboBox();
            this.cond1IndxInput1 = new IndxInputComboBox();
            this.Stock4 = new System.Windows.Forms.ComboBox();
            this.Stock3 = new System.Windows.Forms.ComboBox();
            this.Stock2 = new System.Windows.Forms.ComboBox();
            this.cond7Label1 = new System.Windows.Forms.Label();
            this.cond6Label1 = new System.Windows.Forms.Label();
            this.cRadioButton8 = new System.Windows.Forms.RadioButton();
            this.cond5Label3 = new System.Windows.Forms.Label();
            this.cond6Label4 = new System.Windows.Forms.Label();
            this.cond6TextBox1 = new System.Windows.Forms.TextBox();
            this.cond5Label1 = new System.Windows.Forms.Label();
            this.cRadioButton7 = new System.Windows.Forms.RadioButton();
            this.cond6Label3 = new System.Windows.Forms.Label();
            this.cond6TextBox2 = new System.Windows.Forms.TextBox();
            this.cond6Label2 = new System.Windows.Forms.Label();
            this.cond5TextBox3 = new System.Windows.Forms.TextBox();
            this.cond4Label1 = new System.Windows.Forms.Label();
            this.cRadioButton6 = new System.Windows.Forms.RadioButton();
            this.cond7Label4 = new System.Windows.Forms.Label();
            this.cond5TextBox2 = new System.Windows.Forms.TextBox();
            this.cond5Label2 = new System.Windows.Forms.Label();
            this.cond5TextBox1 = new System.Windows.Forms.TextBox();
            this.cond5Label4 = new System.Windows.Forms.Label();
            this.cRadioButton5 = new System.Windows.Forms.RadioButton();
            this.cRadioButton4 = new System.Windows.Forms.RadioButton();
            this.cond4Label3 = new System.Windows.Forms.Label();
            this.cond4TextBox2 = new System.Windows.Forms.TextBox();
            this.cond4Label2 = new System.Windows.Forms.Label();
            this.cond4TextBox1 = new System.Windows.Forms.TextBox();
            this.cRadioButton3 = new System.Windows.Forms.RadioButton();
            this.cRadioButton2 = new System.Windows.Forms.RadioButton();
            this.DataType1 = new System.Windows.Forms.ComboBox();
            this.cRadioButton1 = new System.Windows.Forms.RadioButton();
            this.Stock1 = new System.Windows.Forms.ComboBox();
            this.cond1OpSelect1 = new OpSelectComboBox();
            this.toolStrip2 = new System.Windows.Forms.ToolStrip();
            this.CommentButton = new System.Windows.Forms.ToolStripButton();
            this.DeleteConditionButton = new System.Windows.Forms.ToolStripButton();
            this.ModifyConditionButton = new System.Windows.Forms.ToolStripButton();
            this.AddConditionButton = new System.Windows.Forms.ToolStripButton();
            this.splitContainer2 = new System.Windows.Forms.SplitContainer();
            this.cond5Label5 = new System.Windows.Forms.Label();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.toolStrip1.SuspendLayout();
            this.panel1.SuspendLayout();
            this.toolStrip2.SuspendLayout();
            this.splitContainer2.SuspendLayout();
            this.SuspendLayout();
            // 
            // splitContainer1
            // 
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitContainer1.Location = new System.Drawing.Point(0, 0);
            this.splitContainer1.Name = "splitContainer1";
            this.splitContainer1.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.styTreeView);
            this.splitContainer1.Panel1.Controls.Add(this.toolStrip1);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.panel1);
            this.splitContainer1.Panel2.Controls.Add(this.toolStrip2);
            this.splitContainer1.Size = new System.Drawing.Size(890, 682);
            this.splitContainer1.SplitterDistance = 252;
            this.splitContainer1.TabIndex = 0;
            // 
            // styTreeView
            // 
            this.styTreeView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.styTreeView.HideSelection = false;
            this.styTreeView.Location = new System.Drawing.Point(0, 33);
            this.styTreeView.Name = "styTreeView";
            this.styTreeView.Size = new System.Drawing.Size(890, 219);
            this.styTreeView.TabIndex = 0;
            this.styTreeView.NodeMouseDoubleClick += new TreeNodeMouseClickEventHandler(styTreeView_NodeMouseDoubleClick);
            this.styTreeView.AfterSelect += new TreeViewEventHandler(styTreeView_AfterSelect);
            this.styTreeView.NodeMouseClick += new TreeNodeMouseClickEventHandler(styTreeView_NodeMouseClick);
            // 
            // toolStrip1
            // 
            this.toolStrip1.AutoSize = false;
            this.toolStrip1.Items.AddRange(new ToolStripItem[] {
            this.NameLabel,
            this.titleTextBox,
            this.toolStripSeparator1,
            this.toolStripLabel1,
            LogicAndRadioButton,
            LogicOrRadioButton,
            this.AddLogicSymbalButton,
            this.ModifyLogicSymbalButton,
            this.toolStripSeparator2,
            this.saveButton});
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
            this.toolStrip1.Size = new System.Drawing.Size(890, 33);
            this.toolStrip1.Stretch = true;
            this.toolStrip1.TabIndex = 1;
            this.toolStrip1.Text = "toolStrip1";
            // 
            //NameLabel
            //
            this.NameLabel.AutoSize = false;
            this.NameLabel.Image = ((System.Drawing.Image)(resources.GetObject("NameLabel.Image")));
            this.NameLabel.Name = "NameLabel";
            this.NameLabel.Size = new System.Drawing.Size(82, 30);
            this.NameLabel.Text = "指标名称:";
            this.titleTextBox.TextBox.MinimumSize = new System.Drawing.Size(100, 0); // Mono sizes the box by its text otherwise
            this.titleTextBox.CharacterCasing = CharacterCasing.Upper;
            this.titleTextBox.Name = "titleTextBox";
            this.titleTextBox.Size = new System.Drawing.Size(100, 33);
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 33);
            this.toolStripLabel1.Name = "toolStripLabel1";
            this.toolStripLabel1.Size = new System.Drawing.Size(101, 30);
            this.toolStripLabel1.Text = "逻辑关系或条件: ";
            this.LogicAndRadioButton.AutoSize = false;
            this.LogicAndRadioButton.Checked = false;
            this.LogicAndRadioButton.Name = "LogicAndRadioButton";
            this.LogicAndRadioButton.Size = new System.Drawing.Size(50, 30);
            this.LogicAndRadioButton.Text = "且";
            this.LogicOrRadioButton.AutoSize = false;
            this.LogicOrRadioButton.Checked = false;
            this.LogicOrRadioButton.Name = "LogicOrRadioButton";
            this.LogicOrRadioButton.Size = new System.Drawing.Size(50, 30);
            this.LogicOrRadioButton.Text = "或";
            this.AddLogicSymbalButton.Image = ((System.Drawing.Image)(resources.GetObject("AddLogicSymbalButton.Image")));
            this.AddLogicSymbalButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.AddLogicSymbalButton.Name = "AddLogicSymbalButton";
            this.AddLogicSymbalButton.Size = new System.Drawing.Size(49, 30);
            this.AddLogicSymbalButton.Text = "添加";
            this.AddLogicSymbalButton.Click += new System.EventHandler(this.AddLogicSymbalButton_Click);
            this.ModifyLogicSymbalButton.Image = ((System.Drawing.Image)(resources.GetObject("ModifyLogicSymbalButton.Image")));
            this.ModifyLogicSymbalButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.ModifyLogicSymbalButton.Name = "ModifyLogicSymbalButton";
            this.ModifyLogicSymbalButton.Size = new System.Drawing.Size(49, 30);
            this.ModifyLogicSymbalButton.Text = "修改";
            this.ModifyLogicSymbalButton.Click += new System.EventHandler(this.ModifyLogicSymbalButton_Click);
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(6, 33);
            this.saveButton.Image = ((System.Drawing.Image)(resources.GetObject("saveButton.Image")));
            this.saveButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.saveButton.Name = "saveButton";
            this.saveButton.Size = new System.Drawing.Size(49, 30);
            this.saveButton.Text = "保存";
            this.saveButton.Click += new System.EventHandler(this.SaveButton_Click);

            // 
            // panel1
            // 
            this.panel1.AutoScroll = true;
            this.panel1.Controls.Add(this.cond5Label5);
            this.panel1.Controls.Add(this.cond10Label3);
            this.panel1.Controls.Add(this.partitionline);
            this.panel1.Controls.Add(this.cond11Label5);
            this.panel1.Controls.Add(this.cond11TextBox4);
            this.panel1.Controls.Add(this.cond11Label4);
            this.panel1.Controls.Add(this.cond11TextBox3);
            this.panel1.Controls.Add(this.cond11Label3);
            this.panel1.Controls.Add(this.cond11TextBox2);
            this.panel1.Controls.Add(this.cond11Label2);
            this.panel1.Controls.Add(this.cond11TextBox1);
            this.panel1.Controls.Add(this.cond11Label1);
            this.panel1.Controls.Add(this.cond11IndxInput1);
            this.panel1.Controls.Add(this.DataType11);
            this.panel1.Controls.Add(this.Stock11);
            this.panel1.Controls.Add(this.cRadioButton11);
            this.panel1.Controls.Add(this.cond10Label5);
            this.panel1.Controls.Add(this.cond10TextBox3);
            this.panel1.Controls.Add(this.cond10OpSelect2);
            this.panel1.Controls.Add(this.cond10Label4);
            this.panel1.Controls.Add(this.cond10IndxInput2);
            this.panel1.Controls.Add(this.cond10OpSelect1);
            this.panel1.Controls.Add(this.cond10TextBox2);
            this.panel1.Controls.Add(this.cond10Label2);
            this.panel1.Controls.Add(this.cond10TextBox1);
            this.panel1.Controls.Add(this.cond10Label1);
            this.panel1.Controls.Add(this.cond10IndxInput1);
            this.panel1.Controls.Add(this.DataType10);
            this.panel1.Controls.Add(this.Stock10);
            this.panel1.Controls.Add(this.cond9comboBox1);
            this.panel1.Controls.Add(this.cond9OpSelect1);
            this.panel1.Controls.Add(this.cond9IndxInput2);
            this.panel1.Controls.Add(this.cRadioButton10);
            this.panel1.Controls.Add(this.cond9IndxInput1);
            this.panel1.Controls.Add(this.cond9TextBox1);
            this.panel1.Controls.Add(this.cond9Label1);
            this.panel1.Controls.Add(this.DataType9);
            this.panel1.Controls.Add(this.Stock9);
            this.panel1.Controls.Add(this.cRadioButton9);
            this.panel1.Controls.Add(this.cond8Label5);
            this.panel1.Controls.Add(this.cond8TextBox4);
            this.panel1.Controls.Add(this.cond8Label4);
            this.panel1.Controls.Add(this.cond8TextBox3);
            this.panel1.Controls.Add(this.cond8OpSelect1);
            this.panel1.Controls.Add(this.cond8Label3);
            this.panel1.Controls.Add(this.cond8TextBox2);
            this.panel1.Controls.Add(this.cond8Label2);
            this.panel1.Controls.Add(this.cond8TextBox1);
            this.panel1.Controls.Add(this.cond8Label1);
            this.panel1.Controls.Add(this.cond8IndxInput1);
            this.panel1.Controls.Add(this.DataType8);
            this.panel1.Controls.Add(this.Stock8);
            this.panel1.Controls.Add(this.cond7TextBox3);
            this.panel1.Controls.Add(this.cond7OpSelect2);
            this.panel1.Controls.Add(this.cond7OpSelect1);
            this.panel1.Controls.Add(this.cond7Label3);
            this.panel1.Controls.Add(this.cond7TextBox2);
            this.panel1.Controls.Add(this.cond7Label2);
            this.panel1.Controls.Add(this.cond7TextBox1);
            this.panel1.Controls.Add(this.cond7IndxInput1);
            this.panel1.Controls.Add(this.cond6OpSelect3);
            this.panel1.Controls.Add(this.cond6Label6);
            this.panel1.Controls.Add(this.cond6TextBox4);
            this.panel1.Controls.Add(this.cond6Label5);
            this.panel1.Controls.Add(this.cond6TextBox3);
            this.panel1.Controls.Add(this.cond6OpSelect2);
            this.panel1.Controls.Add(this.DataType7);
            this.panel1.Controls.Add(this.Stock7);
            this.panel1.Controls.Add(this.cond6OpSelect1);
            this.panel1.Controls.Add(this.cond6IndxInput1);
            this.panel1.Controls.Add(this.DataType6);
            this.panel1.Controls.Add(this.Stock6);
            this.panel1.Controls.Add(this.cond5IndxInput1);
            this.panel1.Controls.Add(this.DataType5);
            this.panel1.Controls.Add(this.Stock5);
            this.panel1.Controls.Add(this.cond4OpSelect1);
            this.panel1.Controls.Add(this.cond4IndxInput1);
            this.panel1.Controls.Add(this.DataType4);
            this.panel1.Controls.Add(this.cond3IndxInput4);
            this.panel1.Controls.Add(this.cond3IndxInput3);
            this.panel1.Controls.Add(this.cond3IndxInput2);
            this.panel1.Controls.Add(this.cond3IndxInput1);
            this.panel1.Controls.Add(this.cond3OpSelect1);
            this.panel1.Controls.Add(this.DataType3);
            this.panel1.Controls.Add(this.cond2OpSelect1);
            this.panel1.Controls.Add(this.cond2IndxInput2);
            this.panel1.Controls.Add(this.cond2IndxInput1);
            this.panel1.Controls.Add(this.DataType2);
            this.panel1.Controls.Add(this.cond1Label2);
            this.panel1.Controls.Add(this.cond1IndxInput3);
            this.panel1.Controls.Add(this.cond1Label1);
            this.panel1.Controls.Add(this.cond1IndxInput2);
            this.panel1.Controls.Add(this.cond1IndxInput1);
            this.panel1.Controls.Add(this.Stock4);
            this.panel1.Controls.Add(this.Stock3);
            this.panel1.Controls.Add(this.Stock2);
            this.panel1.Controls.Add(this.cond7Label1);
            this.panel1.Controls.Add(this.cond6Label1);
            this.panel1.Controls.Add(this.cRadioButton8);
            this.panel1.Controls.Add(this.cond5Label3);
            this.panel1.Controls.Add(this.cond6Label4);
            this.panel1.Controls.Add(this.cond6TextBox1);
            this.panel1.Controls.Add(this.cond5Label1);
            this.panel1.Controls.Add(this.cRadioButton7);
            this.panel1.Controls.Add(this.cond6Label3);
            this.panel1.Controls.Add(this.cond6TextBox2);
            this.panel1.Controls.Add(this.cond6Label2);
            this.panel1.Controls.Add(this.cond5TextBox3);
            this.panel1.Controls.Add(this.cond4Label1);
            this.panel1.Controls.Add(this.cRadioButton6);
            this.panel1.Controls.Add(this.cond7Label4);
            this.panel1.Controls.Add(this.cond5TextBox2);
            this.panel1.Controls.Add(this.cond5Label2);
            this.panel1.Controls.Add(this.cond5TextBox1);
            this.panel1.Controls.Add(this.cond5Label4);
            this.panel1.Controls.Add(this.cRadioButton5);
            this.panel1.Controls.Add(this.cRadioButton4);
            this.panel1.Controls.Add(this.cond4Label3);
            this.panel1.Controls.Add(this.cond4TextBox2);
            this.panel1.Controls.Add(this.cond4Label2);
            this.panel1.Controls.Add(this.cond4TextBox1);
            this.panel1.Controls.Add(this.cRadioButton3);
            this.panel1.Controls.Add(this.cRadioButton2);
            this.panel1.Controls.Add(this.DataType1);
            this.panel1.Controls.Add(this.cRadioButton1);
            this.panel1.Controls.Add(this.Stock1);
            this.panel1.Controls.Add(this.cond1OpSelect1);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(0, 33);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(890, 393);
            this.panel1.TabIndex = 208;
            // 
            // cond10Label3
            // 
            this.cond10Label3.AutoSize = true;
            this.cond10Label3.BackColor = System.Drawing.SystemColors.Control;
            this.cond10Label3.Location = new System.Drawing.Point(588, 360);
            this.cond10Label3.Name = "cond10Label3";
            this.cond10Label3.Size = new System.Drawing.Size(41, 12);
            this.cond10Label3.TabIndex = 0;
            this.cond10Label3.Text = "周期内";
            // 
            // partitionline
            // 
            this.partitionline.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.partitionline.Location = new System.Drawing.Point(3, 550);
            this.partitionline.Name = "partitionline";
            this.partitionline.Size = new System.Drawing.Size(820, 2);
            this.partitionline.TabIndex = 1;
            // 
            // cond11Label5
            // 
            this.cond11Label5.AutoSize = true;
            this.cond11Label5.BackColor = System.Drawing.SystemColors.Control;
            this.cond11Label5.Location = new System.Drawing.Point(260, 438);
            this.cond11Label5.Name = "cond11Label5";
            this.cond11Label5.Size = new System.Drawing.Size(41, 12);
            this.cond11Label5.TabIndex = 2;
            this.cond11Label5.Text = "% 之间";
            // 
            // cond11TextBox4
            // 
            this.cond11TextBox4.Location = new System.Drawing.Point(199, 434);
            this.cond11TextBox4.Name = "cond11TextBox4";
            this.cond11TextBox4.Size = new System.Drawing.Size(55, 21);
            this.cond11TextBox4.TabIndex = 89;
            // 
            // cond11Label4
            // 
            this.cond11Label4.AutoSize = true;
            this.cond11Label4.BackColor = System.Drawing.SystemColors.Control;
            this.cond11Label4.Location = new System.Drawing.Point(164, 438);
            this.cond11Label4.Name = "cond11Label4";
            this.cond11Label4.Size = new System.Drawing.Size(29, 12);
            this.cond11Label4.TabIndex = 90;
            this.cond11Label4.Text = "% 与";
            // 
            // cond11TextBox3
            // 
            this.cond11TextBox3.Location = new System.Drawing.Point(103, 434);
            this.cond11TextBox3.Name = "cond11TextBox3";
            this.cond11TextBox3.Size = new System.Drawing.Size(55, 21);
            this.cond11TextBox3.TabIndex = 88;
            // 
            // cond11Label3
            // 
            this.cond11Label3.AutoSize = true;
            this.cond11Label3.BackColor = System.Drawing.SystemColors.Control;
            this.cond11Label3.Location = new System.Drawing.Point(588, 412);
            this.cond11Label3.Name = "cond11Label3";
            this.cond11Label3.Size = new System.Drawing.Size(101, 12);
            this.cond11Label3.TabIndex = 91;
            this.cond11Label3.Text = "周期内相对位置在";
            // 
            // cond11TextBox2
            // 
            this.cond11TextBox2.Location = new System.Drawing.Point(527, 408);
            this.cond11TextBox2.Name = "cond11TextBox2";
            this.cond11TextBox2.Size = new System.Drawing.Size(55, 21);
            this.cond11TextBox2.TabIndex = 87;
            // 
            // cond11Label2
            // 
            this.cond11Label2.AutoSize = true;
            this.cond11Label2.BackColor = System.Drawing.SystemColors.Control;
            this.cond11Label2.Location = new System.Drawing.Point(504, 412);
            this.cond11Label2.Name = "cond11Label2";
            this.cond11Label2.Size = new System.Drawing.Size(17, 12);
            this.cond11Label2.TabIndex = 92;
            this.cond11Label2.Text = "到";
            // 
            // cond11TextBox1
            // 
            this.cond11TextBox1.Location = new System.Drawing.Point(443, 408);
            this.cond11TextBox1.Name = "cond11TextBox1";
            this.cond11TextBox1.Size = new System.Drawing.Size(55, 21);
            this.cond11TextBox1.TabIndex = 86;
            // 
            // cond11Label1
            // 
            this.cond11Label1.AutoSize = true;
            this.cond11Label1.BackColor = System.Drawing.SystemColors.Control;
            this.cond11Label1.Location = new System.Drawing.Point(396, 412);
            this.cond11Label1.Name = "cond11Label1";
            this.cond11Label1.Size = new System.Drawing.Size(41, 12);
            this.cond11Label1.TabIndex = 93;
            this.cond11Label1.Text = "在过去";
            // 
            // cond11IndxInput1
            // 
            this.cond11IndxInput1.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Suggest;
            this.cond11IndxInput1.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cond11IndxInput1.Location = new System.Drawing.Point(256, 408);
            this.cond11IndxInput1.Name = "cond11IndxInput1";
            this.cond11IndxInput1.Size = new System.Drawing.Size(134, 20);
            this.cond11IndxInput1.TabIndex = 85;
            this.cond11IndxInput1.TextChanged += new System.EventHandler(this.IndxInput_TextChanged);
            // 
            // DataType11
            // 
            this.DataType11.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.DataType11.Items.AddRange(new object[] {
            "日线",
            "周线",
            "月线",
            "年线",
            "5分钟线",
            "15分钟线",
            "30分钟线",
            "60分钟线"});
            this.DataType11.Location = new System.Drawing.Point(181, 408);
            this.DataType11.Name = "DataType11";
            this.DataType11.Size = new System.Drawing.Size(69, 20);
            this.DataType11.TabIndex = 84;
            // 
            // Stock11
            // 
            this.Stock11.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.Stock11.DropDownWidth = 72;
            this.Stock11.Items.AddRange(new object[] {
            "本股票"});
            this.Stock11.Location = new System.Drawing.Point(103, 408);
            this.Stock11.Name = "Stock11";
            this.Stock11.Size = new System.Drawing.Size(72, 20);
            this.Stock11.TabIndex = 83;
            // 
            // cRadioButton11
            // 
            this.cRadioButton11.AutoSize = true;
            this.cRadioButton11.BackColor = System.Drawing.SystemColors.Control;
            this.cRadioButton11.Location = new System.Drawing.Point(20, 410);
            this.cRadioButton11.Name = "cRadioButton11";
            this.cRadioButton11.Size = new System.Drawing.Size(71, 16);
            this.cRadioButton11.TabIndex = 82;
            this.cRadioButton11.TabStop = true;
            this.cRadioButton11.Text = "条件十一";
            this.cRadioButton11.UseVisualStyleBackColor = false;
            this.cRadioButton11.CheckedChanged += new System.EventHandler(this.RadioButton_CheckedChanged);
            // 
            // cond10Label5
            // 
            this.cond10Label5.AutoSize = true;
            this.cond10Label5.BackColor = System.Drawing.SystemColors.Control;
            this.cond10Label5.Location = new System.Drawing.Point(443, 385);
            this.cond10Label5.Name = "cond10Label5";
            this.cond10Label5.Size = new System.Drawing.Size(41, 12);
            this.cond10Label5.TabIndex = 94;
            this.cond10Label5.Text = "个周期";
            // 
            // cond10TextBox3
            // 
            this.cond10TextBox3.Location = new System.Drawing.Point(382, 382);
            this.cond10TextBox3.Name = "cond10TextBox3";
            this.cond10TextBox3.Size = new System.Drawing.Size(55, 21);
            this.cond10TextBox3.TabIndex = 81;
            // 
            // cond10OpSelect2
            // 
            this.cond10OpSelect2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cond10OpSelect2.Items.AddRange(new object[] {
            "不少于",
            "不多于",
            "不等于"});
            this.cond10OpSelect2.Location = new System.Drawing.Point(289, 382);
            this.cond10OpSelect2.Name = "cond10OpSelect2";
            this.cond10OpSelect2.Size = new System.Drawing.Size(87, 20);
            this.cond10OpSelect2.TabIndex = 80;
            // 
            // cond10Label4
            // 
            this.cond10Label4.AutoSize = true;
            this.cond10Label4.BackColor = System.Drawing.SystemColors.Control;
            this.cond10Label4.Location = new System.Drawing.Point(244, 385);
            this.cond10Label4.Name = "cond10Label4";
            this.cond10Label4.Size = new System.Drawing.Size(41, 12);
            this.cond10Label4.TabIndex = 95;
            this.cond10Label4.Text = "的情形";
            // 
            // cond10IndxInput2
            // 
            this.cond10IndxInput2.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Suggest;
            this.cond10IndxInput2.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cond10IndxInput2.Location = new System.Drawing.Point(103, 382);
            this.cond10IndxInput2.Name = "cond10IndxInput2";
            this.cond10IndxInput2.Size = new System.Drawing.Size(134, 20);
            this.cond10IndxInput2.TabIndex = 79;
            this.cond10IndxInput2.TextChanged += new System.EventHandler(this.IndxInput_TextChanged);
            // 
            // cond10OpSelect1
            // 
            this.cond10OpSelect1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cond10OpSelect1.Items.AddRange(new object[] {
            "大于",
            "小于",
            "等于",
            "大于等于",
            "小于等于"});
            this.cond10OpSelect1.Location = new System.Drawing.Point(635, 356);
            this.cond10OpSelect1.Name = "cond10OpSelect1";
            this.cond10OpSelect1.Size = new System.Drawing.Size(87, 20);
            this.cond10OpSelect1.TabIndex = 78;
            this.cond10OpSelect1.SelectedIndexChanged += new System.EventHandler(this.OpSelect_SelectedIndexChanged);
            // 
            // cond10TextBox2
            // 
            this.cond10TextBox2.Location = new System.Drawing.Point(527, 356);
            this.cond10TextBox2.Name = "cond10TextBox2";
            this.cond10TextBox2.Size = new System.Drawing.Size(55, 21);
            this.cond10TextBox2.TabIndex = 77;
            // 
            // cond10Label2
            // 
            this.cond10Label2.AutoSize = true;
            this.cond10Label2.BackColor = System.Drawing.SystemColors.Control;
            this.cond10Label2.Location = new System.Drawing.Point(504, 360);
            this.cond10Label2.Name = "cond10Label2";
            this.cond10Label2.Size = new System.Drawing.Size(17, 12);
            this.cond10Label2.TabIndex = 96;
            this.cond10Label2.Text = "到";
            // 
            // cond10TextBox1
            // 
            this.cond10TextBox1.Location = new System.Drawing.Point(443, 356);
            this.cond10TextBox1.Name = "cond10TextBox1";
            this.cond10TextBox1.Size = new System.Drawing.Size(55, 21);
            this.cond10TextBox1.TabIndex = 76;
            // 
            // cond10Label1
            // 
            this.cond10Label1.AutoSize = true;
            this.cond10Label1.BackColor = System.Drawing.SystemColors.Control;
            this.cond10Label1.Location = new System.Drawing.Point(396, 360);
            this.cond10Label1.Name = "cond10Label1";
            this.cond10Label1.Size = new System.Drawing.Size(41, 12);
            this.cond10Label1.TabIndex = 97;
            this.cond10Label1.Text = "在过去";
            // 
            // cond10IndxInput1
            // 
            this.cond10IndxInput1.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Suggest;
            this.cond10IndxInput1.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cond10IndxInput1.Location = new System.Drawing.Point(256, 356);
            this.cond10IndxInput1.Name = "cond10IndxInput1";
            this.cond10IndxInput1.Size = new System.Drawing.Size(134, 20);
            this.cond10IndxInput1.TabIndex = 75;
            this.cond10IndxInput1.TextChanged += new System.EventHandler(this.IndxInput_TextChanged);
            // 
            // DataType10
            // 
            this.DataType10.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.DataType10.Items.AddRange(new object[] {
            "日线",
            "周线",
            "月线",
            "年线",
            "5分钟线",
            "15分钟线",
            "30分钟线",
            "60分钟线"});
            this.DataType10.Location = new System.Drawing.Point(181, 356);
            this.DataType10.Name = "DataType10";
            this.DataType10.Size = new System.Drawing.Size(69, 20);
            this.DataType10.TabIndex = 74;
            // 
            // Stock10
            // 
            this.Stock10.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.Stock10.DropDownWidth = 72;
            this.Stock10.Items.AddRange(new object[] {
            "本股票"});
            this.Stock10.Location = new System.Drawing.Point(103, 356);
            this.Stock10.Name = "Stock10";
            this.Stock10.Size = new System.Drawing.Size(72, 20);
            this.Stock10.TabIndex = 73;
            // 
            // cond9comboBox1
            // 
            this.cond9comboBox1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cond9comboBox1.Items.AddRange(new object[] {
            "百分比",
            "数值"});
            this.cond9comboBox1.Location = new System.Drawing.Point(713, 330);
            this.cond9comboBox1.Name = "cond9comboBox1";
            this.cond9comboBox1.Size = new System.Drawing.Size(69, 20);
            this.cond9comboBox1.TabIndex = 71;
            // 
            // cond9OpSelect1
            // 
            this.cond9OpSelect1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cond9OpSelect1.Items.AddRange(new object[] {
            "大至多",
            "大至少",
            "小至多",
            "小至少"});
            this.cond9OpSelect1.Location = new System.Drawing.Point(559, 330);
            this.cond9OpSelect1.Name = "cond9OpSelect1";
            this.cond9OpSelect1.Size = new System.Drawing.Size(87, 20);
            this.cond9OpSelect1.TabIndex = 69;
            this.cond9OpSelect1.SelectedIndexChanged += new System.EventHandler(this.OpSelect_SelectedIndexChanged);
            // 
            // cond9IndxInput2
            // 
            this.cond9IndxInput2.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Suggest;
            this.cond9IndxInput2.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cond9IndxInput2.Location = new System.Drawing.Point(419, 330);
            this.cond9IndxInput2.Name = "cond9IndxInput2";
            this.cond9IndxInput2.Size = new System.Drawing.Size(134, 20);
            this.cond9IndxInput2.TabIndex = 68;
            this.cond9IndxInput2.TextChanged += new System.EventHandler(this.IndxInput_TextChanged);
            // 
            // cRadioButton10
            // 
            this.cRadioButton10.AutoSize = true;
            this.cRadioButton10.BackColor = System.Drawing.SystemColors.Control;
            this.cRadioButton10.Location = new System.Drawing.Point(20, 358);
            this.cRadioButton10.Name = "cRadioButton10";
            this.cRadioButton10.Size = new System.Drawing.Size(59, 16);
            this.cRadioButton10.TabIndex = 72;
            this.cRadioButton10.TabStop = true;
            this.cRadioButton10.Text = "条件十";
            this.cRadioButton10.UseVisualStyleBackColor = false;
            this.cRadioButton10.CheckedChanged += new System.EventHandler(this.RadioButton_CheckedChanged);
            // 
            // cond9IndxInput1
            // 
            this.cond9IndxInput1.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Suggest;
            this.cond9IndxInput1.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cond9IndxInput1.Location = new System.Drawing.Point(256, 330);
            this.cond9IndxInput1.Name = "cond9IndxInput1";
            this.cond9IndxInput1.Size = new System.Drawing.Size(134, 20);
            this.cond9IndxInput1.TabIndex = 67;
            this.cond9IndxInput1.TextChanged += new System.EventHandler(this.IndxInput_TextChanged);
            // 
            // cond9TextBox1
            // 
            this.cond9TextBox1.Location = new System.Drawing.Point(652, 330);
            this.cond9TextBox1.Name = "cond9TextBox1";
            this.cond9TextBox1.Size = new System.Drawing.Size(55, 21);
            this.cond9TextBox1.TabIndex = 70;
            // 
            // cond9Label1
            // 
            this.cond9Label1.AutoSize = true;
            this.cond9Label1.BackColor = System.Drawing.SystemColors.Control;
            this.cond9Label1.Location = new System.Drawing.Point(396, 334);
            this.cond9Label1.Name = "cond9Label1";
            this.cond9Label1.Size = new System.Drawing.Size(17, 12);
            this.cond9Label1.TabIndex = 98;
            this.cond9Label1.Text = "比";
            // 
            // DataType9
            // 
            this.DataType9.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.DataType9.Items.AddRange(new object[] {
            "日线",
            "周线",
            "月线",
            "年线",
            "5分钟线",
            "15分钟线",
            "30分钟线",
            "60分钟线"});
            this.DataType9.Location = new System.Drawing.Point(181, 330);
            this.DataType9.Name = "DataType9";
            this.DataType9.Size = new System.Drawing.Size(69, 20);
            this.DataType9.TabIndex = 66;
            // 
            // Stock9
            // 
            this.Stock9.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.Stock9.DropDownWidth = 72;
            this.Stock9.Items.AddRange(new object[] {
            "本股票"});
            this.Stock9.Location = new System.Drawing.Point(103, 330);
            this.Stock9.Name = "Stock9";
            this.Stock9.Size = new System.Drawing.Size(72, 20);
            this.Stock9.TabIndex = 65;
            // 
            // cRadioButton9
            // 
            this.cRadioButton9.AutoSize = true;
            this.cRadioButton9.BackColor = System.Drawing.SystemColors.Control;
            this.cRadioButton9.Location = new System.Drawing.Point(20, 332);
            this.cRadioButton9.Name = "cRadioButton9";
            this.cRadioButton9.Size = new System.Drawing.Size(59, 16);
            this.cRadioButton9.TabIndex = 64;
            this.cRadioButton9.TabStop = true;
            this.cRadioButton9.Text = "条件九";
            this.cRadioButton9.UseVisualStyleBackColor = false;
            this.cRadioButton9.CheckedChanged += new System.EventHandler(this.RadioButton_CheckedChanged);
            // 
            // cond8Label5
            // 
            this.cond8Label5.AutoSize = true;
            this.cond8Label5.BackColor = System.Drawing.SystemColors.Control;
            this.cond8Label5.Location = new System.Drawing.Point(248, 307);
            this.cond8Label5.Name = "cond8Label5";
            this.cond8Label5.Size = new System.Drawing.Size(29, 12);
            this.cond8Label5.TabIndex = 99;
            this.cond8Label5.Text = "之间";
            // 
            // cond8TextBox4
            // 
            this.cond8TextBox4.Location = new System.Drawing.Point(187, 303);
            this.cond8TextBox4.Name = "cond8TextBox4";
            this.cond8TextBox4.Size = new System.Drawing.Size(55, 21);
            this.cond8TextBox4.TabIndex = 63;
            // 
            // cond8Label4
            // 
            this.cond8Label4.AutoSize = true;
            this.cond8Label4.BackColor = System.Drawing.SystemColors.Control;
            this.cond8Label4.Location = new System.Drawing.Point(164, 307);
            this.cond8Label4.Name = "cond8Label4";
            this.cond8Label4.Size = new System.Drawing.Size(17, 12);
            this.cond8Label4.TabIndex = 100;
            this.cond8Label4.Text = "到";
            // 
            // cond8TextBox3
            // 
            this.cond8TextBox3.Location = new System.Drawing.Point(103, 303);
            this.cond8TextBox3.Name = "cond8TextBox3";
            this.cond8TextBox3.Size = new System.Drawing.Size(55, 21);
            this.cond8TextBox3.TabIndex = 62;
            // 
            // cond8OpSelect1
            // 
            this.cond8OpSelect1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cond8OpSelect1.Items.AddRange(new object[] {
            "大于",
            "小于",
            "等于",
            "大于等于",
            "小于等于",
            "介于"});
            this.cond8OpSelect1.Location = new System.Drawing.Point(635, 277);
            this.cond8OpSelect1.Name = "cond8OpSelect1";
            this.cond8OpSelect1.Size = new System.Drawing.Size(87, 20);
            this.cond8OpSelect1.TabIndex = 61;
            this.cond8OpSelect1.SelectedIndexChanged += new System.EventHandler(this.OpSelect_SelectedIndexChanged);
            // 
            // cond8Label3
            // 
            this.cond8Label3.AutoSize = true;
            this.cond8Label3.BackColor = System.Drawing.SystemColors.Control;
            this.cond8Label3.Location = new System.Drawing.Point(588, 281);
            this.cond8Label3.Name = "cond8Label3";
            this.cond8Label3.Size = new System.Drawing.Size(41, 12);
            this.cond8Label3.TabIndex = 101;
            this.cond8Label3.Text = "周期内";
            // 
            // cond8TextBox2
            // 
            this.cond8TextBox2.Location = new System.Drawing.Point(527, 277);
            this.cond8TextBox2.Name = "cond8TextBox2";
            this.cond8TextBox2.Size = new System.Drawing.Size(55, 21);
            this.cond8TextBox2.TabIndex = 60;
            // 
            // cond8Label2
            // 
            this.cond8Label2.AutoSize = true;
            this.cond8Label2.BackColor = System.Drawing.SystemColors.Control;
            this.cond8Label2.Location = new System.Drawing.Point(504, 281);
            this.cond8Label2.Name = "cond8Label2";
            this.cond8Label2.Size = new System.Drawing.Size(17, 12);
            this.cond8Label2.TabIndex = 102;
            this.cond8Label2.Text = "到";
            // 
            // cond8TextBox1
            // 
            this.cond8TextBox1.Location = new System.Drawing.Point(443, 277);
            this.cond8TextBox1.Name = "cond8TextBox1";
            this.cond8TextBox1.Size = new System.Drawing.Size(55, 21);
            this.cond8TextBox1.TabIndex = 59;
            // 
            // cond8Label1
            // 
            this.cond8Label1.AutoSize = true;
            this.cond8Label1.BackColor = System.Drawing.SystemColors.Control;
            this.cond8Label1.Location = new System.Drawing.Point(396, 281);
            this.cond8Label1.Name = "cond8Label1";
            this.cond8Label1.Size = new System.Drawing.Size(41, 12);
            this.cond8Label1.TabIndex = 103;
            this.cond8Label1.Text = "在过去";
            // 
            // cond8IndxInput1
            // 
            this.cond8IndxInput1.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Suggest;
            this.cond8IndxInput1.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cond8IndxInput1.Location = new System.Drawing.Point(256, 277);
            this.cond8IndxInput1.Name = "cond8IndxInput1";
            this.cond8IndxInput1.Size = new System.Drawing.Size(134, 20);
            this.cond8IndxInput1.TabIndex = 58;
            this.cond8IndxInput1.TextChanged += new System.EventHandler(this.IndxInput_TextChanged);
            // 
            // DataType8
            // 
            this.DataType8.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.DataType8.Items.AddRange(new object[] {
            "日线",
            "周线",
            "月线",
            "年线",
            "5分钟线",
            "15分钟线",
            "30分钟线",
            "60分钟线"});
            this.DataType8.Location = new System.Drawing.Point(181, 277);
            this.DataType8.Name = "DataType8";
            this.DataType8.Size = new System.Drawing.Size(69, 20);
            this.DataType8.TabIndex = 57;
            // 
            // Stock8
            // 
            this.Stock8.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.Stock8.DropDownWidth = 72;
            this.Stock8.Items.AddRange(new object[] {
            "本股票"});
            this.Stock8.Location = new System.Drawing.Point(103, 277);
            this.Stock8.Name = "Stock8";
            this.Stock8.Size = new System.Drawing.Size(72, 20);
            this.Stock8.TabIndex = 56;
            // 
            // cond7TextBox3
            // 
            this.cond7TextBox3.Location = new System.Drawing.Point(103, 250);
            this.cond7TextBox3.Name = "cond7TextBox3";
            this.cond7TextBox3.Size = new System.Drawing.Size(55, 21);
            this.cond7TextBox3.TabIndex = 54;
            // 
            // cond7OpSelect2
            // 
            this.cond7OpSelect2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cond7OpSelect2.Items.AddRange(new object[] {
            "大至多",
            "大至少",
            "小至多",
            "小至少"});
            this.cond7OpSelect2.Location = new System.Drawing.Point(716, 224);
            this.cond7OpSelect2.Name = "cond7OpSelect2";
            this.cond7OpSelect2.Size = new System.Drawing.Size(87, 20);
            this.cond7OpSelect2.TabIndex = 53;
            this.cond7OpSelect2.SelectedIndexChanged += new System.EventHandler(this.OpSelect_SelectedIndexChanged);
            // 
            // cond7OpSelect1
            // 
            this.cond7OpSelect1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cond7OpSelect1.Items.AddRange(new object[] {
            "最大值",
            "最小值",
            "平均值"});
            this.cond7OpSelect1.Location = new System.Drawing.Point(623, 224);
            this.cond7OpSelect1.Name = "cond7OpSelect1";
            this.cond7OpSelect1.Size = new System.Drawing.Size(87, 20);
            this.cond7OpSelect1.TabIndex = 52;
            this.cond7OpSelect1.SelectedIndexChanged += new System.EventHandler(this.OpSelect_SelectedIndexChanged);
            // 
            // cond7Label3
            // 
            this.cond7Label3.AutoSize = true;
            this.cond7Label3.BackColor = System.Drawing.SystemColors.Control;
            this.cond7Label3.Location = new System.Drawing.Point(576, 228);
            this.cond7Label3.Name = "cond7Label3";
            this.cond7Label3.Size = new System.Drawing.Size(41, 12);
            this.cond7Label3.TabIndex = 104;
            this.cond7Label3.Text = "周期内";
            // 
            // cond7TextBox2
            // 
            this.cond7TextBox2.Location = new System.Drawing.Point(515, 224);
            this.cond7TextBox2.Name = "cond7TextBox2";
            this.cond7TextBox2.Size = new System.Drawing.Size(55, 21);
            this.cond7TextBox2.TabIndex = 51;
            // 
            // cond7Label2
            // 
            this.cond7Label2.AutoSize = true;
            this.cond7Label2.BackColor = System.Drawing.SystemColors.Control;
            this.cond7Label2.Location = new System.Drawing.Point(492, 228);
            this.cond7Label2.Name = "cond7Label2";
            this.cond7Label2.Size = new System.Drawing.Size(17, 12);
            this.cond7Label2.TabIndex = 105;
            this.cond7Label2.Text = "到";
            // 
            // cond7TextBox1
            // 
            this.cond7TextBox1.Location = new System.Drawing.Point(431, 224);
            this.cond7TextBox1.Name = "cond7TextBox1";
            this.cond7TextBox1.Size = new System.Drawing.Size(55, 21);
            this.cond7TextBox1.TabIndex = 50;
            // 
            // cond7IndxInput1
            // 
            this.cond7IndxInput1.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Suggest;
            this.cond7IndxInput1.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cond7IndxInput1.Location = new System.Drawing.Point(256, 224);
            this.cond7IndxInput1.Name = "cond7IndxInput1";
            this.cond7IndxInput1.Size = new System.Drawing.Size(134, 20);
            this.cond7IndxInput1.TabIndex = 49;
            this.cond7IndxInput1.TextChanged += new System.EventHandler(this.IndxInput_TextChanged);
            // 
            // cond6OpSelect3
            // 
            this.cond6OpSelect3.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cond6OpSelect3.Items.AddRange(new object[] {
            "最高价",
            "最低价",
            "平均值"});
            this.cond6OpSelect3.Location = new System.Drawing.Point(346, 198);
            this.cond6OpSelect3.Name = "cond6OpSelect3";
            this.cond6OpSelect3.Size = new System.Drawing.Size(87, 20);
            this.cond6OpSelect3.TabIndex = 45;
            this.cond6OpSelect3.SelectedIndexChanged += new System.EventHandler(this.OpSelect_SelectedIndexChanged);
            // 
            // cond6Label6
            // 
            this.cond6Label6.AutoSize = true;
            this.cond6Label6.BackColor = System.Drawing.SystemColors.Control;
            this.cond6Label6.Location = new System.Drawing.Point(287, 202);
            this.cond6Label6.Name = "cond6Label6";
            this.cond6Label6.Size = new System.Drawing.Size(53, 12);
            this.cond6Label6.TabIndex = 106;
            this.cond6Label6.Text = "周期内的";
            // 
            // cond6TextBox4
            // 
            this.cond6TextBox4.Location = new System.Drawing.Point(226, 198);
            this.cond6TextBox4.Name = "cond6TextBox4";
            this.cond6TextBox4.Size = new System.Drawing.Size(55, 21);
            this.cond6TextBox4.TabIndex = 44;
            // 
            // cond6Label5
            // 
            this.cond6Label5.AutoSize = true;
            this.cond6Label5.BackColor = System.Drawing.SystemColors.Control;
            this.cond6Label5.Location = new System.Drawing.Point(203, 202);
            this.cond6Label5.Name = "cond6Label5";
            this.cond6Label5.Size = new System.Drawing.Size(17, 12);
            this.cond6Label5.TabIndex = 107;
            this.cond6Label5.Text = "到";
            // 
            // cond6TextBox3
            // 
            this.cond6TextBox3.Location = new System.Drawing.Point(142, 198);
            this.cond6TextBox3.Name = "cond6TextBox3";
            this.cond6TextBox3.Size = new System.Drawing.Size(55, 21);
            this.cond6TextBox3.TabIndex = 43;
            // 
            // cond6OpSelect2
            // 
            this.cond6OpSelect2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cond6OpSelect2.Items.AddRange(new object[] {
            "最高价",
            "最低价",
            "平均值"});
            this.cond6OpSelect2.Location = new System.Drawing.Point(716, 172);
            this.cond6OpSelect2.Name = "cond6OpSelect2";
            this.cond6OpSelect2.Size = new System.Drawing.Size(87, 20);
            this.cond6OpSelect2.TabIndex = 42;
            this.cond6OpSelect2.SelectedIndexChanged += new System.EventHandler(this.OpSelect_SelectedIndexChanged);
            // 
            // DataType7
            // 
            this.DataType7.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.DataType7.Items.AddRange(new object[] {
            "日线",
            "周线",
            "月线",
            "年线",
            "5分钟线",
            "15分钟线",
            "30分钟线",
            "60分钟线"});
            this.DataType7.Location = new System.Drawing.Point(181, 224);
            this.DataType7.Name = "DataType7";
            this.DataType7.Size = new System.Drawing.Size(69, 20);
            this.DataType7.TabIndex = 48;
            // 
            // Stock7
            // 
            this.Stock7.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.Stock7.DropDownWidth = 72;
            this.Stock7.Items.AddRange(new object[] {
            "本股票"});
            this.Stock7.Location = new System.Drawing.Point(103, 224);
            this.Stock7.Name = "Stock7";
            this.Stock7.Size = new System.Drawing.Size(72, 20);
            this.Stock7.TabIndex = 47;
            // 
            // cond6OpSelect1
            // 
            this.cond6OpSelect1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cond6OpSelect1.Items.AddRange(new object[] {
            "大于",
            "小于",
            "等于",
            "大于等于",
            "小于等于",
            "介于"});
            this.cond6OpSelect1.Location = new System.Drawing.Point(396, 172);
            this.cond6OpSelect1.Name = "cond6OpSelect1";
            this.cond6OpSelect1.Size = new System.Drawing.Size(87, 20);
            this.cond6OpSelect1.TabIndex = 39;
            this.cond6OpSelect1.SelectedIndexChanged += new System.EventHandler(this.OpSelect_SelectedIndexChanged);
            // 
            // cond6IndxInput1
            // 
            this.cond6IndxInput1.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Suggest;
            this.cond6IndxInput1.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cond6IndxInput1.Location = new System.Drawing.Point(256, 172);
            this.cond6IndxInput1.Name = "cond6IndxInput1";
            this.cond6IndxInput1.Size = new System.Drawing.Size(134, 20);
            this.cond6IndxInput1.TabIndex = 38;
            this.cond6IndxInput1.TextChanged += new System.EventHandler(this.IndxInput_TextChanged);
            // 
            // DataType6
            // 
            this.DataType6.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.DataType6.Items.AddRange(new object[] {
            "日线",
            "周线",
            "月线",
            "年线",
            "5分钟线",
            "15分钟线",
            "30分钟线",
            "60分钟线"});
            this.DataType6.Location = new System.Drawing.Point(181, 172);
            this.DataType6.Name = "DataType6";
            this.DataType6.Size = new System.Drawing.Size(69, 20);
            this.DataType6.TabIndex = 37;
            // 
            // Stock6
            // 
            this.Stock6.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.Stock6.DropDownWidth = 72;
            this.Stock6.Items.AddRange(new object[] {
            "本股票"});
            this.Stock6.Location = new System.Drawing.Point(103, 172);
            this.Stock6.Name = "Stock6";
            this.Stock6.Size = new System.Drawing.Size(72, 20);
            this.Stock6.TabIndex = 36;
            // 
            // cond5IndxInput1
            // 
            this.cond5IndxInput1.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Suggest;
            this.cond5IndxInput1.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cond5IndxInput1.Location = new System.Drawing.Point(603, 146);
            this.cond5IndxInput1.Name = "cond5IndxInput1";
            this.cond5IndxInput1.Size = new System.Drawing.Size(134, 20);
            this.cond5IndxInput1.TabIndex = 34;
            this.cond5IndxInput1.TextChanged += new System.EventHandler(this.IndxInput_TextChanged);
            // 
            // DataType5
            // 
            this.DataType5.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.DataType5.Items.AddRange(new object[] {
            "日线",
            "周线",
            "月线",
            "年线",
            "5分钟线",
            "15分钟线",
            "30分钟线",
            "60分钟线"});
            this.DataType5.Location = new System.Drawing.Point(181, 146);
            this.DataType5.Name = "DataType5";
            this.DataType5.Size = new System.Drawing.Size(69, 20);
            this.DataType5.TabIndex = 30;
            // 
            // Stock5
            // 
            this.Stock5.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.Stock5.DropDownWidth = 72;
            this.Stock5.Items.AddRange(new object[] {
            "本股票"});
            this.Stock5.Location = new System.Drawing.Point(103, 146);
            this.Stock5.Name = "Stock5";
            this.Stock5.Size = new System.Drawing.Size(72, 20);
            this.Stock5.TabIndex = 29;
            // 
            // cond4OpSelect1
            // 
            this.cond4OpSelect1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cond4OpSelect1.Items.AddRange(new object[] {
            "连续向上",
            "连续向下"});
            this.cond4OpSelect1.Location = new System.Drawing.Point(635, 120);
            this.cond4OpSelect1.Name = "cond4OpSelect1";
            this.cond4OpSelect1.Size = new System.Drawing.Size(87, 20);
            this.cond4OpSelect1.TabIndex = 27;
            this.cond4OpSelect1.SelectedIndexChanged += new System.EventHandler(this.OpSelect_SelectedIndexChanged);
            // 
            // cond4IndxInput1
            // 
            this.cond4IndxInput1.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Suggest;
            this.cond4IndxInput1.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cond4IndxInput1.Location = new System.Drawing.Point(256, 120);
            this.cond4IndxInput1.Name = "cond4IndxInput1";
            this.cond4IndxInput1.Size = new System.Drawing.Size(134, 20);
            this.cond4IndxInput1.TabIndex = 24;
            this.cond4IndxInput1.TextChanged += new System.EventHandler(this.IndxInput_TextChanged);
            // 
            // DataType4
            // 
            this.DataType4.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.DataType4.Items.AddRange(new object[] {
            "日线",
            "周线",
            "月线",
            "年线",
            "5分钟线",
            "15分钟线",
            "30分钟线",
            "60分钟线"});
            this.DataType4.Location = new System.Drawing.Point(181, 120);
            this.DataType4.Name = "DataType4";
            this.DataType4.Size = new System.Drawing.Size(69, 20);
            this.DataType4.TabIndex = 23;
            // 
            // cond3IndxInput4
            // 
            this.cond3IndxInput4.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Suggest;
            this.cond3IndxInput4.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cond3IndxInput4.Location = new System.Drawing.Point(103, 94);
            this.cond3IndxInput4.Name = "cond3IndxInput4";
            this.cond3IndxInput4.Size = new System.Drawing.Size(134, 20);
            this.cond3IndxInput4.TabIndex = 20;
            this.cond3IndxInput4.TextChanged += new System.EventHandler(this.IndxInput_TextChanged);
            // 
            // cond3IndxInput3
            // 
            this.cond3IndxInput3.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Suggest;
            this.cond3IndxInput3.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cond3IndxInput3.Location = new System.Drawing.Point(630, 68);
            this.cond3IndxInput3.Name = "cond3IndxInput3";
            this.cond3IndxInput3.Size = new System.Drawing.Size(134, 20);
            this.cond3IndxInput3.TabIndex = 19;
            this.cond3IndxInput3.TextChanged += new System.EventHandler(this.IndxInput_TextChanged);
            // 
            // cond3IndxInput2
            // 
            this.cond3IndxInput2.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Suggest;
            this.cond3IndxInput2.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cond3IndxInput2.Location = new System.Drawing.Point(490, 68);
            this.cond3IndxInput2.Name = "cond3IndxInput2";
            this.cond3IndxInput2.Size = new System.Drawing.Size(134, 20);
            this.cond3IndxInput2.TabIndex = 18;
            this.cond3IndxInput2.TextChanged += new System.EventHandler(this.IndxInput_TextChanged);
            // 
            // cond3IndxInput1
            // 
            this.cond3IndxInput1.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Suggest;
            this.cond3IndxInput1.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cond3IndxInput1.Location = new System.Drawing.Point(349, 68);
            this.cond3IndxInput1.Name = "cond3IndxInput1";
            this.cond3IndxInput1.Size = new System.Drawing.Size(134, 20);
            this.cond3IndxInput1.TabIndex = 17;
            this.cond3IndxInput1.TextChanged += new System.EventHandler(this.IndxInput_TextChanged);
            // 
            // cond3OpSelect1
            // 
            this.cond3OpSelect1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cond3OpSelect1.Items.AddRange(new object[] {
            "多头排列",
            "空头排列"});
            this.cond3OpSelect1.Location = new System.Drawing.Point(256, 68);
            this.cond3OpSelect1.Name = "cond3OpSelect1";
            this.cond3OpSelect1.Size = new System.Drawing.Size(87, 20);
            this.cond3OpSelect1.TabIndex = 16;
            this.cond3OpSelect1.SelectedIndexChanged += new System.EventHandler(this.OpSelect_SelectedIndexChanged);
            // 
            // DataType3
            // 
            this.DataType3.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.DataType3.Items.AddRange(new object[] {
            "日线",
            "周线",
            "月线",
            "年线",
            "5分钟线",
            "15分钟线",
            "30分钟线",
            "60分钟线"});
            this.DataType3.Location = new System.Drawing.Point(181, 68);
            this.DataType3.Name = "DataType3";
            this.DataType3.Size = new System.Drawing.Size(69, 20);
            this.DataType3.TabIndex = 15;
            // 
            // cond2OpSelect1
            // 
            this.cond2OpSelect1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cond2OpSelect1.Items.AddRange(new object[] {
            "上穿",
            "下穿"});
            this.cond2OpSelect1.Location = new System.Drawing.Point(396, 42);
            this.cond2OpSelect1.Name = "cond2OpSelect1";
            this.cond2OpSelect1.Size = new System.Drawing.Size(87, 20);
            this.cond2OpSelect1.TabIndex = 11;
            this.cond2OpSelect1.SelectedIndexChanged += new System.EventHandler(this.OpSelect_SelectedIndexChanged);
            // 
            // cond2IndxInput2
            // 
            this.cond2IndxInput2.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Suggest;
            this.cond2IndxInput2.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cond2IndxInput2.Location = new System.Drawing.Point(489, 42);
            this.cond2IndxInput2.Name = "cond2IndxInput2";
            this.cond2IndxInput2.Size = new System.Drawing.Size(134, 20);
            this.cond2IndxInput2.TabIndex = 12;
            this.cond2IndxInput2.TextChanged += new System.EventHandler(this.IndxInput_TextChanged);
            // 
            // cond2IndxInput1
            // 
            this.cond2IndxInput1.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Suggest;
            this.cond2IndxInput1.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cond2IndxInput1.Location = new System.Drawing.Point(256, 42);
            this.cond2IndxInput1.Name = "cond2IndxInput1";
            this.cond2IndxInput1.Size = new System.Drawing.Size(134, 20);
            this.cond2IndxInput1.TabIndex = 10;
            this.cond2IndxInput1.TextChanged += new System.EventHandler(this.IndxInput_TextChanged);
            // 
            // DataType2
            // 
            this.DataType2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.DataType2.Items.AddRange(new object[] {
            "日线",
            "周线",
            "月线",
            "年线",
            "5分钟线",
            "15分钟线",
            "30分钟线",
            "60分钟线"});
            this.DataType2.Location = new System.Drawing.Point(181, 42);
            this.DataType2.Name = "DataType2";
            this.DataType2.Size = new System.Drawing.Size(69, 20);
            this.DataType2.TabIndex = 9;
            // 
            // cond1Label2
            // 
            this.cond1Label2.AutoSize = true;
            this.cond1Label2.Location = new System.Drawing.Point(786, 20);
            this.cond1Label2.Name = "cond1Label2";
            this.cond1Label2.Size = new System.Drawing.Size(29, 12);
            this.cond1Label2.TabIndex = 108;
            this.cond1Label2.Text = "之间";
            this.cond1Label2.Visible = false;
            // 
            // cond1IndxInput3
            // 
            this.cond1IndxInput3.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Suggest;
            this.cond1IndxInput3.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cond1IndxInput3.Location = new System.Drawing.Point(646, 16);
            this.cond1IndxInput3.Name = "cond1IndxInput3";
            this.cond1IndxInput3.Size = new System.Drawing.Size(134, 20);
            this.cond1IndxInput3.TabIndex = 6;
            this.cond1IndxInput3.Visible = false;
            this.cond1IndxInput3.TextChanged += new System.EventHandler(this.IndxInput_TextChanged);
            // 
            // cond1Label1
            // 
            this.cond1Label1.AutoSize = true;
            this.cond1Label1.Location = new System.Drawing.Point(628, 20);
            this.cond1Label1.Name = "cond1Label1";
            this.cond1Label1.Size = new System.Drawing.Size(17, 12);
            this.cond1Label1.TabIndex = 109;
            this.cond1Label1.Text = "与";
            this.cond1Label1.Visible = false;
            // 
            // cond1IndxInput2
            // 
            this.cond1IndxInput2.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Suggest;
            this.cond1IndxInput2.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cond1IndxInput2.Location = new System.Drawing.Point(489, 16);
            this.cond1IndxInput2.Name = "cond1IndxInput2";
            this.cond1IndxInput2.Size = new System.Drawing.Size(134, 20);
            this.cond1IndxInput2.TabIndex = 5;
            this.cond1IndxInput2.TextChanged += new System.EventHandler(this.IndxInput_TextChanged);
            // 
            // cond1IndxInput1
            // 
            this.cond1IndxInput1.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Suggest;
            this.cond1IndxInput1.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cond1IndxInput1.Location = new System.Drawing.Point(256, 16);
            this.cond1IndxInput1.Name = "cond1IndxInput1";
            this.cond1IndxInput1.Size = new System.Drawing.Size(134, 20);
            this.cond1IndxInput1.TabIndex = 3;
            this.cond1IndxInput1.TextChanged += new System.EventHandler(this.IndxInput_TextChanged);
            // 
            // Stock4
            // 
            this.Stock4.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.Stock4.DropDownWidth = 72;
            this.Stock4.Items.AddRange(new object[] {
            "本股票"});
            this.Stock4.Location = new System.Drawing.Point(103, 120);
            this.Stock4.Name = "Stock4";
            this.Stock4.Size = new System.Drawing.Size(72, 20);
            this.Stock4.TabIndex = 22;
            // 
            // Stock3
            // 
            this.Stock3.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.Stock3.DropDownWidth = 72;
            this.Stock3.Items.AddRange(new object[] {
            "本股票"});
            this.Stock3.Location = new System.Drawing.Point(103, 68);
            this.Stock3.Name = "Stock3";
            this.Stock3.Size = new System.Drawing.Size(72, 20);
            this.Stock3.TabIndex = 14;
            // 
            // Stock2
            // 
            this.Stock2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.Stock2.DropDownWidth = 72;
            this.Stock2.Items.AddRange(new object[] {
            "本股票"});
            this.Stock2.Location = new System.Drawing.Point(103, 42);
            this.Stock2.Name = "Stock2";
            this.Stock2.Size = new System.Drawing.Size(72, 20);
            this.Stock2.TabIndex = 8;
            // 
            // cond7Label1
            // 
            this.cond7Label1.AutoSize = true;
            this.cond7Label1.BackColor = System.Drawing.SystemColors.Control;
            this.cond7Label1.Location = new System.Drawing.Point(396, 228);
            this.cond7Label1.Name = "cond7Label1";
            this.cond7Label1.Size = new System.Drawing.Size(29, 12);
            this.cond7Label1.TabIndex = 110;
            this.cond7Label1.Text = "比前";
            // 
            // cond6Label1
            // 
            this.cond6Label1.AutoSize = true;
            this.cond6Label1.BackColor = System.Drawing.SystemColors.Control;
            this.cond6Label1.Location = new System.Drawing.Point(489, 176);
            this.cond6Label1.Name = "cond6Label1";
            this.cond6Label1.Size = new System.Drawing.Size(17, 12);
            this.cond6Label1.TabIndex = 111;
            this.cond6Label1.Text = "前";
            // 
            // cRadioButton8
            // 
            this.cRadioButton8.AutoSize = true;
            this.cRadioButton8.BackColor = System.Drawing.SystemColors.Control;
            this.cRadioButton8.Location = new System.Drawing.Point(20, 279);
            this.cRadioButton8.Name = "cRadioButton8";
            this.cRadioButton8.Size = new System.Drawing.Size(59, 16);
            this.cRadioButton8.TabIndex = 55;
            this.cRadioButton8.TabStop = true;
            this.cRadioButton8.Text = "条件八";
            this.cRadioButton8.UseVisualStyleBackColor = false;
            this.cRadioButton8.CheckedChanged += new System.EventHandler(this.RadioButton_CheckedChanged);
            // 
            // cond5Label3
            // 
            this.cond5Label3.AutoSize = true;
            this.cond5Label3.BackColor = System.Drawing.SystemColors.Control;
            this.cond5Label3.Location = new System.Drawing.Point(436, 150);
            this.cond5Label3.Name = "cond5Label3";
            this.cond5Label3.Size = new System.Drawing.Size(77, 12);
            this.cond5Label3.TabIndex = 112;
            this.cond5Label3.Text = "周期内出现过";
            // 
            // cond6Label4
            // 
            this.cond6Label4.AutoSize = true;
            this.cond6Label4.BackColor = System.Drawing.SystemColors.Control;
            this.cond6Label4.Location = new System.Drawing.Point(101, 202);
            this.cond6Label4.Name = "cond6Label4";
            this.cond6Label4.Size = new System.Drawing.Size(35, 12);
            this.cond6Label4.TabIndex = 113;
            this.cond6Label4.Text = "和 前";
            // 
            // cond6TextBox1
            // 
            this.cond6TextBox1.Location = new System.Drawing.Point(512, 172);
            this.cond6TextBox1.Name = "cond6TextBox1";
            this.cond6TextBox1.Size = new System.Drawing.Size(55, 21);
            this.cond6TextBox1.TabIndex = 40;
            // 
            // cond5Label1
            // 
            this.cond5Label1.AutoSize = true;
            this.cond5Label1.BackColor = System.Drawing.SystemColors.Control;
            this.cond5Label1.Location = new System.Drawing.Point(256, 150);
            this.cond5Label1.Name = "cond5Label1";
            this.cond5Label1.Size = new System.Drawing.Size(29, 12);
            this.cond5Label1.TabIndex = 114;
            this.cond5Label1.Text = "在前";
            // 
            // cRadioButton7
            // 
            this.cRadioButton7.AutoSize = true;
            this.cRadioButton7.BackColor = System.Drawing.SystemColors.Control;
            this.cRadioButton7.Location = new System.Drawing.Point(20, 226);
            this.cRadioButton7.Name = "cRadioButton7";
            this.cRadioButton7.Size = new System.Drawing.Size(59, 16);
            this.cRadioButton7.TabIndex = 46;
            this.cRadioButton7.TabStop = true;
            this.cRadioButton7.Text = "条件七";
            this.cRadioButton7.UseVisualStyleBackColor = false;
            this.cRadioButton7.CheckedChanged += new System.EventHandler(this.RadioButton_CheckedChanged);
            // 
            // cond6Label3
            // 
            this.cond6Label3.AutoSize = true;
            this.cond6Label3.BackColor = System.Drawing.SystemColors.Control;
            this.cond6Label3.Location = new System.Drawing.Point(657, 176);
            this.cond6Label3.Name = "cond6Label3";
            this.cond6Label3.Size = new System.Drawing.Size(53, 12);
            this.cond6Label3.TabIndex = 115;
            this.cond6Label3.Text = "周期内的";
            // 
            // cond6TextBox2
            // 
            this.cond6TextBox2.Location = new System.Drawing.Point(596, 172);
            this.cond6TextBox2.Name = "cond6TextBox2";
            this.cond6TextBox2.Size = new System.Drawing.Size(55, 21);
            this.cond6TextBox2.TabIndex = 41;
            // 
            // cond6Label2
            // 
            this.cond6Label2.AutoSize = true;
            this.cond6Label2.BackColor = System.Drawing.SystemColors.Control;
            this.cond6Label2.Location = new System.Drawing.Point(573, 176);
            this.cond6Label2.Name = "cond6Label2";
            this.cond6Label2.Size = new System.Drawing.Size(17, 12);
            this.cond6Label2.TabIndex = 116;
            this.cond6Label2.Text = "到";
            // 
            // cond5TextBox3
            // 
            this.cond5TextBox3.Location = new System.Drawing.Point(519, 146);
            this.cond5TextBox3.Name = "cond5TextBox3";
            this.cond5TextBox3.Size = new System.Drawing.Size(55, 21);
            this.cond5TextBox3.TabIndex = 33;
            // 
            // cond4Label1
            // 
            this.cond4Label1.AutoSize = true;
            this.cond4Label1.BackColor = System.Drawing.SystemColors.Control;
            this.cond4Label1.Location = new System.Drawing.Point(396, 124);
            this.cond4Label1.Name = "cond4Label1";
            this.cond4Label1.Size = new System.Drawing.Size(41, 12);
            this.cond4Label1.TabIndex = 117;
            this.cond4Label1.Text = "在过去";
            // 
            // cRadioButton6
            // 
            this.cRadioButton6.AutoSize = true;
            this.cRadioButton6.BackColor = System.Drawing.SystemColors.Control;
            this.cRadioButton6.Location = new System.Drawing.Point(20, 174);
            this.cRadioButton6.Name = "cRadioButton6";
            this.cRadioButton6.Size = new System.Drawing.Size(59, 16);
            this.cRadioButton6.TabIndex = 35;
            this.cRadioButton6.TabStop = true;
            this.cRadioButton6.Text = "条件六";
            this.cRadioButton6.UseVisualStyleBackColor = false;
            this.cRadioButton6.CheckedChanged += new System.EventHandler(this.RadioButton_CheckedChanged);
            // 
            // cond7Label4
            // 
            this.cond7Label4.AutoSize = true;
            this.cond7Label4.BackColor = System.Drawing.SystemColors.Control;
            this.cond7Label4.Location = new System.Drawing.Point(164, 254);
            this.cond7Label4.Name = "cond7Label4";
            this.cond7Label4.Size = new System.Drawing.Size(11, 12);
            this.cond7Label4.TabIndex = 118;
            this.cond7Label4.Text = "%";
            // 
            // cond5TextBox2
            // 
            this.cond5TextBox2.Location = new System.Drawing.Point(375, 146);
            this.cond5TextBox2.Name = "cond5TextBox2";
            this.cond5TextBox2.Size = new System.Drawing.Size(55, 21);
            this.cond5TextBox2.TabIndex = 32;
            // 
            // cond5Label2
            // 
            this.cond5Label2.AutoSize = true;
            this.cond5Label2.BackColor = System.Drawing.SystemColors.Control;
            this.cond5Label2.Location = new System.Drawing.Point(352, 150);
            this.cond5Label2.Name = "cond5Label2";
            this.cond5Label2.Size = new System.Drawing.Size(17, 12);
            this.cond5Label2.TabIndex = 119;
            this.cond5Label2.Text = "到";
            // 
            // cond5TextBox1
            // 
            this.cond5TextBox1.Location = new System.Drawing.Point(291, 146);
            this.cond5TextBox1.Name = "cond5TextBox1";
            this.cond5TextBox1.Size = new System.Drawing.Size(55, 21);
            this.cond5TextBox1.TabIndex = 31;
            // 
            // cond5Label4
            // 
            this.cond5Label4.AutoSize = true;
            this.cond5Label4.BackColor = System.Drawing.SystemColors.Control;
            this.cond5Label4.Location = new System.Drawing.Point(580, 150);
            this.cond5Label4.Name = "cond5Label4";
            this.cond5Label4.Size = new System.Drawing.Size(17, 12);
            this.cond5Label4.TabIndex = 120;
            this.cond5Label4.Text = "次";
            // 
            // cRadioButton5
            // 
            this.cRadioButton5.AutoSize = true;
            this.cRadioButton5.BackColor = System.Drawing.SystemColors.Control;
            this.cRadioButton5.Location = new System.Drawing.Point(20, 149);
            this.cRadioButton5.Name = "cRadioButton5";
            this.cRadioButton5.Size = new System.Drawing.Size(59, 16);
            this.cRadioButton5.TabIndex = 28;
            this.cRadioButton5.TabStop = true;
            this.cRadioButton5.Text = "条件五";
            this.cRadioButton5.UseVisualStyleBackColor = false;
            this.cRadioButton5.CheckedChanged += new System.EventHandler(this.RadioButton_CheckedChanged);
            // 
            // cRadioButton4
            // 
            this.cRadioButton4.AutoSize = true;
            this.cRadioButton4.BackColor = System.Drawing.SystemColors.Control;
            this.cRadioButton4.Location = new System.Drawing.Point(20, 123);
            this.cRadioButton4.Name = "cRadioButton4";
            this.cRadioButton4.Size = new System.Drawing.Size(59, 16);
            this.cRadioButton4.TabIndex = 21;
            this.cRadioButton4.TabStop = true;
            this.cRadioButton4.Text = "条件四";
            this.cRadioButton4.UseVisualStyleBackColor = false;
            this.cRadioButton4.CheckedChanged += new System.EventHandler(this.RadioButton_CheckedChanged);
            // 
            // cond4Label3
            // 
            this.cond4Label3.AutoSize = true;
            this.cond4Label3.BackColor = System.Drawing.SystemColors.Control;
            this.cond4Label3.Location = new System.Drawing.Point(588, 124);
            this.cond4Label3.Name = "cond4Label3";
            this.cond4Label3.Size = new System.Drawing.Size(41, 12);
            this.cond4Label3.TabIndex = 121;
            this.cond4Label3.Text = "周期内";
            // 
            // cond4TextBox2
            // 
            this.cond4TextBox2.Location = new System.Drawing.Point(527, 120);
            this.cond4TextBox2.Name = "cond4TextBox2";
            this.cond4TextBox2.Size = new System.Drawing.Size(55, 21);
            this.cond4TextBox2.TabIndex = 26;
            // 
            // cond4Label2
            // 
            this.cond4Label2.AutoSize = true;
            this.cond4Label2.BackColor = System.Drawing.SystemColors.Control;
            this.cond4Label2.Location = new System.Drawing.Point(504, 124);
            this.cond4Label2.Name = "cond4Label2";
            this.cond4Label2.Size = new System.Drawing.Size(17, 12);
            this.cond4Label2.TabIndex = 122;
            this.cond4Label2.Text = "到";
            // 
            // cond4TextBox1
            // 
            this.cond4TextBox1.Location = new System.Drawing.Point(443, 120);
            this.cond4TextBox1.Name = "cond4TextBox1";
            this.cond4TextBox1.Size = new System.Drawing.Size(55, 21);
            this.cond4TextBox1.TabIndex = 25;
            // 
            // cRadioButton3
            // 
            this.cRadioButton3.AutoSize = true;
            this.cRadioButton3.BackColor = System.Drawing.SystemColors.Control;
            this.cRadioButton3.Location = new System.Drawing.Point(20, 75);
            this.cRadioButton3.Name = "cRadioButton3";
            this.cRadioButton3.Size = new System.Drawing.Size(59, 16);
            this.cRadioButton3.TabIndex = 13;
            this.cRadioButton3.TabStop = true;
            this.cRadioButton3.Text = "条件三";
            this.cRadioButton3.UseVisualStyleBackColor = false;
            this.cRadioButton3.CheckedChanged += new System.EventHandler(this.RadioButton_CheckedChanged);
            // 
            // cRadioButton2
            // 
            this.cRadioButton2.AutoSize = true;
            this.cRadioButton2.BackColor = System.Drawing.SystemColors.Control;
            this.cRadioButton2.Location = new System.Drawing.Point(20, 45);
            this.cRadioButton2.Name = "cRadioButton2";
            this.cRadioButton2.Size = new System.Drawing.Size(59, 16);
            this.cRadioButton2.TabIndex = 7;
            this.cRadioButton2.TabStop = true;
            this.cRadioButton2.Text = "条件二";
            this.cRadioButton2.UseVisualStyleBackColor = false;
            this.cRadioButton2.CheckedChanged += new System.EventHandler(this.RadioButton_CheckedChanged);
            // 
            // DataType1
            // 
            this.DataType1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.DataType1.Items.AddRange(new object[] {
            "日线",
            "周线",
            "月线",
            "年线",
            "5分钟线",
            "15分钟线",
            "30分钟线",
            "60分钟线"});
            this.DataType1.Location = new System.Drawing.Point(181, 16);
            this.DataType1.Name = "DataType1";
            this.DataType1.Size = new System.Drawing.Size(69, 20);
            this.DataType1.TabIndex = 2;
            // 
            // cRadioButton1
            // 
            this.cRadioButton1.AutoSize = true;
            this.cRadioButton1.BackColor = System.Drawing.SystemColors.Control;
            this.cRadioButton1.Location = new System.Drawing.Point(20, 20);
            this.cRadioButton1.Name = "cRadioButton1";
            this.cRadioButton1.Size = new System.Drawing.Size(59, 16);
            this.cRadioButton1.TabIndex = 0;
            this.cRadioButton1.TabStop = true;
            this.cRadioButton1.Text = "条件一";
            this.cRadioButton1.UseVisualStyleBackColor = false;
            this.cRadioButton1.CheckedChanged += new System.EventHandler(this.RadioButton_CheckedChanged);
            // 
            // Stock1
            // 
            this.Stock1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.Stock1.DropDownWidth = 72;
            this.Stock1.Items.AddRange(new object[] {
            "本股票"});
            this.Stock1.Location = new System.Drawing.Point(103, 16);
            this.Stock1.Name = "Stock1";
            this.Stock1.Size = new System.Drawing.Size(72, 20);
            this.Stock1.TabIndex = 1;
            // 
            // cond1OpSelect1
            // 
            this.cond1OpSelect1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cond1OpSelect1.Items.AddRange(new object[] {
            "大于",
            "小于",
            "等于",
            "大于等于",
            "小于等于",
            "介于"});
            this.cond1OpSelect1.Location = new System.Drawing.Point(396, 16);
            this.cond1OpSelect1.Name = "cond1OpSelect1";
            this.cond1OpSelect1.Size = new System.Drawing.Size(87, 20);
            this.cond1OpSelect1.TabIndex = 4;
            this.cond1OpSelect1.SelectedIndexChanged += new System.EventHandler(this.OpSelect_SelectedIndexChanged);
            // 
            // toolStrip2
            // 
            this.toolStrip2.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStrip2.Items.AddRange(new ToolStripItem[] {
            this.CommentButton,
            this.DeleteConditionButton,
            this.ModifyConditionButton,
            this.AddConditionButton});
            this.toolStrip2.Location = new System.Drawing.Point(0, 0);
            this.toolStrip2.Name = "toolStrip2";
            this.toolStrip2.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
            this.toolStrip2.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.toolStrip2.Size = new System.Drawing.Size(890, 33);
            this.toolStrip2.TabIndex = 339;
            this.toolStrip2.Text = "toolStrip2";
            // 
            // CommentButton
            // 
            this.CommentButton.AutoSize = false;
            this.CommentButton.Image = ((System.Drawing.Image)(resources.GetObject("CommentButton.Image")));
            this.CommentButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.CommentButton.Name = "CommentButton";
            this.CommentButton.Size = new System.Drawing.Size(70, 30);
            this.CommentButton.Text = "备注";
            this.CommentButton.TextImageRelation = System.Windows.Forms.TextImageRelation.TextBeforeImage;
            this.CommentButton.Click += new System.EventHandler(this.CommentButton_Click);
            // 
            // DeleteConditionButton
            // 
            this.DeleteConditionButton.AutoSize = false;
            this.DeleteConditionButton.Image = ((System.Drawing.Image)(resources.GetObject("DeleteConditionButton.Image")));
            this.DeleteConditionButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.DeleteConditionButton.Name = "DeleteConditionButton";
            this.DeleteConditionButton.Size = new System.Drawing.Size(110, 30);
            this.DeleteConditionButton.Text = "删除条件";
            this.DeleteConditionButton.TextImageRelation = System.Windows.Forms.TextImageRelation.TextBeforeImage;
            this.DeleteConditionButton.Click += new System.EventHandler(this.DeleteConditionButton_Click);
            // 
            // ModifyConditionButton
            // 
            this.ModifyConditionButton.AutoSize = false;
            this.ModifyConditionButton.Image = ((System.Drawing.Image)(resources.GetObject("ModifyConditionButton.Image")));
            this.ModifyConditionButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.ModifyConditionButton.Name = "ModifyConditionButton";
            this.ModifyConditionButton.Size = new System.Drawing.Size(110, 30);
            this.ModifyConditionButton.Text = "修改模板条件";
            this.ModifyConditionButton.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            this.ModifyConditionButton.TextImageRelation = System.Windows.Forms.TextImageRelation.TextBeforeImage;
            this.ModifyConditionButton.Click += new System.EventHandler(this.modifyCondButton_Click);
            // 
            // AddConditionButton
            // 
            this.AddConditionButton.AutoSize = false;
            this.AddConditionButton.Image = ((System.Drawing.Image)(resources.GetObject("AddConditionButton.Image")));
            this.AddConditionButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.AddConditionButton.Name = "AddConditionButton";
            this.AddConditionButton.Size = new System.Drawing.Size(110, 30);
            this.AddConditionButton.Text = "插入模板条件";
            this.AddConditionButton.TextImageRelation = System.Windows.Forms.TextImageRelation.TextBeforeImage;
            this.AddConditionButton.Click += new System.EventHandler(this.insertCondButton_Click);
            // 
            // splitContainer2
            // 
            this.splitContainer2.Location = new System.Drawing.Point(0, 0);
            this.splitContainer2.Name = "splitContainer2";
            this.splitContainer2.Size = new System.Drawing.Size(150, 100);
            this.splitContainer2.TabIndex = 0;
            this.splitContainer2.TabStop = false;
            // 
            // cond5Label5
            // 
            this.cond5Label5.AutoSize = true;
            this.cond5Label5.BackColor = System.Drawing.SystemColors.Control;
            this.cond5Label5.Location = new System.Drawing.Point(745, 150);
            this.cond5Label5.Name = "label1";
            this.cond5Label5.Size = new System.Drawing.Size(29, 12);
            this.cond5Label5.TabIndex = 123;
            this.cond5Label5.Text = "成立";
            // 
            // NewStgyUC
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.splitContainer1);
            this.Name = "NewStgyUC";
            this.Size = new System.Drawing.Size(890, 682);
            this.Load += new System.EventHandler(this.NewStgyUC_Load);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.Panel2.PerformLayout();
            this.splitContainer1.ResumeLayout(false);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.toolStrip2.ResumeLayout(false);
            this.toolStrip2.PerformLayout();
            this.splitContainer2.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        #endregion
    }
}
