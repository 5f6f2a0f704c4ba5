namespace ToolCenter.IdxManageCenter.TextEditor.Document
{
    public static class TextUtilities
    {
        /// <summary>Letters, digits and '_' make up the words of formula text.</summary>
        public static bool IsLetterDigitOrUnderscore(char c)
        {
            return char.IsLetterOrDigit(c) || c == '_';
        }

        /// <summary>The start of the word that ends at offset (offset itself when none does).</summary>
        public static int FindPrevWordStart(IDocument document, int offset)
        {
            while (offset > 0 && IsLetterDigitOrUnderscore(document.GetCharAt(offset - 1)))
            {
                offset--;
            }
            return offset;
        }
    }
}
