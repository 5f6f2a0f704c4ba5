// Stand-in for the maker's indicator core (BRITEZA.IndexCenterCore): the tokenizer of the formula
// language, behind the NRefactory-style lexer interface the editor's completion helpers call.
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace BRITEZA.IndexCenterCore
{
    public enum SupportedLanguage { VBNet }

    public enum TokenType { EOF, Identifier, Number, Symbol, Unknown }

    public class Token
    {
        public TokenType kind;
        public string val;
        /// <summary>Line of the token, from 1.</summary>
        public int line;
    }

    public interface ILexer
    {
        Token CurrentToken { get; }
        Token LastToken { get; }
        Token NextToken();
        void StartPeek();
        Token Peek();
    }

    public static class ParserFactory
    {
        /// <summary>Every language reads the formula language: it is the only one here.</summary>
        public static ILexer CreateLexer(SupportedLanguage language, TextReader reader)
        {
            return new Lexer(reader.ReadToEnd());
        }
    }

    class Lexer : ILexer
    {
        static readonly string[] Symbols = { ":=", ">=", "<=", "<>", ":", ";", ",", "(", ")", "+", "-", "*", "/", ">", "<", "=" };

        readonly List<Token> tokens;
        int current = -1;
        int peek;

        public Lexer(string text)
        {
            tokens = Tokenize(text);
        }

        public Token CurrentToken { get { return current < 0 ? null : tokens[current]; } }

        public Token LastToken { get { return current < 1 ? null : tokens[current - 1]; } }

        public Token NextToken()
        {
            if (current < tokens.Count - 1)
            {
                current++;
            }
            return tokens[current];
        }

        public void StartPeek()
        {
            peek = current;
        }

        public Token Peek()
        {
            if (peek < tokens.Count - 1)
            {
                peek++;
            }
            return tokens[peek];
        }

        /// <summary>The tokens of text, ending with one EOF token.</summary>
        public static List<Token> Tokenize(string text)
        {
            List<Token> list = new List<Token>();
            int line = 1;
            int i = 0;
            while (i < text.Length)
            {
                char c = text[i];
                if (char.IsWhiteSpace(c))
                {
                    if (c == '\n')
                    {
                        line++;
                    }
                    i++;
                    continue;
                }
                int start = i;
                TokenType kind;
                if (char.IsLetter(c) || c == '_')
                {
                    while (i < text.Length && (char.IsLetterOrDigit(text[i]) || text[i] == '_'))
                    {
                        i++;
                    }
                    kind = TokenType.Identifier;
                }
                else if (char.IsDigit(c) || (c == '.' && i + 1 < text.Length && char.IsDigit(text[i + 1])))
                {
                    while (i < text.Length && char.IsDigit(text[i]))
                    {
                        i++;
                    }
                    if (i < text.Length && text[i] == '.')
                    {
                        i++;
                        while (i < text.Length && char.IsDigit(text[i]))
                        {
                            i++;
                        }
                    }
                    kind = TokenType.Number;
                }
                else
                {
                    kind = TokenType.Unknown;
                    i++;
                    foreach (string s in Symbols)
                    {
                        if (string.CompareOrdinal(text, start, s, 0, s.Length) == 0)
                        {
                            kind = TokenType.Symbol;
                            i = start + s.Length;
                            break;
                        }
                    }
                }
                list.Add(new Token { kind = kind, val = text.Substring(start, i - start), line = line });
            }
            list.Add(new Token { kind = TokenType.EOF, val = "", line = line });
            return list;
        }
    }
}
