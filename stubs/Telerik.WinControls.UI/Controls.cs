// Stand-in for Telerik WinControls, a UI library that no registry serves: only the members the
// terminal program's window sets or calls, on the Windows Forms controls they stand for.
using System.Windows.Forms;

namespace Telerik.WinControls.Enumerations
{
    public enum ToggleState { Off, On, Indeterminate }
}

namespace Telerik.WinControls.UI
{
    using Telerik.WinControls.Enumerations;

    public enum CheckType { None, CheckBox, RadioButton }

    /// <summary>The element a control draws from; its settings are kept.</summary>
    public class RootRadElement
    {
        public string AccessibleDescription { get; set; }
        public string AccessibleName { get; set; }
        public System.Drawing.Rectangle ControlBounds { get; set; }
    }

    /// <summary>A radio button whose IsChecked and ToggleState are its checked state.</summary>
    public class RadRadioButton : RadioButton, System.ComponentModel.ISupportInitialize
    {
        public RadRadioButton()
        {
            RootElement = new RootRadElement();
        }

        public RootRadElement RootElement { get; private set; }
        public void BeginInit() { }
        public void EndInit() { }

        public bool IsChecked
        {
            get { return Checked; }
            set { Checked = value; }
        }

        public ToggleState ToggleState
        {
            get { return Checked ? ToggleState.On : ToggleState.Off; }
            set { Checked = value == ToggleState.On; }
        }
    }

    public class RadTreeNode : TreeNode
    {
        public RadTreeNode() { }
        public RadTreeNode(string text) : base(text) { }

        public CheckType CheckType { get; set; }
    }

    /// <summary>A tree of RadTreeNodes.</summary>
    public class RadTreeView : TreeView, System.ComponentModel.ISupportInitialize
    {
        public void BeginInit() { }
        public void EndInit() { }

        public RadTreeView()
        {
            RootElement = new RootRadElement();
        }

        public object DataSource { get; set; }
        public RootRadElement RootElement { get; private set; }
        public int SpacingBetweenNodes { get; set; }

        public new RadTreeNode SelectedNode
        {
            get { return base.SelectedNode as RadTreeNode; }
            set { base.SelectedNode = value; }
        }
    }
}
