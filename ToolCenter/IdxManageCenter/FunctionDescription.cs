/*
 * Builds, once per process, a table from function name to a description string read from an
 * embedded resource, with each description prefixed by that function's aliases. The static
 * constructor reads each string entry of the resource, asks GetNickNameOfFunction for the aliases
 * listed in CommonDefinition.FunctionsDefintion, and stores the text as
 * "alias1,alias2;description". GetDetail looks a name up directly first, then falls back to
 * matching it against every key's aliases.
 */
using System.Collections.Generic;
using System.Text;
using System.Resources;
using System.Collections;
using System.IO;
using System.Reflection;
using BRITEZA.IndexCenterCore.Common;
using BRITEZA.CoreManagement.CommonDataSource;
using BRITEZA.IndexCenterCore;

namespace ToolCenter.IdxManageCenter
{
    /// <summary>
    /// 本类是对涵数详细注释的描述
    /// </summary>
    public class FunctionDescription
    {
        private static Dictionary<string, string> functionDescriptions;

        /// <summary>
        /// 静态构造方法，主要用于填充functionDescriptions数据成员
        /// </summary>
        static FunctionDescription()
        {
            functionDescriptions = new Dictionary<string, string>();
            // The resource name must match the embedded resource exactly; if it is absent the
            // stream is null, ResourceReader throws, and the first use of this class fails with a
            // type initialization error.
            using (Stream stream = Assembly.GetExecutingAssembly().GetManifestResourceStream("ToolCenter.IdxManageCenter.FSRes.resources"))
            {
                using (ResourceReader rr = new ResourceReader(stream))
                {
                    foreach (DictionaryEntry de in rr)
                    {
                        // Only string entries become descriptions; entries of any other type are
                        // skipped.
                        if (de.Value.GetType() == typeof(string))
                        {
                            string key = de.Key.ToString();
                            string value = de.Value.ToString();
                            string[] nickName = GetNickNameOfFunction(key);
                            // When the same key turns up twice, the first entry is kept and later
                            // ones are ignored.
                            if (functionDescriptions.ContainsKey(key) == false)
                            {
                                StringBuilder sbKey = new StringBuilder();
                                if (nickName.Length != 0)
                                {                                    
                                    foreach (string nick in nickName)
                                    {
                                        sbKey.Append(nick);
                                        sbKey.Append(',');
                                    }
                                    // Drops the trailing comma, so aliases {"A","B"} give "A,B;"
                                    // plus the description; a function without aliases gets just
                                    // ";" plus the description.
                                    sbKey.Remove(sbKey.Length - 1, 1);
                                }
                                sbKey.Append(";");
                                sbKey.Append(value);
                                functionDescriptions.Add(key, sbKey.ToString());
                            }
                        }
                    }                    
                }
            }
            
        }

        /// <summary>
        /// 保存函数的描述
        /// </summary>
        public static Dictionary<string, string> FunctionDescriptions
        {
            get { return functionDescriptions; }
        }

        /// <summary>
        /// 将FunctionDefinition中FunctionNames中每个函数的别名全部取出，并且形成数组返回
        /// </summary>
        /// <param name="funname"></param>
        /// <returns></returns>
        static string[] GetNickNameOfFunction(string funname)
        {
            FUNC_DEF[] funs = CommonDefinition.FunctionsDefintion;
            List<string> nickNames = new List<string>();
            for (int i = 0; i < funs.Length; i++)
            {
                // The first entry of FunctionNames is treated as the canonical name and the rest
                // as aliases. For example, {"MA","AVG"} matched on "MA" yields ["AVG"]. The scan
                // stops at the first match, and an unmatched name yields an empty array.
                if (funs[i].FunctionNames[0] == funname)
                {
                    for (int j = 1; j < funs[i].FunctionNames.Length; j++)
                    {
                        nickNames.Add(funs[i].FunctionNames[j]);
                    }
                    break;
                }

            }
            return nickNames.ToArray();
        }

        /// <summary>
        /// 根据函数名获得相应的描述
        /// </summary>
        /// <param name="name"></param>
        /// <returns></returns>
        public static string GetDetail(string name)
        {
            // The direct lookup is exact and case-sensitive.
            if (functionDescriptions.ContainsKey(name))
            {
                return functionDescriptions[name];
            }
            //根据函数的别名查找函数名，然后返回其描述
            foreach (string fun in functionDescriptions.Keys)
            {
                // The fallback rescans the function definitions once per key and returns the first
                // key, in dictionary order, that has the requested alias.
                string[] nickName = GetNickNameOfFunction(fun);
                foreach (string nick in nickName)
                {
                    if (nick == name)
                    {
                        return functionDescriptions[fun];
                    }
                }
            }
            // An empty string means the name matched neither a key nor an alias.
            return "";
        }
    }
}
