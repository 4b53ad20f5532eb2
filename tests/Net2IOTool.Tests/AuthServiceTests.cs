/*
 * Drives AuthService against the shared Net2ServerFixture and its seed data, in the order MainForm
 * uses: Connect over HTTPS to the fixture's web port, then RequestChallenge, then, when a
 * challenge comes back, SubmitChallengeType and SubmitChallengeCode with the code the fixture last
 * issued for that type, then Logout, after which the board calls work. The Connected and SignedIn
 * helpers keep that order for the tests that only need a session. Each test builds its own
 * service, but all of them share one server, so relay states and the count of printed messages
 * carry over from earlier tests.
 */
using Client.Auth;
using Net2IOTool.DAOs;
using Net2WebAPI.DAOs;
using System;
using System.Collections.Generic;
using System.Linq;
using Xunit;

namespace Net2IOTool.Tests
{
    /// <summary>
    /// The jobs of the program's main window, through AuthService as MainForm drives it, against
    /// the Net2 server stand-in and its seed data
    /// </summary>
    [Collection("Net2 server")]
    public class AuthServiceTests
    {
        /// <summary>
        /// One fixture instance, given by xUnit to every class in the "Net2 server" collection.
        /// </summary>
        private readonly Net2ServerFixture server;

        public AuthServiceTests(Net2ServerFixture server)
        {
            this.server = server;
        }

        [Fact]
        public void ConnectNeedsTheServerAndHttps()
        {
            var service = new AuthService();
            // Connect needs both HTTPS and a listening server: plain HTTP on the right port fails,
            // and so does HTTPS on a port from FreePort, where no server is expected.
            Assert.True(service.Connect("localhost", true, server.WebPort));
            Assert.False(service.Connect("localhost", false, server.WebPort));
            Assert.False(service.Connect("localhost", true, Net2ServerFixture.FreePort()));
        }

        [Fact]
        public void SignInWithTwoChallengeTypesUsesTheChosenOne()
        {
            AuthService service = Connected();
            ApiMFAChallenge challenge = service.RequestChallenge("Engineer", "engineer1");
            // The seed gives this operator two challenge types, so the test can pick the second
            // and check that its code is the one accepted.
            Assert.Equal(new[] { "GetText118", "GetText119" }, challenge.UserChallengeTypes);
            service.SubmitChallengeType(challenge.UserChallengeToken, "GetText119");
            // LastCode gives the code the server issued for the named type; a code for the other
            // type would not match.
            service.SubmitChallengeCode(challenge.UserChallengeToken, server.LastCode("GetText119"));
            // Logout here does not end the session: the board list still loads after it.
            service.Logout();
            Assert.Equal(2, service.GetIOBoards().Count);
        }

        [Fact]
        public void SignInWithOneChallengeTypeEndsTheChallengeOnLogout()
        {
            AuthService service = Connected();
            ApiMFAChallenge challenge = service.RequestChallenge("Reception", "reception1");
            Assert.Equal(new[] { "GetText119" }, challenge.UserChallengeTypes);
            service.SubmitChallengeType(challenge.UserChallengeToken, challenge.UserChallengeTypes[0]);
            string code = server.LastCode("GetText119");
            service.SubmitChallengeCode(challenge.UserChallengeToken, code);
            service.Logout();
            Assert.Equal(2, service.GetIOBoards().Count);
            // The token is spent once the sign-in ends, so sending the same correct code again is
            // refused.
            Assert.Throws<ClientException>(() => service.SubmitChallengeCode(challenge.UserChallengeToken, code));
        }

        [Fact]
        public void SignInWithoutSecondStep()
        {
            AuthService service = Connected();
            // A null challenge means the password alone signs the operator in; Logout still
            // follows, as in the other paths.
            Assert.Null(service.RequestChallenge("Installer", "installer1"));
            service.Logout();
            Assert.Equal(2, service.GetIOBoards().Count);
        }

        [Fact]
        public void WrongPasswordGivesAChallengeWithoutTokenAndTheServersMessage()
        {
            AuthService service = Connected();
            ApiMFAChallenge challenge = service.RequestChallenge("Engineer", "wrong");
            // A wrong password still returns a challenge object, not null, but its token is null
            // and the server's message is left in LastError.
            Assert.Null(challenge.UserChallengeToken);
            Assert.Equal("Wrong user name or password", service.LastError);
            // No session was opened, so the board call is refused with ClientException.
            Assert.Throws<ClientException>(() => service.GetIOBoards());
        }

        [Fact]
        public void WrongCodeIsRefused()
        {
            AuthService service = Connected();
            ApiMFAChallenge challenge = service.RequestChallenge("Reception", "reception1");
            service.SubmitChallengeType(challenge.UserChallengeToken, "GetText119");
            // Appending a digit makes a code that cannot match the one the server issued.
            string wrong = server.LastCode("GetText119") + "1";
            Assert.Equal("Wrong code", Assert.Throws<ClientException>(() => service.SubmitChallengeCode(challenge.UserChallengeToken, wrong)).Message);
            Assert.Throws<ClientException>(() => service.GetIOBoards());
        }

        [Fact]
        public void BoardListHoldsTheServersBoards()
        {
            List<IOBoardInfo> boards = SignedIn().GetIOBoards();
            // Boards come back in the seed's ID order, 1 then 2.
            Assert.Equal(new[] { "Main entrance", "Service yard" }, boards.Select(board => board.Name));
            Assert.Equal(new int?[] { 1, 2 }, boards.Select(board => board.ID));
        }

        [Fact]
        public void RefreshFillsDetailsInputsAndOutputs()
        {
            AuthService service = SignedIn();
            IOBoardInfo board = service.GetIOBoards()[0];
            // A leftover input is added first; after the refresh the list holds exactly the four
            // seed inputs, so the refresh replaces the list instead of appending to it.
            board.Inputs.Add(new IOState { Name = "stale" });
            service.RefreshBoardState(board);
            Assert.Equal("Main entrance", board.Name);
            Assert.Equal("00-50-C2-4A-10-01", board.Mac);
            Assert.Equal("5.02", board.Firmware);
            Assert.Equal(new DateTime(2026, 12, 1, 8, 30, 0), board.LastUpdate);
            Assert.Equal(new[] { "10.0.5.21", "255.255.255.0", "10.0.5.1" }, new[] { board.IPAddress, board.NetworkMask, board.Gateway });
            Assert.Equal(100, board.Status);
            Assert.True(board.IsBound);
            Assert.True(board.IsOnline);
            // Unnamed points get a label plus their one-based number: the second input has no seed
            // name and becomes "GetText165 2", and outputs use "GetText169 n" the same way.
            Assert.Equal(new[] { "Exit button", "GetText165 2", "Door contact", "GetText165 4" }, board.Inputs.Select(input => input.Name));
            Assert.Equal(new bool?[] { false, true, true, false }, board.Inputs.Select(input => input.State));
            Assert.Equal(new[] { "Door release", "GetText169 2", "Sounder", "GetText169 4" }, board.Outputs.Select(output => output.Name));
            Assert.Equal(new bool?[] { false, true, false, false }, board.Outputs.Select(output => output.State));

            IOBoardInfo other = service.GetIOBoards()[1];
            service.RefreshBoardState(other);
            // The second board is offline with status 20, and its refresh gives no outputs.
            Assert.Equal(20, other.Status);
            Assert.False(other.IsOnline);
            Assert.Empty(other.Outputs);
        }

        [Fact]
        public void SetRelayShowsOnTheNextRefresh()
        {
            AuthService service = SignedIn();
            IOBoardInfo board = service.GetIOBoards()[0];
            // The relay index is zero-based: setting index 2 turns the third output from false to
            // true, the only change from the seed states.
            service.SetRelay(board.ID.Value, 2, true);
            service.RefreshBoardState(board);
            Assert.Equal(new bool?[] { false, true, true, false }, board.Outputs.Select(output => output.State));
            service.SetRelay(board.ID.Value, 2, false);
            service.RefreshBoardState(board);
            // Only that relay is reset; the second output keeps its seed state.
            Assert.False(board.Outputs[2].State);
            // A negative relay index is refused by the server as ClientException.
            Assert.Throws<ClientException>(() => service.SetRelay(board.ID.Value, -1, true));
        }

        [Fact]
        public void DisconnectEndsTheSessionUntilConnectedAgain()
        {
            AuthService service = SignedIn();
            service.Disconnect();
            // After Disconnect every call, sign-in included, throws SessionException instead of
            // reaching the server, until Connect succeeds again.
            Assert.Throws<SessionException>(() => service.GetIOBoards());
            Assert.Throws<SessionException>(() => service.RequestChallenge("Installer", "installer1"));
            Assert.True(service.Connect("localhost", true, server.WebPort));
            Assert.Null(service.RequestChallenge("Installer", "installer1"));
            Assert.Equal(2, service.GetIOBoards().Count);
        }

        [Fact]
        public void DisconnectRevokesTheAccessToken()
        {
            AuthService service = SignedIn();
            // The count is taken just before Disconnect, so revocations printed by earlier tests
            // cancel out and exactly one more is expected.
            int revoked = server.Printed("Access token revoked");
            service.Disconnect();
            Assert.Equal(revoked + 1, server.Printed("Access token revoked"));
        }

        private AuthService Connected()
        {
            var service = new AuthService();
            Assert.True(service.Connect("localhost", true, server.WebPort));
            return service;
        }

        /// <summary>
        /// Signs in as the operator without a second step and calls Logout, which leaves the
        /// session ready for the board calls.
        /// </summary>
        private AuthService SignedIn()
        {
            AuthService service = Connected();
            Assert.Null(service.RequestChallenge("Installer", "installer1"));
            service.Logout();
            return service;
        }
    }
}
