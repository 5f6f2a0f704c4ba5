using System;
using System.Collections.Generic;
using ToolCenter.IdxManageCenter.TextEditor.Undo;

namespace ToolCenter.IdxManageCenter.TextEditor.Document
{
    /// <summary>
    /// 编辑器的文本: 按偏移量读写, 按行取段, 每次修改记入撤销栈并发出 DocumentChanged。
    /// </summary>
    public interface IDocument
    {
        event DocumentEventHandler DocumentChanged;

        event EventHandler HighlightingStrategyChanged;

        DefaultHighlightingStrategy HighlightingStrategy { get; set; }

        UndoStack UndoStack { get; }

        BookmarkManager BookmarkManager { get; }

        /// <summary>Changes made while the editor is in BeginUpdate, waiting to be highlighted.</summary>
        List<DocumentEventArgs> UpdateQueue { get; }

        /// <summary>The whole text; setting it replaces the text and clears the undo stack.</summary>
        string TextContent { get; set; }

        int TextLength { get; }

        char GetCharAt(int offset);

        string GetText(int offset, int length);

        string GetText(ISegment segment);

        /// <summary>Line number (from 0) of the line holding offset.</summary>
        int GetLineNumberForOffset(int offset);

        /// <summary>The line's text, without its line break.</summary>
        LineSegment GetLineSegment(int lineNumber);

        void Insert(int offset, string text);

        void Remove(int offset, int length);

        /// <summary>Replaces length characters at offset by text, as one undo step.</summary>
        void Replace(int offset, int length, string text);
    }

    public delegate void DocumentEventHandler(object sender, DocumentEventArgs e);

    /// <summary>Length characters at Offset were replaced by Text.</summary>
    public class DocumentEventArgs : EventArgs
    {
        public DocumentEventArgs(IDocument document, int offset, int length, string text)
        {
            Document = document;
            Offset = offset;
            Length = length;
            Text = text;
        }

        public IDocument Document { get; private set; }

        public int Offset { get; private set; }

        public int Length { get; private set; }

        public string Text { get; private set; }
    }
}
