/*
 * Plain counters and a channel list for server monitoring; nothing here raises change events, and
 * SubscribeChannels stays null until assigned.
 */
using StackExchange.Redis;

namespace QMSData.Monitor
{
    public class MDServerStatus
    {
        public int UpdateProcessing { get; set; } = 0;
        public int PublishProcessing { get; set; } = 0;
        public int GenBarProcessing { get; set; } = 0;
        public int GenIndexProcessing { get; set; } = 0;
        /// <summary>
        /// 订阅通道
        /// </summary>
        public RedisChannel[] SubscribeChannels { get; set; }
    }
}
