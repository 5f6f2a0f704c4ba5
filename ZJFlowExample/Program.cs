/*
 * Reads eight whole numbers from the command line into a ZJFlowItem and shows it in one window as
 * a pie, a bar graph and a word detail. Main rejects a wrong argument count or any non-integer
 * with a usage line and exit code 1; otherwise it runs the form until it closes and returns 0.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using BRITEZA.RENRILIN.AddIns;

namespace ZJFlowExample
{
    /// <summary>
    /// Shows the pie, the bar graph and the table for one item given as eight numbers:
    /// Btdds Bdds Bzds Bxds Stdds Sdds Szds Sxds.
    /// </summary>
    static class Program
    {
        [STAThread]
        static int Main(string[] args)
        {
            long[] n = new long[8];
            bool valid = args.Length == 8;
            // The loop stops at the first argument that fails to parse, because valid gates its
            // condition.
            for (int i = 0; valid && i < 8; i++)
            {
                valid = long.TryParse(args[i], out n[i]);
            }
            if (!valid)
            {
                Console.Error.WriteLine("usage: ZJFlowExample Btdds Bdds Bzds Bxds Stdds Sdds Szds Sxds");
                return 1;
            }
            ZJFlowItem item = new ZJFlowItem
            {
                Btdds = n[0], Bdds = n[1], Bzds = n[2], Bxds = n[3],
                Stdds = n[4], Sdds = n[5], Szds = n[6], Sxds = n[7]
            };
            Application.Run(CreateForm(item));
            return 0;
        }

        public static Form CreateForm(ZJFlowItem item)
        {
            Form form = new Form();
            form.Text = "资金流向";
            form.AutoSize = true;
            FlowLayoutPanel panel = new FlowLayoutPanel { AutoSize = true, BackColor = Color.Black };
            panel.Controls.Add(new PieGragh { Item = item });
            // Only the bar graph gets a fixed size; the other two keep their own, and the
            // auto-sizing panel and form grow to fit all three.
            panel.Controls.Add(new ZXGragh { Size = new Size(250, 238), Item = item });
            panel.Controls.Add(new WordDetail { Item = item });
            form.Controls.Add(panel);
            return form;
        }
    }
}
