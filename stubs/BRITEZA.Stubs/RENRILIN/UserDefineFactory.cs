// Stand-in for the host framework's user boards (BRITEZA.RENRILIN.Client.Common.UserDefineFactory):
// the user's own stock boards, kept in UserData/UserDefine.xml beside the program.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml;
using BRITEZA.RENRILIN.Entity;

namespace BRITEZA.RENRILIN.Client.Common
{
    public class UserDefineFactory
    {
        static UserDefineFactory instance;
        readonly string file = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "UserData", "UserDefine.xml");
        readonly XmlDocument document = new XmlDocument();

        UserDefineFactory()
        {
            if (File.Exists(file))
                document.Load(file);
            else
                document.AppendChild(document.CreateElement("Plates"));
        }

        public static UserDefineFactory GetInstance()
        {
            return instance ?? (instance = new UserDefineFactory());
        }

        IEnumerable<XmlElement> Plates
        {
            get { return document.DocumentElement.ChildNodes.OfType<XmlElement>(); }
        }

        XmlElement Plate(string name)
        {
            return Plates.FirstOrDefault(p => p.GetAttribute("Name") == name);
        }

        public IList<string> StockGroupNameList
        {
            get { return Plates.Select(p => p.GetAttribute("Name")).ToList(); }
        }

        public int GetStockGroupId(string name)
        {
            return int.Parse(Plate(name).GetAttribute("Id"));
        }

        /// <summary>Asks for the name of a new board and adds it; names are unique.</summary>
        public void CreateNewPlate()
        {
            var name = new TextBox { Dock = DockStyle.Top, Text = "自定义板块" + (Plates.Count() + 1) };
            if (Dialog("新建自定义板块", name, new Button { Text = "确定", DialogResult = DialogResult.OK }) != DialogResult.OK)
                return;
            if (name.Text.Trim() == string.Empty || Plate(name.Text.Trim()) != null)
            {
                MessageBox.Show("板块名称为空或已存在。", "新建自定义板块");
                return;
            }
            XmlElement plate = document.CreateElement("Plate");
            plate.SetAttribute("Id", (Plates.Select(p => int.Parse(p.GetAttribute("Id"))).DefaultIfEmpty(0).Max() + 1).ToString());
            plate.SetAttribute("Name", name.Text.Trim());
            document.DocumentElement.AppendChild(plate);
            Save();
        }

        /// <summary>Manages the boards: deletes the chosen one, or adds the stock to it when a stock is given.</summary>
        public void InsertToPlate(StockCode code)
        {
            var list = new ListBox { Dock = DockStyle.Fill };
            list.Items.AddRange(StockGroupNameList.ToArray());
            var add = new Button { Text = "加入", Enabled = code.StockId != null };
            var delete = new Button { Text = "删除" };
            add.Click += (sender, e) =>
            {
                if (list.SelectedItem == null) return;
                XmlElement stock = document.CreateElement("Stock");
                stock.SetAttribute("Market", code.Exchange.ToString());
                stock.SetAttribute("Code", code.StockId);
                Plate((string)list.SelectedItem).AppendChild(stock);
                Save();
            };
            delete.Click += (sender, e) =>
            {
                if (list.SelectedItem == null) return;
                document.DocumentElement.RemoveChild(Plate((string)list.SelectedItem));
                list.Items.Remove(list.SelectedItem);
                Save();
            };
            Dialog("管理自定义板块", list, add, delete, new Button { Text = "关闭", DialogResult = DialogResult.Cancel });
        }

        void Save()
        {
            Directory.CreateDirectory(Path.GetDirectoryName(file));
            document.Save(file);
        }

        static DialogResult Dialog(string title, Control content, params Button[] buttons)
        {
            using (var form = new Form { Text = title, Size = new Size(300, content is ListBox ? 300 : 120), StartPosition = FormStartPosition.CenterParent, FormBorderStyle = FormBorderStyle.FixedDialog, MinimizeBox = false, MaximizeBox = false })
            {
                var bar = new FlowLayoutPanel { Dock = DockStyle.Bottom, Height = 34 };
                bar.Controls.AddRange(buttons);
                form.Controls.Add(content);
                form.Controls.Add(bar);
                form.AcceptButton = buttons[0];
                return form.ShowDialog();
            }
        }
    }
}
