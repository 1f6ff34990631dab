/*
 * Plain data holder for a channel's integer id, name and code. The constructor fills all three,
 * and each stays settable afterwards.
 */
namespace LineSetting.Models
{
    /// <summary>
    /// 渠道（T_EXPRESS_MODEL 的一行）
    /// </summary>
    public class TheChannel
    {
        public TheChannel(int id, string name, string code)
        {
            Id = id;
            Name = name;
            Code = code;
        }

        public int Id { get; set; }

        public string Name { get; set; }

        public string Code { get; set; }
    }
}
