/*
 * Event data carrying a stock list: the constructor keeps the given reference, and StockList
 * returns that same list.
 */
#region

using System;
using System.Collections.Generic;
using BRITEZA.IndexCenterCore.Common;

#endregion

namespace ToolCenter.StgyManageCenter
{
    public class BoardShowEventArgs : EventArgs
    {
        private IList<StockInfo> stockList;

        public BoardShowEventArgs(IList<StockInfo> list)
        {
            // The list is neither copied nor checked for null, so handlers see later changes to
            // it.
            this.stockList = list;
        }

        public IList<StockInfo> StockList
        {
            get { return stockList; }
        }
    }
}
