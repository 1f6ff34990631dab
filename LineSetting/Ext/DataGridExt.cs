/*
 * Adds two attached properties to DataGrid. IsSelectedAll turns a true or false value into
 * SelectAll or UnselectAll. SyncRowState subscribes one shared static handler to SelectionChanged,
 * and that handler copies each item's selection state into the item itself. After every selection
 * change, the handler walks all items and writes whether each is in SelectedItems. The items
 * therefore mirror the grid's selection whether it changed by user click or by IsSelectedAll.
 */
using System.Data;
using System.Windows;
using System.Windows.Controls;
using LineSetting.Models;

namespace LineSetting.Ext
{
    /// <summary>
    /// 表格视图的扩展
    /// </summary>
    public class DataGridExt : DependencyObject
    {
        /// <summary>
        /// 开启状态行的同步
        /// </summary>
        public static readonly DependencyProperty SyncRowStateProperty =
            DependencyProperty.RegisterAttached(
                "SyncRowState",
                typeof(bool),
                typeof(DataGridExt),
                new PropertyMetadata(false, OnSyncRowStateChanged));

        public static bool GetSyncRowState(DependencyObject obj) =>
            (bool) obj.GetValue(SyncRowStateProperty);

        public static void SetSyncRowState(DependencyObject obj, bool value) =>
            obj.SetValue(SyncRowStateProperty, value);
        
        /// <summary>
        /// 是否全选
        /// </summary>
        public static readonly DependencyProperty IsSelectedAllProperty =
            DependencyProperty.RegisterAttached(
                "IsSelectedAll",
                typeof(bool?),
                typeof(DataGridExt),
                new PropertyMetadata(false, OnIsSelectedAllChanged));

        public static bool? GetIsSelectedAll(DependencyObject obj) =>
            (bool?) obj.GetValue(IsSelectedAllProperty);

        public static void SetIsSelectedAll(DependencyObject obj, bool? value) =>
            obj.SetValue(IsSelectedAllProperty, value);

        /// <summary>
        /// 全选事件
        /// </summary>
        private static void OnIsSelectedAllChanged(DependencyObject obj, DependencyPropertyChangedEventArgs e)
        {
            // A null value, the indeterminate state of bool?, leaves the current selection as it
            // is, and so does a target that is not a DataGrid.
            if (!(obj is DataGrid d) || e.NewValue == null)
            {
                return;
            }

            if (e.NewValue.Equals(true))
            {
                d.SelectAll();
            }
            else if (e.NewValue.Equals(false))
            {
                d.UnselectAll();
            }
        }

        private static void OnSyncRowStateChanged(DependencyObject obj, DependencyPropertyChangedEventArgs e)
        {
            if (!(obj is DataGrid d))
            {
                return;
            }

            // Subscribes only on a false-to-true change and unsubscribes only on true-to-false.
            // Because the default is false, the first time the property is set to true the handler
            // is added.
            if (e.OldValue.Equals(false) && e.NewValue.Equals(true))
            {
                d.SelectionChanged += SelectionChanged;
            }
            else if (e.OldValue.Equals(true) && e.NewValue.Equals(false))
            {
                d.SelectionChanged -= SelectionChanged;
            }
        }


        /// <summary>
        /// Every item is rewritten on each change, not just the added or removed ones in e, so the
        /// work grows with the grid's item count.
        /// </summary>
        private static void SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            var dg = sender as DataGrid;
            var selects = dg.SelectedItems;
            foreach (var row in dg.Items)
            {
                var isSelected = selects.Contains(row);
                // A DataRowView's table must have an IsSelected column. Selectable items get their
                // property set instead, and items of any other type are skipped.
                if (row is DataRowView view)
                {
                    view.Row["IsSelected"] = isSelected;
                }else if (row is Selectable selectable)
                {
                    selectable.IsSelected = isSelected;
                }
            }
        }
    }
}
