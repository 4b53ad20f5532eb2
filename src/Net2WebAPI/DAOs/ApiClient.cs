using Client.Auth;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Text;

namespace Net2WebAPI.DAOs
{
    /// <summary>
    /// Client of a Net2 server's web API: signs in, with the second step where the operator has
    /// one, then sends JSON requests with the access token
    /// </summary>
    public class ApiClient
    {
        /// <summary>
        /// Client ID this tool signs in with
        /// </summary>
        public const string ClientId = "Net2IOTool";

        private readonly HttpClient http;
        private string accessToken;
        private string challengeToken;

        public ApiClient(string host, int port, int timeoutMs, bool useHttps)
        {
            var handler = new HttpClientHandler();
            if (useHttps)
            {
                // The server's certificate is usually self-signed.
                handler.ServerCertificateCustomValidationCallback = (message, certificate, chain, errors) => true;
            }
            http = new HttpClient(handler);
            http.BaseAddress = new Uri(string.Format("{0}://{1}:{2}/api/", useHttps ? "https" : "http", host, port));
            http.Timeout = TimeSpan.FromMilliseconds(timeoutMs);
        }

        /// <summary>
        /// Asks the server who it is; throws when it cannot be reached
        /// </summary>
        public string GetServerInfo()
        {
            return Send(HttpMethod.Get, "server", null);
        }

        /// <summary>
        /// Signs in with a password. Returns null when the access token is granted, or the
        /// challenge of the second step when the server asks for one
        /// </summary>
        public ApiMFAChallenge SignIn(string clientId, string userName, string password)
        {
            JObject reply = JObject.Parse(Send(HttpMethod.Post, "token",
                new { GrantType = "password", ClientID = clientId ?? ClientId, UserName = userName, Password = password }));
            if (reply["UserChallengeToken"] == null)
            {
                accessToken = (string)reply["AccessToken"];
                return null;
            }
            ApiMFAChallenge challenge = reply.ToObject<ApiMFAChallenge>();
            challengeToken = challenge.UserChallengeToken;
            return challenge;
        }

        /// <summary>
        /// Has the server send the challenge's code by the chosen way
        /// </summary>
        public void SubmitChallengeType(ApiMFAChallengeTypeReq request)
        {
            Send(HttpMethod.Post, "challenge/type", request);
        }

        /// <summary>
        /// Answers the challenge with the code; throws when the server refuses it
        /// </summary>
        public void SubmitChallengeCode(ApiMFAChallengeCodeReq request)
        {
            Send(HttpMethod.Post, "challenge/code", request);
        }

        /// <summary>
        /// Takes the access token of an answered challenge
        /// </summary>
        public void RequestAccessToken(ApiMFAAccessTokenReq request)
        {
            accessToken = (string)JObject.Parse(Send(HttpMethod.Post, "token", request))["AccessToken"];
        }

        /// <summary>
        /// Ends the sign-in challenge on the server; the access token stays valid
        /// </summary>
        public void EndChallenge()
        {
            if (challengeToken != null)
            {
                Send(HttpMethod.Post, "challenge/end", new { ChallengeToken = challengeToken });
                challengeToken = null;
            }
        }

        /// <summary>
        /// Revokes the access token and releases the client
        /// </summary>
        public void Close()
        {
            try
            {
                if (accessToken != null)
                    Send(HttpMethod.Delete, "token", null);
            }
            finally
            {
                accessToken = null;
                http.Dispose();
            }
        }

        /// <summary>
        /// Reads a list from the server
        /// </summary>
        public List<T> GetList<T>(string path)
        {
            return JsonConvert.DeserializeObject<List<T>>(Send(HttpMethod.Get, path, null));
        }

        /// <summary>
        /// Sets relays of an I/O board
        /// </summary>
        public void SetRelays(int ioBoardId, List<ApiIOBoardRelay> relays)
        {
            Send(HttpMethod.Post, string.Format("ioboards/{0}/relays", ioBoardId), relays);
        }

        /// <summary>
        /// Sends a request with the access token, the body as JSON, and returns the reply's text;
        /// a reply other than success throws ClientException with the server's message
        /// </summary>
        private string Send(HttpMethod method, string path, object body)
        {
            var request = new HttpRequestMessage(method, path);
            if (accessToken != null)
                request.Headers.Authorization = new AuthenticationHeaderValue("Bearer", accessToken);
            if (body != null)
                request.Content = new StringContent(JsonConvert.SerializeObject(body), Encoding.UTF8, "application/json");
            using (HttpResponseMessage response = http.SendAsync(request).GetAwaiter().GetResult())
            {
                string text = response.Content.ReadAsStringAsync().GetAwaiter().GetResult();
                if (!response.IsSuccessStatusCode)
                {
                    string message = null;
                    try
                    {
                        message = (string)JObject.Parse(text)["Message"];
                    }
                    catch (JsonException)
                    {
                    }
                    throw new ClientException(message ?? response.ReasonPhrase);
                }
                return text;
            }
        }
    }
}
