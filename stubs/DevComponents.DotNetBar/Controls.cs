// Stand-in for DevComponents DotNetBar, a UI library that no registry serves: only the members the
// parts' forms call or their designers set, each built on the Windows Forms control it stands for.
// Style settings (colour schemes, button colours, DotNetBar styles) are kept and have no look of
// their own.
using System.Drawing;
using System.Windows.Forms;

namespace DevComponents.DotNetBar
{
    public enum eDotNetBarStyle { Office2003, Office2007 }

    public enum eColorSchemePart { None, PanelBackground, PanelBackground2, PanelBorder, PanelText }

    public enum eBorderType { None, SingleLine }

    public enum eButtonColor { BlueWithBackground, Orange, OrangeWithBackground }

    public enum eButtonStyle { Default, ImageAndText }

    public enum eBarType { Toolbar, StatusBar }

    public class Office2007Form : Form
    {
    }

    public class ButtonX : Button
    {
        public eButtonColor ColorTable { get; set; }
        public object CommandParameter { get; set; }
    }

    public class LabelX : Label
    {
        public object CommandParameter { get; set; }
    }

    /// <summary>A colour given by a part of the colour scheme.</summary>
    public class ColorEx
    {
        public eColorSchemePart ColorSchemePart { get; set; }
    }

    public class ItemStyle
    {
        public ItemStyle()
        {
            BackColor1 = new ColorEx();
            BackColor2 = new ColorEx();
            BorderColor = new ColorEx();
            ForeColor = new ColorEx();
        }

        public StringAlignment Alignment { get; set; }
        public ColorEx BackColor1 { get; private set; }
        public ColorEx BackColor2 { get; private set; }
        public ColorEx BorderColor { get; private set; }
        public ColorEx ForeColor { get; private set; }
        public eBorderType Border { get; set; }
        public int GradientAngle { get; set; }
    }

    public class ColorScheme
    {
        public Color ItemDesignTimeBorder { get; set; }
    }

    public class PanelEx : Panel
    {
        public PanelEx()
        {
            Style = new ItemStyle();
            ColorScheme = new ColorScheme();
        }

        public Color CanvasColor { get; set; }
        public eDotNetBarStyle ColorSchemeStyle { get; set; }
        public ItemStyle Style { get; private set; }
        public ColorScheme ColorScheme { get; private set; }
    }

    public class Bar : ToolStrip, System.ComponentModel.ISupportInitialize
    {
        public void BeginInit() { SuspendLayout(); }
        public void EndInit() { ResumeLayout(); }

        public eDotNetBarStyle Style { get; set; }
        public eBarType BarType { get; set; }
        public bool Stretch { get; set; }
    }

    /// <summary>A bar item; one with sub items opens them as a drop-down.</summary>
    public class BaseItem : ToolStripMenuItem
    {
        public ToolStripItemCollection SubItems { get { return DropDownItems; } }
        public object CommandParameter { get; set; }
    }

    public class ButtonItem : BaseItem
    {
        public eButtonStyle ButtonStyle { get; set; }
        public int ImagePaddingHorizontal { get; set; }
    }

    public class LabelItem : BaseItem
    {
    }
}

namespace DevComponents.DotNetBar.Controls
{
    /// <summary>The border style of a text box, named by its class.</summary>
    public class ElementStyle
    {
        public string Class { get; set; }
    }

    /// <summary>The settings of a button a text box can show; kept, not shown.</summary>
    public class InputButtonSettings
    {
        public int DisplayPosition { get; set; }
        public Image Image { get; set; }
        public string Text { get; set; }
    }

    public class TextBoxX : TextBox
    {
        public TextBoxX()
        {
            Border = new ElementStyle();
            ButtonCustom = new InputButtonSettings();
            ButtonCustom2 = new InputButtonSettings();
        }

        public ElementStyle Border { get; private set; }
        public InputButtonSettings ButtonCustom { get; private set; }
        public InputButtonSettings ButtonCustom2 { get; private set; }
    }

    public class ComboBoxEx : ComboBox
    {
        public eDotNetBarStyle Style { get; set; }
    }

    public class CheckBoxX : CheckBox
    {
    }
}
