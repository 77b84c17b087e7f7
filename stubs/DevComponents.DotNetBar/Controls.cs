// Stand-in for DevComponents DotNetBar, a UI library that no registry serves: only the members the
// parts' forms call or their designers set, each built on the Windows Forms control it stands for.
// Style settings (colour schemes, button colours, DotNetBar styles) are kept and have no look of
// their own.
using System.Drawing;
using System.Windows.Forms;

namespace DevComponents.DotNetBar
{
    public class Office2007Form : Form
    {
    }

    public class ButtonX : Button
    {
    }

    public class LabelX : Label
    {
    }

    public class PanelEx : Panel
    {
    }

    public class Bar : ToolStrip
    {
    }

    public class BaseItem : ToolStripButton
    {
    }

    public class ButtonItem : BaseItem
    {
    }

    public class LabelItem : BaseItem
    {
    }
}

namespace DevComponents.DotNetBar.Controls
{
    public class TextBoxX : TextBox
    {
    }

    public class ComboBoxEx : ComboBox
    {
    }

    public class CheckBoxX : CheckBox
    {
    }
}
