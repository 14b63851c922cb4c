using System;
using System.IO;
using System.Reflection;
using CollectionInterFace.Entity.V1;
using CollectionInterFace.InterFace.V1;

namespace CollectionCore.Cls.APP
{
    /// <summary>
    /// 规则加载 - 规则程序集在规则目录下 (规则名.dll)，入口类 Rule.CollectionWork
    /// </summary>
    public static class RuleLoader
    {
        /// <summary>
        /// 规则入口类名
        /// </summary>
        public const string sRuleClassName = "Rule.CollectionWork";

        /// <summary>
        /// 规则文件的程序集：已加载的、二进制的，或规则目录下的 规则名.dll
        /// </summary>
        public static Assembly LoadAssembly(RuleFileEntity etRuleFile)
        {
            if (etRuleFile.Assembly == null)
            {
                if (etRuleFile.ruleByteObject != null)
                {
                    etRuleFile.Assembly = Assembly.Load(etRuleFile.ruleByteObject);
                }
                else
                {
                    string sFile = etRuleFile.sRuleName ?? "";
                    if (!sFile.EndsWith(".dll", StringComparison.OrdinalIgnoreCase))
                        sFile += ".dll";
                    sFile = Path.Combine(AppPath.sRulePath, sFile);
                    if (!File.Exists(sFile))
                        throw new FileNotFoundException("规则文件不存在", sFile);
                    etRuleFile.Assembly = Assembly.LoadFrom(sFile);
                }
            }
            if (string.IsNullOrEmpty(etRuleFile.sRuleName))
                etRuleFile.sRuleName = etRuleFile.Assembly.GetName().Name;
            return etRuleFile.Assembly;
        }

        /// <summary>
        /// 创建规则对象 Rule.CollectionWork(主接口对象)
        /// </summary>
        public static RuleInterFace_V1 CreateRule(RuleFileEntity etRuleFile, MainInterFace_V1 mainObject)
        {
            Type type = LoadAssembly(etRuleFile).GetType(sRuleClassName, true);
            return (RuleInterFace_V1)Activator.CreateInstance(type, mainObject);
        }
    }
}
