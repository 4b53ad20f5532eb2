using Newtonsoft.Json;
using System;
using System.Collections.Generic;

namespace Net2IOTool.DAOs
{
    /// <summary>
    /// Board record read from server JSON; the Inputs and Outputs lists are filled separately by
    /// the device service.
    /// </summary>
    public class IOBoardInfo
    {
        #region Properties

        /// <summary>
        /// 当前板ID。
        /// </summary>
        [JsonProperty("IOBoardID")]
        public int? ID { get; set; }

        /// <summary>
        /// 板名称。
        /// </summary>
        [JsonProperty("Name")]
        public string Name { get; set; }

        /// <summary>
        /// 标识该板当前是否绑定。
        /// </summary>
        [JsonProperty("Bound")]
        public bool? IsBound { get; set; }

        /// <summary>
        /// 标识此板当前是否连接
        /// </summary>
        [JsonProperty("Online")]
        public bool? IsOnline { get; set; }

        /// <summary>
        /// 物理地址
        /// 
        /// Ethernet interface的物理地址。
        /// </summary>
        [JsonProperty("MACAddress")]
        public string Mac { get; set; }

        /// <summary>
        /// IO板固件版本。
        /// </summary>
        [JsonProperty("Version")]
        public string Firmware { get; set; }

        /// <summary>
        /// 最近更新的时间和日期。
        /// </summary>
        [JsonProperty("LastUpdated")]
        public DateTime? LastUpdate { get; set; }

        /// <summary>
        /// IP地址
        /// 
        /// IP地址网络界面。（IPV4）。
        /// </summary>
        [JsonProperty("IPAddress")]
        public string IPAddress { get; set; }

        /// <summary>
        /// 网掩码地址
        /// 
        /// 网掩码地址。  (IPV4).
        /// </summary>
        [JsonProperty("Subnet")]
        public string NetworkMask { get; set; }

        /// <summary>
        /// 定义网关。
        /// </summary>
        [JsonProperty("Gateway")]
        public string Gateway { get; set; }

        /// <summary>
        /// 定义 IO 板的状态。
        /// </summary>
        [JsonProperty("Status")]
        public int Status { get; set; }

        #endregion

        #region Member Variables

        // 输入列表
        public List<IOState> Inputs = new List<IOState>();

        // 输出列表
        public List<IOState> Outputs = new List<IOState>();

        #endregion

        #region Private Method

        /// <summary>
        /// 添加显示信息
        /// </summary>
        /// <returns></returns>
        public override string ToString()
        {
            // Used as the display text in list controls; a board with a null Name shows blank.
            return Name;
        }
        #endregion
    }
}
