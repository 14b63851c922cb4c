/*
 * Holds the program-wide field catalogue and the lists built from it. FieldList maps each data key
 * to its display label, and SearchField and ExportField are picked from it by key through
 * CreateFieldList and GetField when the class is first used. The filter lists pair each filterable
 * key with a data type, the comparison choices GetBindLogic builds for that type, and a preset
 * input control. Locals is loaded once from UserCenter.GetLocal, and GetLocals queries it by
 * parent code. The extension methods copy items into and out of ComboBox and ListBox item
 * collections.
 */
using quaravel.PublicLib;
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
namespace quaravel.AppMain
{
    /// <summary>
    /// Static field initializers run top to bottom when the class is first touched. FieldList must
    /// therefore stay above SearchField and ExportField, because both call CreateFieldList, which
    /// searches FieldList; declared below them, that search would run on a null list and type
    /// initialization would fail. Each filter entry builds its input control once at this point and
    /// keeps that instance for the life of the program. Registered's NumericUpDown takes the
    /// current year as its starting value only at that moment.
    /// </summary>
    public static class AppList
    {
        #region FieldList
        /// <summary>
        /// 字段列表
        /// </summary>
        public static List<TFieldItem> FieldList = new List<TFieldItem>(new TFieldItem[] {
            new TFieldItem(){ Key="Address",Text="公司地址"},
            new TFieldItem(){ Key="BusinessModel",Text="经营模式"},
            new TFieldItem(){ Key="BusinessScope",Text="经营范围"},
            new TFieldItem(){ Key="City",Text="市"},
            new TFieldItem(){ Key="CompanyName",Text="公司名称"},
            new TFieldItem(){ Key="CompanyType",Text="企业类型"},
            new TFieldItem(){ Key="Contact",Text="联系人"},
            new TFieldItem(){ Key="Customers",Text="主要客户"},
            new TFieldItem(){ Key="Email",Text="邮箱"},
            new TFieldItem(){ Key="sQQ",Text="QQ号码"},
            new TFieldItem(){ Key="Employees",Text="员工人数"},
            new TFieldItem(){ Key="Fax",Text="传真"},
            new TFieldItem(){ Key="Gender",Text="性别"},
            new TFieldItem(){ Key="isExport",Text="出口企业"},
            new TFieldItem(){ Key="isForeign",Text="外资企业"},
            new TFieldItem(){ Key="Job",Text="职务"},
            new TFieldItem(){ Key="Phone",Text="手机"},
            new TFieldItem(){ Key="Profile",Text="公司简介"},
            new TFieldItem(){ Key="Province",Text="省"},
            new TFieldItem(){ Key="Registered",Text="注册时间"},
            new TFieldItem(){ Key="RegNumber",Text="注册号"},
            new TFieldItem(){ Key="Representative",Text="法人代表"},
            new TFieldItem(){ Key="Supply",Text="供应"},
            new TFieldItem(){ Key="Tel",Text="电话"},
            new TFieldItem(){ Key="Website",Text="公司网址"},
            new TFieldItem(){ Key="Zip",Text="邮编"}
        });
        #endregion

        #region SearchField
        /// <summary>
        /// 搜索字段
        /// </summary>
        public static List<TFieldItem> SearchField = CreateFieldList("CompanyName,BusinessScope,Supply,Customers,Profile,Registered");
        #endregion

        #region ExportField
        /// <summary>
        /// 导出字段
        /// </summary>
        public static List<TFieldItem> ExportField = CreateFieldList("CompanyName,Contact,Gender,Job,Phone,Tel,Fax,Email,sQQ,Website,Province,City,Address,Zip,CompanyType,BusinessModel,BusinessScope,Employees,Customers,Registered,RegNumber,Representative,isExport,isForeign,Profile,Supply");
        #endregion

        #region CreateFieldList
        /// <summary>
        /// 创建字段列表
        /// </summary>
        /// <param name="CreateString"></param>
        /// <returns></returns>
        public static List<TFieldItem> CreateFieldList(string CreateString)
        {
            // Null, empty or whitespace-only input skips the split and yields a new empty list
            // rather than null.
            if (!string.IsNullOrWhiteSpace(CreateString))
            {
                // RemoveEmptyEntries drops the gaps left by doubled or trailing commas. Keys are
                // not trimmed, so " Zip" with a leading space matches nothing.
                string[] FieldKeys = CreateString.Split(new string[] { "," }, StringSplitOptions.RemoveEmptyEntries);
                // A new list is built on every call, so callers may add or remove entries without
                // changing FieldList itself.
                List<TFieldItem> FieldItems = new List<TFieldItem>();
                // Keys are resolved in the order given, so the result follows the input string,
                // not FieldList. For example, "Zip,,Foo,CompanyName" yields the Zip and
                // CompanyName items in that order and drops Foo.
                foreach(string iKey in FieldKeys)
                {
                    TFieldItem iField = GetField(iKey);
                    // A key with no match comes back from GetField as the default value and is
                    // skipped rather than added.
                    if (!ReferenceEquals(iField, null))
                    {
                        FieldItems.Add(iField);
                    }
                }
                return FieldItems;
            }
            // Reached only when the input is null or blank.
            return new List<TFieldItem>();
        }
        #endregion

        #region GetField
        /// <summary>
        /// 获取字段项
        /// </summary>
        /// <param name="FieldKey"></param>
        /// <returns></returns>
        public static TFieldItem GetField(string FieldKey)
        {
            // Matching is exact and case-sensitive, so "companyname" finds nothing. If FieldList
            // held a key twice, the first entry would be returned.
            return FieldList.Find(t => { if (t.Key == FieldKey) { return true; } return false; });
        }
        #endregion

        #region Locals
        /// <summary>
        /// Loaded once during type initialization. GetLocals only filters this list and never
        /// reloads it.
        /// </summary>
        public static List<UserCenter.TLocal> Locals = UserCenter.GetLocal();
        /// <summary>
        /// 获取下级地区列表
        /// </summary>
        /// <param name="Superiors"></param>
        /// <returns></returns>
        public static List<UserCenter.TLocal> GetLocals(int Superiors)
        {
            // Any exception during the lookup, for example when Locals is null, is caught and
            // turned into an empty list, so callers always receive a list.
            try
            {
                // Returns every region whose Superiors value equals the given parent code, in
                // their order within Locals. A code with no children gives an empty list.
                return Locals.FindAll(t => {
                    return (t.Superiors == Superiors);
                });
            }
            catch
            {
                // The fallback is a new empty list, so callers can enumerate the result without a
                // null check.
                return new List<UserCenter.TLocal>();
            }
        }
        #endregion

        #region Filter
        /// <summary>
        /// 可筛选字段
        /// </summary>
        public static List<TFilterFieldItem> FilterField = new List<TFilterFieldItem>(new TFilterFieldItem[] {
            new TFilterFieldItem(){ Key="Contact",Text="联系人",DataType=FilterDataTypeEnum.String,BindLogic=GetBindLogic(FilterDataTypeEnum.String),InputControl=new TextBox{Location=new Point(65, 75),Size=new Size(150, 21)}},
            new TFilterFieldItem(){ Key="Gender",Text="性别",DataType=FilterDataTypeEnum.String,BindLogic=GetBindLogic(FilterDataTypeEnum.String),InputControl=new TextBox{Location=new Point(65, 75),Size=new Size(150, 21)}},
            new TFilterFieldItem(){ Key="Job",Text="职务",DataType=FilterDataTypeEnum.String,BindLogic=GetBindLogic(FilterDataTypeEnum.String),InputControl=new TextBox{Location=new Point(65, 75),Size=new Size(150, 21)}},
            new TFilterFieldItem(){ Key="Phone",Text="手机",DataType=FilterDataTypeEnum.String,BindLogic=GetBindLogic(FilterDataTypeEnum.String),InputControl=new TextBox{Location=new Point(65, 75),Size=new Size(150, 21)}},
            new TFilterFieldItem(){ Key="Tel",Text="电话",DataType=FilterDataTypeEnum.String,BindLogic=GetBindLogic(FilterDataTypeEnum.String),InputControl=new TextBox{Location=new Point(65, 75),Size=new Size(150, 21)}},
            new TFilterFieldItem(){ Key="Fax",Text="传真",DataType=FilterDataTypeEnum.String,BindLogic=GetBindLogic(FilterDataTypeEnum.String),InputControl=new TextBox{Location=new Point(65, 75),Size=new Size(150, 21)}},
            new TFilterFieldItem(){ Key="CompanyName",Text="公司名称",DataType=FilterDataTypeEnum.String,BindLogic=GetBindLogic(FilterDataTypeEnum.String),InputControl=new TextBox{Location=new Point(65, 75),Size=new Size(150, 21)}},
            new TFilterFieldItem(){ Key="Email",Text="邮箱",DataType=FilterDataTypeEnum.String,BindLogic=GetBindLogic(FilterDataTypeEnum.String),InputControl=new TextBox{Location=new Point(65, 75),Size=new Size(150, 21)}},
            new TFilterFieldItem(){ Key="sQQ",Text="QQ号码",DataType=FilterDataTypeEnum.String,BindLogic=GetBindLogic(FilterDataTypeEnum.String),InputControl=new TextBox{Location=new Point(65, 75),Size=new Size(150, 21)}},
            new TFilterFieldItem(){ Key="Website",Text="公司网址",DataType=FilterDataTypeEnum.String,BindLogic=GetBindLogic(FilterDataTypeEnum.String),InputControl=new TextBox{Location=new Point(65, 75),Size=new Size(150, 21)}},
            new TFilterFieldItem(){ Key="Address",Text="公司地址",DataType=FilterDataTypeEnum.String,BindLogic=GetBindLogic(FilterDataTypeEnum.String),InputControl=new TextBox{Location=new Point(65, 75),Size=new Size(150, 21)}},
            new TFilterFieldItem(){ Key="Zip",Text="邮编",DataType=FilterDataTypeEnum.String,BindLogic=GetBindLogic(FilterDataTypeEnum.String),InputControl=new TextBox{Location=new Point(65, 75),Size=new Size(150, 21)}},
            new TFilterFieldItem(){ Key="CompanyType",Text="企业类型",DataType=FilterDataTypeEnum.String,BindLogic=GetBindLogic(FilterDataTypeEnum.String),InputControl=new TextBox{Location=new Point(65, 75),Size=new Size(150, 21)}},
            new TFilterFieldItem(){ Key="BusinessModel",Text="经营模式",DataType=FilterDataTypeEnum.String,BindLogic=GetBindLogic(FilterDataTypeEnum.String),InputControl=new TextBox{Location=new Point(65, 75),Size=new Size(150, 21)}},
            new TFilterFieldItem(){ Key="BusinessScope",Text="经营范围",DataType=FilterDataTypeEnum.String,BindLogic=GetBindLogic(FilterDataTypeEnum.String),InputControl=new TextBox{Location=new Point(65, 75),Size=new Size(150, 21)}},
            new TFilterFieldItem(){ Key="Employees",Text="员工人数",DataType=FilterDataTypeEnum.Int,BindLogic=GetBindLogic(FilterDataTypeEnum.Int),InputControl=new NumericUpDown{Location=new Point(65, 75),Size=new Size(150, 21),Minimum=1,Maximum=2147483647,Value=10}},
            new TFilterFieldItem(){ Key="Registered",Text="注册时间",DataType=FilterDataTypeEnum.Int,BindLogic=GetBindLogic(FilterDataTypeEnum.Int),InputControl=new NumericUpDown{Location=new Point(65, 75),Size=new Size(150, 21),Minimum=1900,Maximum=2999,Value=DateTime.Now.Year}},
            new TFilterFieldItem(){ Key="RegNumber",Text="注册号",DataType=FilterDataTypeEnum.String,BindLogic=GetBindLogic(FilterDataTypeEnum.String),InputControl=new TextBox{Location=new Point(65, 75),Size=new Size(150, 21)}},
            new TFilterFieldItem(){ Key="Representative",Text="法人代表",DataType=FilterDataTypeEnum.String,BindLogic=GetBindLogic(FilterDataTypeEnum.String),InputControl=new TextBox{Location=new Point(65, 75),Size=new Size(150, 21)}},
            new TFilterFieldItem(){ Key="isExport",Text="出口企业",DataType=FilterDataTypeEnum.Bool,BindLogic=GetBindLogic(FilterDataTypeEnum.Bool),InputControl=null},
            new TFilterFieldItem(){ Key="isForeign",Text="外资企业",DataType=FilterDataTypeEnum.Bool,BindLogic=GetBindLogic(FilterDataTypeEnum.Bool),InputControl=null}
        });
        /// <summary>
        /// 已收藏客户可筛选字段
        /// </summary>
        public static List<TFilterFieldItem> FilterCollect = new List<TFilterFieldItem>(new TFilterFieldItem[] {
            new TFilterFieldItem(){ Key="sCompanyName",Text="公司名称",DataType=FilterDataTypeEnum.String,BindLogic=GetBindLogic(FilterDataTypeEnum.String),InputControl=new TextBox{Location=new Point(65, 75),Size=new Size(150, 21)}},
            new TFilterFieldItem(){ Key="sLinkMan",Text="联系人",DataType=FilterDataTypeEnum.String,BindLogic=GetBindLogic(FilterDataTypeEnum.String),InputControl=new TextBox{Location=new Point(65, 75),Size=new Size(150, 21)}},
            new TFilterFieldItem(){ Key="sMobile",Text="移动电话",DataType=FilterDataTypeEnum.String,BindLogic=GetBindLogic(FilterDataTypeEnum.String),InputControl=new TextBox{Location=new Point(65, 75),Size=new Size(150, 21)}},
            new TFilterFieldItem(){ Key="sTel",Text="电话",DataType=FilterDataTypeEnum.String,BindLogic=GetBindLogic(FilterDataTypeEnum.String),InputControl=new TextBox{Location=new Point(65, 75),Size=new Size(150, 21)}},
            new TFilterFieldItem(){ Key="sEmail",Text="邮箱",DataType=FilterDataTypeEnum.String,BindLogic=GetBindLogic(FilterDataTypeEnum.String),InputControl=new TextBox{Location=new Point(65, 75),Size=new Size(150, 21)}},
            new TFilterFieldItem(){ Key="sFax",Text="传真",DataType=FilterDataTypeEnum.String,BindLogic=GetBindLogic(FilterDataTypeEnum.String),InputControl=new TextBox{Location=new Point(65, 75),Size=new Size(150, 21)}},
            new TFilterFieldItem(){ Key="sQQ",Text="QQ号码",DataType=FilterDataTypeEnum.String,BindLogic=GetBindLogic(FilterDataTypeEnum.String),InputControl=new TextBox{Location=new Point(65, 75),Size=new Size(150, 21)}},
            new TFilterFieldItem(){ Key="sAddress",Text="地址",DataType=FilterDataTypeEnum.String,BindLogic=GetBindLogic(FilterDataTypeEnum.String),InputControl=new TextBox{Location=new Point(65, 75),Size=new Size(150, 21)}},
            new TFilterFieldItem(){ Key="sZipCode",Text="邮编",DataType=FilterDataTypeEnum.String,BindLogic=GetBindLogic(FilterDataTypeEnum.String),InputControl=new TextBox{Location=new Point(65, 75),Size=new Size(150, 21)}},
            new TFilterFieldItem(){ Key="sProduct",Text="经营范围",DataType=FilterDataTypeEnum.String,BindLogic=GetBindLogic(FilterDataTypeEnum.String),InputControl=new TextBox{Location=new Point(65, 75),Size=new Size(150, 21)}},
        });
        /// <summary>
        /// 获取筛选逻辑绑定
        /// </summary>
        /// <param name="DataType"></param>
        /// <returns></returns>
        private static List<TFilterLogic> GetBindLogic(FilterDataTypeEnum DataType)
        {
            // Each call builds a fresh list, so every filter entry owns its own TFilterLogic
            // objects. Entries of the same data type get equal choices but never shared instances.
            switch (DataType)
            {
                // Bool fields offer only true and false as choices, matching the Bool filter
                // entries, which carry no input control.
                case FilterDataTypeEnum.Bool:
                    return new List<TFilterLogic>(new TFilterLogic[] {
                        new TFilterLogic(){ Name="是",Logic=FilterOperatorsEnum.True},
                        new TFilterLogic(){ Name="否",Logic=FilterOperatorsEnum.False}
                    });
                // Date choices use the same six operators as Int but put Less before Greater. The
                // index of a given choice therefore differs between the two types.
                case FilterDataTypeEnum.DateTime:
                    return new List<TFilterLogic>(new TFilterLogic[] {
                        new TFilterLogic(){ Name="等于",Logic=FilterOperatorsEnum.Equal},
                        new TFilterLogic(){ Name="不等于",Logic=FilterOperatorsEnum.NotEqual},
                        new TFilterLogic(){ Name="在…以前",Logic=FilterOperatorsEnum.Less},
                        new TFilterLogic(){ Name="在…以后",Logic=FilterOperatorsEnum.Greater},
                        new TFilterLogic(){ Name="在…以前或等于…",Logic=FilterOperatorsEnum.LessOrEqual},
                        new TFilterLogic(){ Name="在…以后或等于…",Logic=FilterOperatorsEnum.GreaterOrEqual}
                    });
                // Int fields such as Employees and Registered get these six comparisons, in
                // exactly this sequence.
                case FilterDataTypeEnum.Int:
                    return new List<TFilterLogic>(new TFilterLogic[] {
                        new TFilterLogic(){ Name="等于",Logic=FilterOperatorsEnum.Equal},
                        new TFilterLogic(){ Name="不等于",Logic=FilterOperatorsEnum.NotEqual},
                        new TFilterLogic(){ Name="大于",Logic=FilterOperatorsEnum.Greater},
                        new TFilterLogic(){ Name="小于",Logic=FilterOperatorsEnum.Less},
                        new TFilterLogic(){ Name="大于等于",Logic=FilterOperatorsEnum.GreaterOrEqual},
                        new TFilterLogic(){ Name="小于等于",Logic=FilterOperatorsEnum.LessOrEqual}
                    });
                // Strings get equality, prefix, suffix and contains tests, but no ordering
                // comparisons.
                case FilterDataTypeEnum.String:
                    return new List<TFilterLogic>(new TFilterLogic[] {
                        new TFilterLogic(){ Name="等于",Logic=FilterOperatorsEnum.Equal},
                        new TFilterLogic(){ Name="不等于",Logic=FilterOperatorsEnum.NotEqual},
                        new TFilterLogic(){ Name="以…开头",Logic=FilterOperatorsEnum.StartWith},
                        new TFilterLogic(){ Name="以…结尾",Logic=FilterOperatorsEnum.EndWith},
                        new TFilterLogic(){ Name="包含",Logic=FilterOperatorsEnum.Include},
                        new TFilterLogic(){ Name="不包含",Logic=FilterOperatorsEnum.NotInclude}
                    });
                // Any other data type gets an empty choice list instead of null.
                default:
                    return new List<TFilterLogic>();
            }
        }
        #endregion

        #region 扩展方法
        /// <summary>
        /// 为ComboBox的ObjectCollection类型添加AddRange方法
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="cmbColl"></param>
        /// <param name="collection">要添加的对象集合</param>
        public static void AddRange<T>(this ComboBox.ObjectCollection cmbColl, IEnumerable<T> collection)
        {
            // Items are added one at a time in enumeration order. A null collection throws as soon
            // as it is enumerated.
            foreach (T t in collection)
            {
                cmbColl.Add(t);
            }
        }
        /// <summary>
        /// 为ComboBox的ObjectCollection类型添加Conv方法
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="cmbColl"></param>
        /// <returns></returns>
        public static List<T> Conv<T>(this ComboBox.ObjectCollection cmbColl)
        {
            // An empty item collection yields an empty list.
            List<T> lst = new List<T>();
            foreach (object o in cmbColl)
            {
                // The cast throws InvalidCastException if any item is not a T. The type argument
                // must therefore match what was added, for example through AddRange.
                lst.Add((T)o);
            }
            // The returned list is a separate copy of the item references, so adding to or
            // removing from it leaves the control's items unchanged.
            return lst;
        }

        /// <summary>
        /// 为ListBox的ObjectCollection类型添加AddRange方法
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="lstColl"></param>
        /// <param name="collection">要添加的对象集合</param>
        public static void AddRange<T>(this ListBox.ObjectCollection lstColl, IEnumerable<T> collection)
        {
            // Works like the ComboBox overload: items are appended in enumeration order.
            foreach (T t in collection)
            {
                lstColl.Add(t);
            }
        }
        /// <summary>
        /// 为ListBox的ObjectCollection类型添加Conv方法
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="lstColl"></param>
        /// <returns></returns>
        public static List<T> Conv<T>(this ListBox.ObjectCollection lstColl)
        {
            List<T> lst = new List<T>();
            foreach (object o in lstColl)
            {
                // Each item is cast back to T. One mismatched item throws, and the caller receives
                // no partial list.
                lst.Add((T)o);
            }
            return lst;
        }
        #endregion
    }
}
