/*
 * Plain data types for region choices and record filters. Types shown in list controls override
 * ToString to return their caption, because ComboBox and ListBox display an item's ToString when
 * no DisplayMember is set. A TFilterItem joins a TFilterFieldItem, one of that field's
 * TFilterLogic operators, a value and a keep-or-drop flag, and its ToString renders the whole rule
 * as a Chinese sentence. InputControl is marked XmlIgnore, so XmlSerializer skips the WinForms
 * control when handling a filter field.
 */
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using quaravel.PublicLib;

namespace quaravel.AppMain
{
    /// <summary>
    /// 本地地区项
    /// </summary>
    public struct TLocalItem_Province
    {
        /// <summary>
        /// 键
        /// </summary>
        public int Key;
        /// <summary>
        /// 名称
        /// </summary>
        public string Name;
        /// <summary>
        /// 市集合
        /// </summary>
        public TLocalItem_City[] Citys;

        /// <summary>
        /// Lets a province appear by its Name when added to a ComboBox or ListBox.
        /// </summary>
        public override string ToString()
        {
            return Name;
        }
    }

    /// <summary>
    /// 本地地区项
    /// </summary>
    public struct TLocalItem_City
    {
        /// <summary>
        /// 键
        /// </summary>
        public int Key;
        /// <summary>
        /// 名称
        /// </summary>
        public string Name;

        /// <summary>
        /// Lets a city appear by its Name in list controls.
        /// </summary>
        public override string ToString()
        {
            return Name;
        }
    }

    /// <summary>
    /// 过滤字段项
    /// </summary>
    public class TFilterFieldItem : TFieldItem
    {
        /// <summary>
        /// 字段数据类型
        /// </summary>
        public FilterDataTypeEnum DataType;
        /// <summary>
        /// 数据类型绑定的逻辑
        /// </summary>
        public List<TFilterLogic> BindLogic;
        /// <summary>
        /// 输入框控件
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public Control InputControl;
    }

    /// <summary>
    /// 过滤逻辑项
    /// </summary>
    public class TFilterLogic
    {
        /// <summary>
        /// 名称
        /// </summary>
        public string Name;
        /// <summary>
        /// 逻辑
        /// </summary>
        public FilterOperatorsEnum Logic;

        /// <summary>
        /// Name is the operator caption set in GetBindLogic, e.g. "等于", so operator pickers show
        /// it.
        /// </summary>
        public override string ToString()
        {
            return Name;
        }
    }

    /// <summary>
    /// 过滤项
    /// </summary>
    public class TFilterItem
    {
        /// <summary>
        /// 字段
        /// </summary>
        public TFilterFieldItem Field;
        /// <summary>
        /// 逻辑
        /// </summary>
        public TFilterLogic Logic;
        /// <summary>
        /// 值
        /// </summary>
        public Object Value;
        /// <summary>
        /// 是否包含
        /// </summary>
        public Boolean Include;

        /// <summary>
        /// Picks the sentence by Field.DataType and then by Logic.Logic, filling in the field's
        /// Text and Value; an operator not listed for that type leaves the sentence part empty.
        /// </summary>
        public override string ToString()
        {
            string result = "";
            // A null Field or Logic, or a Value of the wrong type for the cast, throws inside; the
            // catch keeps result empty, so only the prefix is returned.
            try
            {
                switch (Field.DataType)
                {
                    // Bool rules need no value, and only True and False produce a sentence.
                    case FilterDataTypeEnum.Bool:
                        switch (Logic.Logic)
                        {
                            case FilterOperatorsEnum.True: result = string.Format("“{0}”为真的数据", Field.Text); break;
                            case FilterOperatorsEnum.False: result = string.Format("“{0}”为假的数据", Field.Text); break;
                        }
                        break;
                    case FilterDataTypeEnum.DateTime:
                        switch (Logic.Logic)
                        {
                            // Value must be a boxed DateTime; anything else fails the unboxing
                            // cast and is caught.
                            case FilterOperatorsEnum.Equal: result = string.Format("“{0}”等于“{1}”的数据", Field.Text, (DateTime)Value); break;
                            case FilterOperatorsEnum.NotEqual: result = string.Format("“{0}”不等于“{1}”的数据", Field.Text, (DateTime)Value); break;
                            case FilterOperatorsEnum.Less: result = string.Format("“{0}”在“{1}”以前的数据", Field.Text, (DateTime)Value); break;
                            case FilterOperatorsEnum.Greater: result = string.Format("“{0}”在“{1}”以后的数据", Field.Text, (DateTime)Value); break;
                            case FilterOperatorsEnum.LessOrEqual: result = string.Format("“{0}”在“{1}”以前或等于的数据", Field.Text, (DateTime)Value); break;
                            case FilterOperatorsEnum.GreaterOrEqual: result = string.Format("“{0}”在“{1}”以后或等于的数据", Field.Text, (DateTime)Value); break;
                        }
                        break;
                    case FilterDataTypeEnum.Int:
                        switch (Logic.Logic)
                        {
                            // Value must be a boxed decimal, the type of NumericUpDown.Value,
                            // which is the input control of the Int fields in AppList.FilterField;
                            // a boxed int would fail this unboxing cast.
                            case FilterOperatorsEnum.Equal: result = string.Format("“{0}”等于“{1}”的数据", Field.Text, (decimal)Value); break;
                            case FilterOperatorsEnum.NotEqual: result = string.Format("“{0}”不等于“{1}”的数据", Field.Text, (decimal)Value); break;
                            case FilterOperatorsEnum.Greater: result = string.Format("“{0}”大于“{1}”的数据", Field.Text, (decimal)Value); break;
                            case FilterOperatorsEnum.Less: result = string.Format("“{0}”小于“{1}”的数据", Field.Text, (decimal)Value); break;
                            case FilterOperatorsEnum.GreaterOrEqual: result = string.Format("“{0}”大于等于“{1}”的数据", Field.Text, (decimal)Value); break;
                            case FilterOperatorsEnum.LessOrEqual: result = string.Format("“{0}”小于等于“{1}”的数据", Field.Text, (decimal)Value); break;
                        }
                        break;
                    case FilterDataTypeEnum.String:
                        switch (Logic.Logic)
                        {
                            // The string cast accepts null, which formats as empty text inside the
                            // quotes.
                            case FilterOperatorsEnum.Equal: result = string.Format("“{0}”等于“{1}”的数据", Field.Text, (String)Value); break;
                            case FilterOperatorsEnum.NotEqual: result = string.Format("“{0}”不等于“{1}”的数据", Field.Text, (String)Value); break;
                            case FilterOperatorsEnum.StartWith: result = string.Format("“{0}”以“{1}”开头的数据", Field.Text, (String)Value); break;
                            case FilterOperatorsEnum.EndWith: result = string.Format("“{0}”以“{1}”结尾的数据", Field.Text, (String)Value); break;
                            case FilterOperatorsEnum.Include: result = string.Format("“{0}”包含“{1}”的数据", Field.Text, (String)Value); break;
                            case FilterOperatorsEnum.NotInclude: result = string.Format("“{0}”不包含“{1}”的数据", Field.Text, (String)Value); break;
                        }
                        break;
                }
            }
            catch { }

            // Include true prefixes 保留, false prefixes 过滤. E.g. Include false, field 联系人, Equal,
            // Value "abc" gives 过滤“联系人”等于“abc”的数据.
            return string.Format("{0}{1}", Include ? "保留" : "过滤", result);
        }
    }
}
