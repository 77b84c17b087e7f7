// Stand-in for the Janus GridEX grid, a UI library that no registry serves: only the members the
// SMO part's form sets or calls, on a DataGridView. DataSource is held until RetrieveStructure,
// which shows its rows with one column a property.
using System.Windows.Forms;

namespace Janus.Windows.GridEX
{
    public enum InheritableBoolean { Default, True, False }

    public enum FilterMode { None, Automatic, Manual }

    public enum VisualStyle { Standard, Office2003, Office2007 }

    public class GridEX : DataGridView
    {
        public GridEX()
        {
            AllowUserToAddRows = false;
            AllowUserToDeleteRows = false;
        }

        public InheritableBoolean AllowEdit
        {
            get { return ReadOnly ? InheritableBoolean.False : InheritableBoolean.True; }
            set { ReadOnly = value == InheritableBoolean.False; }
        }

        public bool AlternatingColors { get; set; }

        public bool ColumnAutoResize
        {
            get { return AutoSizeColumnsMode == DataGridViewAutoSizeColumnsMode.Fill; }
            set { AutoSizeColumnsMode = value ? DataGridViewAutoSizeColumnsMode.Fill : DataGridViewAutoSizeColumnsMode.None; }
        }

        public FilterMode FilterMode { get; set; }

        public VisualStyle VisualStyle { get; set; }

        public new object DataSource { get; set; }

        /// <summary>Builds the columns from the data source and shows its rows.</summary>
        public void RetrieveStructure()
        {
            AutoGenerateColumns = true;
            base.DataSource = null;
            base.DataSource = DataSource;
        }
    }
}
