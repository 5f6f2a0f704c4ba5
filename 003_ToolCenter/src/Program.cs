using System;
using BRITEZA.IndexCenterCore.Common;
using BRITEZA.CoreManagement.CommonDataSource;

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
        static void Main()
        {
           
        }
    }
}
