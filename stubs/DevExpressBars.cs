// Replacement for DevExpress bars (DevExpress.XtraBars, DevExpress.Utils), a UI library that no registry
// serves: a tool bar docked at the top of the form and context menus built from Windows Forms strips.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace DevExpress.Utils
{
    public class AppearanceOptions
    {
        public bool UseFont { get; set; }
    }

    public class AppearanceObject
    {
        public AppearanceOptions Options { get; } = new AppearanceOptions();
    }
}

namespace DevExpress.XtraBars
{
    public enum BarItemPaintStyle { Standard, Caption, CaptionInMenu, CaptionGlyph }
    public enum BarButtonStyle { Default, Check, DropDown, CheckDropDown }
    public enum BarDockStyle { None, Left, Top, Right, Bottom, Standalone }
    public enum BarItemVisibility { Always, Never, OnlyInCustomizing, OnlyInRuntime }

    public delegate void ItemClickEventHandler(object sender, ItemClickEventArgs e);

    public class ItemClickEventArgs : EventArgs
    {
        public ItemClickEventArgs(BarItem item) { Item = item; }
        public BarItem Item { get; }
    }

    public class BarItemImageOptions
    {
        public Image Image { get; set; }
    }

    public class BarItem : Component
    {
        public int Id { get; set; }
        public string Name { get; set; }
        public string Caption { get; set; }
        public BarItemPaintStyle PaintStyle { get; set; }
        public BarItemImageOptions ImageOptions { get; } = new BarItemImageOptions();
        public BarItemVisibility Visibility { get; set; }
    }

    public class BarButtonItem : BarItem
    {
        public bool ActAsDropDown { get; set; }
        public BarButtonStyle ButtonStyle { get; set; }
        public PopupMenu DropDownControl { get; set; }
    }

    public class LinkPersistInfo
    {
        public LinkPersistInfo(BarItem item) { Item = item; }
        public BarItem Item { get; }
    }

    public class LinksInfo : Collection<LinkPersistInfo>
    {
        public void AddRange(LinkPersistInfo[] links) { foreach (var l in links) Add(l); }
    }

    public class BarOptions
    {
        public bool AllowQuickCustomization { get; set; }
        public bool DisableCustomization { get; set; }
        public bool UseWholeRow { get; set; }
    }

    public class Bar
    {
        public string BarName { get; set; }
        public int DockCol { get; set; }
        public int DockRow { get; set; }
        public BarDockStyle DockStyle { get; set; }
        public LinksInfo LinksPersistInfo { get; } = new LinksInfo();
        public BarOptions OptionsBar { get; } = new BarOptions();
    }

    public class BarDockControl : Control
    {
        public BarManager Manager { get; set; }
    }

    public class ItemList<T> : Collection<T>
    {
        public void AddRange(T[] items) { foreach (var i in items) Add(i); }
    }

    public class BarManager : Component, ISupportInitialize
    {
        public BarManager(IContainer container) { container?.Add(this); }

        public ItemList<Bar> Bars { get; } = new ItemList<Bar>();
        public ItemList<BarDockControl> DockControls { get; } = new ItemList<BarDockControl>();
        public ItemList<BarItem> Items { get; } = new ItemList<BarItem>();
        public int MaxItemId { get; set; }
        public event ItemClickEventHandler ItemClick;

        public Control Form { get; set; }

        public void BeginInit() { }

        /// <summary>Shows each top bar as a tool strip of its links in the top dock control.</summary>
        public void EndInit()
        {
            // Only top dock controls and top-docked bars are built here. DevExpress also lays out
            // bars docked left, right, bottom and standalone, which this stub never shows.
            foreach (var dock in DockControls)
            {
                if (dock.Dock != DockStyle.Top) continue;
                foreach (var bar in Bars)
                {
                    if (bar.DockStyle != BarDockStyle.Top) continue;
                    var strip = new ToolStrip { Dock = DockStyle.Fill, GripStyle = ToolStripGripStyle.Hidden, Name = bar.BarName };
                    foreach (var link in bar.LinksPersistInfo)
                        strip.Items.Add(MenuItem(link.Item, new ToolStripButton()));
                    dock.Controls.Add(strip);
                    dock.Height = Math.Max(dock.Height, strip.PreferredSize.Height);
                }
            }
        }

        /// <summary>A strip item for a bar item; one that opens a sub-menu raises no click of its own.</summary>
        internal ToolStripItem MenuItem(BarItem item, ToolStripItem strip)
        {
            strip.Name = item.Name;
            strip.Text = item.Caption;
            strip.Image = item.ImageOptions.Image;
            strip.DisplayStyle = ToolStripItemDisplayStyle.ImageAndText;
            // An item set to OnlyInCustomizing stays visible here, whereas DevExpress shows it
            // only while bars are being customized.
            strip.Visible = item.Visibility != BarItemVisibility.Never;
            if ((item as BarButtonItem)?.DropDownControl == null)
                strip.Click += (s, e) => ItemClick?.Invoke(this, new ItemClickEventArgs(item));
            return strip;
        }
    }

    public abstract class PopupMenuBase : Component
    {
        public BarManager Manager { get; set; }
        public string Name { get; set; }
        public abstract void ShowPopup(Point point);
    }

    public class PopupMenu : PopupMenuBase, ISupportInitialize
    {
        public PopupMenu(IContainer container) { container?.Add(this); }

        public LinksInfo LinksPersistInfo { get; } = new LinksInfo();

        /// <summary>The menu last opened, while it is open.</summary>
        public ContextMenuStrip Strip { get; private set; }

        /// <summary>Opens a context menu of the visible links at a screen point.</summary>
        public override void ShowPopup(Point point)
        {
            Strip?.Dispose();
            Strip = new ContextMenuStrip { Name = Name };
            Fill(Strip.Items);
            Strip.Show(point);
        }

        void Fill(ToolStripItemCollection items)
        {
            foreach (var link in LinksPersistInfo)
            {
                if (link.Item.Visibility == BarItemVisibility.Never) continue;
                var menuItem = new ToolStripMenuItem();
                (link.Item as BarButtonItem)?.DropDownControl?.Fill(menuItem.DropDownItems);
                items.Add(Manager.MenuItem(link.Item, menuItem));
            }
        }

        public void BeginInit() { }
        public void EndInit() { }
    }
}
