using System;
using BRITEZA.IndexCenterCore.Common;

namespace ToolCenter.IdxManageCenter
{
    /// <summary>
    /// Tells the manager which indicator an editor saved, with its kind.
    /// </summary>
    public delegate void CallBackFun(IndexType type, string name);

    /// <summary>
    /// The name of the indicator an editor control saved.
    /// </summary>
    public class SaveIndexEventArgs : EventArgs
    {
        public string IndexName { get; set; }
    }
}
