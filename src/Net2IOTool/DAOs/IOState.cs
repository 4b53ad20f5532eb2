using Newtonsoft.Json;
using System;

namespace Net2IOTool.DAOs
{
    /// <summary>
    /// A single input or output point; State stays null when the reply carries no value for it.
    /// </summary>
    public class IOState
    {
        #region Properties

        /// <summary>
        /// 定义 I/O 点名称
        /// </summary>
        [JsonProperty("Name")]
        public string Name { get; set; }

        /// <summary>
        /// 定义 I/O 点的状态
        /// </summary>
        [JsonProperty("State")]
        public bool? State { get; set; }

        /// <summary>
        /// 指定I/O点的从零开始索引。
        /// </summary>
        [JsonProperty("IOIndex")]
        public int? Index { get; set; }

        #endregion

        #region Private Method
        /// <summary>
        /// 添加显示信息
        /// </summary>
        /// <returns></returns>
        public override string ToString()
        {
            // Display text; it is empty unless the server or the loader supplied a name.
            return Name;
        }
        #endregion
    }
}
