/*
 * Process-wide static slots for the signed-in user's details, shared by all code without passing
 * state around. DataRequest.Post sends Account and Password as request headers when withUser is
 * true, so they must be set before such calls.
 */
namespace Core {
    
    /// <summary>
    /// 当前登录用户
    /// </summary>
    public static class Environmental {
        
        public static string Account { get; set; }
        
        public static string Password { get; set; }
        
        public static string Name { get; set; }
        
        public static string OrganizationName { get; set; }
        
        public static string OrganizationId { get; set; }
        
        public static string Phone { get; set; }
        
        public static string Email { get; set; }
        
        /// <summary>
        /// 权限编码，以逗号分隔
        /// </summary>
        public static string Permission { get; set; }
        
        public static string Role { get; set; }
    }
}
