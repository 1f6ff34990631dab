/*
 * Two-level menu model. A MenuUL group has a name, an icon and its MenuLI items, and each item
 * carries the Url that the main window navigates to.
 */
namespace Core {
    using System.Collections.ObjectModel;
    
    /// <summary>
    /// 菜单组
    /// </summary>
    public class MenuUL {
        
        public string Name { get; set; }
        
        public string Icon { get; set; }
        
        public ObservableCollection<MenuLI> LI { get; set; }
    }
    
    /// <summary>
    /// 菜单项
    /// </summary>
    public class MenuLI {
        
        public string Name { get; set; }
        
        public string Url { get; set; }
    }
}
