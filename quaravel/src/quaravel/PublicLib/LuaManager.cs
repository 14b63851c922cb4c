using System;
using System.IO;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using NLua;
using static quaravel.PublicLib.UserCenter;

namespace quaravel.PublicLib
{
    /// <summary>
    /// 脚本采集到一条数据
    /// </summary>
    public delegate void DOutDataItem(TDataItem OutItem);

    /// <summary>
    /// 网站采集脚本：按网站键名加载 Data\Lua\键名.lua，调用方从luaVM取出脚本函数（Collect、KeyCheck）执行。
    /// 脚本可用的函数：GetUrlText(网址) 读取网页文本；OutDataItem(表) 输出一条数据，表中与TDataItem同名的项写入对应字段。
    /// </summary>
    public class LuaManager
    {
        /// <summary>
        /// 脚本虚拟机
        /// </summary>
        public Lua luaVM;

        private DOutDataItem OutDataItem;

        public LuaManager(string Key, DOutDataItem OutDataItem)
        {
            this.OutDataItem = OutDataItem;
            luaVM = new Lua();
            luaVM.State.Encoding = Encoding.UTF8;
            luaVM.RegisterFunction("GetUrlText", typeof(NetWork).GetMethod("GetUrlText"));
            luaVM.RegisterFunction("OutDataItem", this, GetType().GetMethod("OutItem"));
            string sPath = Path.Combine(Application.StartupPath, "Data", "Lua", Key + ".lua");
            if (File.Exists(sPath)) luaVM.DoFile(sPath);
        }

        /// <summary>
        /// 脚本输出一条数据，在调用脚本的线程上交给回调
        /// </summary>
        public void OutItem(LuaTable Item)
        {
            TDataItem etItem = new TDataItem();
            foreach (object oKey in Item.Keys)
            {
                object oValue = Item[oKey];
                MemberInfo[] members = typeof(TDataItem).GetMember(oKey.ToString(), MemberTypes.Field | MemberTypes.Property, BindingFlags.Public | BindingFlags.Instance);
                if (oValue == null || members.Length == 0) continue;
                if (members[0] is FieldInfo field)
                    field.SetValue(etItem, Convert.ChangeType(oValue, field.FieldType));
                else if (members[0] is PropertyInfo property && property.CanWrite)
                    property.SetValue(etItem, Convert.ChangeType(oValue, property.PropertyType), null);
            }
            OutDataItem?.Invoke(etItem);
        }
    }
}
