using System;
using System.Windows.Forms;
using BRITEZA.IndexCenterCore.Common;
using BRITEZA.CoreManagement.CommonDataSource;
using ToolCenter.IdxManageCenter;
using ToolCenter.StgyManageCenter;

namespace ToolCenter
{
    /// <summary>
    /// Main carries STAThread, which Windows Forms requires on its UI thread.
    /// </summary>
    static class Program
    {
        /// <summary>
        /// 应用程序的主入口点。
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            Application.EnableVisualStyles();
            Application.Run(CreateForm(args));
        }

        /// <summary>
        /// The centre the argument names: "stgy" the screening centre, else the indicator platform.
        /// </summary>
        internal static Form CreateForm(string[] args)
        {
            Form form = args.Length > 0 && args[0] == "stgy" ? (Form)new StgyToolCenterForm() : new IdxToolCenterForm();
            form.ShowInTaskbar = true;
            return form;
        }
    }
}
