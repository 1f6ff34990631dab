/*
 * Plain settings classes with public get/set properties and parameterless constructors. That is
 * what SerializeUtils.Get and Save need to round-trip them as JSON.
 */
namespace Core {
    
    /// <summary>
    /// 登录设置
    /// </summary>
    public class LoginSettingModel {
        
        public string Account { get; set; }
        
        public string Password { get; set; }
        
        public bool IsRememberPassword { get; set; }
        
        public bool IsAutoLogin { get; set; }
    }
    
    /// <summary>
    /// 称重扫描设置
    /// </summary>
    public class ScanWeightSettingModel {
        
        public string Name { get; set; }
    }
}
