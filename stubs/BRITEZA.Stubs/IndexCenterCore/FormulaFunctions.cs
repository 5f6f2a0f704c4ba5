// Stand-in for the maker's formula engine (BRITEZA.IndexCenterCore): the expression tree the parser
// builds and its evaluation as float series over the bars (NaN where undefined, comparisons 1/0).
using System;
using System.Collections.Generic;

namespace BRITEZA.IndexCenterCore
{
    abstract class Expr
    {
        public abstract float[] Eval(Scope scope);

        protected static bool True(float v)
        {
            return !float.IsNaN(v) && v != 0;
        }

        protected static float Bool(bool b)
        {
            return b ? 1 : 0;
        }
    }

    class Number : Expr
    {
        readonly float value;

        public Number(float value)
        {
            this.value = value;
        }

        public override float[] Eval(Scope scope)
        {
            float[] r = new float[scope.Length];
            for (int i = 0; i < r.Length; i++)
            {
                r[i] = value;
            }
            return r;
        }
    }

    class Parameter : Expr
    {
        readonly string name;

        public Parameter(string name)
        {
            this.name = name;
        }

        public override float[] Eval(Scope scope)
        {
            return new Number(scope.Parameters[name]).Eval(scope);
        }
    }

    class Variable : Expr
    {
        readonly string name;

        public Variable(string name)
        {
            this.name = name;
        }

        public override float[] Eval(Scope scope)
        {
            return scope.Variables[name];
        }
    }

    class Price : Expr
    {
        readonly int field;

        public Price(int field)
        {
            this.field = field;
        }

        public override float[] Eval(Scope scope)
        {
            BarSeries b = scope.Bars;
            float[][] fields = { b.Open, b.High, b.Low, b.Close, b.Volume };
            return (float[])fields[field].Clone();
        }
    }

    /// <summary>A stored indicator named in the formula: its first output line with its own parameters.</summary>
    class Indicator : Expr
    {
        readonly string name;
        readonly FormulaSource source;

        public Indicator(string name, FormulaSource source)
        {
            this.name = name;
            this.source = source;
        }

        public override float[] Eval(Scope scope)
        {
            if (scope.Chain.Exists(n => string.Equals(n, name, StringComparison.OrdinalIgnoreCase)))
            {
                throw new FormulaException("指标 " + name + " 引用了自身");
            }
            List<string> chain = new List<string>(scope.Chain);
            chain.Add(name);
            Scope inner = new Scope(scope.Bars, scope.Resolver, source.Parameters, chain);
            List<KeyValuePair<string, float[]>> lines;
            try
            {
                lines = inner.Run(source.Text);
            }
            catch (FormulaException e)
            {
                throw new FormulaException(e.Message.StartsWith("指标 ") ? e.Message : "指标 " + name + " " + e.Message);
            }
            return lines[0].Value;
        }
    }

    class Binary : Expr
    {
        readonly string op;
        readonly Expr left, right;

        public Binary(string op, Expr left, Expr right)
        {
            this.op = op;
            this.left = left;
            this.right = right;
        }

        public override float[] Eval(Scope scope)
        {
            float[] a = left.Eval(scope), b = right.Eval(scope);
            float[] r = new float[a.Length];
            for (int i = 0; i < r.Length; i++)
            {
                r[i] = Apply(a[i], b[i]);
            }
            return r;
        }

        float Apply(float x, float y)
        {
            switch (op)
            {
                case "+": return x + y;
                case "-": return x - y;
                case "*": return x * y;
                case "/": return y == 0 ? float.NaN : x / y;
                case ">": return Bool(x > y);
                case "<": return Bool(x < y);
                case ">=": return Bool(x >= y);
                case "<=": return Bool(x <= y);
                case "=": return Bool(x == y);
                case "<>": return Bool(x != y && !float.IsNaN(x) && !float.IsNaN(y));
                case "AND": return Bool(True(x) && True(y));
                default: return Bool(True(x) || True(y));
            }
        }
    }

    /// <summary>A catalogue function; a period argument is read at each bar (0 or less: all bars so far).</summary>
    class Call : Expr
    {
        readonly string function;
        readonly Expr[] args;

        public Call(string function, Expr[] args)
        {
            this.function = function;
            this.args = args;
        }

        public override float[] Eval(Scope scope)
        {
            float[][] a = Array.ConvertAll(args, e => e.Eval(scope));
            float[] x = a[0];
            float[] r = new float[x.Length];
            float y = float.NaN;
            for (int i = 0; i < r.Length; i++)
            {
                if (function != "EMA")
                {
                    r[i] = At(a, i);
                    continue;
                }
                // Y = (2X + (N-1)Y') / (N+1), starting at the first defined X.
                float n = Math.Max(1, Period(a[1][i]));
                y = float.IsNaN(y) ? x[i] : (2 * x[i] + (n - 1) * y) / (n + 1);
                r[i] = y;
            }
            return r;
        }

        float At(float[][] a, int i)
        {
            float[] x = a[0];
            switch (function)
            {
                case "ABS": return Math.Abs(x[i]);
                case "MAX": return Math.Max(x[i], a[1][i]);
                case "MIN": return Math.Min(x[i], a[1][i]);
                case "IF": return float.IsNaN(x[i]) ? float.NaN : True(x[i]) ? a[1][i] : a[2][i];
                case "CROSS": return Bool(i > 0 && x[i - 1] <= a[1][i - 1] && x[i] > a[1][i]);
                case "REF":
                    int back = Period(a[1][i]);
                    return back < 0 || i - back < 0 ? float.NaN : x[i - back];
            }
            if (float.IsNaN(a[1][i]))
            {
                return float.NaN;
            }
            int n = Period(a[1][i]);
            int from = n <= 0 ? 0 : i - n + 1;
            if (from < 0)
            {
                return float.NaN;
            }
            float sum = 0, count = 0, high = float.MinValue, low = float.MaxValue;
            for (int j = from; j <= i; j++)
            {
                sum += x[j];
                count += True(x[j]) ? 1 : 0;
                high = Math.Max(high, x[j]);
                low = Math.Min(low, x[j]);
            }
            switch (function)
            {
                case "MA": return sum / (i - from + 1);
                case "SUM": return sum;
                case "COUNT": return count;
                case "HHV": return high;
                default: return low;
            }
        }

        static int Period(float v)
        {
            return float.IsNaN(v) ? -1 : (int)Math.Round(v);
        }
    }
}
