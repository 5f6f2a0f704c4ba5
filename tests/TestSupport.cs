using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using BRITEZA.CoreManagement;
using BRITEZA.Host;
using Xunit;

// Windows Forms keeps one message queue per thread; the tests share one UI at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Tests
{
    static class Ui
    {
        /// <summary>Pumps the message queue until the condition holds or the time runs out.</summary>
        public static bool PumpUntil(Func<bool> condition, int milliseconds = 5000)
        {
            DateTime end = DateTime.Now.AddMilliseconds(milliseconds);
            while (!condition())
            {
                if (DateTime.Now > end) return false;
                Application.DoEvents();
                Thread.Sleep(10);
            }
            return true;
        }

        public static T Find<T>(Control parent, string name) where T : Control
        {
            return (T)parent.Controls.Find(name, true).Single();
        }

        /// <summary>Clicks the host's toolbar item of type TItem; returns the one open form of type TForm.</summary>
        public static TForm ClickItem<TItem, TForm>(HostForm host) where TItem : ToolStripItem where TForm : Form
        {
            host.ToolStrip.Items.OfType<TItem>().Single().PerformClick();
            return Application.OpenForms.OfType<TForm>().Single();
        }

        /// <summary>The text of the host's selected document where no part shows it (a view of the terminal's own).</summary>
        public static string Shown(HostForm host)
        {
            return host.Documents.SelectedTab.Controls.OfType<Label>().Single().Text;
        }

        /// <summary>The strip's item of that text.</summary>
        public static ToolStripItem Item(ToolStrip strip, string text)
        {
            return strip.Items.Cast<ToolStripItem>().Single(i => i.Text == text);
        }

        /// <summary>Clicks a control the way a mouse click reaches its Click handlers.</summary>
        public static void Click(Control control)
        {
            typeof(Control).GetMethod("OnClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(control, new object[] { EventArgs.Empty });
        }

        /// <summary>Presses the key in the control as the keyboard does: the control takes the focus and raises PreviewKeyDown.</summary>
        public static void Press(Control control, Keys key)
        {
            control.Focus();
            typeof(Control).GetMethod("OnPreviewKeyDown", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(control, new object[] { new PreviewKeyDownEventArgs(key) });
        }

        /// <summary>Runs the action once on the first visible open form of type T (a modal dialog's loop is idle).</summary>
        public static void WhenShown<T>(Action<T> action, Func<T, bool> which = null) where T : Form
        {
            EventHandler idle = null;
            idle = delegate
            {
                T form = Application.OpenForms.OfType<T>().FirstOrDefault(f => f.Visible && (which == null || which(f)));
                if (form != null)
                {
                    Application.Idle -= idle;
                    action(form);
                }
            };
            Application.Idle += idle;
        }

        /// <summary>The text of a message box, null for another form: Mono's MessageBox is a private
        /// Form type keeping its text in msgbox_text.</summary>
        public static string MessageText(Form form)
        {
            return (string)form.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance)?.GetValue(form);
        }

        static bool IsMessageBox(Form form)
        {
            return form.GetType().Name == "MessageBoxForm";
        }

        /// <summary>Answers the next message box with the result; returns a function giving its text.</summary>
        public static Func<string> AnswerMessage(DialogResult answer)
        {
            string text = null;
            WhenShown<Form>(box =>
            {
                text = MessageText(box);
                box.DialogResult = answer;
            }, IsMessageBox);
            return () => text;
        }

        /// <summary>Runs the action answering every message box it shows with the result; returns their texts.</summary>
        public static List<string> Messages(Action action, DialogResult answer = DialogResult.OK)
        {
            List<string> texts = new List<string>();
            EventHandler idle = delegate
            {
                foreach (Form box in Application.OpenForms.Cast<Form>().Where(IsMessageBox).ToList())
                {
                    texts.Add(MessageText(box));
                    box.DialogResult = answer;
                }
            };
            Application.Idle += idle;
            try
            {
                action();
            }
            finally
            {
                Application.Idle -= idle;
            }
            return texts;
        }

        /// <summary>The texts of the node's children.</summary>
        public static string[] Listed(TreeNode node)
        {
            return node.Nodes.Cast<TreeNode>().Select(n => n.Text).ToArray();
        }

        /// <summary>The node of that text among the children of the tree's top nodes.</summary>
        public static TreeNode Node(TreeView tree, string text)
        {
            return tree.Nodes.Cast<TreeNode>().SelectMany(n => n.Nodes.Cast<TreeNode>()).Single(n => n.Text == text);
        }

        /// <summary>Raises the tree's NodeMouseClick (one click) or NodeMouseDoubleClick (two) as the mouse does.</summary>
        public static void ClickNode(TreeView tree, TreeNode node, int clicks = 1)
        {
            typeof(TreeView).GetMethod(clicks == 2 ? "OnNodeMouseDoubleClick" : "OnNodeMouseClick", BindingFlags.NonPublic | BindingFlags.Instance)
                .Invoke(tree, new object[] { new TreeNodeMouseClickEventArgs(node, MouseButtons.Left, clicks, 0, 0) });
        }

        /// <summary>The value of the owner's private field.</summary>
        public static T Private<T>(object owner, string name)
        {
            return (T)owner.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(owner);
        }

        /// <summary>Writes an executable shell script at path that appends its arguments to the file record.</summary>
        public static void FakeProgram(string path, string record)
        {
            File.WriteAllText(path, "#!/bin/sh\necho \"$@\" >> " + record + "\n");
            Process.Start("chmod", "+x " + path).WaitForExit();
        }

        /// <summary>What a fake program wrote to the file record, trimmed, once it has; null when it
        /// wrote nothing in the time.</summary>
        public static string Recorded(string record, int milliseconds = 5000)
        {
            return PumpUntil(() => File.Exists(record) && File.ReadAllText(record) != string.Empty, milliseconds) ? File.ReadAllText(record).Trim() : null;
        }

        /// <summary>The sample stocks of data/ beside the tests, as SH600000, each with its bars
        /// (open, high, low, close, volume), read from the CSV files.</summary>
        public static IEnumerable<KeyValuePair<string, float[][]>> SampleQuotes()
        {
            string data = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "data");
            foreach (string row in File.ReadAllLines(Path.Combine(data, "stocks.csv")).Skip(1))
            {
                string[] stock = row.Split(',');
                yield return new KeyValuePair<string, float[][]>(stock[0] + stock[1], File.ReadAllLines(Path.Combine(data, "quotes", stock[0] + stock[1] + ".csv")).Skip(1)
                    .Select(l => l.Split(',').Skip(1).Select(v => float.Parse(v, CultureInfo.InvariantCulture)).ToArray()).ToArray());
            }
        }
    }

    /// <summary>A test class whose tests each start from a fresh store in a folder of its own, seeded from data/.</summary>
    public abstract class StoreTest : IDisposable
    {
        protected readonly string folder;

        protected StoreTest(string name)
        {
            folder = Path.Combine(Path.GetTempPath(), name + "-" + Guid.NewGuid().ToString("N"));
            IManagementFactory.DataFolder = folder;
        }

        protected static SimpleIndexManager Indexes
        {
            get { return IManagementFactory.GetInstance().GetSimpleIndexManager(); }
        }

        protected static IStrategyManager Strategies
        {
            get { return IManagementFactory.GetInstance().GetStrategyManager(); }
        }

        public virtual void Dispose()
        {
            IManagementFactory.DataFolder = null;
            if (Directory.Exists(folder))
                Directory.Delete(folder, true);
        }
    }
}
