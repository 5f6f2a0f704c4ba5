// Stand-in for the maker's formula engine (BRITEZA.IndexCenterCore): one parser of the indicator
// language serves the check (ComplieIndex) and the evaluation of output lines over a stock's bars.
using System;
using System.Collections.Generic;
using System.Globalization;

namespace BRITEZA.IndexCenterCore
{
    /// <summary>Bars of one stock, oldest first; dates are longs yyyyMMddHHmm.</summary>
    public class BarSeries
    {
        public long[] Dates;
        public float[] Open, High, Low, Close, Volume;
    }

    /// <summary>A stored indicator the formula may name: its text and parameter values.</summary>
    public class FormulaSource
    {
        public string Text;
        public IDictionary<string, float> Parameters;
    }

    /// <summary>The stored indicator of that name; null when there is none.</summary>
    public delegate FormulaSource FormulaResolver(string name);

    /// <summary>A formula that does not parse or cannot be evaluated; Message is the line-numbered fault.</summary>
    public class FormulaException : Exception
    {
        public FormulaException(string message) : base(message) { }
    }

    public static class FormulaEngine
    {
        /// <summary>"" when the text is valid, else a message naming the line and the fault.</summary>
        public static string Check(string text, IEnumerable<string> parameterNames, FormulaResolver resolver)
        {
            try
            {
                new Parser(text, parameterNames, resolver).ParseFormula();
                return "";
            }
            catch (FormulaException e)
            {
                return e.Message;
            }
        }

        /// <summary>"" when the text is one valid expression such as "MA(CLOSE,5)", else the fault.</summary>
        public static string CheckExpression(string expression, FormulaResolver resolver)
        {
            try
            {
                new Parser(expression, null, resolver).ParseSingleExpression();
                return "";
            }
            catch (FormulaException e)
            {
                return e.Message;
            }
        }

        /// <summary>Each output line (NAME:expr;) in order, as a float series over the bars (NaN where undefined).</summary>
        public static List<KeyValuePair<string, float[]>> Evaluate(string text, IDictionary<string, float> parameters, BarSeries bars, FormulaResolver resolver)
        {
            return new Scope(bars, resolver, parameters, new List<string>()).Run(text);
        }

        /// <summary>One expression such as "MA(CLOSE,5)", "VOL", "12.5" or a stored indicator's name (its first output line).</summary>
        public static float[] EvaluateExpression(string expression, BarSeries bars, FormulaResolver resolver)
        {
            Expr e = new Parser(expression, null, resolver).ParseSingleExpression();
            return e.Eval(new Scope(bars, resolver, null, new List<string>()));
        }
    }

    class Statement
    {
        public string Name;
        public bool IsOutput;
        public Expr Expr;
    }

    /// <summary>Evaluation state of one formula: the bars, its parameters and variables, and the chain of
    /// stored indicators being evaluated (a name met twice in it is a formula naming itself).</summary>
    class Scope
    {
        public readonly BarSeries Bars;
        public readonly FormulaResolver Resolver;
        public readonly Dictionary<string, float> Parameters = new Dictionary<string, float>(StringComparer.OrdinalIgnoreCase);
        public readonly Dictionary<string, float[]> Variables = new Dictionary<string, float[]>(StringComparer.OrdinalIgnoreCase);
        public readonly List<string> Chain;

        public Scope(BarSeries bars, FormulaResolver resolver, IDictionary<string, float> parameters, List<string> chain)
        {
            Bars = bars;
            Resolver = resolver;
            Chain = chain;
            if (parameters != null)
            {
                foreach (KeyValuePair<string, float> p in parameters)
                {
                    Parameters[p.Key] = p.Value;
                }
            }
        }

        public int Length { get { return Bars.Dates.Length; } }

        public List<KeyValuePair<string, float[]>> Run(string text)
        {
            List<KeyValuePair<string, float[]>> lines = new List<KeyValuePair<string, float[]>>();
            foreach (Statement s in new Parser(text, Parameters.Keys, Resolver).ParseFormula())
            {
                float[] v = s.Expr.Eval(this);
                Variables[s.Name] = v;
                if (s.IsOutput)
                {
                    lines.Add(new KeyValuePair<string, float[]>(s.Name, v));
                }
            }
            return lines;
        }
    }

    class Parser
    {
        static readonly string[][] PriceNames =
        {
            new[] { "OPEN", "O" }, new[] { "HIGH", "H" }, new[] { "LOW", "L" }, new[] { "CLOSE", "C" }, new[] { "VOL", "V" }
        };

        readonly List<Token> tokens;
        readonly HashSet<string> parameters = new HashSet<string>(StringComparer.OrdinalIgnoreCase);
        readonly HashSet<string> variables = new HashSet<string>(StringComparer.OrdinalIgnoreCase);
        readonly FormulaResolver resolver;
        int pos;

        public Parser(string text, IEnumerable<string> parameterNames, FormulaResolver resolver)
        {
            tokens = Lexer.Tokenize(text ?? "");
            if (parameterNames != null)
            {
                parameters.UnionWith(parameterNames);
            }
            this.resolver = resolver;
        }

        Token Current { get { return tokens[pos]; } }

        bool Is(string symbol)
        {
            return Current.kind == TokenType.Symbol && Current.val == symbol;
        }

        bool IsWord(string word)
        {
            return Current.kind == TokenType.Identifier && string.Equals(Current.val, word, StringComparison.OrdinalIgnoreCase);
        }

        FormulaException Fault(Token at, string fault)
        {
            return new FormulaException("第" + at.line + "行: " + fault);
        }

        /// <summary>The fault for a token that is not what the grammar expects here.</summary>
        FormulaException Unexpected(string expected)
        {
            Token t = Current;
            if (t.kind == TokenType.Symbol && (t.val == ")" || t.val == "("))
            {
                return Fault(t, "括号不匹配");
            }
            if (t.kind == TokenType.Unknown)
            {
                return Fault(t, "非法字符 " + t.val);
            }
            if (t.kind == TokenType.EOF || expected == ";")
            {
                return Fault(pos > 0 ? tokens[pos - 1] : t, "缺少 " + expected);
            }
            return Fault(t, "缺少 " + expected + "，遇到 " + t.val);
        }

        void Expect(string symbol)
        {
            if (!Is(symbol))
            {
                throw Unexpected(symbol);
            }
            pos++;
        }

        /// <summary>The ')' of an open bracket; the statement's end before it is a bracket fault.</summary>
        void CloseBracket()
        {
            if (Current.kind == TokenType.EOF || Is(";"))
            {
                throw Fault(Current, "括号不匹配");
            }
            Expect(")");
        }

        public List<Statement> ParseFormula()
        {
            List<Statement> statements = new List<Statement>();
            while (Current.kind != TokenType.EOF)
            {
                Token name = Current;
                if (name.kind != TokenType.Identifier)
                {
                    throw Fault(name, "语句应以名称开头，遇到 " + name.val);
                }
                pos++;
                bool output = Is(":");
                if (!output && !Is(":="))
                {
                    // A bracket after the name, as in ABS(CLOSE);, is the missing ':' too.
                    throw Current.kind == TokenType.Symbol ? Fault(Current, "缺少 : 或 :=，遇到 " + Current.val) : Unexpected(": 或 :=");
                }
                pos++;
                Expr e = ParseOr();
                Expect(";");
                variables.Add(name.val);
                statements.Add(new Statement { Name = name.val, IsOutput = output, Expr = e });
            }
            if (!statements.Exists(s => s.IsOutput))
            {
                throw Fault(Current, "公式没有输出线");
            }
            return statements;
        }

        public Expr ParseSingleExpression()
        {
            Expr e = ParseOr();
            if (Current.kind != TokenType.EOF)
            {
                throw Unexpected("运算符");
            }
            return e;
        }

        /// <summary>Operators by binding, loosest first; each level is left-associative.</summary>
        static readonly string[][] Levels =
        {
            new[] { "OR" }, new[] { "AND" }, new[] { ">", "<", ">=", "<=", "=", "<>" }, new[] { "+", "-" }, new[] { "*", "/" }
        };

        Expr ParseOr()
        {
            return ParseLevel(0);
        }

        Expr ParseLevel(int level)
        {
            if (level == Levels.Length)
            {
                return ParseUnary();
            }
            Expr left = ParseLevel(level + 1);
            string op;
            while ((op = Array.Find(Levels[level], o => Is(o) || IsWord(o))) != null)
            {
                pos++;
                left = new Binary(op, left, ParseLevel(level + 1));
            }
            return left;
        }

        Expr ParseUnary()
        {
            if (Is("-") || Is("+"))
            {
                string op = Current.val;
                pos++;
                Expr operand = ParseUnary();
                return op == "-" ? new Binary("-", new Number(0), operand) : operand;
            }
            return ParsePrimary();
        }

        Expr ParsePrimary()
        {
            Token t = Current;
            if (t.kind == TokenType.Number)
            {
                pos++;
                return new Number(float.Parse(t.val, CultureInfo.InvariantCulture));
            }
            if (Is("("))
            {
                pos++;
                Expr inner = ParseOr();
                CloseBracket();
                return inner;
            }
            if (t.kind != TokenType.Identifier)
            {
                throw Unexpected("表达式");
            }
            pos++;
            if (Is("("))
            {
                return ParseCall(t);
            }
            return Resolve(t);
        }

        Expr ParseCall(Token name)
        {
            FUNC_DEF def = CommonDefinition.Find(name.val);
            if (def == null)
            {
                throw Fault(name, "未知的函数 " + name.val);
            }
            pos++;
            List<Expr> args = new List<Expr>();
            if (!Is(")"))
            {
                args.Add(ParseOr());
                while (Is(","))
                {
                    pos++;
                    args.Add(ParseOr());
                }
            }
            CloseBracket();
            if (args.Count != def.ArgumentCount)
            {
                throw Fault(name, "函数 " + def.FunctionNames[0] + " 需要 " + def.ArgumentCount + " 个参数，给了 " + args.Count + " 个");
            }
            return new Call(def.FunctionNames[0], args.ToArray());
        }

        Expr Resolve(Token name)
        {
            if (variables.Contains(name.val))
            {
                return new Variable(name.val);
            }
            if (parameters.Contains(name.val))
            {
                return new Parameter(name.val);
            }
            for (int i = 0; i < PriceNames.Length; i++)
            {
                if (Array.Exists(PriceNames[i], n => string.Equals(n, name.val, StringComparison.OrdinalIgnoreCase)))
                {
                    return new Price(i);
                }
            }
            FormulaSource source = resolver == null ? null : resolver(name.val);
            if (source != null)
            {
                return new Indicator(name.val, source);
            }
            if (CommonDefinition.Find(name.val) != null)
            {
                throw Fault(name, "函数 " + name.val + " 缺少参数括号");
            }
            throw Fault(name, "未知的标识符 " + name.val);
        }
    }
}
