using Newtonsoft.Json;
using System.Collections.Generic;

namespace Net2WebAPI.DAOs
{
    /// <summary>
    /// The server's answer to a password sign-in that needs a second step
    /// </summary>
    public class ApiMFAChallenge
    {
        /// <summary>
        /// Why the sign-in is not complete yet
        /// </summary>
        [JsonProperty("Error")]
        public string Error { get; set; }

        /// <summary>
        /// The ways the operator can receive a code
        /// </summary>
        [JsonProperty("UserChallengeTypes")]
        public List<string> UserChallengeTypes { get; set; }

        /// <summary>
        /// Token naming this challenge in the following requests
        /// </summary>
        [JsonProperty("UserChallengeToken")]
        public string UserChallengeToken { get; set; }
    }
}
