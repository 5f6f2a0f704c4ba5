/*
 * Builds a toolbar control that turns button and menu clicks into document strings and passes them
 * to the injected container's LoadDocument. The designer code creates a panel of JButtons whose
 * Tags are document strings, and a ToolStrip of split buttons whose item texts are keys into
 * QuoteCategoryConst.Category. OnLoad then adds the custom-group menu and the sector tree, paints
 * the panel gradient, wires every handler, and finally loads the home page. The container is the
 * only outside state. It must be injected before OnLoad, and DocumentChanged feeds back into the
 * buttons' checked state. The sector split button's Text and Tag hold the last sector chosen, so
 * its button part can reload that sector.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

using BRITEZA.RENRILIN.AddIn;
using BRITEZA.RENRILIN.AddIn.DLL;
using BRITEZA.RENRILIN.IoC;
using BRITEZA.RENRILIN.Entity;
using BRITEZA.RENRILIN.Entity.Interface;
using BRITEZA.RENRILIN.Client.Common;

namespace BRITEZA.RENRILIN.AddIns
{
    /// <summary>
    /// Toolbar of view buttons (pnlFNs) and market-list drop-downs (ts). Every view change goes
    /// through addInContainer.LoadDocument with a document string. Checked button state follows the
    /// container's DocumentChanged event.
    /// </summary>
    [AddInPart("功能按钮", "Tools", "DORREVEL", "1.0", "自定义布局的功能Toolbar")]
    public class FNsView : UserControl
    {
        /// <summary>
        /// Only the designer controls are built here. The menus and handlers that need the
        /// container are set up in OnLoad, because the Dependency setter can only run after
        /// construction.
        /// </summary>
        public FNsView()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Stays null until the Dependency setter runs. Every handler reads this field when it
        /// fires, not when it is attached.
        /// </summary>
        IAddInContainer addInContainer;
        /// <summary>
        /// Injected by the container. It must be set before OnLoad, because InitFNs and every menu
        /// handler dereference addInContainer without a null check.
        /// </summary>
        [Dependency]
        public IAddInContainer AddInContainer
        {
            // If this is set again after OnLoad, the menu handlers use the new container, but the
            // DocumentChanged subscription stays on the previous instance.
            set { this.addInContainer = value; }
        }

        #region 控件事件
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);

            // InitCategory runs before InitFNs, so all toolbar handlers are attached before
            // InitFNs loads the first document.
            InitCategory();

            //绘制背景色
            pnlFNs.BackColor = Color.Transparent;
            // The gradient is drawn only once, into a bitmap sized to the panel at load time. It
            // starts at btnStockInfo's right edge and fades over 120 px from the button colour to
            // transparent. It is not redrawn if the panel is resized later.
            if (this.pnlFNs.BackgroundImage == null)
            {
                // The bitmap takes the panel's size at this moment: 562 x 21 in the designer. A
                // zero width or height makes the Bitmap constructor throw.
                this.pnlFNs.BackgroundImage = new System.Drawing.Bitmap(this.pnlFNs.Width, this.pnlFNs.Height);
                using (Graphics g = Graphics.FromImage(this.pnlFNs.BackgroundImage))
                {
                    // VisibleClipBounds spans the whole bitmap, so the band keeps the full height
                    // and only its X and Width change. With btnStockInfo at 420 and 60 wide in the
                    // designer layout, the band runs from 480 to 600.
                    RectangleF r = g.VisibleClipBounds;
                    r.X = this.btnStockInfo.Right;
                    r.Width = 120;
                    // The start colour equals every JButton's BackColor, so the fade continues
                    // from the buttons without a visible edge.
                    using (System.Drawing.Drawing2D.LinearGradientBrush bg = new System.Drawing.Drawing2D.LinearGradientBrush(r, Color.FromArgb(86, 136, 190), Color.Transparent, System.Drawing.Drawing2D.LinearGradientMode.Horizontal))
                    {
                        g.FillRectangle(bg, r);
                    }
                }
            }

            InitFNs();

            // If the custom renderer cannot be set, the error is ignored and the toolbar keeps the
            // System render mode set in the designer.
            try
            {
                // The renderer only suppresses painting of the toolbar's own border and
                // background. Items are still drawn by the System renderer logic.
                this.ts.Renderer = new CustomToolStripSystemRenderer();
            }
            catch { }
            finally
            {
            }
        }

        /// <summary>
        /// 添加全局的事件处理
        /// </summary>
        private void InitFNs()
        {
            // e.Data is compared with each button's Tag in the same way as the initial pass below.
            addInContainer.DocumentChanged += (sender, e) =>
            {
                // An empty document name leaves every button's checked state unchanged.
                if (!string.IsNullOrEmpty(e.Data))
                {
                    // Every control in pnlFNs must be a JButton, or this cast throws. The same
                    // holds for the loop in InitFNs.
                    foreach (JButton btn in pnlFNs.Controls)
                    {
                        SetBtnCheckedStatus(btn, e.Data);
                    }
                }
            };

            // DocumentChanged only reports later changes, so each button's initial state is taken
            // from the document that is already active.
            foreach (JButton btn in pnlFNs.Controls)
            {
                // The hidden btnRT and the 1-pixel jButton1 are wired as well. jButton2 and btnRT
                // share the Tag "分时", so they are always checked together.
                btn.Click += new EventHandler(btn_Click);
                // With a null active name, Tag.Equals(null) is false and the prefix becomes " ".
                // No Tag starts with a space, so every button starts unchecked. jButton1's empty
                // Tag matches only an empty name, and that can happen only here, since
                // DocumentChanged skips empty names.
                SetBtnCheckedStatus(btn, addInContainer.ActiveDocumentName);
            }

            // The handler is subscribed before the home page loads, so loading it checks the
            // matching button.
            addInContainer.LoadDocument(BRITEZA.RENRILIN.Entity.VersionUtility.GetObject<string>("HomePage"));
        }

        private void SetBtnCheckedStatus(JButton btn, string documentName)
        {
            // A button is checked when its Tag equals the document name, or when the Tag is that
            // name followed by a space and arguments. For example, with document "报价", btnQuote
            // ("报价 0.ItemFunctionId=分时") is checked. Every Tag must be non-null.
            if (btn.Tag.Equals(documentName))
            {
                btn.Checked = true;
            }
            else
            {
                // The trailing space keeps a document such as "报价" from matching a Tag that merely
                // starts with those characters. For example, "综合排名" checks btnRank ("综合排名
                // 0.ItemFunctionId=分时").
                btn.Checked = btn.Tag.ToString().StartsWith(documentName + " ");
            }
        }

        /// <summary>
        /// 初始化菜单类别
        /// </summary>
        private void InitCategory()
        {
            // This split button has no Tag, so its button part loads something through ts_Click
            // only if "自选股" is a Category key.
            this.tssbNewPlate.ButtonClick += new System.EventHandler(this.ts_Click);
            //创建自选股菜单
            ToolStripMenuItem tsmiNew = new ToolStripMenuItem();
            tsmiNew.Text = "新建自定义板块";
            this.tssbNewPlate.DropDownItems.Add(tsmiNew);
            tsmiNew = new ToolStripMenuItem();
            tsmiNew.Text = "管理自定义板块";
            this.tssbNewPlate.DropDownItems.Add(tsmiNew);
            ToolStripSeparator tsmiSperator = new ToolStripSeparator();
            this.tssbNewPlate.DropDownItems.Add(tsmiSperator);
            // An empty group list leaves just the two fixed items and the separator.
            foreach (string name in UserDefineFactory.GetInstance().StockGroupNameList)
            {
                tsmiNew = new ToolStripMenuItem();
                tsmiNew.Text = name;
                this.tssbNewPlate.DropDownItems.Add(tsmiNew);
            } 
            // The toolbar holds eight split buttons and one plain button (基金). tssbPlate has no
            // drop-down items yet at this point, so it only gets the ButtonClick wiring.
            foreach (ToolStripItem item in ts.Items)
            {
                ToolStripSplitButton tssb = item as ToolStripSplitButton;
                if (null != tssb)
                {
                    // The match is by Name. A renamed designer item would fall into the else
                    // branch and lose the rebuild-on-click behaviour.
                    if (tssb.Name == "tssbNewPlate")
                    {
                        //自选股板块的点击事件
                        tssb.Click += (sender, e) =>
                        {
                            // The menu is rebuilt on each click, so groups created since load are
                            // listed. Clearing also drops the items added earlier in this method,
                            // along with their handlers.
                            this.tssbNewPlate.DropDownItems.Clear();
                            //创建自选股菜单
                            ToolStripMenuItem btnNew1 = new ToolStripMenuItem();
                            btnNew1.Click += (obj, arg) =>
                            {
                                ToolStripMenuItem tsmi = obj as ToolStripMenuItem;
                                if (null != tsmi)
                                {
                                    // The menu is not refreshed here. A newly created group
                                    // appears only after the next Click rebuilds it.
                                    UserDefineFactory.GetInstance().CreateNewPlate();
                                }

                            };
                            btnNew1.Text = "新建自定义板块";
                            this.tssbNewPlate.DropDownItems.Add(btnNew1);
                            btnNew1 = new ToolStripMenuItem();
                            btnNew1.Click += (obj, arg) =>
                            {
                                ToolStripMenuItem tsmi = obj as ToolStripMenuItem;
                                if (null != tsmi)
                                {
                                    UserDefineFactory.GetInstance().InsertToPlate(default(StockCode));
                                }

                            };
                            btnNew1.Text = "管理自定义板块";
                            this.tssbNewPlate.DropDownItems.Add(btnNew1);
                            ToolStripSeparator tsmiSperator1 = new ToolStripSeparator();
                            this.tssbNewPlate.DropDownItems.Add(tsmiSperator1);
                            // Rebuilt items get no Tag and no caption handler, so choosing a group
                            // leaves the 自选股 caption unchanged.
                            foreach (string name in UserDefineFactory.GetInstance().StockGroupNameList)
                            {
                                btnNew1 = new ToolStripMenuItem();
                                btnNew1.Click += (obj, arg) =>
                                {
                                    ToolStripMenuItem tsmi = obj as ToolStripMenuItem;
                                    if (null != tsmi)
                                    {
                                        // The group id is looked up by the menu text, so group
                                        // names need to be unique. For id 7 this loads "报价
                                        // 0.Category=Define-7-0;0.ItemFunctionId=分时".
                                        addInContainer.LoadDocument(string.Format("报价 0.Category=Define-{0}-0;0.ItemFunctionId=分时",
                                           UserDefineFactory.GetInstance().GetStockGroupId(tsmi.Text)));
                                    }

                                };
                                btnNew1.Text = name;
                                this.tssbNewPlate.DropDownItems.Add(btnNew1);
                            }
                        };
                    }
                    else
                    {
                        // ts_Click reads the caption at click time. After 深证B股 is chosen from the
                        // 深证A股 menu, pressing the button part reloads 深证B股.
                        tssb.ButtonClick += new EventHandler(ts_Click);
                    }
                    foreach (ToolStripItem tsi in tssb.DropDownItems)
                    {
                        // The Tag points back to the owning split button, so the shared handler
                        // below can show the chosen item's text as the button caption.
                        tsi.Tag = tssb;
                        // Attached to the designer items, and also to the startup items of 自选股
                        // built above.
                        tsi.Click += (sender, e) =>
                        {
                            ToolStripItem tsiSender = sender as ToolStripItem;
                            ToolStripSplitButton tssbParent = (ToolStripSplitButton)tsiSender.Tag;
                            if (null != tssbParent)
                            {
                                tssbParent.Text = tsiSender.Text;
                            }
                            // An item whose text is not a key in Category only changes the caption
                            // and loads nothing.
                            if (QuoteCategoryConst.Category.ContainsKey(tsiSender.Text))
                            {
                                // Category maps menu text to a complete document string, so the
                                // text must match a key exactly.
                                addInContainer.LoadDocument(QuoteCategoryConst.Category[tsiSender.Text]);
                            }
                        };
                    }
                }
                else
                {
                    // A plain toolbar button, such as 基金, loads the view found by its text.
                    item.Click += new EventHandler(ts_Click);
                }
            }
            //2、初始化热点板块             
            this.tssbPlate.DropDownItems.Clear();
            // This fixed entry has no Tag. Choosing it clears tssbPlate.Tag, so ButtonClick
            // afterwards loads only through the text lookup.
            ToolStripMenuItem mniBK = new ToolStripMenuItem("热点板块");
            mniBK.Click += (sender, e) =>
            {
                ToolStripMenuItem tsmiSender = sender as ToolStripMenuItem;
                if (null != tsmiSender)
                {
                    this.tssbPlate.Text = tsmiSender.Text;
                    // Copying the Tag lets ts_Click reload the same choice when the button part is
                    // pressed.
                    this.tssbPlate.Tag = tsmiSender.Tag;
                    if (QuoteCategoryConst.Category.ContainsKey(tsmiSender.Text))
                    {
                        addInContainer.LoadDocument(QuoteCategoryConst.Category[tsmiSender.Text]);
                    }
                }
            };
            // The fixed item and the separator take indices 0 and 1 of tssbPlate. The MouseEnter
            // handlers in CreateListItems start their loops at 2 to skip them.
            this.tssbPlate.DropDownItems.Add(mniBK);
            ToolStripSeparator sp = new ToolStripSeparator();
            tssbPlate.DropDownItems.Add(sp);
            // The sector tree is read from the local quotation store and built from the items
            // whose ParentId is 0.
            StockGroup stockGroup = StockDA.Load<StockGroup>(LocalDBType.Quotation);
            // Items with ParentId 0 become the top level of the sector menu, directly below the
            // separator.
            CreateListItems(0, stockGroup.Items, this.tssbPlate.DropDownItems);
        }

        /// <summary>
        /// 替换下拉框
        /// </summary>
        /// <param name="mi"></param>
        private void ReplaceDropDown(ToolStripMenuItem mi, int ColumnCount)
        {
            // Used for IDs 3, 5 and 12, whose children are laid out in a grid instead of a single
            // column.
            ToolStripDropDown tsdd = new ToolStripDropDown();
            // The items are copied to an array first, because adding an item to another drop-down
            // removes it from mi.DropDownItems while that collection would be enumerated.
            // Separators are left out.
            ToolStripItem[] items = new ToolStripItem[mi.DropDownItems.Count];
            mi.DropDownItems.CopyTo(items, 0);
            foreach (ToolStripItem i in items)
            {
                if (!(i is ToolStripSeparator))
                    tsdd.Items.Add(i);
            }
            // Items fill the grid row by row. With two columns, 7 children take 4 rows, the last
            // row holding one item.
            tsdd.LayoutStyle = ToolStripLayoutStyle.Table;
            ((TableLayoutSettings)tsdd.LayoutSettings).ColumnCount = ColumnCount;
            tsdd.RenderMode = ToolStripRenderMode.System;
            tsdd.BackColor = System.Drawing.SystemColors.Control;
            // The moved items now belong to the new drop-down, so mi.DropDownItems afterwards
            // returns them without the separators.
            mi.DropDown = tsdd;
        }

        #endregion

        /// <summary>
        /// 点击菜单事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ts_Click(object sender, EventArgs e)
        {
            // Example: after 创业板指数 (ID 27) is picked in the sector menu, tssbPlate shows "创业板..."
            // and its Tag is 27. That text is no key, so this loads "报价
            // 0.Category=StockGroup-27-0;0.ItemFunctionId=分时".
            ToolStripItem tsiSender = sender as ToolStripItem;
            // A known menu text wins. Otherwise the Tag must hold a StockGroup id convertible to
            // int. An item with neither a known text nor a Tag loads nothing.
            if (sender != null && QuoteCategoryConst.Category.ContainsKey(tsiSender.Text))
            {
                //点击静态的菜单项
                addInContainer.LoadDocument(QuoteCategoryConst.Category[tsiSender.Text]);
            }
            else if (sender != null && null != tsiSender.Tag)
            {
                //点击动态的菜单项
                addInContainer.LoadDocument(string.Format("报价 0.Category=StockGroup-{0}-0;0.ItemFunctionId=分时", Convert.ToInt32(tsiSender.Tag)));
            }
        }

        /// <summary>
        /// 显示窗口
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void btn_Click(object sender, EventArgs e)
        {
            // Every panel button's Tag is a string. jButton1 passes its empty Tag on to
            // LoadDocument.
            JButton jBtn = sender as JButton;
            if (jBtn != null)
            {
                // The Tag string is passed unchanged. Its first word is the name
                // SetBtnCheckedStatus later compares.
                addInContainer.LoadDocument(jBtn.Tag as string);
            }
        }

        /// <summary>
        /// Recursively adds the items whose ParentId equals parentId, and their subtrees. ID 13 is
        /// skipped, and so is everything under it. ParentId links must form a tree, or the
        /// recursion never ends.
        /// </summary>
        private void CreateListItems(int parentId, List<StockGroupItem> sgis, ToolStripItemCollection items)
        {
            // Each call scans the whole list, so building the menu costs one full pass per created
            // item.
            List<StockGroupItem> groupItems = sgis.FindAll(
                sg =>
                {
                    return sg.ParentId == parentId && sg.ID != 13;
                }
                );
            foreach (StockGroupItem s in groupItems)
            {
                // One menu item per sector. It is added to the parent collection before its own
                // children are built.
                ToolStripMenuItem mniAll = new ToolStripMenuItem();

                mniAll.Click += (sender, e) =>
                {
                    ToolStripMenuItem tsmiSender = sender as ToolStripMenuItem;
                    // Only items without a submenu load a view. Branch items just open their
                    // submenu.
                    if (tsmiSender != null && 0 == tsmiSender.DropDownItems.Count)
                    {
                        // Long names are cut to 3 characters plus "...", for example "创业板指数"
                        // becomes "创业板...". The full name is kept in the tooltip.
                        this.tssbPlate.Text = tsmiSender.Text.Length > 3 ? string.Format("{0}...", tsmiSender.Text.Substring(0, 3)) : tsmiSender.Text;
                        this.tssbPlate.ToolTipText = tsmiSender.Text;
                        this.tssbPlate.Tag = tsmiSender.Tag;
                        // The Tag is the boxed int ID from below, so Convert.ToInt32 returns it
                        // unchanged.
                        addInContainer.LoadDocument(string.Format("报价 0.Category=StockGroup-{0}-0;0.ItemFunctionId=分时", Convert.ToInt32(tsmiSender.Tag)));
                    }
                };
                // The Name is "{ParentId}-{ID}", for example "14-27". The MouseEnter handler below
                // uses it to find the top-level item "0-14".
                mniAll.Name = string.Format("{0}-{1}", s.ParentId, s.ID);
                mniAll.Text = s.Name;
                // The ID is kept as an int in the Tag. Both click paths and ts_Click turn it back
                // into the StockGroup id.
                mniAll.Tag = s.ID;

                items.Add(mniAll);

                // Children of 1 or 14 get a "<<name>>" entry and a separator before their own
                // children. As a result they never count as leaves at the click check above, so
                // loading them goes through that entry.
                if (s.ParentId == 1 || s.ParentId == 14)
                {
                    // This entry loads its sector without the leaf check, so a branch under 1 or
                    // 14 can still be opened as a list.
                    ToolStripMenuItem mniNext = new ToolStripMenuItem();
                    mniNext.Click += (sender, e) =>
                    {
                        ToolStripMenuItem tsmiSender = sender as ToolStripMenuItem;
                        if (null != tsmiSender)
                        {
                            // The "<<...>>" wrapping counts toward the cut. An entry "<<行业板块>>"
                            // makes the caption "<<行...", with the full text as the tooltip.
                            this.tssbPlate.Text = tsmiSender.Text.Length > 3 ? string.Format("{0}...", tsmiSender.Text.Substring(0, 3)) : tsmiSender.Text;
                            this.tssbPlate.ToolTipText = tsmiSender.Text;
                            this.tssbPlate.Tag = tsmiSender.Tag;
                            addInContainer.LoadDocument(string.Format("报价 0.Category=StockGroup-{0}-0;0.ItemFunctionId=分时", Convert.ToInt32(tsmiSender.Tag)));
                        }
                    };
                    // The submenu opens on hover, so the children are reachable without a click.
                    mniAll.MouseHover += (sender, e) =>
                    {
                        (sender as ToolStripMenuItem).ShowDropDown();
                    };
                    mniAll.MouseEnter += (sender, e) =>
                    {
                        ToolStripMenuItem tsmiSender = sender as ToolStripMenuItem;
                        // When the pointer enters an item, the open submenus of its siblings under
                        // the same top-level item are closed. This only acts when exactly one item
                        // named "0-{ParentId}" is found.
                        ToolStripItem[] mis = this.tssbPlate.DropDownItems.Find(string.Format("0-{0}", tsmiSender.Name.Substring(0, tsmiSender.Name.IndexOf("-"))), true);
                        if (null != mis && 1 == mis.Length)
                        {
                            foreach (ToolStripItem tsi in (mis[0] as ToolStripMenuItem).DropDownItems)
                            {
                                (tsi as ToolStripMenuItem).HideDropDown();
                            }
                        }
                    };
                    // For a sector named 行业, this gives "<<行业>>".
                    mniNext.Text = string.Format("<<{0}>>", mniAll.Text);
                    mniNext.Tag = s.ID;
                    mniAll.DropDownItems.Add(mniNext);
                    // This separator is left out if the item later passes through ReplaceDropDown.
                    mniAll.DropDownItems.Add(new ToolStripSeparator());
                }
                // Recursion runs after the "<<name>>" entry is added, so children appear below its
                // separator.
                CreateListItems(s.ID, sgis, mniAll.DropDownItems);
                // Top-level IDs 1 and 14 open on hover. IDs 3, 5 and 12 also open on hover and are
                // shown as a two-column table. Other IDs get no extra handlers.
                switch (s.ID)
                {
                    case 1:
                    case 14:
                        // Opening on hover together with closing the other submenus on enter means
                        // at most one top-level submenu stays open as the pointer moves.
                        mniAll.MouseHover += (sender, e) =>
                        {
                            (sender as ToolStripMenuItem).ShowDropDown();
                        };

                        mniAll.MouseEnter += (sender, e) =>
                        {
                            // Every item from index 2 on must be a ToolStripMenuItem, or the cast
                            // yields null and HideDropDown throws.
                            for (int j = 2; j < this.tssbPlate.DropDownItems.Count; j++)
                            {
                                (this.tssbPlate.DropDownItems[j] as ToolStripMenuItem).HideDropDown();
                            }
                        };
                        break;
                    case 3:
                    case 5:
                    case 12:
                        // Same hover and close behaviour as IDs 1 and 14, followed by the grid
                        // layout.
                        mniAll.MouseHover += (sender, e) =>
                        {
                            (sender as ToolStripMenuItem).ShowDropDown();
                        };

                        mniAll.MouseEnter += (sender, e) =>
                        {
                            for (int j = 2; j < this.tssbPlate.DropDownItems.Count; j++)
                            {
                                (this.tssbPlate.DropDownItems[j] as ToolStripMenuItem).HideDropDown();
                            }
                        };
                        // This runs after the recursion, so the table receives the complete list
                        // of children.
                        ReplaceDropDown(mniAll, 2);
                        break;
                    // These IDs take no extra handlers. ID 13 never gets here, because the filter
                    // above removes it.
                    case 2:
                    case 4:
                    case 13:
                        break;
                }
            }
        }

        #region 皮肤及其它
        /// <summary>
        /// 不呈现toolstrip等窗体的border的renderer
        /// </summary>
        public class CustomToolStripSystemRenderer : ToolStripSystemRenderer
        {
            /// <summary>
            /// These two empty overrides stop the toolbar border and background from being painted,
            /// so the panel's gradient shows through.
            /// </summary>
            protected override void OnRenderToolStripBorder(ToolStripRenderEventArgs e)
            {


            }
            /// <summary>
            /// Without these painters the strip would draw over the panel's gradient bitmap.
            /// </summary>
            protected override void OnRenderToolStripBackground(ToolStripRenderEventArgs e)
            {

            }
        }


        #endregion
                /// <summary>
        /// 释放所有资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            // base.Dispose below also disposes the child controls in Controls, including the panel
            // and the toolbar.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 组件设计器生成的代码

        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Only builds the controls and sets their Tags and Texts. No events are attached here,
        /// because OnLoad wires them all. The JButton Tags are the document strings, and the ts
        /// item texts are the Category keys.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FNsView));
            this.pnlFNs = new System.Windows.Forms.Panel();
            this.btnStarGraph = new JButton();
            this.btnStockInfo = new JButton();
            this.btnWebNewsStock = new JButton();
            this.btnWebStock = new JButton();
            this.btnF10 = new JButton();
            this.btnDetail = new JButton();
            this.jButton3 = new JButton();
            this.jButton2 = new JButton();
            this.btnRT = new JButton();
            this.jButton1 = new JButton();
            this.btnRank = new JButton();
            this.btnQuote = new JButton();
            this.btnHome = new JButton();
            this.ts = new System.Windows.Forms.ToolStrip();
            this.tssbSHA = new System.Windows.Forms.ToolStripSplitButton();
            this.tsmiIndex = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem2 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem3 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem4 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem5 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem6 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem7 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSplitButton1 = new System.Windows.Forms.ToolStripSplitButton();
            this.toolStripMenuItem8 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem9 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem10 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem11 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem12 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem13 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem14 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem15 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem16 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem17 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSplitButton2 = new System.Windows.Forms.ToolStripSplitButton();
            this.toolStripMenuItem18 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem19 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem20 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem21 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem22 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem23 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem24 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem25 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSplitButton4 = new System.Windows.Forms.ToolStripSplitButton();
            this.toolStripMenuItem36 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem26 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem27 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSplitButton3 = new System.Windows.Forms.ToolStripSplitButton();
            this.toolStripMenuItem37 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem28 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem29 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripButton1 = new System.Windows.Forms.ToolStripButton();
            this.toolStripSplitButton5 = new System.Windows.Forms.ToolStripSplitButton();
            this.toolStripMenuItem30 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem31 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem32 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem33 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem34 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem35 = new System.Windows.Forms.ToolStripMenuItem();
            this.tssbPlate = new System.Windows.Forms.ToolStripSplitButton();
            this.tssbNewPlate = new System.Windows.Forms.ToolStripSplitButton();
            this.toolStripMenuItem38 = new System.Windows.Forms.ToolStripMenuItem();
            this.pnlFNs.SuspendLayout();
            this.ts.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlFNs
            // 
            this.pnlFNs.BackColor = System.Drawing.Color.Transparent;
            this.pnlFNs.Controls.Add(this.btnStarGraph);
            this.pnlFNs.Controls.Add(this.btnStockInfo);
            this.pnlFNs.Controls.Add(this.btnWebNewsStock);
            this.pnlFNs.Controls.Add(this.btnWebStock);
            this.pnlFNs.Controls.Add(this.btnF10);
            this.pnlFNs.Controls.Add(this.btnDetail);
            this.pnlFNs.Controls.Add(this.jButton3);
            this.pnlFNs.Controls.Add(this.jButton2);
            this.pnlFNs.Controls.Add(this.btnRT);
            this.pnlFNs.Controls.Add(this.jButton1);
            this.pnlFNs.Controls.Add(this.btnRank);
            this.pnlFNs.Controls.Add(this.btnQuote);
            this.pnlFNs.Controls.Add(this.btnHome);
            this.pnlFNs.Location = new System.Drawing.Point(9, 29);
            this.pnlFNs.Name = "pnlFNs";
            this.pnlFNs.Size = new System.Drawing.Size(562, 21);
            this.pnlFNs.TabIndex = 0;
            // 
            // btnStarGraph
            // 
            this.btnStarGraph.BackColor = System.Drawing.Color.FromArgb(86, 136, 190);
            this.btnStarGraph.Checked = false;
            this.btnStarGraph.Dock = System.Windows.Forms.DockStyle.Left;
            this.btnStarGraph.Font = new System.Drawing.Font("宋体", 9F);
            this.btnStarGraph.ForeColor = System.Drawing.Color.FromArgb(0, 251, 177, 2);
            this.btnStarGraph.Location = new System.Drawing.Point(480, 0);
            this.btnStarGraph.Name = "btnStarGraph";
            this.btnStarGraph.Size = new System.Drawing.Size(50, 21);
            this.btnStarGraph.TabIndex = 31;
            this.btnStarGraph.Tag = "星空图";
            this.btnStarGraph.Text = "星空图";
            this.btnStarGraph.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // btnStockInfo
            // 
            this.btnStockInfo.BackColor = System.Drawing.Color.FromArgb(86, 136, 190);
            this.btnStockInfo.Checked = false;
            this.btnStockInfo.Dock = System.Windows.Forms.DockStyle.Left;
            this.btnStockInfo.Font = new System.Drawing.Font("宋体", 9F);
            this.btnStockInfo.ForeColor = System.Drawing.Color.FromArgb(0, 251, 177, 2);
            this.btnStockInfo.Location = new System.Drawing.Point(420, 0);
            this.btnStockInfo.Name = "btnStockInfo";
            this.btnStockInfo.Size = new System.Drawing.Size(60, 21);
            this.btnStockInfo.TabIndex = 30;
            this.btnStockInfo.Tag = "综合资讯";
            this.btnStockInfo.Text = "综合资讯";
            this.btnStockInfo.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // btnWebNewsStock
            // 
            this.btnWebNewsStock.BackColor = System.Drawing.Color.FromArgb(86, 136, 190);
            this.btnWebNewsStock.Checked = false;
            this.btnWebNewsStock.Dock = System.Windows.Forms.DockStyle.Left;
            this.btnWebNewsStock.Font = new System.Drawing.Font("宋体", 9F);
            this.btnWebNewsStock.ForeColor = System.Drawing.Color.FromArgb(0, 251, 177, 2);
            this.btnWebNewsStock.Location = new System.Drawing.Point(360, 0);
            this.btnWebNewsStock.Name = "btnWebNewsStock";
            this.btnWebNewsStock.Size = new System.Drawing.Size(60, 21);
            this.btnWebNewsStock.TabIndex = 29;
            this.btnWebNewsStock.Tag = "个股新闻";
            this.btnWebNewsStock.Text = "个股新闻";
            this.btnWebNewsStock.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // btnWebStock
            // 
            this.btnWebStock.BackColor = System.Drawing.Color.FromArgb(86, 136, 190);
            this.btnWebStock.Checked = false;
            this.btnWebStock.Dock = System.Windows.Forms.DockStyle.Left;
            this.btnWebStock.Font = new System.Drawing.Font("宋体", 9F);
            this.btnWebStock.ForeColor = System.Drawing.Color.FromArgb(0, 251, 177, 2);
            this.btnWebStock.Location = new System.Drawing.Point(320, 0);
            this.btnWebStock.Name = "btnWebStock";
            this.btnWebStock.Size = new System.Drawing.Size(40, 21);
            this.btnWebStock.TabIndex = 23;
            this.btnWebStock.Tag = "爱股";
            this.btnWebStock.Text = "爱股";
            this.btnWebStock.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // btnF10
            // 
            this.btnF10.BackColor = System.Drawing.Color.FromArgb(86, 136, 190);
            this.btnF10.Checked = false;
            this.btnF10.Dock = System.Windows.Forms.DockStyle.Left;
            this.btnF10.Font = new System.Drawing.Font("宋体", 9F);
            this.btnF10.ForeColor = System.Drawing.Color.FromArgb(0, 251, 177, 2);
            this.btnF10.Location = new System.Drawing.Point(280, 0);
            this.btnF10.Name = "btnF10";
            this.btnF10.Size = new System.Drawing.Size(40, 21);
            this.btnF10.TabIndex = 22;
            this.btnF10.Tag = "F10";
            this.btnF10.Text = "F10";
            this.btnF10.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // btnDetail
            // 
            this.btnDetail.BackColor = System.Drawing.Color.FromArgb(86, 136, 190);
            this.btnDetail.Checked = false;
            this.btnDetail.Dock = System.Windows.Forms.DockStyle.Left;
            this.btnDetail.Font = new System.Drawing.Font("宋体", 9F);
            this.btnDetail.ForeColor = System.Drawing.Color.FromArgb(0, 251, 177, 2);
            this.btnDetail.Location = new System.Drawing.Point(240, 0);
            this.btnDetail.Name = "btnDetail";
            this.btnDetail.Size = new System.Drawing.Size(40, 21);
            this.btnDetail.TabIndex = 21;
            this.btnDetail.Tag = "F1";
            this.btnDetail.Text = "明细";
            this.btnDetail.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // jButton3
            // 
            this.jButton3.BackColor = System.Drawing.Color.FromArgb(86, 136, 190);
            this.jButton3.Checked = false;
            this.jButton3.Dock = System.Windows.Forms.DockStyle.Left;
            this.jButton3.Font = new System.Drawing.Font("宋体", 9F);
            this.jButton3.ForeColor = System.Drawing.Color.FromArgb(0, 251, 177, 2);
            this.jButton3.Location = new System.Drawing.Point(200, 0);
            this.jButton3.Name = "jButton3";
            this.jButton3.Size = new System.Drawing.Size(40, 21);
            this.jButton3.TabIndex = 20;
            this.jButton3.Tag = "K线";
            this.jButton3.Text = "K线";
            this.jButton3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // jButton2
            // 
            this.jButton2.BackColor = System.Drawing.Color.FromArgb(86, 136, 190);
            this.jButton2.Checked = false;
            this.jButton2.Dock = System.Windows.Forms.DockStyle.Left;
            this.jButton2.Font = new System.Drawing.Font("宋体", 9F);
            this.jButton2.ForeColor = System.Drawing.Color.FromArgb(0, 251, 177, 2);
            this.jButton2.Location = new System.Drawing.Point(160, 0);
            this.jButton2.Name = "jButton2";
            this.jButton2.Size = new System.Drawing.Size(40, 21);
            this.jButton2.TabIndex = 19;
            this.jButton2.Tag = "分时";
            this.jButton2.Text = "分时";
            this.jButton2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // btnRT
            // 
            this.btnRT.BackColor = System.Drawing.Color.FromArgb(86, 136, 190);
            this.btnRT.Checked = false;
            this.btnRT.Dock = System.Windows.Forms.DockStyle.Left;
            this.btnRT.Font = new System.Drawing.Font("宋体", 9F);
            this.btnRT.ForeColor = System.Drawing.Color.FromArgb(0, 251, 177, 2);
            this.btnRT.Location = new System.Drawing.Point(120, 0);
            this.btnRT.Name = "btnRT";
            this.btnRT.Size = new System.Drawing.Size(40, 21);
            this.btnRT.TabIndex = 12;
            this.btnRT.Tag = "分时";
            this.btnRT.Text = "分时";
            this.btnRT.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnRT.Visible = false;
            // 
            // jButton1
            // 
            this.jButton1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.jButton1.BackColor = System.Drawing.Color.FromArgb(86, 136, 190);
            this.jButton1.Checked = false;
            this.jButton1.Font = new System.Drawing.Font("宋体", 9F);
            this.jButton1.ForeColor = System.Drawing.Color.FromArgb(0, 251, 177, 2);
            this.jButton1.Location = new System.Drawing.Point(0, 0);
            this.jButton1.Name = "jButton1";
            this.jButton1.Size = new System.Drawing.Size(1, 21);
            this.jButton1.TabIndex = 9;
            this.jButton1.Tag = "";
            this.jButton1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // btnRank
            // 
            this.btnRank.BackColor = System.Drawing.Color.FromArgb(86, 136, 190);
            this.btnRank.Checked = false;
            this.btnRank.Dock = System.Windows.Forms.DockStyle.Left;
            this.btnRank.Font = new System.Drawing.Font("宋体", 9F);
            this.btnRank.ForeColor = System.Drawing.Color.FromArgb(0, 251, 177, 2);
            this.btnRank.Location = new System.Drawing.Point(80, 0);
            this.btnRank.Name = "btnRank";
            this.btnRank.Size = new System.Drawing.Size(40, 21);
            this.btnRank.TabIndex = 28;
            this.btnRank.Tag = "综合排名 0.ItemFunctionId=分时";
            this.btnRank.Text = "排行";
            this.btnRank.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // btnQuote
            // 
            this.btnQuote.BackColor = System.Drawing.Color.FromArgb(86, 136, 190);
            this.btnQuote.Checked = false;
            this.btnQuote.Dock = System.Windows.Forms.DockStyle.Left;
            this.btnQuote.Font = new System.Drawing.Font("宋体", 9F);
            this.btnQuote.ForeColor = System.Drawing.Color.FromArgb(0, 251, 177, 2);
            this.btnQuote.Location = new System.Drawing.Point(40, 0);
            this.btnQuote.Name = "btnQuote";
            this.btnQuote.Size = new System.Drawing.Size(40, 21);
            this.btnQuote.TabIndex = 16;
            this.btnQuote.Tag = "报价 0.ItemFunctionId=分时";
            this.btnQuote.Text = "报价";
            this.btnQuote.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // btnHome
            // 
            this.btnHome.BackColor = System.Drawing.Color.FromArgb(86, 136, 190);
            this.btnHome.Checked = false;
            this.btnHome.Dock = System.Windows.Forms.DockStyle.Left;
            this.btnHome.Font = new System.Drawing.Font("宋体", 9F);
            this.btnHome.ForeColor = System.Drawing.Color.FromArgb(0, 251, 177, 2);
            this.btnHome.Location = new System.Drawing.Point(0, 0);
            this.btnHome.Name = "btnHome";
            this.btnHome.Size = new System.Drawing.Size(40, 21);
            this.btnHome.TabIndex = 27;
            this.btnHome.Tag = "首页";
            this.btnHome.Text = "首页";
            this.btnHome.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // ts
            // 
            this.ts.Dock = System.Windows.Forms.DockStyle.None;
            this.ts.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.ts.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tssbSHA,
            this.toolStripSplitButton1,
            this.toolStripSplitButton2,
            this.toolStripSplitButton4,
            this.toolStripSplitButton3,
            this.toolStripButton1,
            this.toolStripSplitButton5,
            this.tssbPlate,
            this.tssbNewPlate});
            this.ts.Location = new System.Drawing.Point(2, 0);
            this.ts.Name = "ts";
            this.ts.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
            this.ts.Size = new System.Drawing.Size(541, 25);
            this.ts.TabIndex = 1;
            this.ts.Tag = "0";
            // 
            // tssbSHA
            // 
            this.tssbSHA.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("tssbSHA.BackgroundImage")));
            this.tssbSHA.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.tssbSHA.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tssbSHA.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmiIndex,
            this.toolStripMenuItem2,
            this.toolStripMenuItem3,
            this.toolStripMenuItem4,
            this.toolStripMenuItem5,
            this.toolStripMenuItem6,
            this.toolStripMenuItem7,
            this.toolStripMenuItem1});
            this.tssbSHA.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.tssbSHA.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tssbSHA.Name = "tssbSHA";
            this.tssbSHA.Padding = new System.Windows.Forms.Padding(1);
            this.tssbSHA.Size = new System.Drawing.Size(65, 22);
            this.tssbSHA.Text = "上证A股";
            this.tssbSHA.TextImageRelation = System.Windows.Forms.TextImageRelation.TextBeforeImage;
            // 
            // tsmiIndex
            // 
            this.tsmiIndex.Name = "tsmiIndex";
            this.tsmiIndex.Size = new System.Drawing.Size(130, 22);
            this.tsmiIndex.Text = "上证指数";
            // 
            // toolStripMenuItem2
            // 
            this.toolStripMenuItem2.Name = "toolStripMenuItem2";
            this.toolStripMenuItem2.Size = new System.Drawing.Size(130, 22);
            this.toolStripMenuItem2.Text = "上证A股";
            // 
            // toolStripMenuItem3
            // 
            this.toolStripMenuItem3.Name = "toolStripMenuItem3";
            this.toolStripMenuItem3.Size = new System.Drawing.Size(130, 22);
            this.toolStripMenuItem3.Text = "上证B股";
            // 
            // toolStripMenuItem4
            // 
            this.toolStripMenuItem4.Name = "toolStripMenuItem4";
            this.toolStripMenuItem4.Size = new System.Drawing.Size(130, 22);
            this.toolStripMenuItem4.Text = "上证基金";
            // 
            // toolStripMenuItem5
            // 
            this.toolStripMenuItem5.Name = "toolStripMenuItem5";
            this.toolStripMenuItem5.Size = new System.Drawing.Size(130, 22);
            this.toolStripMenuItem5.Text = "上证权证";
            // 
            // toolStripMenuItem6
            // 
            this.toolStripMenuItem6.Name = "toolStripMenuItem6";
            this.toolStripMenuItem6.Size = new System.Drawing.Size(130, 22);
            this.toolStripMenuItem6.Text = "上证可转债";
            // 
            // toolStripMenuItem7
            // 
            this.toolStripMenuItem7.Name = "toolStripMenuItem7";
            this.toolStripMenuItem7.Size = new System.Drawing.Size(130, 22);
            this.toolStripMenuItem7.Text = "上证国债";
            // 
            // toolStripMenuItem1
            // 
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            this.toolStripMenuItem1.Size = new System.Drawing.Size(130, 22);
            this.toolStripMenuItem1.Text = "上证企债";
            // 
            // toolStripSplitButton1
            // 
            this.toolStripSplitButton1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("toolStripSplitButton1.BackgroundImage")));
            this.toolStripSplitButton1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.toolStripSplitButton1.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripSplitButton1.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItem8,
            this.toolStripMenuItem9,
            this.toolStripMenuItem10,
            this.toolStripMenuItem11,
            this.toolStripMenuItem12,
            this.toolStripMenuItem13,
            this.toolStripMenuItem14,
            this.toolStripMenuItem15,
            this.toolStripMenuItem16,
            this.toolStripMenuItem17});
            this.toolStripSplitButton1.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripSplitButton1.Name = "toolStripSplitButton1";
            this.toolStripSplitButton1.Padding = new System.Windows.Forms.Padding(1);
            this.toolStripSplitButton1.Size = new System.Drawing.Size(65, 22);
            this.toolStripSplitButton1.Text = "深证A股";
            // 
            // toolStripMenuItem8
            // 
            this.toolStripMenuItem8.Name = "toolStripMenuItem8";
            this.toolStripMenuItem8.Size = new System.Drawing.Size(130, 22);
            this.toolStripMenuItem8.Text = "深证指数";
            // 
            // toolStripMenuItem9
            // 
            this.toolStripMenuItem9.Name = "toolStripMenuItem9";
            this.toolStripMenuItem9.Size = new System.Drawing.Size(130, 22);
            this.toolStripMenuItem9.Text = "深证A股";
            // 
            // toolStripMenuItem10
            // 
            this.toolStripMenuItem10.Name = "toolStripMenuItem10";
            this.toolStripMenuItem10.Size = new System.Drawing.Size(130, 22);
            this.toolStripMenuItem10.Text = "中小板";
            // 
            // toolStripMenuItem11
            // 
            this.toolStripMenuItem11.Name = "toolStripMenuItem11";
            this.toolStripMenuItem11.Size = new System.Drawing.Size(130, 22);
            this.toolStripMenuItem11.Text = "创业板";
            // 
            // toolStripMenuItem12
            // 
            this.toolStripMenuItem12.Name = "toolStripMenuItem12";
            this.toolStripMenuItem12.Size = new System.Drawing.Size(130, 22);
            this.toolStripMenuItem12.Text = "深证B股";
            // 
            // toolStripMenuItem13
            // 
            this.toolStripMenuItem13.Name = "toolStripMenuItem13";
            this.toolStripMenuItem13.Size = new System.Drawing.Size(130, 22);
            this.toolStripMenuItem13.Text = "深证基金";
            // 
            // toolStripMenuItem14
            // 
            this.toolStripMenuItem14.Name = "toolStripMenuItem14";
            this.toolStripMenuItem14.Size = new System.Drawing.Size(130, 22);
            this.toolStripMenuItem14.Text = "深证权证";
            // 
            // toolStripMenuItem15
            // 
            this.toolStripMenuItem15.Name = "toolStripMenuItem15";
            this.toolStripMenuItem15.Size = new System.Drawing.Size(130, 22);
            this.toolStripMenuItem15.Text = "深证可转债";
            // 
            // toolStripMenuItem16
            // 
            this.toolStripMenuItem16.Name = "toolStripMenuItem16";
            this.toolStripMenuItem16.Size = new System.Drawing.Size(130, 22);
            this.toolStripMenuItem16.Text = "深证国债";
            // 
            // toolStripMenuItem17
            // 
            this.toolStripMenuItem17.Name = "toolStripMenuItem17";
            this.toolStripMenuItem17.Size = new System.Drawing.Size(130, 22);
            this.toolStripMenuItem17.Text = "深证企债";
            // 
            // toolStripSplitButton2
            // 
            this.toolStripSplitButton2.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("toolStripSplitButton2.BackgroundImage")));
            this.toolStripSplitButton2.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.toolStripSplitButton2.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripSplitButton2.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItem38,
            this.toolStripMenuItem18,
            this.toolStripMenuItem19,
            this.toolStripMenuItem20,
            this.toolStripMenuItem21,
            this.toolStripMenuItem22,
            this.toolStripMenuItem23,
            this.toolStripMenuItem24,
            this.toolStripMenuItem25});
            this.toolStripSplitButton2.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripSplitButton2.Name = "toolStripSplitButton2";
            this.toolStripSplitButton2.Padding = new System.Windows.Forms.Padding(1);
            this.toolStripSplitButton2.Size = new System.Drawing.Size(71, 22);
            this.toolStripSplitButton2.Text = "股指期货";
            // 
            // toolStripMenuItem18
            // 
            this.toolStripMenuItem18.Name = "toolStripMenuItem18";
            this.toolStripMenuItem18.Size = new System.Drawing.Size(152, 22);
            this.toolStripMenuItem18.Text = "沪深指数";
            // 
            // toolStripMenuItem19
            // 
            this.toolStripMenuItem19.Name = "toolStripMenuItem19";
            this.toolStripMenuItem19.Size = new System.Drawing.Size(152, 22);
            this.toolStripMenuItem19.Text = "沪深A股";
            // 
            // toolStripMenuItem20
            // 
            this.toolStripMenuItem20.Name = "toolStripMenuItem20";
            this.toolStripMenuItem20.Size = new System.Drawing.Size(152, 22);
            this.toolStripMenuItem20.Text = "沪深B股";
            // 
            // toolStripMenuItem21
            // 
            this.toolStripMenuItem21.Name = "toolStripMenuItem21";
            this.toolStripMenuItem21.Size = new System.Drawing.Size(152, 22);
            this.toolStripMenuItem21.Text = "沪深基金";
            // 
            // toolStripMenuItem22
            // 
            this.toolStripMenuItem22.Name = "toolStripMenuItem22";
            this.toolStripMenuItem22.Size = new System.Drawing.Size(152, 22);
            this.toolStripMenuItem22.Text = "沪深权证";
            // 
            // toolStripMenuItem23
            // 
            this.toolStripMenuItem23.Name = "toolStripMenuItem23";
            this.toolStripMenuItem23.Size = new System.Drawing.Size(152, 22);
            this.toolStripMenuItem23.Text = "沪深可转债";
            // 
            // toolStripMenuItem24
            // 
            this.toolStripMenuItem24.Name = "toolStripMenuItem24";
            this.toolStripMenuItem24.Size = new System.Drawing.Size(152, 22);
            this.toolStripMenuItem24.Text = "沪深国债";
            // 
            // toolStripMenuItem25
            // 
            this.toolStripMenuItem25.Name = "toolStripMenuItem25";
            this.toolStripMenuItem25.Size = new System.Drawing.Size(152, 22);
            this.toolStripMenuItem25.Text = "沪深企债";
            // 
            // toolStripSplitButton4
            // 
            this.toolStripSplitButton4.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("toolStripSplitButton4.BackgroundImage")));
            this.toolStripSplitButton4.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.toolStripSplitButton4.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripSplitButton4.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItem36,
            this.toolStripMenuItem26,
            this.toolStripMenuItem27});
            this.toolStripSplitButton4.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripSplitButton4.Name = "toolStripSplitButton4";
            this.toolStripSplitButton4.Padding = new System.Windows.Forms.Padding(1);
            this.toolStripSplitButton4.Size = new System.Drawing.Size(47, 22);
            this.toolStripSplitButton4.Text = "指数";
            // 
            // toolStripMenuItem36
            // 
            this.toolStripMenuItem36.Name = "toolStripMenuItem36";
            this.toolStripMenuItem36.Size = new System.Drawing.Size(118, 22);
            this.toolStripMenuItem36.Text = "沪深指数";
            // 
            // toolStripMenuItem26
            // 
            this.toolStripMenuItem26.Name = "toolStripMenuItem26";
            this.toolStripMenuItem26.Size = new System.Drawing.Size(118, 22);
            this.toolStripMenuItem26.Text = "上证指数";
            // 
            // toolStripMenuItem27
            // 
            this.toolStripMenuItem27.Name = "toolStripMenuItem27";
            this.toolStripMenuItem27.Size = new System.Drawing.Size(118, 22);
            this.toolStripMenuItem27.Text = "深证指数";
            // 
            // toolStripSplitButton3
            // 
            this.toolStripSplitButton3.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("toolStripSplitButton3.BackgroundImage")));
            this.toolStripSplitButton3.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.toolStripSplitButton3.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripSplitButton3.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItem37,
            this.toolStripMenuItem28,
            this.toolStripMenuItem29});
            this.toolStripSplitButton3.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripSplitButton3.Name = "toolStripSplitButton3";
            this.toolStripSplitButton3.Padding = new System.Windows.Forms.Padding(1);
            this.toolStripSplitButton3.Size = new System.Drawing.Size(47, 22);
            this.toolStripSplitButton3.Text = "权证";
            // 
            // toolStripMenuItem37
            // 
            this.toolStripMenuItem37.Name = "toolStripMenuItem37";
            this.toolStripMenuItem37.Size = new System.Drawing.Size(118, 22);
            this.toolStripMenuItem37.Text = "沪深权证";
            // 
            // toolStripMenuItem28
            // 
            this.toolStripMenuItem28.Name = "toolStripMenuItem28";
            this.toolStripMenuItem28.Size = new System.Drawing.Size(118, 22);
            this.toolStripMenuItem28.Text = "上证权证";
            // 
            // toolStripMenuItem29
            // 
            this.toolStripMenuItem29.Name = "toolStripMenuItem29";
            this.toolStripMenuItem29.Size = new System.Drawing.Size(118, 22);
            this.toolStripMenuItem29.Text = "深证权证";
            // 
            // toolStripButton1
            // 
            this.toolStripButton1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("toolStripButton1.BackgroundImage")));
            this.toolStripButton1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.toolStripButton1.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripButton1.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton1.Name = "toolStripButton1";
            this.toolStripButton1.Padding = new System.Windows.Forms.Padding(1);
            this.toolStripButton1.Size = new System.Drawing.Size(35, 22);
            this.toolStripButton1.Text = "基金";
            // 
            // toolStripSplitButton5
            // 
            this.toolStripSplitButton5.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("toolStripSplitButton5.BackgroundImage")));
            this.toolStripSplitButton5.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.toolStripSplitButton5.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripSplitButton5.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItem30,
            this.toolStripMenuItem31,
            this.toolStripMenuItem32,
            this.toolStripMenuItem33,
            this.toolStripMenuItem34,
            this.toolStripMenuItem35});
            this.toolStripSplitButton5.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripSplitButton5.Name = "toolStripSplitButton5";
            this.toolStripSplitButton5.Padding = new System.Windows.Forms.Padding(1);
            this.toolStripSplitButton5.Size = new System.Drawing.Size(47, 22);
            this.toolStripSplitButton5.Text = "国债";
            // 
            // toolStripMenuItem30
            // 
            this.toolStripMenuItem30.Name = "toolStripMenuItem30";
            this.toolStripMenuItem30.Size = new System.Drawing.Size(130, 22);
            this.toolStripMenuItem30.Text = "上证可转债";
            // 
            // toolStripMenuItem31
            // 
            this.toolStripMenuItem31.Name = "toolStripMenuItem31";
            this.toolStripMenuItem31.Size = new System.Drawing.Size(130, 22);
            this.toolStripMenuItem31.Text = "上证国债";
            // 
            // toolStripMenuItem32
            // 
            this.toolStripMenuItem32.Name = "toolStripMenuItem32";
            this.toolStripMenuItem32.Size = new System.Drawing.Size(130, 22);
            this.toolStripMenuItem32.Text = "上证企债";
            // 
            // toolStripMenuItem33
            // 
            this.toolStripMenuItem33.Name = "toolStripMenuItem33";
            this.toolStripMenuItem33.Size = new System.Drawing.Size(130, 22);
            this.toolStripMenuItem33.Text = "深证可转债";
            // 
            // toolStripMenuItem34
            // 
            this.toolStripMenuItem34.Name = "toolStripMenuItem34";
            this.toolStripMenuItem34.Size = new System.Drawing.Size(130, 22);
            this.toolStripMenuItem34.Text = "深证国债";
            // 
            // toolStripMenuItem35
            // 
            this.toolStripMenuItem35.Name = "toolStripMenuItem35";
            this.toolStripMenuItem35.Size = new System.Drawing.Size(130, 22);
            this.toolStripMenuItem35.Text = "深证企债";
            // 
            // tssbPlate
            // 
            this.tssbPlate.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("tssbPlate.BackgroundImage")));
            this.tssbPlate.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.tssbPlate.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tssbPlate.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tssbPlate.Name = "tssbPlate";
            this.tssbPlate.Padding = new System.Windows.Forms.Padding(1);
            this.tssbPlate.Size = new System.Drawing.Size(71, 22);
            this.tssbPlate.Text = "热点板块";
            // 
            // tssbNewPlate
            // 
            this.tssbNewPlate.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("tssbNewPlate.BackgroundImage")));
            this.tssbNewPlate.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.tssbNewPlate.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tssbNewPlate.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tssbNewPlate.Name = "tssbNewPlate";
            this.tssbNewPlate.Padding = new System.Windows.Forms.Padding(1);
            this.tssbNewPlate.Size = new System.Drawing.Size(59, 22);
            this.tssbNewPlate.Text = "自选股";
            // 
            // toolStripMenuItem38
            // 
            this.toolStripMenuItem38.Name = "toolStripMenuItem38";
            this.toolStripMenuItem38.Size = new System.Drawing.Size(152, 22);
            this.toolStripMenuItem38.Text = "股指期货";
            // 
            // FNsView
            // 
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.ts);
            this.Controls.Add(this.pnlFNs);
            this.Name = "FNsView";
            this.Size = new System.Drawing.Size(580, 50);
            this.pnlFNs.ResumeLayout(false);
            this.ts.ResumeLayout(false);
            this.ts.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        /// <summary>
        /// Every control added to this panel must be a JButton, because InitFNs and the
        /// DocumentChanged handler cast each child to JButton.
        /// </summary>
        private System.Windows.Forms.Panel pnlFNs;
        /// <summary>
        /// Its items are walked in InitCategory to attach the handlers. Its renderer is replaced in
        /// OnLoad.
        /// </summary>
        private System.Windows.Forms.ToolStrip ts;
        private System.Windows.Forms.ToolStripSplitButton tssbSHA;
        private System.Windows.Forms.ToolStripMenuItem tsmiIndex;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem2;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem3;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem4;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem5;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem6;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem7;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem1;
        private System.Windows.Forms.ToolStripSplitButton toolStripSplitButton1;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem8;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem9;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem10;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem11;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem12;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem13;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem14;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem15;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem16;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem17;
        private System.Windows.Forms.ToolStripSplitButton toolStripSplitButton2;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem18;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem19;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem20;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem21;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem22;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem23;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem24;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem25;
        private System.Windows.Forms.ToolStripSplitButton toolStripSplitButton3;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem28;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem29;
        private System.Windows.Forms.ToolStripSplitButton toolStripSplitButton4;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem26;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem27;
        private System.Windows.Forms.ToolStripButton toolStripButton1;
        private System.Windows.Forms.ToolStripSplitButton toolStripSplitButton5;
        /// <summary>
        /// Its drop-down is built at run time. Indices 0 and 1 are reserved for the fixed item and
        /// the separator. Its Text and Tag hold the last sector chosen.
        /// </summary>
        private System.Windows.Forms.ToolStripSplitButton tssbPlate;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem30;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem31;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem32;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem33;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem34;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem35;
        /// <summary>
        /// Its drop-down is cleared and rebuilt from the group list on each Click.
        /// </summary>
        private System.Windows.Forms.ToolStripSplitButton tssbNewPlate;
        /// <summary>
        /// This button is 1 pixel wide with an empty Tag, and it is not docked like the others.
        /// </summary>
        private JButton jButton1;
        /// <summary>
        /// Hidden in the designer, but still wired and still checked by state changes.
        /// </summary>
        private JButton btnRT;
        /// <summary>
        /// Its Tag carries arguments after the name, so it is checked through the prefix rule.
        /// </summary>
        private JButton btnQuote;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem36;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem37;
        private JButton btnWebStock;
        private JButton btnF10;
        private JButton btnDetail;
        private JButton jButton3;
        private JButton jButton2;
        private JButton btnHome;
        private JButton btnRank;
        /// <summary>
        /// Its right edge is where OnLoad starts the gradient.
        /// </summary>
        private JButton btnStockInfo;
        private JButton btnWebNewsStock;
        private JButton btnStarGraph;
        /// <summary>
        /// The first item of the 股指期货 drop-down. Like the others, its text is looked up in
        /// Category.
        /// </summary>
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem38;
    }
}
