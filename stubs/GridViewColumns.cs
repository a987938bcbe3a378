// Stand-in for the commercial grid library (not served by any registry here): its columns, built
// on WPF's own DataGrid columns, with only the members that Window1 uses.
namespace Telerik.Windows.Controls
{
    using System.Windows.Controls;
    using System.Windows.Data;

    public class GridViewComboBoxColumn : DataGridComboBoxColumn
    {
        /// <summary>The row's value, compared with each list item's SelectedValueMemberPath.</summary>
        public BindingBase DataMemberBinding
        {
            get { return this.SelectedValueBinding; }
            set { this.SelectedValueBinding = value; }
        }

        public string SelectedValueMemberPath
        {
            get { return this.SelectedValuePath; }
            set { this.SelectedValuePath = value; }
        }
    }

    public class GridViewDataColumn : DataGridTextColumn
    {
        public BindingBase DataMemberBinding
        {
            get { return this.Binding; }
            set { this.Binding = value; }
        }
    }
}
