/*
 * Plain data holder for a depot's name and string id. The constructor takes the name first, then
 * the id.
 */
namespace LineSetting.Models
{
    /// <summary>
    /// 仓库（/depot 的数据，或 T_WAREHOUSE 的一行）
    /// </summary>
    public class TheDepot
    {
        public TheDepot(string name, string id)
        {
            Name = name;
            Id = id;
        }

        public string Name { get; set; }

        public string Id { get; set; }
    }
}
