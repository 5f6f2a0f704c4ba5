// Stand-in for the maker's core management library (BRITEZA.CoreManagement): the checks and helpers
// the indicator editor calls: parameter validation, password hashing and pinyin initials.
using System.Security.Cryptography;
using System.Text;

namespace BRITEZA.CoreManagement
{
    public partial class Paras_Def
    {
        /// <summary>False, with the reason, when the name is empty or the default lies outside
        /// the minimum and maximum.</summary>
        public bool Validate(out string msg)
        {
            if (string.IsNullOrEmpty(ParasName))
                msg = "参数名不能为空";
            else if (MinValue > MaxValue)
                msg = "参数" + ParasName + "的最小值大于最大值";
            else if (DefaultValue < MinValue || DefaultValue > MaxValue)
                msg = "参数" + ParasName + "的缺省值不在最小值与最大值之间";
            else
                msg = "";
            return msg == "";
        }
    }

    public static class EncryptionTool
    {
        /// <summary>The text a password's hash is taken of: the user's password behind a fixed
        /// prefix (no date, so it verifies on any day); empty stays empty, meaning no password.</summary>
        public static string GeneratePasswordString(string password)
        {
            return password == "" ? "" : "IDX:" + password;
        }

        /// <summary>The SHA-256 of the text as lower-case hex; empty stays empty.</summary>
        public static string EncryptionOneWay(string text)
        {
            if (text == "")
                return "";
            using (SHA256 sha = SHA256.Create())
            {
                StringBuilder hex = new StringBuilder();
                foreach (byte b in sha.ComputeHash(Encoding.UTF8.GetBytes(text)))
                    hex.Append(b.ToString("x2"));
                return hex.ToString();
            }
        }
    }

    public static class C2E
    {
        const string Letters = "ABCDEFGHJKLMNOPQRSTWXYZ";

        /// <summary>The first GB2312 code of each letter's characters: the code page orders its
        /// first-level characters by pinyin; the last entry ends them.</summary>
        static readonly int[] Starts =
        {
            0xB0A1, 0xB0C5, 0xB2C1, 0xB4EE, 0xB6EA, 0xB7A2, 0xB8C1, 0xB9FE, 0xBBF7, 0xBFA6, 0xC0AC, 0xC2E8,
            0xC4C3, 0xC5B6, 0xC5BE, 0xC6DA, 0xC8BB, 0xC8F6, 0xCBFA, 0xCDDA, 0xCEF4, 0xD1B9, 0xD4D1, 0xD7FA
        };

        /// <summary>The pinyin initial of each Chinese character and each ASCII character
        /// upper-cased; other characters are dropped.</summary>
        public static string ToChineseSpell(string text)
        {
            Encoding gb2312 = Encoding.GetEncoding("GB2312");
            StringBuilder spell = new StringBuilder();
            foreach (char c in text)
            {
                if (c < 0x80)
                {
                    spell.Append(char.ToUpperInvariant(c));
                    continue;
                }
                byte[] bytes = gb2312.GetBytes(c.ToString());
                int code = bytes.Length == 2 ? bytes[0] << 8 | bytes[1] : 0;
                for (int i = 0; i < Letters.Length; i++)
                {
                    if (code >= Starts[i] && code < Starts[i + 1])
                        spell.Append(Letters[i]);
                }
            }
            return spell.ToString();
        }
    }
}
