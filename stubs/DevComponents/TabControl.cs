// Stand-in for the DotNetBar tab control (DevComponents.DotNetBar.TabControl, TabControlPanel,
// TabItem). Built on plain WinForms: a tab strip (a ToolStrip, one button per TabItem) over the
// panels in Controls; only the selected TabItem's AttachedControl is shown.
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace DevComponents.DotNetBar
{
    public enum eTabLayoutType
    {
        FixedWithNavigationBox
    }

    /// <summary>One tab; its AttachedControl is the panel shown while it is selected.</summary>
    public class TabItem : Component
    {
        private Control attachedControl;

        internal TabControl Owner;

        public TabItem(IContainer container)
        {
            container?.Add(this);
        }

        public string Name { get; set; }

        private string sText;

        public string Text
        {
            get { return sText; }
            set { sText = value; Owner?.UpdateTabs(); }
        }

        public Control AttachedControl
        {
            get { return attachedControl; }
            set { attachedControl = value; Owner?.UpdateTabs(); }
        }
    }

    /// <summary>The panel of one tab, painted with its Style.</summary>
    public class TabControlPanel : Panel
    {
        public TabControlPanel()
        {
            SetStyle(ControlStyles.ResizeRedraw | ControlStyles.OptimizedDoubleBuffer, true);
        }

        public ElementStyle Style { get; } = new ElementStyle();

        public TabItem TabItem { get; set; }

        protected override void OnPaintBackground(PaintEventArgs e)
        {
            base.OnPaintBackground(e);
            Style.Paint(e.Graphics, ClientRectangle);
        }
    }

    public class TabsCollection : Collection<TabItem>
    {
        private readonly TabControl owner;

        internal TabsCollection(TabControl owner)
        {
            this.owner = owner;
        }

        protected override void InsertItem(int index, TabItem item)
        {
            base.InsertItem(index, item);
            item.Owner = owner;
            owner.UpdateTabs();
        }

        protected override void RemoveItem(int index)
        {
            this[index].Owner = null;
            base.RemoveItem(index);
            owner.UpdateTabs();
        }

        protected override void ClearItems()
        {
            foreach (TabItem item in this)
            {
                item.Owner = null;
            }
            base.ClearItems();
            owner.UpdateTabs();
        }
    }

    public class TabControl : Control, ISupportInitialize
    {
        private readonly ToolStrip tsTabs;
        private int iSelectedTabIndex = -1;
        private bool bTabsVisible = true;
        private bool bInInit;

        public TabControl()
        {
            Tabs = new TabsCollection(this);
            tsTabs = new ToolStrip { Dock = DockStyle.Top, GripStyle = ToolStripGripStyle.Hidden, CanOverflow = true };
            Controls.Add(tsTabs);
        }

        public TabsCollection Tabs { get; }

        public bool CanReorderTabs { get; set; }

        public eTabLayoutType TabLayoutType { get; set; }

        private Font fSelectedTab;

        public Font SelectedTabFont
        {
            get { return fSelectedTab; }
            set { fSelectedTab = value; UpdateTabs(); }
        }

        public bool TabsVisible
        {
            get { return bTabsVisible; }
            set { bTabsVisible = value; UpdateTabs(); }
        }

        public int SelectedTabIndex
        {
            get { return iSelectedTabIndex; }
            set { iSelectedTabIndex = value; UpdateTabs(); }
        }

        public TabItem SelectedTab
        {
            get { return iSelectedTabIndex >= 0 && iSelectedTabIndex < Tabs.Count ? Tabs[iSelectedTabIndex] : null; }
            set { SelectedTabIndex = Tabs.IndexOf(value); }
        }

        public void BeginInit()
        {
            bInInit = true;
        }

        public void EndInit()
        {
            bInInit = false;
            UpdateTabs();
        }

        protected override void OnControlAdded(ControlEventArgs e)
        {
            base.OnControlAdded(e);
            // The strip docks first (last in the list), so the panels fill the space below it.
            tsTabs.SendToBack();
            UpdateTabs();
        }

        /// <summary>Rebuilds the strip and shows only the selected tab's panel.</summary>
        internal void UpdateTabs()
        {
            if (bInInit || tsTabs == null)
            {
                return;
            }
            TabItem selected = SelectedTab;
            tsTabs.Items.Clear();
            foreach (TabItem item in Tabs)
            {
                TabItem tab = item;
                ToolStripButton btn = new ToolStripButton(tab.Text) { Checked = tab == selected };
                if (tab == selected && fSelectedTab != null)
                {
                    btn.Font = fSelectedTab;
                }
                btn.Click += (s, e) => SelectedTab = tab;
                tsTabs.Items.Add(btn);
            }
            tsTabs.Visible = bTabsVisible;
            foreach (TabItem item in Tabs)
            {
                if (item.AttachedControl != null)
                {
                    item.AttachedControl.Visible = item == selected;
                }
            }
        }
    }
}
