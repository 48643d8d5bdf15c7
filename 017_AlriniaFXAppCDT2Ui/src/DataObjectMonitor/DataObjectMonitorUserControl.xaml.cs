/*
 * Code-behind for a docked document with two DevExpress grid views that move data object rows
 * between them through the DataObjectMonitorViewModel found in DataContext. Dragging starts only
 * from TableView1, which packs the selected records into a List<DataObjectRow> keyed by its own
 * type. Both views' drag-over and drop handlers read that same list back. A drop on TableView2
 * adds rows missing from the view model's AddedDataObjects, and a drop on TableView1 removes rows
 * present in it. DragDropAllowed on the view model is raised when a drag starts and cleared when
 * either view completes one. A messenger message triggers column best-fit on TableView2.
 */
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix.Helper;
using Alrinia.FX.App.CDT2.Ui.Common.Ui;
using DevExpress.Xpf.Core;
using DevExpress.Xpf.Grid;
using GalaSoft.MvvmLight.Messaging;
using Alrinia.Common.DataDefinition.Base.Enums.DataObjects;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;


namespace Alrinia.FX.App.CDT2.Ui.DataObjectMonitor
{
    /// <summary>
    /// Empty marker type; sending an instance through Messenger.Default triggers the best-fit
    /// handler below.
    /// </summary>
    class DataObjectMonitorBestFitColumnMessage
    {
    }

    public partial class DataObjectMonitorUserControl : DockDocumentControlBase
    {
        public DataObjectMonitorUserControl()
        {
            this.InitializeComponent();

            // Register for BestFit message (User wants to have a nice view)
            Messenger.Default.Unregister<DataObjectMonitorBestFitColumnMessage>(this, HandleBestFitMessage);
            // Unregistering first ensures this instance holds at most one registration, so a
            // single message never runs the handler twice.
            Messenger.Default.Register<DataObjectMonitorBestFitColumnMessage>(this, HandleBestFitMessage);
        }

        private void HandleBestFitMessage(DataObjectMonitorBestFitColumnMessage message)
        {
            TableView2.BestFitColumns();
        }

        /// <summary>
        /// Double-click resolves the clicked row's visual element back to its DataObjectRow and
        /// adds it through the view model; any null along the chain silently ends the handler.
        /// </summary>
        private async void TableView1_OnRowDoubleClick(object sender, RowDoubleClickEventArgs e)
        {
            if(e.HitInfo != null)
            {
                if(TableView1 != null)
                {
                    // The ?. guards against a null row element for the given handle.
                    RowData rowData = TableView1.GetRowElementByRowHandle(e.HitInfo.RowHandle)?.DataContext as RowData;
                    if(rowData != null)
                    {
                        DataObjectMonitorViewModel dataObjectMonitorViewModel = this.DataContext as DataObjectMonitorViewModel;
                        if(dataObjectMonitorViewModel != null)
                        {
                            DataObjectRow dataObjectRow = rowData.Row as DataObjectRow;
                            if(dataObjectRow != null)
                            {
                                await dataObjectMonitorViewModel.AddDataObjectImpl(dataObjectRow, false);
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Makes WPF re-query CanExecute on every command after scrolling, so command-bound
        /// controls refresh their enabled state.
        /// </summary>
        private void GridControl_OnScrollChanged(object sender, ScrollChangedEventArgs e)
        {
            System.Windows.Input.CommandManager.InvalidateRequerySuggested();
        }

        /// <summary>
        /// Gives IDs a two-level order: by the type part first, and by the number part only when
        /// the types are equal.
        /// </summary>
        private void GridControl_OnCustomColumnSort(object sender, CustomColumnSortEventArgs e)
        {
            // Column need "RowData.Row.DataObject.ID" as FieldName !!!
            if (e.Column.FieldName == "RowData.Row.DataObject.ID")
            {
                string id1 = (string)e.Value1;
                string id2 = (string)e.Value2;

                // The split exposes DataObjectType and DataObjectId, which are compared separately
                // below.
                IdentifierSplit first = new IdentifierSplit(id1);
                IdentifierSplit second = new IdentifierSplit(id2);

                int byType = first.DataObjectType.CompareTo(second.DataObjectType);
                int byNumber = first.DataObjectId.CompareTo(second.DataObjectId);

                // Example: if byType is negative, that value is the result whatever byNumber says;
                // only when byType is 0 does byNumber decide.
                e.Result =  byType == 0 ? byNumber : byType;
                // Handled tells the grid to use e.Result instead of its default comparison; other
                // columns keep default sorting.
                e.Handled = true;
            }
        }

        private void TableView1_OnStartRecordDrag(object sender, StartRecordDragEventArgs e)
        {
            // Cast throws if any dragged record is not a DataObjectRow.
            List<DataObjectRow> dataObjectRows = e.Records.Cast<DataObjectRow>().ToList();
            // The key is typeof(List<DataObjectRow>), which is exactly what every drag-over and
            // drop handler passes to GetData; changing the collection type breaks all of them.
            e.Data.SetData(dataObjectRows.GetType(), dataObjectRows);
            e.AllowedEffects = DragDropEffects.Copy;            

            DataObjectMonitorViewModel dataObjectMonitorViewModel = DataContext as DataObjectMonitorViewModel;
            if (dataObjectMonitorViewModel != null)
            {
                dataObjectMonitorViewModel.DragDropAllowed = true;
            }
        }
      

        /// <summary>
        /// Allows a drop here only if every dragged row is already in AddedDataObjects; one missing
        /// row sets None and marks the event handled.
        /// </summary>
        private void TableView1_OnDragRecordOver(object sender, DragRecordOverEventArgs e)
        {
            DataObjectMonitorViewModel dataObjectMonitorViewModel = DataContext as DataObjectMonitorViewModel;
            if (dataObjectMonitorViewModel != null)
            {
                e.Effects = DragDropEffects.Copy;
                {
                    DataObject data = e.Data as System.Windows.DataObject;
                    if (data != null)
                    {
                        List<DataObjectRow> dataObjectRow = data.GetData(typeof(List<DataObjectRow>)) as List<DataObjectRow>;
                        if(dataObjectRow != null)
                        {
                            foreach (DataObjectRow dor in dataObjectRow)
                            {
                                // Setting None is never reset to Copy inside the loop, so a single
                                // failing row decides the outcome for the whole drag.
                                if (!dataObjectMonitorViewModel.AddedDataObjects.Contains(dor))
                                {
                                    e.Effects = DragDropEffects.None;
                                    e.Handled = true;
                                }
                            }
                        }
                        
                    }
                }
            }
        }

        /// <summary>
        /// Mirror of the TableView1 check: any dragged row already in AddedDataObjects sets None.
        /// Handled is set whenever the view model exists.
        /// </summary>
        private void TableView2_OnDragRecordOver(object sender, DragRecordOverEventArgs e)
        {
            DataObjectMonitorViewModel dataObjectMonitorViewModel = DataContext as DataObjectMonitorViewModel;
            if (dataObjectMonitorViewModel != null)
            {
                e.Effects = DragDropEffects.Copy;
                {
                    DataObject data = e.Data as System.Windows.DataObject;
                    if (data != null)
                    {
                        List<DataObjectRow> dataObjectRow = data.GetData(typeof(List<DataObjectRow>)) as List<DataObjectRow>;
                        if (dataObjectRow != null)
                        {
                            foreach (DataObjectRow dor in dataObjectRow)
                            {
                                if (dataObjectMonitorViewModel.AddedDataObjects.Contains(dor))
                                {
                                    e.Effects = DragDropEffects.None;
                                }
                            }
                        }
                    }
                }
                e.Handled = true;
            }
        }

        /// <summary>
        /// Dropping here removes each dragged row that is currently in AddedDataObjects, one at a
        /// time.
        /// </summary>
        private async void TableView1_OnDropRecord(object sender, DropRecordEventArgs e)
        {
            DataObjectMonitorViewModel dataObjectMonitorViewModel = DataContext as DataObjectMonitorViewModel;
            if (dataObjectMonitorViewModel != null)
            {
                // Handled must be set before the first await, because the event has already
                // returned to the grid once the handler suspends.
                e.Handled = true;
                {
                    DataObject data = e.Data as System.Windows.DataObject;
                    if (data != null)
                    {
                        List<DataObjectRow> dataObjectRow = data.GetData(typeof(List<DataObjectRow>)) as List<DataObjectRow>;
                        if(dataObjectRow != null)
                        {
                            foreach (DataObjectRow dor in dataObjectRow)
                            {
                                if (dataObjectMonitorViewModel.AddedDataObjects.Contains(dor))
                                {
                                    // Removals are awaited in sequence, so each Contains check
                                    // sees the result of the previous removal.
                                    await dataObjectMonitorViewModel.RemoveDataObjectImpl(dor);
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Dropping here adds each dragged row that is not yet in AddedDataObjects, awaiting each
        /// add before testing the next row.
        /// </summary>
        private async void TableView2_OnDropRecord(object sender, DropRecordEventArgs e)
        {
            // Set first for the same reason as in the other drop handler: only the part before the
            // first await reaches the grid.
            e.Handled = true;
            DataObjectMonitorViewModel dataObjectMonitorViewModel = DataContext as DataObjectMonitorViewModel;
            if (dataObjectMonitorViewModel != null)
            {
                {
                    DataObject data = e.Data as System.Windows.DataObject;
                    if (data != null)
                    {
                        List<DataObjectRow> dataObjectRow = data.GetData(typeof(List<DataObjectRow>)) as List<DataObjectRow>;
                        if(dataObjectRow != null)
                        {
                            foreach (DataObjectRow dor in dataObjectRow)
                            {
                                if (!dataObjectMonitorViewModel.AddedDataObjects.Contains(dor))
                                {
                                    // Awaiting each add keeps duplicates in the dragged list from
                                    // being added twice, since the next Contains check sees the
                                    // earlier add.
                                    await dataObjectMonitorViewModel.AddDataObjectImpl(dor, false);
                                }
                            }
                        }
                    }
                }
            }

        }


        /// <summary>
        /// Ends the drag started in TableView1 by clearing the flag raised in
        /// TableView1_OnStartRecordDrag.
        /// </summary>
        private void TableView1_OnCompleteRecordDragDrop(object sender, CompleteRecordDragDropEventArgs e)
        {
            e.Handled = true;
            DataObjectMonitorViewModel dataObjectMonitorViewModel = DataContext as DataObjectMonitorViewModel;
            if (dataObjectMonitorViewModel != null)
            {
                dataObjectMonitorViewModel.DragDropAllowed = false;
            }
        }
        

        /// <summary>
        /// Clears the same DragDropAllowed flag when the drag completes in TableView2, so the flag
        /// resets whichever view handles completion.
        /// </summary>
        private void TableView2_OnCompleteRecordDragDrop(object sender, CompleteRecordDragDropEventArgs e)
        {
            e.Handled = true;
            DataObjectMonitorViewModel dataObjectMonitorViewModel = DataContext as DataObjectMonitorViewModel;
            if (dataObjectMonitorViewModel != null)
            {
                dataObjectMonitorViewModel.DragDropAllowed = false;
            }
        }
    }
}
