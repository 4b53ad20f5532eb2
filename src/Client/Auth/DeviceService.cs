/*
 * Logging wrapper around ApiClient. Connect closes any previous client, creates a new one and
 * probes it with GetServerInfo; the other methods log and forward requests to that client.
 * RefreshBoardState fills an existing IOBoardInfo in three requests: network and status details,
 * then inputs, then outputs, naming unnamed points from their index. Every method except Connect
 * and Disconnect uses apiAgent without a check, so Connect must have run first. After Disconnect
 * the field is null and those calls throw NullReferenceException.
 */
using Net2IOTool.DAOs;
using Net2WebAPI.DAOs;
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Net2IOTool.Properties;
using Strings;

namespace Client.Auth
{
    /// <summary>
    /// 工具助手类A
    /// 
    /// 用来提供API的帮助类
    /// </summary>
    public class DeviceService
    {
        #region Member Variables

        //记录日志的对象
        private static readonly log4net.ILog log = log4net.LogManager.GetLogger(typeof(DeviceService));

        //API访问
        private ApiClient apiAgent = null;

        //最新错误信息
        private string latestError = null;

        #endregion

        #region Public Methods
        /// <summary>
        /// 错误信息
        /// </summary>
        public string LastError
        {
            get { return this.latestError; }
            set { this.latestError = value; }
        }

        /// <summary>
        /// 连接控制器
        /// </summary>
        /// <param name="host"></param>
        /// <param name="port"></param>
        /// <param name="useHttps"></param>
        /// <returns></returns>
        public bool Connect(string host, int port, bool useHttps)
        {
            log.Debug(string.Format(LazyStringTable.GetText152(), host, port));
            Disconnect();
            // The 10000 argument and useHttps are passed to ApiClient unchanged. The client is
            // stored before the probe, so it stays in place even when the probe fails.
            this.apiAgent = new ApiClient(host, port, 10000, useHttps);
            try
            {
                // A null result from GetServerInfo() counts as a failed connection, but it leaves
                // LastError unchanged.
                return this.apiAgent.GetServerInfo() != null;
            }
            catch (Exception ex)
            {
                // Only this class's LastError is set; AuthService.Connect returns the boolean and
                // does not copy the message.
                this.LastError = ex.Message;
                return false;
            }
        }

        /// <summary>
        /// 提交账户信息
        /// </summary>
        /// <param name="userName"></param>
        /// <param name="password"></param>
        /// <returns></returns>
        public ApiMFAChallenge RequestChallenge(string userName, string password)
        {
            log.Debug(string.Format(LazyStringTable.GetText153(), userName));
            // Returns SignIn's result as is, null included; the challenge is validated in
            // AuthService.RequestChallenge.
            return apiAgent.SignIn(null, userName, password);
        }

        /// <summary>
        /// 提交验证方式
        /// </summary>
        /// <param name="request"></param>
        public void SubmitChallengeType(ApiMFAChallengeTypeReq request)
        {
            log.Debug(LazyStringTable.GetText154());
            this.apiAgent.SubmitChallengeType(request);
        }

        /// <summary>
        /// 提交验证码
        /// </summary>
        /// <param name="request"></param>
        public void SubmitChallengeCode(ApiMFAChallengeCodeReq request)
        {
            log.Debug(LazyStringTable.GetText155());
            this.apiAgent.SubmitChallengeCode(request);
        }

        /// <summary>
        /// 请求访问令牌
        /// </summary>
        /// <param name="request"></param>
        public void RequestAccessToken(ApiMFAAccessTokenReq request)
        {
            log.Debug(LazyStringTable.GetText156());
            this.apiAgent.RequestAccessToken(request);
        }

        /// <summary>
        /// 注销
        /// </summary>
        public void Logout()
        {
            // Only ends the challenge; apiAgent stays open until Disconnect.
            this.apiAgent.EndChallenge();
        }

        /// <summary>
        /// 获取IO板
        /// </summary>
        /// <returns></returns>
        public List<IOBoardInfo> GetIOBoards()
        {
            string path = LazyStringTable.GetText157();
            // Returned without a null check. The other GetList callers in this class guard their
            // results against null.
            return this.apiAgent.GetList<IOBoardInfo>(path);
        }

        /// <summary>
        /// 更新IO板
        /// </summary>
        /// <param name="board"></param>
        public void RefreshBoardState(IOBoardInfo board)
        {
            // A null board is ignored. The three steps run in order, and an exception in one stops
            // the rest, leaving the board partly refreshed.
            if (board == null)
                return;
            MergeBoardDetails(board); // 更新板信息
            LoadInputs(board); // 输入
            LoadOutputs(board); // 输出
        }

        /// <summary>
        /// 断开连接
        /// </summary>
        public void Disconnect()
        {
            try
            {
                if (this.apiAgent != null)
                {
                    // Any exception from Close is swallowed so the field is always reset, which
                    // lets Connect call Disconnect unconditionally.
                    this.apiAgent.Close();
                    log.Debug(LazyStringTable.GetText158());
                }
            }
            catch
            {
            }
            this.apiAgent = null;
        }

        #endregion

        #region Private Helper Methods

        /// <summary>
        /// 得到版本号
        /// </summary>
        /// <param name="version"></param>
        /// <returns></returns>
        public static string FormatVersion(int version)
        {
            // Splits a two-digit minor part off an integer version. 1205 gives major 12 and minor
            // 5, the same as version % 100; a negative input gives negative parts, so -250 gives
            // -2 and -50.
            int majorVersion = version / 100;
            int minorVersion = version - (majorVersion * 100);
            return string.Format(LazyStringTable.GetText159(), majorVersion, minorVersion);
        }
        /// <summary>
        /// 更新硬件信息
        /// </summary>
        /// <param name="board"></param>
        public void MergeBoardDetails(IOBoardInfo board)
        {
            // board.ID is nullable; a null ID formats as an empty string rather than throwing.
            string query = LazyStringTable.GetText160() + string.Format(LazyStringTable.GetText161(), board.ID);
            List<IOBoardInfo> boards = this.apiAgent.GetList<IOBoardInfo>(query);
            // Only the first returned board is used. ID and Name are not copied, and fields that
            // come back null replace the current values.
            if (boards != null && boards.Count > 0)
            {
                var source = boards[0];
                board.Mac = source.Mac;
                board.IPAddress = source.IPAddress;
                board.NetworkMask = source.NetworkMask;
                board.Gateway = source.Gateway;
                board.LastUpdate = source.LastUpdate;
                board.Firmware = source.Firmware;
                board.Status = source.Status;
                board.IsBound = source.IsBound;
                board.IsOnline = source.IsOnline;
            }
        }
        /// <summary>
        /// 更新板输入信息
        /// </summary>
        /// <param name="board"></param>
        public void LoadInputs(IOBoardInfo board)
        {
            string path = LazyStringTable.GetText162() + string.Format(LazyStringTable.GetText163(), board.ID) + LazyStringTable.GetText164();
            // The list is cleared before the request. A null result therefore leaves the board
            // with no inputs, and a thrown exception leaves the list empty too.
            board.Inputs.Clear();
            List<IOState> states = this.apiAgent.GetList<IOState>(path);
            if (states != null)
            {
                foreach (var state in states)
                {
                    // Unnamed points with an index get a one-based default name, so index 0 is
                    // formatted as 1. Points with no index keep their empty name.
                    if (state.Index.HasValue && string.IsNullOrWhiteSpace(state.Name))
                        state.Name = string.Format(LazyStringTable.GetText165(), state.Index.Value + 1);
                    board.Inputs.Add(state);
                }
            }
        }
        /// <summary>
        /// 更新板输出信息
        /// </summary>
        /// <param name="board"></param>
        public void LoadOutputs(IOBoardInfo board)
        {
            string path = LazyStringTable.GetText166() + string.Format(LazyStringTable.GetText167(), board.ID) + LazyStringTable.GetText168();
            // Follows the same clear-then-fill rule as LoadInputs, with its own path and
            // default-name strings.
            board.Outputs.Clear();
            List<IOState> states = this.apiAgent.GetList<IOState>(path);
            if (states != null)
            {
                foreach (var state in states)
                {
                    if (state.Index.HasValue && string.IsNullOrWhiteSpace(state.Name))
                        state.Name = string.Format(LazyStringTable.GetText169(), state.Index.Value + 1);
                    board.Outputs.Add(state);
                }
            }
        }

        /// <summary>
        /// 更新开关状态
        /// </summary>
        /// <param name="boardId"></param>
        /// <param name="relayIndex"></param>
        /// <param name="state"></param>
        public void SetRelay(int boardId, short relayIndex, bool state)
        {
            // Sends a one-element relay list. The state picks one of two setting strings, and
            // RelayOpenDuration is always 0 here.
            apiAgent.SetRelays(boardId, new List<ApiIOBoardRelay> { new ApiIOBoardRelay
                {
                    RelayIndex = relayIndex,
                    RelaySetting = state ? LazyStringTable.GetText171() : LazyStringTable.GetText170(),
                    RelayOpenDuration = 0,
                } });
        }

        #endregion
    }
}
