/*
 * Provides an attached IsSync property. Setting it to true on a Window waits for the window's
 * Loaded event and then adds a Ctrl+B key binding. The binding's command flips the
 * application-wide "SelectionUnit" resource between FullRow and CellOrRowHeader, so anything
 * reading that shared resource sees the new mode.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using Core.Utils;
using Microsoft.Practices.Prism.Commands;

namespace LineSetting.Ext
{
    class WindowExt : DependencyObject
    {
        public static readonly DependencyProperty IsSyncProperty =
            DependencyProperty.RegisterAttached(
                "IsSync",
                typeof(bool),
                typeof(WindowExt),
                new FrameworkPropertyMetadata(false, OnChanged));

        //Get
        public static bool GetIsSync(DependencyObject obj) => (bool) obj.GetValue(IsSyncProperty);

        //Set
        public static void SetIsSync(DependencyObject obj, bool value) => obj.SetValue(IsSyncProperty, value);

        private static void OnChanged(DependencyObject obj, DependencyPropertyChangedEventArgs e)
        {
            try
            {
                if (obj is Window window)
                {
                    // Reads the property back instead of using e.NewValue. Only true adds the
                    // Loaded handler; false neither adds one nor removes an earlier one.
                    var isSynced = obj.GetValue(IsSyncProperty) as bool?;
                    if (isSynced == true)
                    {
                        window.Loaded += Window_Loaded;
                    }
                }
            }
            catch (Exception exception)
            {
                Console.WriteLine(exception.Message);
            }
        }

        /// <summary>
        /// The binding is added only once the window has loaded. Errors here are shown in a message
        /// box, while errors in OnChanged are only written to the console.
        /// </summary>
        private static void Window_Loaded(object sender, RoutedEventArgs e)
        {
            try
            {
                var w = sender as Window;
                var ctrlB = new KeyBinding();
                ctrlB.Gesture = new KeyGesture(Key.B, ModifierKeys.Control);
                ctrlB.Command = new DelegateCommand(Exec);
                w.InputBindings.Add(ctrlB);
            }
            catch (Exception exception)
            {
                MessageBox.Show(exception.Message);
            }
        }

        private static void Exec()
        {
            // Requires an application resource keyed "SelectionUnit" of type
            // SelectionUnitViewModel; the cast throws if it is missing or of another type. Any
            // value other than FullRow, such as Cell, switches to FullRow.
            var r = (SelectionUnitViewModel)Application.Current.Resources["SelectionUnit"];
            if (r.Value == DataGridSelectionUnit.FullRow)
            {
                r.Value = DataGridSelectionUnit.CellOrRowHeader;
            }
            else
            {
                r.Value = DataGridSelectionUnit.FullRow;
            }
        }
    }
}
