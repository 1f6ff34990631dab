/*
 * Main shell window, exported to MEF under the contract name "AppWindow". It is its own
 * DataContext, so its XAML binds to the AppName, LoginUserName and Menus dependency properties,
 * which whoever creates the window fills in. Menus holds groups, and each group holds items. When
 * the menu's selected item becomes an item, the frame navigates to that item's Url.
 */
namespace Core {
    using System;
    using System.Collections.ObjectModel;
    using System.ComponentModel.Composition;
    using System.Windows;
    
    /// <summary>
    /// 主窗口：左侧为菜单，选中菜单项时在右侧打开它的 Url
    /// </summary>
    [Export("AppWindow")]
    public partial class AppWindow : Window {
        
        /// <summary>
        /// All three properties default to null, so the title, user name and menu stay empty until
        /// they are set.
        /// </summary>
        public static readonly DependencyProperty AppNameProperty = DependencyProperty.Register("AppName", typeof(string), typeof(AppWindow), new PropertyMetadata(null));
        
        public static readonly DependencyProperty LoginUserNameProperty = DependencyProperty.Register("LoginUserName", typeof(string), typeof(AppWindow), new PropertyMetadata(null));
        
        public static readonly DependencyProperty MenusProperty = DependencyProperty.Register("Menus", typeof(ObservableCollection<MenuUL>), typeof(AppWindow), new PropertyMetadata(null));
        
        public AppWindow() {
            this.InitializeComponent();
            this.DataContext = this;
        }
        
        /// <summary>
        /// AppName（窗口标题）
        /// </summary>
        public string AppName {
            get {
                return ((string)(this.GetValue(AppWindow.AppNameProperty)));
            }
            set {
                this.SetValue(AppWindow.AppNameProperty, value);
            }
        }
        
        /// <summary>
        /// LoginUserName
        /// </summary>
        public string LoginUserName {
            get {
                return ((string)(this.GetValue(AppWindow.LoginUserNameProperty)));
            }
            set {
                this.SetValue(AppWindow.LoginUserNameProperty, value);
            }
        }
        
        /// <summary>
        /// Menus
        /// </summary>
        public ObservableCollection<MenuUL> Menus {
            get {
                return ((ObservableCollection<MenuUL>)(this.GetValue(AppWindow.MenusProperty)));
            }
            set {
                this.SetValue(AppWindow.MenusProperty, value);
            }
        }
        
        private void Menu_SelectedItemChanged(object sender, RoutedPropertyChangedEventArgs<object> e) {
            // Selecting a group (a MenuUL) or clearing the selection gives a NewValue that is not
            // a MenuLI, and then no navigation happens.
            if (e.NewValue is MenuLI item) {
                // RelativeOrAbsolute accepts both relative paths and full addresses. A null Url
                // makes the Uri constructor throw, and so does a malformed one.
                this.frame.Navigate(new Uri(item.Url, UriKind.RelativeOrAbsolute));
            }
        }
    }
}
