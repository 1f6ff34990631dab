/*
 * Checks AppData's depot, warehouse and channel lists against fixed seed rows, comparing each
 * entry in order as a "name:id" or "id:name:code" string. The warehouse and channel tests set the
 * shared account through MainTests.SignIn first; the depot test does not.
 */
using System.Linq;
using LineSetting.Data;
using Xunit;

namespace WMS.Tests
{
    /// <summary>
    /// AppData's lists, read from the stub server's seed (stubs/WmsServer/wms.sql).
    /// </summary>
    [Collection("Environmental")] // the signed-in account is shared, so not side by side
    public class LineSettingTests
    {
        [Fact]
        public void DepotListGivesTheServersDepots()
        {
            var depots = AppData.DepotList;
            Assert.Equal(new[] { "深圳仓:1", "广州仓:2" }, depots.Select(d => d.Name + ":" + d.Id));
        }

        [Fact]
        public void WarehouseListMapsIdAndName()
        {
            MainTests.SignIn();
            var warehouses = AppData.WarehouseList;
            Assert.Equal(new[] { "深圳一号库:11", "广州二号库:12" }, warehouses.Select(d => d.Name + ":" + d.Id));
        }

        [Fact]
        public void ChannelListsTakeTheirTypeAndMapIdNameCode()
        {
            MainTests.SignIn();
            // The two channel lists are expected not to overlap: ids 1 and 2 are in ChannelList,
            // and only id 3 is in HeadChannelList.
            Assert.Equal(new[] { "1:国际邮政:EMS", "2:DHL快递:DHL" },
                AppData.ChannelList.Select(c => c.Id + ":" + c.Name + ":" + c.Code));
            Assert.Equal(new[] { "3:空运头程:AIR" },
                AppData.HeadChannelList.Select(c => c.Id + ":" + c.Name + ":" + c.Code));
        }
    }
}
