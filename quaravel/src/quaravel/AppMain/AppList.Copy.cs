/*
 * Holds static field catalogs and WinForms list helpers. FieldList maps record field keys to
 * Chinese captions. SearchField and ExportField are built from comma-separated key strings that
 * are looked up in FieldList. FieldList must therefore stay declared above them: static
 * initializers run in textual order, and it would otherwise still be null when CreateFieldList
 * runs. FilterField gives each filterable field a data type, the operators GetBindLogic returns
 * for that type, and its own input control. AddRange and Conv fill and read back ComboBox and
 * ListBox items, and the ExtensionAttribute declared below lets their `this` parameters compile
 * where the framework lacks that attribute.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using quaravel.PublicLib;

namespace quaravel.AppMain
{
    /// <summary>
    /// 应用程序集合类
    /// </summary>
    public static class AppList
    {
        /// <summary>
        /// 字段集合
        /// </summary>
        public static List<TFieldItem> FieldList = new List<TFieldItem>{
            new TFieldItem{Key = "Address",Text = "公司地址"},
            new TFieldItem{Key = "BusinessModel",Text = "经营模式"},
            new TFieldItem{Key = "BusinessScope",Text = "经营范围"},
            new TFieldItem{Key = "City",Text = "市"},
            new TFieldItem{Key = "CompanyName",Text = "公司名称"},
            new TFieldItem{Key = "CompanyType",Text = "企业类型"},
            new TFieldItem{Key = "Contact",Text = "联系人"},
            new TFieldItem{Key = "Customers",Text = "主要客户"},
            new TFieldItem{Key = "Email",Text = "邮箱"},
            new TFieldItem{Key = "Employees",Text = "员工人数"},
            new TFieldItem{Key = "Fax",Text = "传真"},
            new TFieldItem{Key = "Gender",Text = "性别"},
            new TFieldItem{Key = "isExport",Text = "出口企业"},
            new TFieldItem{Key = "isForeign",Text = "外资企业"},
            new TFieldItem{Key = "Job",Text = "职务"},
            new TFieldItem{Key = "Phone",Text = "手机"},
            new TFieldItem{Key = "Profile",Text = "公司简介"},
            new TFieldItem{Key = "Province",Text = "省"},
            new TFieldItem{Key = "Registered",Text = "注册时间"},
            new TFieldItem{Key = "RegNumber",Text = "注册号"},
            new TFieldItem{Key = "Representative",Text = "法人代表"},
            new TFieldItem{Key = "Supply",Text = "供应"},
            new TFieldItem{Key = "Tel",Text = "电话"},
            new TFieldItem{Key = "Website",Text = "公司网址"},
            new TFieldItem{Key = "Zip",Text = "邮编"}
        };

        /// <summary>
        /// 搜索字段
        /// </summary>
        public static List<TFieldItem> SearchField = CreateFieldList("CompanyName,BusinessScope,Supply,Customers,Profile,Registered");

        /// <summary>
        /// 导出字段
        /// </summary>
        public static List<TFieldItem> ExportField = CreateFieldList("CompanyName,Contact,Gender,Job,Phone,Tel,Fax,Email,Website,Province,City,Address,Zip,CompanyType,BusinessModel,BusinessScope,Employees,Customers,Registered,RegNumber,Representative,isExport,isForeign,Profile,Supply");

        /// <summary>
        /// 本地地区集合
        /// </summary>
        public static List<UserCenter.TLocal> Locals = UserCenter.GetLocal();

        /// <summary>
        /// 过滤字段集合
        /// </summary>
        public static List<TFilterFieldItem> FilterField = new List<TFilterFieldItem>{
            new TFilterFieldItem{Key = "Contact",Text = "联系人",DataType = FilterDataTypeEnum.String,BindLogic = GetBindLogic(FilterDataTypeEnum.String),InputControl = new TextBox{Location = new System.Drawing.Point(65, 75), Size = new System.Drawing.Size(150, 21)}},
            new TFilterFieldItem{Key = "Gender",Text = "性别",DataType = FilterDataTypeEnum.String,BindLogic = GetBindLogic(FilterDataTypeEnum.String),InputControl = new TextBox{Location = new System.Drawing.Point(65, 75), Size = new System.Drawing.Size(150, 21)}},
            new TFilterFieldItem{Key = "Job",Text = "职务",DataType = FilterDataTypeEnum.String,BindLogic = GetBindLogic(FilterDataTypeEnum.String),InputControl = new TextBox{Location = new System.Drawing.Point(65, 75), Size = new System.Drawing.Size(150, 21)}},
            new TFilterFieldItem{Key = "Phone",Text = "手机",DataType = FilterDataTypeEnum.String,BindLogic = GetBindLogic(FilterDataTypeEnum.String),InputControl = new TextBox{Location = new System.Drawing.Point(65, 75), Size = new System.Drawing.Size(150, 21)}},
            new TFilterFieldItem{Key = "Tel",Text = "电话",DataType = FilterDataTypeEnum.String,BindLogic = GetBindLogic(FilterDataTypeEnum.String),InputControl = new TextBox{Location = new System.Drawing.Point(65, 75), Size = new System.Drawing.Size(150, 21)}},
            new TFilterFieldItem{Key = "Fax",Text = "传真",DataType = FilterDataTypeEnum.String,BindLogic = GetBindLogic(FilterDataTypeEnum.String),InputControl = new TextBox{Location = new System.Drawing.Point(65, 75), Size = new System.Drawing.Size(150, 21)}},
            new TFilterFieldItem{Key = "Email",Text = "邮箱",DataType = FilterDataTypeEnum.String,BindLogic = GetBindLogic(FilterDataTypeEnum.String),InputControl = new TextBox{Location = new System.Drawing.Point(65, 75), Size = new System.Drawing.Size(150, 21)}},
            new TFilterFieldItem{Key = "Website",Text = "公司网址",DataType = FilterDataTypeEnum.String,BindLogic = GetBindLogic(FilterDataTypeEnum.String),InputControl = new TextBox{Location = new System.Drawing.Point(65, 75), Size = new System.Drawing.Size(150, 21)}},
            new TFilterFieldItem{Key = "Address",Text = "公司地址",DataType = FilterDataTypeEnum.String,BindLogic = GetBindLogic(FilterDataTypeEnum.String),InputControl = new TextBox{Location = new System.Drawing.Point(65, 75), Size = new System.Drawing.Size(150, 21)}},
            new TFilterFieldItem{Key = "Zip",Text = "邮编",DataType = FilterDataTypeEnum.String,BindLogic = GetBindLogic(FilterDataTypeEnum.String),InputControl = new TextBox{Location = new System.Drawing.Point(65, 75), Size = new System.Drawing.Size(150, 21)}},
            new TFilterFieldItem{Key = "CompanyType",Text = "企业类型",DataType = FilterDataTypeEnum.String,BindLogic = GetBindLogic(FilterDataTypeEnum.String),InputControl = new TextBox{Location = new System.Drawing.Point(65, 75), Size = new System.Drawing.Size(150, 21)}},
            new TFilterFieldItem{Key = "BusinessModel",Text = "经营模式",DataType = FilterDataTypeEnum.String,BindLogic = GetBindLogic(FilterDataTypeEnum.String),InputControl = new TextBox{Location = new System.Drawing.Point(65, 75), Size = new System.Drawing.Size(150, 21)}},
            new TFilterFieldItem{Key = "Employees",Text = "员工人数",DataType = FilterDataTypeEnum.Int,BindLogic = GetBindLogic(FilterDataTypeEnum.Int),InputControl = new NumericUpDown{Location = new System.Drawing.Point(65, 75), Size = new System.Drawing.Size(150, 21), Minimum = 1, Maximum = int.MaxValue ,Value = 10}},
            new TFilterFieldItem{Key = "Registered",Text = "注册时间",DataType = FilterDataTypeEnum.Int,BindLogic = GetBindLogic(FilterDataTypeEnum.Int),InputControl = new NumericUpDown{Location = new System.Drawing.Point(65, 75), Size = new System.Drawing.Size(150, 21), Minimum = 1900, Maximum = 2999 , Value = DateTime.Now.Year}},
            new TFilterFieldItem{Key = "RegNumber",Text = "注册号",DataType = FilterDataTypeEnum.String,BindLogic = GetBindLogic(FilterDataTypeEnum.String),InputControl = new TextBox{Location = new System.Drawing.Point(65, 75), Size = new System.Drawing.Size(150, 21)}},
            new TFilterFieldItem{Key = "Representative",Text = "法人代表",DataType = FilterDataTypeEnum.String,BindLogic = GetBindLogic(FilterDataTypeEnum.String),InputControl = new TextBox{Location = new System.Drawing.Point(65, 75), Size = new System.Drawing.Size(150, 21)}},
            new TFilterFieldItem{Key = "isExport",Text = "出口企业",DataType = FilterDataTypeEnum.Bool,BindLogic = GetBindLogic(FilterDataTypeEnum.Bool),InputControl = null},
            new TFilterFieldItem{Key = "isForeign",Text = "外资企业",DataType = FilterDataTypeEnum.Bool,BindLogic = GetBindLogic(FilterDataTypeEnum.Bool),InputControl = null}
        };

        /// <summary>
        /// 根据字段集合建立Key
        /// </summary>
        /// <param name="CreateString">输入字符串</param>
        /// <returns>字段集合</returns>
        public static List<TFieldItem> CreateFieldList(string CreateString)
        {
            // Null, empty or whitespace-only input yields an empty list rather than throwing, so a
            // blank key string simply means no fields.
            if (!string.IsNullOrWhiteSpace(CreateString))
            {
                // Empty entries from doubled or trailing commas are dropped, but entries are not
                // trimmed, so "CompanyName, City" looks up " City" with its leading space and
                // finds nothing.
                string[] StringList = CreateString.Split(new string[] { "," }, StringSplitOptions.RemoveEmptyEntries);
                List<TFieldItem> ItemList = new List<TFieldItem>();
                TFieldItem item;
                foreach (string s in StringList)
                {
                    // GetField returns null for an unknown key, which is skipped silently; e.g.
                    // "CompanyName,Foo" gives a one-item list. A key repeated in the string is
                    // added twice, and the items are the same objects held in FieldList, so
                    // changing one changes it in every list that holds it.
                    item = GetField(s);
                    if (item != null) ItemList.Add(item);
                }
                // Order follows the input string, not FieldList, which is why ExportField starts
                // with CompanyName although FieldList starts with Address.
                return ItemList;
            }
            else
                return new List<TFieldItem>();
        }

        /// <summary>
        /// 取得字段
        /// </summary>
        /// <param name="FieldKey">字段键</param>
        /// <returns>字段</returns>
        public static TFieldItem GetField(string FieldKey)
        {
            // Exact, case-sensitive key comparison; the first matching entry wins, and null comes
            // back when none matches, since TFieldItem is a class.
            return FieldList.Find(t => { if (t.Key == FieldKey) return true; else return false; });
        }

        /// <summary>
        /// 获取本地地区项集合
        /// </summary>
        /// <param name="Superiors">上级Key</param>
        /// <returns>本地地区集合</returns>
        public static List<UserCenter.TLocal> GetLocals(int Superiors)
        {
            try
            {
                // Collects every entry in Locals whose Superiors equals the argument, keeping
                // Locals order, into a new list that callers may modify without touching Locals.
                return Locals.FindAll(t => { return t.Superiors == Superiors; });
            }
            catch
            {
                // Any exception, such as Locals being null, ends in an empty list, so callers can
                // bind the result to a list control without a null check.
                return new List<UserCenter.TLocal>();
            }
        }

        /// <summary>
        /// 获取绑定的逻辑
        /// </summary>
        /// <param name="DataType">数据类型</param>

        /// <returns>逻辑集合</returns>
        private static List<TFilterLogic> GetBindLogic(FilterDataTypeEnum DataType)
        {
            // Called from FilterField's initializer once per field, so every field gets its own
            // new list instance; the captions shown for each entry come from
            // TFilterLogic.ToString, which returns Name.
            switch (DataType)
            {
                // Bool fields only choose 是 or 否; their FilterField entries have a null
                // InputControl, and TFilterItem.ToString needs no Value for them.
                case FilterDataTypeEnum.Bool:
                    return new List<TFilterLogic>(new TFilterLogic[]{
                        new TFilterLogic{Name = "是",Logic = FilterOperatorsEnum.True},
                        new TFilterLogic{Name = "否",Logic = FilterOperatorsEnum.False}
                    });
                // Dates use before/after wording for Less and Greater; TFilterItem.ToString has a
                // sentence for each of these six operators.
                case FilterDataTypeEnum.DateTime:
                    return new List<TFilterLogic>(new TFilterLogic[]{
                        new TFilterLogic{Name = "等于",Logic = FilterOperatorsEnum.Equal},
                        new TFilterLogic{Name = "不等于",Logic = FilterOperatorsEnum.NotEqual},
                        new TFilterLogic{Name = "在…以前",Logic = FilterOperatorsEnum.Less},
                        new TFilterLogic{Name = "在…以后",Logic = FilterOperatorsEnum.Greater},
                        new TFilterLogic{Name = "在…以前或等于…",Logic = FilterOperatorsEnum.LessOrEqual},
                        new TFilterLogic{Name = "在…以后或等于…",Logic = FilterOperatorsEnum.GreaterOrEqual}
                    });
                // Serves Employees and Registered, whose NumericUpDown inputs are limited to
                // 1..int.MaxValue and 1900..2999; Registered's default value is the current year
                // read once when the class is initialized. Greater is listed before Less here,
                // unlike the DateTime list, so the two types show the operators in different
                // orders.
                case FilterDataTypeEnum.Int:
                    return new List<TFilterLogic>(new TFilterLogic[]{
                        new TFilterLogic{Name = "等于",Logic = FilterOperatorsEnum.Equal},
                        new TFilterLogic{Name = "不等于",Logic = FilterOperatorsEnum.NotEqual},
                        new TFilterLogic{Name = "大于",Logic = FilterOperatorsEnum.Greater},
                        new TFilterLogic{Name = "小于",Logic = FilterOperatorsEnum.Less},
                        new TFilterLogic{Name = "大于等于",Logic = FilterOperatorsEnum.GreaterOrEqual},
                        new TFilterLogic{Name = "小于等于",Logic = FilterOperatorsEnum.LessOrEqual}
                    });
                // Text fields get equality plus prefix, suffix and substring tests, matching the
                // six String sentences in TFilterItem.ToString.
                case FilterDataTypeEnum.String:
                    return new List<TFilterLogic>(new TFilterLogic[]{
                        new TFilterLogic{Name = "等于",Logic = FilterOperatorsEnum.Equal},
                        new TFilterLogic{Name = "不等于",Logic = FilterOperatorsEnum.NotEqual},
                        new TFilterLogic{Name = "以…开头",Logic = FilterOperatorsEnum.StartWith},
                        new TFilterLogic{Name = "以…结尾",Logic = FilterOperatorsEnum.EndWith},
                        new TFilterLogic{Name = "包含",Logic = FilterOperatorsEnum.Include},
                        new TFilterLogic{Name = "不包含",Logic = FilterOperatorsEnum.NotInclude}
                    });
                // Any other data type gets an empty list, leaving no operator to choose.
                default:
                    return new List<TFilterLogic>();
            }
        }

        /// <summary>
        /// 添加范围
        /// </summary>
        /// <typeparam name="T">数据类型</typeparam>
        /// <param name="cmbColl">下拉框Item集合</param>
        /// <param name="collection">数据集合</param>
        public static void AddRange<T>(this ComboBox.ObjectCollection cmbColl, IEnumerable<T> collection)
        {
            // Adds items one by one in enumeration order; without a DisplayMember the ComboBox
            // shows each item's ToString, which is why the item types override it. A null
            // collection throws from the foreach.
            foreach (T item in collection)
                cmbColl.Add(item);
        }

        /// <summary>
        /// 按字段转换类型
        /// </summary>
        /// <typeparam name="T">目标类型</typeparam>
        /// <param name="cmbColl">下拉框Item集合</param>
        /// <returns>List<<T>></returns>
        public static List<T> Conv<T>(this ComboBox.ObjectCollection cmbColl)
        {
            List<T> collection = new List<T>();
            // Each item is cast to T; an item of another type throws InvalidCastException, and for
            // a value type T the boxed item must be exactly T.
            foreach (Object obj in cmbColl)
                collection.Add((T)obj);
            return collection;
        }

        /// <summary>
        /// 添加范围
        /// </summary>
        /// <typeparam name="T">数据类型</typeparam>
        /// <param name="lstColl">列表框Item集合</param>
        /// <param name="collection">数据集合</param>
        public static void AddRange<T>(this ListBox.ObjectCollection lstColl, IEnumerable<T> collection)
        {
            // ListBox counterpart of the ComboBox AddRange above, with the same order and display
            // rules.
            foreach (T item in collection)
                lstColl.Add(item);
        }

        /// <summary>
        /// 按字段转换类型
        /// </summary>
        /// <typeparam name="T">目标类型</typeparam>
        /// <param name="lstColl">列表框Item集合</param>
        /// <returns>List<<T>></returns>
        public static List<T> Conv<T>(this ListBox.ObjectCollection lstColl)
        {
            List<T> collection = new List<T>();
            // Same cast rules as the ComboBox Conv; the returned list is a separate copy, so later
            // changes to the ListBox items do not show in it.
            foreach (Object obj in lstColl)
                collection.Add((T)obj);
            return collection;
        }
    }
}

namespace System.Runtime.CompilerServices
{
    /// <summary>
    ///    该特性使你能够在现有类型上定义静态方法的扩展方法
    /// </summary>
    public class ExtensionAttribute : Attribute { }
}
