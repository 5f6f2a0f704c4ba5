/*
 * Checks whether a span of a document's text equals a given word, with or without case
 * sensitivity.
 */
using ToolCenter.IdxManageCenter.TextEditor.Document;

namespace ToolCenter.IdxManageCenter.TextEditor.Util
{
    public static class TextUtility
    {
        /// <summary>Whether the length characters of the document at offset are the word.</summary>
        public static bool RegionMatches(IDocument document, int offset, int length, string word)
        {
            // Always matches case-sensitively.
            return RegionMatches(document, true, offset, length, word);
        }

        public static bool RegionMatches(IDocument document, bool casesensitive, int offset, int length, string word)
        {
            // Fails before fetching text if the lengths differ or the span runs past the end, e.g.
            // offset 8 and length 5 in 10 characters.
            if (length != word.Length || offset + length > document.TextLength)
            {
                return false;
            }
            // Case is ignored exactly when casesensitive is false.
            return string.Compare(document.GetText(offset, length), word, !casesensitive) == 0;
        }
    }
}
