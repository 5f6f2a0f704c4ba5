using System.Drawing;
using ToolCenter.IdxManageCenter.TextEditor.Util;
using BRITEZA.IndexCenterCore;

namespace ToolCenter.IdxManageCenter.TextEditor.Document
{
    /// <summary>Colours the key words of a language; other words keep the text colour.</summary>
    public class DefaultHighlightingStrategy
    {
        readonly LookupTable keyWords = new LookupTable(false);

        public DefaultHighlightingStrategy(string name)
        {
            Name = name;
        }

        public string Name { get; private set; }

        public void AddKeyWord(string word, Color color)
        {
            keyWords[word] = color;
        }

        /// <summary>The colour of the word at offset (in the line) of length, or Color.Empty.</summary>
        public Color GetColor(IDocument document, LineSegment line, int offset, int length)
        {
            object color = keyWords[document, line, offset, length];
            return color == null ? Color.Empty : (Color)color;
        }
    }

    public static class HighlightingStrategyFactory
    {
        /// <summary>"BRITEZAScript" colours the formula functions and their aliases; any other name gives the plain default.</summary>
        public static DefaultHighlightingStrategy CreateHighlightingStrategy(string name)
        {
            if (name != "BRITEZAScript")
            {
                return new DefaultHighlightingStrategy("Default");
            }
            DefaultHighlightingStrategy strategy = new DefaultHighlightingStrategy(name);
            foreach (FUNC_DEF function in CommonDefinition.FunctionsDefintion)
            {
                foreach (string functionName in function.FunctionNames)
                {
                    strategy.AddKeyWord(functionName, Color.Blue);
                }
            }
            return strategy;
        }
    }
}
