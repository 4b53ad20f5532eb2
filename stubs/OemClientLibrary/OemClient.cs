// Stand-in for the OEM client library that Net2XS imports: only the members Net2XS calls, written
// from its calls. It talks to the OEM port of the Net2 server stand-in (stubs/Net2Server) over TCP:
// each request is an operation name and its arguments, each reply a success flag followed by the
// result or by the server's error message.
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Net.Sockets;

namespace Paxton.Net2.OemClientLibrary
{
    /// <summary>
    /// Client of a Net2 server's OEM port. It connects on the first call; a call that fails returns
    /// null or false and leaves the reason in LastErrorMessage.
    /// </summary>
    public class OemClient : IDisposable
    {
        private readonly string host;
        private readonly int port;
        private TcpClient tcp;
        private BinaryReader reader;
        private BinaryWriter writer;
        private bool dropped;
        private bool authenticated;

        /// <summary>Raised when an open connection to the server breaks.</summary>
        public event EventHandler<Net2OemDisconnectedEventArgs> Net2ServerDisconnected;

        /// <summary>Raised when a call connects again after a break.</summary>
        public event EventHandler<Net2OemReconnectedEventArgs> Net2ServerReconnected;

        public string LastErrorMessage { get; private set; }

        public OemClient(string host, int port)
        {
            this.host = host;
            this.port = port;
        }

        /// <summary>The server's operators, or null.</summary>
        public IOperators GetListOfOperators()
        {
            return Call("operators", w => { }, r =>
            {
                var users = new Dictionary<int, string>();
                for (int count = r.ReadInt32(); count > 0; count--)
                    users.Add(r.ReadInt32(), r.ReadString());
                return new Operators(users);
            });
        }

        /// <summary>Signs the operator in on this connection; gives the operator's name, or null when refused.</summary>
        public string AuthenticateUser(int userId, string password)
        {
            string name = Call("authenticate", w => { w.Write(userId); w.Write(password ?? ""); }, r => r.ReadString());
            authenticated = name != null;
            return name;
        }

        /// <summary>Runs the SQL on the server's database; null when it fails.</summary>
        public DataSet QueryDb(string sql)
        {
            return Call("query", w => w.Write(sql), r =>
            {
                var dataSet = new DataSet();
                dataSet.ReadXml(new StringReader(r.ReadString()), XmlReadMode.ReadSchema);
                return dataSet;
            });
        }

        /// <summary>Sets the relays of an I/O board.</summary>
        public bool ActivateIoBoardRelays(int ioBoardId, IoBoardRelaySetting[] settings)
        {
            return Call("relays", w =>
            {
                w.Write(ioBoardId);
                w.Write(settings.Length);
                foreach (IoBoardRelaySetting setting in settings)
                {
                    w.Write(setting.RelayIndex);
                    w.Write(setting.RelayOpenDuration);
                    w.Write(setting.RelaySetting == IoBoardRelaySetting.IoBoardSettingStates.RelayClosed);
                }
            }, r => true);
        }

        public void Dispose()
        {
            Close();
        }

        private T Call<T>(string operation, Action<BinaryWriter> request, Func<BinaryReader, T> reply)
        {
            try
            {
                if (tcp == null)
                    Open();
                writer.Write(operation);
                request(writer);
                writer.Flush();
                if (reader.ReadBoolean())
                    return reply(reader);
                LastErrorMessage = reader.ReadString();
            }
            catch (Exception ex) when (ex is IOException || ex is SocketException)
            {
                LastErrorMessage = ex.Message;
                bool wasOpen = writer != null;
                Close();
                if (wasOpen)
                {
                    dropped = true;
                    Net2ServerDisconnected?.Invoke(this, new Net2OemDisconnectedEventArgs());
                }
            }
            return default(T);
        }

        private void Open()
        {
            tcp = new TcpClient();
            try
            {
                tcp.Connect(host, port);
            }
            catch
            {
                Close();
                throw;
            }
            NetworkStream stream = tcp.GetStream();
            reader = new BinaryReader(stream);
            writer = new BinaryWriter(stream);
            if (dropped)
            {
                // The server forgets a sign-in with its connection.
                dropped = false;
                Net2ServerReconnected?.Invoke(this, new Net2OemReconnectedEventArgs(authenticated));
            }
        }

        private void Close()
        {
            if (tcp != null)
                tcp.Close();
            tcp = null;
            reader = null;
            writer = null;
        }

        private class Operators : IOperators
        {
            private readonly Dictionary<int, string> users;

            public Operators(Dictionary<int, string> users)
            {
                this.users = users;
            }

            public Dictionary<int, string> UsersDictionary()
            {
                return users;
            }
        }
    }

    /// <summary>The operators of a Net2 server.</summary>
    public interface IOperators
    {
        /// <summary>Operator names by operator ID.</summary>
        Dictionary<int, string> UsersDictionary();
    }

    /// <summary>One relay of an I/O board to set.</summary>
    public class IoBoardRelaySetting
    {
        public enum IoBoardSettingStates
        {
            RelayOpen,
            RelayClosed,
        }

        public short RelayIndex { get; set; }

        public int RelayOpenDuration { get; set; }

        public IoBoardSettingStates RelaySetting { get; set; }
    }

    public class Net2OemDisconnectedEventArgs : EventArgs
    {
    }

    public class Net2OemReconnectedEventArgs : EventArgs
    {
        public Net2OemReconnectedEventArgs(bool reAuthenticationRequired)
        {
            ReAuthenticationRequired = reAuthenticationRequired;
        }

        public bool ReAuthenticationRequired { get; private set; }
    }
}
