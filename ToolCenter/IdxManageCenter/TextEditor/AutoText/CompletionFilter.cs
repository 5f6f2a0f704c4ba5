using System;
using System.Collections.Generic;
using ToolCenter.IdxManageCenter.TextEditor.Gui.CompletionWindow;

namespace ToolCenter.IdxManageCenter.TextEditor.AutoText
{
    internal static class CompletionFilter
    {
        /// <summary>The entries whose text begins with word (any case), sorted by text.</summary>
        public static List<ICompletionData> StartingWith(IEnumerable<ICompletionData> data, string word)
        {
            List<ICompletionData> result = new List<ICompletionData>();
            foreach (ICompletionData item in data)
            {
                if (item.Text.StartsWith(word, StringComparison.OrdinalIgnoreCase)) result.Add(item);
            }
            result.Sort(delegate(ICompletionData a, ICompletionData b) { return string.CompareOrdinal(a.Text, b.Text); });
            return result;
        }
    }
}
