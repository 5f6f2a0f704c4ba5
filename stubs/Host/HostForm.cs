// Stand-in for the trading-terminal host's main window: a toolbar of add-in items, a tab control of
// documents and a status bar. It loads the add-in assemblies from its own folder and serves them as
// their IAddInContainer.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using BRITEZA.CoreManagement.CommonDataSource;
using BRITEZA.RENRILIN.AddIn;
using BRITEZA.RENRILIN.AddIn.DLL;
using BRITEZA.RENRILIN.AddIn.WinForms;
using BRITEZA.RENRILIN.Client.Common;
using BRITEZA.RENRILIN.Entity;
using BRITEZA.RENRILIN.Remoting;
using Quote = BRITEZA.IndexCenterCore.Common;

namespace BRITEZA.Host
{
    public class HostForm : Form, IAddInContainer
    {
        /// <summary>The add-in assemblies the host loads from its folder.</summary>
        public static readonly string[] AddInFiles = { "BRITEZA.RENRILIN.AddIns.dll", "BRITEZA.RENRILIN.AddIns.Debug.dll", "ToolCenter.exe" };

        readonly AddInJoiner joiner = new AddInJoiner();
        readonly AddInController controller;
        readonly HostRemoting remoting = new HostRemoting();
        readonly Style style = new Style();
        readonly List<Type> parts;
        readonly ToolStripStatusLabel status = new ToolStripStatusLabel();
        string typed = string.Empty;

        public ToolStrip ToolStrip { get; private set; }
        public TabControl Documents { get; private set; }
        public StatusStrip StatusStrip { get; private set; }

        /// <summary>The identity the add-ins see: always the trial account, unless a test sets another.</summary>
        public IRemoting Remoting { get { return remoting; } }

        public event EventHandler<DataEventArgs<string>> DocumentChanged;

        /// <summary>The stock whose code was typed, as the terminal's keyboard wizard publishes it.</summary>
        [LinkageEventPublication("设置证券代码")]
        public event EventHandler<DataEventArgs<StockCode>> StockSet;

        public HostForm()
        {
            Text = "BRITEZA";
            Width = 1024;
            Height = 700;
            Documents = new TabControl { Dock = DockStyle.Fill };
            ToolStrip = new ToolStrip { Dock = DockStyle.Top, RenderMode = ToolStripRenderMode.System };
            StatusStrip = new StatusStrip { RenderMode = ToolStripRenderMode.System };
            StatusStrip.Items.Add(status);
            Controls.Add(Documents);
            Controls.Add(ToolStrip);
            Controls.Add(StatusStrip);
            Documents.SelectedIndexChanged += (sender, e) => AnnounceActiveDocument();

            controller = new HostController(joiner, text => status.Text = text);
            joiner.AddService(typeof(IAddInContainer), this);
            joiner.AddService(typeof(IRemoting), remoting);
            joiner.AddService(typeof(IBusiness), new HostBusiness(remoting));
            joiner.AddService(typeof(AddInController), controller);
            joiner.AddService(typeof(Style), style);
            joiner.Join(this);

            List<Type> types = AddInAssemblies.TypesOf(AppDomain.CurrentDomain.BaseDirectory, AddInFiles).Where(t => !t.IsAbstract).ToList();
            parts = types.Where(t => typeof(Control).IsAssignableFrom(t) && t.IsDefined(typeof(AddInPartAttribute), false)).ToList();
            foreach (Type type in types.Where(t => typeof(ToolStripItem).IsAssignableFrom(t) && t.IsDefined(typeof(AddInToolStripItemAttribute), false)))
                CreateToolStripItem(type);
            // The terminal lays its parts out itself; here each one opens from this list: a part of
            // category Tools docks above the documents, any other as a document.
            var documents = new ToolStripDropDownButton("文档");
            foreach (string name in parts.Select(t => t.GetCustomAttribute<AddInPartAttribute>().Name))
                documents.DropDownItems.Add(name, null, (sender, e) => LoadDocument(name));
            ToolStrip.Items.Add(documents);

            style.LoadFromXML(StyleConfig.GetStyle(StyleConfig.GetCurrentStyleName()));
            Refresh();
        }

        /// <summary>One instance of an [AddInToolStripItem] class; an item without text shows its add-in name.</summary>
        void CreateToolStripItem(Type type)
        {
            var item = (ToolStripItem)Activator.CreateInstance(type);
            joiner.Join(item);
            if (string.IsNullOrEmpty(item.Text))
                item.Text = type.GetCustomAttribute<AddInToolStripItemAttribute>().Name;
            ToolStrip.Items.Add(item);
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            LoadDocument(VersionUtility.GetObject<string>("HomePage"));
        }

        /// <summary>
        /// Opens the document "Name arguments": the [AddInPart] of that name, or for a name no part
        /// carries (the terminal's own views) a tab that shows the document. An open one is selected.
        /// A part of category Tools docks once above the document tabs, as the terminal docks it.
        /// </summary>
        public void LoadDocument(string document)
        {
            if (string.IsNullOrEmpty(document))
                return;
            string name = document.Split(' ')[0];
            Type part = parts.FirstOrDefault(t => t.GetCustomAttribute<AddInPartAttribute>().Name == name);
            if (part != null && part.GetCustomAttribute<AddInPartAttribute>().Category == "Tools")
            {
                if (!Controls.ContainsKey(name))
                {
                    AddInPanel panel = Open(part, name);
                    panel.Dock = DockStyle.Top;
                    Controls.Add(panel);
                    // Docked after the toolbar, before the document tabs fill the rest.
                    Controls.SetChildIndex(panel, Controls.GetChildIndex(Documents) + 1);
                }
                return;
            }
            TabPage page = Documents.TabPages.Cast<TabPage>().FirstOrDefault(p => p.Name == name);
            if (page == null)
            {
                page = new TabPage(name) { Name = name };
                if (part != null)
                    page.Controls.Add(Open(part, name));
                else
                    page.Controls.Add(new Label { Dock = DockStyle.Fill, TextAlign = ContentAlignment.MiddleCenter, Font = new Font(Font.FontFamily, 14) });
                Documents.TabPages.Add(page);
            }
            if (page.Controls[0] is Label)
                page.Controls[0].Text = document;
            Documents.SelectedTab = page;
            AnnounceActiveDocument();
        }

        /// <summary>The part joined in its panel of that name, kept by the controller's work item; it keeps its own height.</summary>
        AddInPanel Open(Type part, string name)
        {
            var control = (Control)Activator.CreateInstance(part);
            joiner.Join(control);
            int height = control.Height;
            var panel = new AddInPanel(control) { Name = name, Height = height };
            controller.WorkItem.Items[name] = panel;
            return panel;
        }

        public string ActiveDocumentName
        {
            get { return Documents.SelectedTab != null ? Documents.SelectedTab.Name : string.Empty; }
        }

        void AnnounceActiveDocument()
        {
            // Not deduplicated: a part that loads a document while its own tab is being selected
            // changes the active document before that selection is announced.
            if (DocumentChanged != null)
                DocumentChanged(this, new DataEventArgs<string>(ActiveDocumentName));
        }

        /// <summary>
        /// A key an add-in did not use is shown. As the terminal's keyboard wizard, the last digits
        /// typed that make up the code of a sample stock set that stock.
        /// </summary>
        public void AnswerKey(int keyValue)
        {
            status.Text = "按键：" + (Keys)keyValue;
            typed = char.IsDigit((char)keyValue) ? typed + (char)keyValue : string.Empty;
            Quote.StockInfo stock = DataSource.GetStocks(null).FirstOrDefault(s => typed.EndsWith(s.StockCode));
            if (stock == null)
                return;
            typed = string.Empty;
            var code = new StockCode(stock.MarketType == Quote.MarketType.SZ ? ExchangeType.SZ : ExchangeType.SH, stock.StockCode);
            status.Text = "设置证券代码：" + code.Exchange + code.StockId + " " + DataSource.GetStockNameByStockCode(stock);
            if (StockSet != null)
                StockSet(this, new DataEventArgs<StockCode>(code));
        }

        /// <summary>Re-applies the style's colours to the toolbar and the status bar, then repaints.</summary>
        public override void Refresh()
        {
            ToolStrip.BackColor = StatusStrip.BackColor = style.BackColor;
            ToolStrip.ForeColor = StatusStrip.ForeColor = style.ForeColor;
            base.Refresh();
        }
    }
}
