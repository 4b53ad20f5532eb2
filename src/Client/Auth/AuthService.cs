/*
 * Session layer over DeviceService: Connect builds a fresh DeviceService, and every other call
 * first passes EnsureConnected, which throws SessionException until Connect has run or after
 * Disconnect. Sign-in goes RequestChallenge with user name and password, then SubmitChallengeType
 * with the returned token, then SubmitChallengeCode, which also requests the access token. Board
 * listing, refresh and relay commands are then forwarded one to one. Only RequestChallenge catches
 * exceptions and records them in LastError; the other methods let them propagate.
 */
using Client.Auth;
using Net2IOTool.DAOs;
using Net2WebAPI.DAOs;
using System;
using System.Collections.Generic;
using Strings;

namespace Client.Auth
{
    /// <summary>
    /// 提供IO板访问的辅助类
    /// </summary>
    public class AuthService
    {
        #region Member Variables

        // IOTool Client
        private DeviceService deviceService = null;

        // Latest error that's occured
        private string latestError = null;
        #endregion

        #region Public Methods

        /// <summary>
        /// 最新错误信息
        /// </summary>
        public string LastError
        {
            get { return latestError; }
            set { latestError = value; }
        }

        /// <summary>
        /// 连接控制器
        /// </summary>
        /// <param name="host">域名</param>
        /// <param name="useHttps">是否HTPPS连接</param>
        /// <param name="port">端口</param>
        /// <returns></returns>
        public bool Connect(string host, bool useHttps, int port = 8443)
        {
            // 断开连接
            Disconnect();

            // The new service is kept even when its Connect returns false, so later calls still
            // pass EnsureConnected and reach it.
            deviceService = new DeviceService();
            return deviceService.Connect(host, port, useHttps);
        }
        /// <summary>
        /// 发送登录信息
        /// </summary>
        /// <param name="userName"></param>
        /// <param name="password"></param>
        /// <returns></returns>
        public ApiMFAChallenge RequestChallenge(string userName, string password)
        {
            // Sits outside the try block, so a missing connection reaches the caller as
            // SessionException instead of landing in LastError.
            EnsureConnected(deviceService);

            ApiMFAChallenge result;
            try
            {
                result = deviceService.RequestChallenge(userName, password);
                // A null result skips validation and is returned as null; it is not replaced by an
                // empty challenge.
                if (result != null)
                {
                    // A response counts as usable only if its Error equals the expected string
                    // from the table, it offers at least one challenge type, and its token is not
                    // blank. Anything else throws, so the catch below records the message.
                    if (!string.Equals(LazyStringTable.GetText172(), result.Error) ||
                        result.UserChallengeTypes == null || 
                        result.UserChallengeTypes.Count <= 0 ||
                        string.IsNullOrWhiteSpace(result.UserChallengeToken))
                    {
                        throw new Exception(LazyStringTable.GetText173());
                    }
                }
            }
            catch (Exception ex)
            {
                // On any failure an empty challenge object comes back instead of null; the message
                // is stored in LastError.
                result = new ApiMFAChallenge();
                this.LastError = ex.Message;
            }
            return result;
        }

        /// <summary>
        /// 选择获取验证码方式
        /// </summary>
        /// <param name="challengeToken"></param>
        /// <param name="challengeType"></param>
        public void SubmitChallengeType(string challengeToken, string challengeType)
        {
            EnsureConnected(deviceService);
            // There is no try here: exceptions from the service reach the caller, and LastError is
            // left unchanged.
            deviceService.SubmitChallengeType(new ApiMFAChallengeTypeReq
            {
                ChallengeToken = challengeToken,
                ChallengeType = challengeType,
            });
        }

        /// <summary>
        /// 登录
        /// </summary>
        /// <param name="challengeToken"></param>
        /// <param name="code"></param>
        public void SubmitChallengeCode(string challengeToken, string code)
        {
            EnsureConnected(deviceService);
            deviceService.SubmitChallengeCode(new ApiMFAChallengeCodeReq
            {
                ChallengeToken = challengeToken,
                Code = code,
            });
            // Runs only after the code was submitted without an exception. It reuses the same
            // challenge token and sends ApiClient.ClientId with a grant type from the string
            // table.
            deviceService.RequestAccessToken(new ApiMFAAccessTokenReq
            {
                GrantType = LazyStringTable.GetText174(),
                ClientID = ApiClient.ClientId,
                ChallengeToken = challengeToken,
            });
        }

        /// <summary>
        /// 注销
        /// </summary>
        public void Logout()
        {
            EnsureConnected(deviceService);
            // Ends the challenge on the service but keeps the connection; Disconnect is what drops
            // it.
            deviceService.Logout();
        }

        /// <summary>
        /// 获取IO板
        /// </summary>
        /// <returns></returns>
        public List<IOBoardInfo> GetIOBoards()
        {
            EnsureConnected(deviceService);
            return deviceService.GetIOBoards();
        }

        /// <summary>
        /// 更新硬件信息
        /// </summary>
        /// <param name="board"></param>
        public void RefreshBoardState(IOBoardInfo board)
        {
            EnsureConnected(deviceService);
            deviceService.RefreshBoardState(board);
        }

        /// <summary>
        /// 发送开关命令
        /// </summary>
        /// <param name="boardId"></param>
        /// <param name="relayIndex"></param>
        /// <param name="state"></param>
        public void SetRelay(int boardId, short relayIndex, bool state)
        {
            EnsureConnected(deviceService);
            deviceService.SetRelay(boardId, relayIndex, state);
        }

        /// <summary>
        /// 断开连接
        /// </summary>
        public void Disconnect()
        {
            if (deviceService != null)
            {
                deviceService.Disconnect();
                // Clearing the field lets Disconnect be called twice without effect. It also makes
                // every later call fail in EnsureConnected until Connect runs again.
                deviceService = null;
            }
        }

        /// <summary>
        /// 判断是否为空
        /// </summary>
        /// <param name="helper"></param>
        protected void EnsureConnected(object helper)
        {
            // Only null is checked; the parameter is typed object, so any non-null reference
            // passes.
            if (helper == null)
                throw new SessionException(LazyStringTable.GetText175());
        }

        #endregion
    }
}
