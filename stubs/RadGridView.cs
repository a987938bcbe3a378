// Stand-in for the commercial grid library (not served by any registry here): the grid and its
// edit events, built on WPF's own DataGrid, with only the members that Window1 uses.
[assembly: System.Windows.Markup.XmlnsDefinition("http://schemas.telerik.com/2008/xaml/presentation", "Telerik.Windows.Controls")]

namespace Telerik.Windows.Controls
{
    using System;
    using System.Windows.Controls;
    using System.Windows.Data;
    using System.Windows.Input;

    using Telerik.Windows.Data;

    public class RadGridView : DataGrid
    {
        private bool cellCommitted;

        /// <summary>Raised when a cell is about to enter edit mode.</summary>
        public new event EventHandler<GridViewBeginningEditRoutedEventArgs> BeginningEdit;

        /// <summary>Raised once a cell's edit has ended and its value was written to the row.</summary>
        public event EventHandler<GridViewCellEditEndedEventArgs> CellEditEnded;

        protected override void OnBeginningEdit(DataGridBeginningEditEventArgs e)
        {
            base.OnBeginningEdit(e);
            if (this.BeginningEdit != null)
                this.BeginningEdit(this, new GridViewBeginningEditRoutedEventArgs());
        }

        protected override void OnCellEditEnding(DataGridCellEditEndingEventArgs e)
        {
            base.OnCellEditEnding(e);
            this.cellCommitted = e.EditAction == DataGridEditAction.Commit && !e.Cancel;
            if (this.cellCommitted)
            {
                // The row's binding group holds the cell's value until the row commits: write it now.
                foreach (var binding in BindingOperations.GetSourceUpdatingBindings(e.EditingElement))
                    binding.UpdateSource();
            }
        }

        protected override void OnExecutedCommitEdit(ExecutedRoutedEventArgs e)
        {
            // The base raises CellEditEnding, then leaves the cell's edit mode.
            base.OnExecutedCommitEdit(e);
            if (this.cellCommitted)
            {
                this.cellCommitted = false;
                if (this.CellEditEnded != null)
                    this.CellEditEnded(this, new GridViewCellEditEndedEventArgs());
            }
        }
    }

    public class GridViewBeginningEditRoutedEventArgs : EventArgs
    {
    }
}

namespace Telerik.Windows.Data
{
    using System;

    public class GridViewCellEditEndedEventArgs : EventArgs
    {
    }
}
