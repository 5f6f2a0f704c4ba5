using System;

namespace ToolCenter.IdxManageCenter.TextEditor.Document
{
    // The types that the folding, syntax-mode and line-event declarations beside them name.
    // The formula editor folds nothing, loads no mode files and tracks no line events.

    public class FoldMarker
    {
    }

    public class SyntaxMode
    {
    }

    public class LineLengthEventArgs : EventArgs
    {
    }

    public class LineManagerEventArgs : EventArgs
    {
    }
}
