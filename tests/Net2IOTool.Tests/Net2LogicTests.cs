/*
 * Checks Net2Logic and Net2XS against the OEM port of the shared server process. The tests cover
 * connecting, operator sign-in, board listing, board details and output switching, and the
 * exceptions thrown when calls come in the wrong order. Every test shares the one server of the
 * "Net2 server" collection, so changes made on the server last into later tests. SignedIn gives
 * each test a fresh connection signed in as operator 3.
 */
using Net2IOTool.Controller;
using Net2IOTool.Model;
using Paxton.Net2.OemClientLibrary;
using System;
using System.Collections.Generic;
using System.Linq;
using Xunit;

namespace Net2IOTool.Tests
{
    /// <summary>
    /// The other version's OEM path: Net2Logic, Net2XS and the OEM client library stand-in,
    /// against the OEM port of the Net2 server stand-in
    /// </summary>
    [Collection("Net2 server")]
    public class Net2LogicTests
    {
        /// <summary>
        /// One instance serves the whole collection; xUnit injects it through the constructor.
        /// </summary>
        private readonly Net2ServerFixture server;

        public Net2LogicTests(Net2ServerFixture server)
        {
            this.server = server;
        }

        [Fact]
        public void ConnectFailsWhereNoServerAnswers()
        {
            // FreePort hands back a port it has just released, so nothing listens there, and
            // Connect is expected to report false rather than throw.
            Assert.False(new Net2Logic().Connect("localhost", Net2ServerFixture.FreePort()));
        }

        [Fact]
        public void OperatorsSignInWithTheirPassword()
        {
            var logic = new Net2Logic();
            Assert.True(logic.Connect("localhost", server.OemPort));
            Assert.Equal(new Dictionary<int, string> { { 1, "Engineer" }, { 2, "Reception" }, { 3, "Installer" } }, logic.GetOperatorDict());
            // Connected but not yet signed in, the operator list is available, but listing boards
            // throws Net2XSException.
            Assert.Throws<Net2XSException>(() => logic.GetIOBoards());
            Assert.False(logic.Authenticate(3, "wrong"));
            Assert.True(logic.Authenticate(3, "installer1"));
            logic.Dispose();
        }

        [Fact]
        public void ReconnectWithoutReauthenticationKeepsTheSignIn()
        {
            var xs = new Net2XS();
            Assert.True(xs.Connect("localhost", server.OemPort));
            Assert.True(xs.Authenticate(3, "installer1"));
            // The connection events are raised by calling the handlers directly with new event
            // args, without touching the server.
            xs.Net2ServerDisconnected(null, new Net2OemDisconnectedEventArgs());
            // While disconnected, board calls throw.
            Assert.Throws<Net2XSException>(() => xs.GetIOBoards());
            // After the reconnect handler is given false, the earlier sign-in still holds and both
            // boards list again.
            xs.Net2ServerReconnected(null, new Net2OemReconnectedEventArgs(false));
            Assert.Equal(2, xs.GetIOBoards().Count);
            xs.Dispose();
        }

        [Fact]
        public void BoardListHoldsTheServersBoards()
        {
            List<IOBoardInfo> boards = SignedIn().GetIOBoards();
            Assert.Equal(new[] { "Main entrance", "Service yard" }, boards.Select(board => board.Name));
            Assert.Equal(new[] { 1, 2 }, boards.Select(board => board.Id));
        }

        [Fact]
        public void BoardInfoFillsDetailsInputsAndOutputs()
        {
            var board = new IOBoardInfo(1, "Main entrance");
            // GetIOBoardInfo fills the passed board in place, looked up by its id.
            SignedIn().GetIOBoardInfo(board);
            Assert.Equal("00-50-C2-4A-10-01", board.Mac);
            Assert.Equal("5.02", board.Firmware);
            Assert.Equal(new DateTime(2026, 12, 1, 8, 30, 0), board.LastUpdate);
            Assert.Equal(new[] { "10.0.5.21", "255.255.255.0", "10.0.5.1" }, new[] { board.IPAddress, board.NetworkMask, board.Gateway });
            Assert.Equal(100, board.Status);
            Assert.True(board.IsResponsive);
            Assert.True(board.IsOnline);
            Assert.Equal(new[] { "Exit button", "Input 2", "Door contact", "Input 4" }, board.Inputs.Select(input => input.Name));
            Assert.Equal(new[] { false, true, true, false }, board.Inputs.Select(input => input.State));
            Assert.Equal(new[] { "Door release", "Output 2", "Sounder", "Output 4" }, board.Outputs.Select(output => output.Name));
            Assert.Equal(new[] { false, true, false, false }, board.Outputs.Select(output => output.State));
        }

        [Fact]
        public void SetOutputShowsInTheNextBoardInfo()
        {
            Net2Logic logic = SignedIn();
            var board = new IOBoardInfo(1, "Main entrance");
            // Output numbers count from zero: output 3 is the fourth entry, so {false, true,
            // false, false} becomes {false, true, false, true}.
            logic.SetOutput(1, 3, true);
            logic.GetIOBoardInfo(board);
            Assert.Equal(new[] { false, true, false, true }, board.Outputs.Select(output => output.State));
            // Switched back off because the server is shared, and
            // BoardInfoFillsDetailsInputsAndOutputs expects the fourth output to be off.
            logic.SetOutput(1, 3, false);
            logic.GetIOBoardInfo(board);
            Assert.False(board.Outputs[3].State);
            // Assert.Throws matches the exact type, so this passes only for a plain Exception and
            // not for a subclass such as LogicException.
            Assert.Throws<Exception>(() => logic.SetOutput(2, 0, true));
        }

        [Fact]
        public void CallsBeforeConnectAreIllegal()
        {
            var logic = new Net2Logic();
            // Before Connect, each call throws LogicException, and none of them sets
            // LastErrorMessage, which stays empty.
            Assert.Throws<LogicException>(() => logic.GetOperatorDict());
            Assert.Throws<LogicException>(() => logic.Authenticate(3, "installer1"));
            Assert.Throws<LogicException>(() => logic.GetIOBoards());
            Assert.Throws<LogicException>(() => logic.SetOutput(1, 0, true));
            Assert.Equal("", logic.LastErrorMessage);
        }

        /// <summary>
        /// Connects and signs in operator 3 with its password, failing the calling test if either
        /// step fails.
        /// </summary>
        private Net2Logic SignedIn()
        {
            var logic = new Net2Logic();
            Assert.True(logic.Connect("localhost", server.OemPort));
            Assert.True(logic.Authenticate(3, "installer1"));
            return logic;
        }
    }
}
