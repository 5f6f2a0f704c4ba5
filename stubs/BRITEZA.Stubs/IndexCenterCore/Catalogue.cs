// Stand-in for the maker's indicator core (BRITEZA.IndexCenterCore): the function catalogue of the
// formula language and its word separators, shared by the formula engine and the editor.
namespace BRITEZA.IndexCenterCore
{
    /// <summary>One function of the formula language: FunctionNames[0] is its name, the rest aliases.</summary>
    public class FUNC_DEF
    {
        public FUNC_DEF(int argumentCount, params string[] functionNames)
        {
            ArgumentCount = argumentCount;
            FunctionNames = functionNames;
        }

        public string[] FunctionNames { get; private set; }

        public int ArgumentCount { get; private set; }
    }

    public static class CommonDefinition
    {
        public static readonly FUNC_DEF[] FunctionsDefintion =
        {
            new FUNC_DEF(2, "MA"),
            new FUNC_DEF(2, "EMA", "EXPMA"),
            new FUNC_DEF(2, "REF"),
            new FUNC_DEF(2, "HHV"),
            new FUNC_DEF(2, "LLV"),
            new FUNC_DEF(2, "SUM"),
            new FUNC_DEF(2, "COUNT"),
            new FUNC_DEF(2, "CROSS"),
            new FUNC_DEF(1, "ABS"),
            new FUNC_DEF(2, "MAX"),
            new FUNC_DEF(2, "MIN"),
            new FUNC_DEF(3, "IF", "IFF"),
        };

        /// <summary>The function named name or one of its aliases (any case); null when none.</summary>
        public static FUNC_DEF Find(string name)
        {
            foreach (FUNC_DEF f in FunctionsDefintion)
            {
                foreach (string n in f.FunctionNames)
                {
                    if (string.Equals(n, name, System.StringComparison.OrdinalIgnoreCase))
                    {
                        return f;
                    }
                }
            }
            return null;
        }
    }

    public static class Util
    {
        /// <summary>Characters that end a word of formula text: blanks, operators and punctuation.</summary>
        public static readonly char[] Seperators =
        {
            ' ', '\t', '\r', '\n', '(', ')', ',', ';', ':', '=', '+', '-', '*', '/', '>', '<'
        };
    }
}
