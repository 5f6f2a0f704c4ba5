using System;
using System.Collections.Generic;
using ToolCenter.IdxManageCenter.TextEditor.Undo;

namespace ToolCenter.IdxManageCenter.TextEditor.Document
{
    public class DefaultDocument : IDocument
    {
        string text = "";
        DefaultHighlightingStrategy highlightingStrategy = HighlightingStrategyFactory.CreateHighlightingStrategy(null);
        readonly UndoStack undoStack = new UndoStack();
        readonly BookmarkManager bookmarkManager = new BookmarkManager();
        readonly List<DocumentEventArgs> updateQueue = new List<DocumentEventArgs>();

        public event DocumentEventHandler DocumentChanged;

        public event EventHandler HighlightingStrategyChanged;

        public DefaultHighlightingStrategy HighlightingStrategy
        {
            get { return highlightingStrategy; }
            set
            {
                highlightingStrategy = value;
                if (HighlightingStrategyChanged != null) HighlightingStrategyChanged(this, EventArgs.Empty);
            }
        }

        public UndoStack UndoStack
        {
            get { return undoStack; }
        }

        public BookmarkManager BookmarkManager
        {
            get { return bookmarkManager; }
        }

        public List<DocumentEventArgs> UpdateQueue
        {
            get { return updateQueue; }
        }

        public string TextContent
        {
            get { return text; }
            set
            {
                int oldLength = text.Length;
                text = value ?? "";
                undoStack.ClearAll();
                OnDocumentChanged(new DocumentEventArgs(this, 0, oldLength, text));
            }
        }

        public int TextLength
        {
            get { return text.Length; }
        }

        public char GetCharAt(int offset)
        {
            return text[offset];
        }

        public string GetText(int offset, int length)
        {
            return text.Substring(offset, length);
        }

        public string GetText(ISegment segment)
        {
            return GetText(segment.Offset, segment.Length);
        }

        public int GetLineNumberForOffset(int offset)
        {
            int line = 0;
            for (int i = text.IndexOf('\n'); i >= 0 && i < offset; i = text.IndexOf('\n', i + 1))
            {
                line++;
            }
            return line;
        }

        public LineSegment GetLineSegment(int lineNumber)
        {
            int start = 0;
            for (int i = 0; i < lineNumber; i++)
            {
                start = text.IndexOf('\n', start) + 1;
            }
            int end = text.IndexOf('\n', start);
            if (end < 0) end = text.Length;
            if (end > start && text[end - 1] == '\r') end--;
            return new LineSegment(start, end - start);
        }

        public void Insert(int offset, string text)
        {
            Replace(offset, 0, text);
        }

        public void Remove(int offset, int length)
        {
            Replace(offset, length, "");
        }

        public void Replace(int offset, int length, string text)
        {
            List<IUndoableOperation> step = new List<IUndoableOperation>();
            if (length > 0) step.Add(new UndoableDelete(this, offset, GetText(offset, length)));
            if (text.Length > 0) step.Add(new UndoableInsert(this, offset, text));
            if (step.Count == 0) return;
            undoStack.Push(step.ToArray());
            this.text = this.text.Remove(offset, length).Insert(offset, text);
            OnDocumentChanged(new DocumentEventArgs(this, offset, length, text));
        }

        void OnDocumentChanged(DocumentEventArgs e)
        {
            if (DocumentChanged != null) DocumentChanged(this, e);
        }
    }

    /// <summary>A line of the document: its start offset and its length without the line break.</summary>
    public class LineSegment : ISegment
    {
        public LineSegment(int offset, int length)
        {
            Offset = offset;
            Length = length;
        }

        public int Offset { get; set; }

        public int Length { get; set; }
    }

    /// <summary>The bookmarked line numbers of a document.</summary>
    public class BookmarkManager : List<int>
    {
    }
}
