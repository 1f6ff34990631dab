/*
 * Supplies the lookup lists of depots, warehouses and channels. Each property runs its request
 * again on every read and builds a new list, so nothing is cached between reads. Depots come from
 * a POST to "/depot", and its JSON reply is parsed into a Result wrapper. Warehouses and the two
 * channel lists come from SQL queries, and their rows are mapped into TheDepot or TheChannel
 * objects.
 */
using System.Collections.Generic;
using System.Data;
using System.Linq;
using Core.Proxy;
using LineSetting.Models;
using LineSetting.Utils;
using Main.Utils;
using Newtonsoft.Json;

namespace LineSetting.Data
{
    public class AppData
    {
        public static List<TheDepot> DepotList
        {
            get
            {
                var result = ObjectToJson.ToObject<Result<List<TheDepot>>>(
                    DataRequest.Post("/depot", null, 300000, false));

                // Any Status other than "success" returns a one-item list. That item carries the
                // localized "unable to get depot" text and a null second argument, so callers
                // still get a non-empty list to bind.
                return result.Status == "success"
                    ? result.Data
                    : new List<TheDepot>
                    {
                        new TheDepot(Language.Get("Lang.UnaccessToGetTheDepot"), null)
                    };
            }
        }
        
        /// <summary>
        /// The SQL returns ID and NAME, but the rows are read as "name" and "id". This works
        /// because DataRow column lookup falls back to a case-insensitive match. Name is passed
        /// first and id second, the reverse of the SELECT order.
        /// </summary>
        public static List<TheDepot> WarehouseList => 
            DataRequest.Query("SELECT ID,NAME FROM T_WAREHOUSE", true)
                .Rows.Cast<DataRow>()
                .Select(r =>
                    new TheDepot(Converter.Convert<string>(r["name"]), Converter.Convert<string>(r["id"]))).ToList();

        /// <summary>
        /// Selects fifteen columns for channels of type 2, but only id, name and code reach each
        /// TheChannel.
        /// </summary>
        public static List<TheChannel> ChannelList =>
            DataRequest.Query(@"
                         SELECT t.id,
                                t.code,
                                t.name,
                                t.depot_code,
                                t.service_type_id,
                                t.tracking_network,
                                t.price_list_id,
                                t.published,
                                t.position,
                                t.status,
                                t.memo,
                                t.create_user,
                                t.create_date,
                                t.modify_user,
                                t.modify_date FROM t_express_model t where type = 2
                   ", true)
                .Rows.Cast<DataRow>()
                .Select(r =>
                    new TheChannel(Converter.Convert<int>(r["id"]), Converter.Convert<string>(r["name"]),
                        Converter.Convert<string>(r["code"]))).ToList();

        /// <summary>
        /// Uses the same query and mapping as ChannelList, except the filter is type = 1.
        /// </summary>
        public static List<TheChannel> HeadChannelList =>
            DataRequest.Query(@"
                         SELECT t.id,
                                t.code,
                                t.name,
                                t.depot_code,
                                t.service_type_id,
                                t.tracking_network,
                                t.price_list_id,
                                t.published,
                                t.position,
                                t.status,
                                t.memo,
                                t.create_user,
                                t.create_date,
                                t.modify_user,
                                t.modify_date FROM t_express_model t where type = 1
                   ", true)
                .Rows.Cast<DataRow>()
                .Select(r =>
                    new TheChannel(Converter.Convert<int>(r["id"]), Converter.Convert<string>(r["name"]),
                        Converter.Convert<string>(r["code"]))).ToList();
    }
}
