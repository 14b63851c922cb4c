/*
 * Keeps an ordered list of name/value entries and fills it from web text in which each entry is
 * written as {name}value. LoadAnnouncement fetches the text, splits it at opening braces, then
 * splits each piece at closing braces. A piece becomes an entry only when exactly two parts
 * remain. The indexer, RemoveAt and IndexOK share one bounds rule.
 */
using System;
using System.Collections.Generic;

namespace quaravel.Type
{
    public class TAnnouncementItme
    {
        /// <summary> 
        /// 名称
        /// </summary> 
        public string Name { get; set; }
        /// <summary> 
        /// 值
        /// </summary> 
        public string Value { get; set; }
        public TAnnouncementItme()
        {
            Name = "";
            Value = "";
        }

        public TAnnouncementItme(string name,string value)
        {
            Name = name;
            Value = value;
        }
    }

    public class TAnnouncement
    {
        /// <summary> 
        /// 公告
        /// </summary> 
        public List<TAnnouncementItme> Items { get; set; }
        /// <summary> 
        /// 获取数量
        /// </summary> 
        public int Count { get { return Items==null?-1:Items.Count; } }
        /// <summary> 
        /// 获取Item
        /// </summary> 
        public TAnnouncementItme this[int index]
        {
           // An out-of-range read gets a new entry with empty Name and Value that is never stored,
           // and an out-of-range write is silently ignored.
           get{ if (IndexOK(index)) return Items[index]; else return new TAnnouncementItme(); }   
           set { if (IndexOK(index))Items[index] = value; }
        }
        public TAnnouncement()
        {
            Items = new List<TAnnouncementItme>();
        }
        /// <summary> 
        /// 加载公告
        /// </summary> 
        public static TAnnouncement LoadAnnouncement(string Url)
        {
            TAnnouncement an = new TAnnouncement();
            // A null or empty response skips parsing and returns an announcement with no entries.
            string text = NetWork.GetUrlText(Url);
            if (!String.IsNullOrEmpty(text))
            {
                // For "{a}1{b}2" this gives "a}1" and "b}2"; RemoveEmptyEntries drops the empty
                // piece before the first brace.
                String[] s = text.Split(new char[] { '{' }, StringSplitOptions.RemoveEmptyEntries);
                if (s != null && s.Length > 0)
                {
                    foreach (string t in s)
                    {
                        // "a}1" yields name "a" and value "1"; "a}" or "a}1}2" do not give two
                        // parts and add nothing.
                        String[] ss = t.Split(new char[] { '}' }, StringSplitOptions.RemoveEmptyEntries);
                        if (s != null && ss.Length == 2)
                            an.Add(ss[0], ss[1]);
                    }
                }
            }
            return an;
        }

        public static TAnnouncement LoadAnnouncement(string SoftID, string OEMID)
        {
            
            return LoadAnnouncement(String.Format("http://validate.vendor.example/announce.asp?softid={0}&username={1}", SoftID, OEMID));
        }

        /// <summary> 
        /// 增加公告
        /// </summary> 
        public int Add(string name, string value)
        {
            // Returns the new entry's index, or -1 when Items is null.
            int r = -1;
            if (Items != null)
            {
                TAnnouncementItme it = new TAnnouncementItme(name, value);
                Items.Add(it);
                r = Items.Count - 1;
            }
            return r;
        }
        /// <summary> 
        /// 移除公告
        /// </summary> 
        public bool RemoveAt(int index)
        {
            if (IndexOK(index))
            {
                Items.RemoveAt(index);
                return true;
            }
            else
                return false;
        }
        /// <summary> 
        /// 清除全部公告
        /// </summary> 
        public void Clear()
        {
            Items.Clear();
        }
        /// <summary> 
        /// 索引是否OK
        /// </summary> 
        private bool IndexOK(int index)
        {
            return Items != null && index > -1 && index < Items.Count;
        }
    }

}
