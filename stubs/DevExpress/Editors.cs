// Stand-in for DevExpress WinForms editors (XtraEditors, repository items) and appearance helpers (Utils):
// DevExpress is not served here, so these are small WinForms-based replacements with only the members the module calls.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace DevExpress.Utils
{
    public enum HorzAlignment { Default, Near, Center, Far }
    public enum FormatType { None, Numeric, DateTime, Custom }
    public enum EditorShowMode { Default, MouseDown, MouseUp, Click, MouseDownFocused }

    public class AppearanceOptions
    {
        public bool UseBackColor { get; set; }
        public bool UseBorderColor { get; set; }
        public bool UseFont { get; set; }
        public bool UseTextOptions { get; set; }
    }

    public class TextOptions
    {
        public HorzAlignment HAlignment { get; set; }
    }

    public class AppearanceObject
    {
        public Color BackColor { get; set; }
        public Color BorderColor { get; set; }
        public Font Font { get; set; }
        public AppearanceOptions Options { get; } = new AppearanceOptions();
        public TextOptions TextOptions { get; } = new TextOptions();
    }

    public class AppearanceObjectEx : AppearanceObject { }

    public class FormatInfo
    {
        public FormatType FormatType { get; set; }
    }

    public class ToolTipController : Component
    {
        private readonly ToolTip oToolTip = new ToolTip();
        public void SetToolTip(Control control, string text) { oToolTip.SetToolTip(control, text); }
    }
}

namespace DevExpress.XtraEditors.Controls
{
    public enum BorderStyles { Default, NoBorder, Simple, Flat, HotFlat, UltraFlat, Style3D, Office2003 }
    public enum PictureSizeMode { Clip, Stretch, Zoom, Squeeze, StretchHorizontal, StretchVertical }

    public class EditorButton { }

    public class EditorButtonCollection : System.Collections.Generic.List<EditorButton>
    {
        public void AddRange(EditorButton[] buttons) { base.AddRange(buttons); }
    }
}

namespace DevExpress.XtraEditors.Repository
{
    using DevExpress.XtraEditors.Controls;

    /// <summary>An editor kind that a grid or tree column shows its cells with (ColumnEdit).</summary>
    public abstract class RepositoryItem : Component, ISupportInitialize
    {
        public string Name { get; set; }
        public event EventHandler Click;
        public void BeginInit() { }
        public void EndInit() { }
        /// <summary>Raised by the grid or tree when a cell of this editor is clicked, after its row is focused.</summary>
        public void RaiseClick(object sender) { Click?.Invoke(sender, EventArgs.Empty); }
    }

    public class RepositoryItemButtonEdit : RepositoryItem
    {
        public EditorButtonCollection Buttons { get; } = new EditorButtonCollection();
    }

    public class RepositoryItemHyperLinkEdit : RepositoryItemButtonEdit
    {
        public bool SingleClick { get; set; }
    }

    public class RepositoryItemPictureEdit : RepositoryItem
    {
        public PictureSizeMode SizeMode { get; set; }
    }

    public class RepositoryItemCheckEdit : RepositoryItem
    {
        public object ValueChecked { get; set; } = true;
        public object ValueUnchecked { get; set; } = false;
        public event EventHandler CheckStateChanged;
        /// <summary>Raised by the grid or tree after a cell of this editor has written its new value.</summary>
        public void RaiseCheckStateChanged(object sender) { CheckStateChanged?.Invoke(sender, EventArgs.Empty); }
    }

    public class RepositoryItemSpinEdit : RepositoryItemButtonEdit
    {
        public decimal MaxValue { get; set; }
        public decimal MinValue { get; set; }
    }

    public class RepositoryItemPopupContainerEdit : RepositoryItemButtonEdit
    {
        public PopupContainerControl PopupControl { get; set; }
        public event CancelEventHandler QueryPopUp;
        /// <summary>Raised by the grid when the cell's popup is asked for; returns false when a handler cancels it.</summary>
        public bool RaiseQueryPopUp(object sender)
        {
            CancelEventArgs e = new CancelEventArgs();
            QueryPopUp?.Invoke(sender, e);
            return !e.Cancel;
        }
    }

    public class RepositoryItemImageComboBox : RepositoryItem { }

    public class RepositoryItemCollection : System.Collections.Generic.List<RepositoryItem>
    {
        public void AddRange(RepositoryItem[] items) { base.AddRange(items); }
    }
}

namespace DevExpress.XtraEditors
{
    /// <summary>A panel that a popup cell editor shows under its cell.</summary>
    public class PopupContainerControl : Panel { }
}
