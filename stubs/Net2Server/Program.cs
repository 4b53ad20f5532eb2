// Plain stand-in for a Net2 server, so that the tool can be tried and tested on one machine. It is
// not the real server and commands no hardware: its operators and I/O boards are rows of a SQLite
// database made fresh from seed.sql at every start, in the schema sdk that the tool's SQL names.
// It listens on the loopback only:
//   - the web API (HTTPS, with a self-signed certificate made at start) that ApiClient and
//     DeviceService call, including the second sign-in step;
//   - the OEM port that the OEM client library replacement (stubs/OemClientLibrary) talks to.
// Codes of the second sign-in step are printed and appended to the outbox file.
// Arguments: [--web-port 8443] [--oem-port 8025] [--outbox outbox.txt]
using System.Data;
using System.Globalization;
using System.Net;
using System.Net.Sockets;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using System.Text.RegularExpressions;
using Microsoft.Data.Sqlite;

// Top-level statements open one in-memory SQLite connection and fill it from seed.sql. They then
// serve the web API through Kestrel and the OEM protocol through a TcpListener. Every web handler
// and every OEM request runs inside lock (db), so the shared connection, the set of access tokens
// and the open challenges are touched by one request at a time. A password sign-in through
// /api/token gives a token at once when the operator's ChallengeTypes column is empty. Otherwise
// the client must call challenge/type, then challenge/code, then /api/token with GetText174 and
// the challenge token. Tokens and challenges live only in memory: a token is removed only by
// DELETE api/token and a challenge only by challenge/end.
int webPort = int.Parse(Argument("--web-port", "8443"));
int oemPort = int.Parse(Argument("--oem-port", "8025"));
string outbox = Path.GetFullPath(Argument("--outbox", "outbox.txt"));

var db = new SqliteConnection("Data Source=:memory:");
db.Open();
Execute("ATTACH DATABASE ':memory:' AS sdk");
Execute(File.ReadAllText(Path.Combine(AppContext.BaseDirectory, "seed.sql")));

var tokens = new HashSet<string>();
var challenges = new Dictionary<string, Challenge>();

var builder = WebApplication.CreateBuilder();
builder.Logging.SetMinimumLevel(LogLevel.Warning);
builder.WebHost.ConfigureKestrel(kestrel => kestrel.ListenLocalhost(webPort, listen => listen.UseHttps(MakeCertificate())));
builder.Services.ConfigureHttpJsonOptions(json => json.SerializerOptions.PropertyNamingPolicy = null);
var app = builder.Build();

app.MapGet("/api/server", () => new { Name = "Net2 server stand-in", WebPort = webPort, OemPort = oemPort });

app.MapPost("/api/token", (TokenRequest request) =>
{
    lock (db)
    {
        if (request.GrantType == "password")
        {
            var user = Query("SELECT OperatorID, ChallengeTypes FROM sdk.Operators WHERE Name = $name AND Password = $password",
                ("$name", request.UserName), ("$password", request.Password)).FirstOrDefault();
            if (user == null)
                return Refuse(401, "Wrong user name or password");
            Console.WriteLine($"Sign-in of {request.UserName} by client {request.ClientID}");
            string[] types = ((string)user["ChallengeTypes"]).Split(',', StringSplitOptions.RemoveEmptyEntries);
            if (types.Length == 0)
                return Results.Json(new { AccessToken = NewToken() });
            var challenge = new Challenge(request.UserName, types);
            string challengeToken = Guid.NewGuid().ToString("N");
            challenges[challengeToken] = challenge;
            return Results.Json(new { Error = "GetText172", UserChallengeTypes = types, UserChallengeToken = challengeToken });
        }
        if (request.GrantType == "GetText174")
        {
            if (request.ChallengeToken == null || !challenges.TryGetValue(request.ChallengeToken, out var challenge) || !challenge.Answered)
                return Refuse(401, "The challenge is not answered");
            return Results.Json(new { AccessToken = NewToken() });
        }
        return Refuse(400, "Unsupported grant type");
    }
});

app.MapPost("/api/challenge/type", (ChallengeRequest request) =>
{
    lock (db)
    {
        if (request.ChallengeToken == null || !challenges.TryGetValue(request.ChallengeToken, out var challenge))
            return Refuse(401, "Unknown challenge");
        if (!challenge.Types.Contains(request.ChallengeType))
            return Refuse(400, "Unknown challenge type");
        challenge.Code = RandomNumberGenerator.GetInt32(1000000).ToString("D6");
        string line = $"{challenge.UserName}\t{request.ChallengeType}\t{challenge.Code}";
        Console.WriteLine($"Code of the second step: {line}");
        File.AppendAllText(outbox, line + Environment.NewLine);
        return Results.Ok();
    }
});

app.MapPost("/api/challenge/code", (ChallengeRequest request) =>
{
    lock (db)
    {
        if (request.ChallengeToken == null || !challenges.TryGetValue(request.ChallengeToken, out var challenge))
            return Refuse(401, "Unknown challenge");
        if (challenge.Code == null || challenge.Code != request.Code)
            return Refuse(401, "Wrong code");
        challenge.Answered = true;
        return Results.Ok();
    }
});

app.MapPost("/api/challenge/end", (ChallengeRequest request) =>
{
    lock (db)
    {
        challenges.Remove(request.ChallengeToken ?? "");
        return Results.Ok();
    }
});

app.MapDelete("/api/token", (HttpContext context) =>
{
    lock (db)
    {
        if (!tokens.Remove(Bearer(context)))
            return Refuse(401, "Not signed in");
        Console.WriteLine("Access token revoked");
        return Results.Ok();
    }
});

app.MapGet("/api/{*path}", (HttpContext context, string path) =>
{
    lock (db)
    {
        if (!tokens.Contains(Bearer(context)))
            return Refuse(401, "Not signed in");
        if (path == "GetText157")
            return Results.Json(Query("SELECT IOBoardID, Name FROM sdk.IOBoards ORDER BY Name"));
        Match match = Regex.Match(path, "^GetText160GetText161 (\\d+)$");
        if (match.Success)
            return Results.Json(Query("SELECT IOBoardID, Name, Bound, Online, MACAddress, Version, LastUpdated, IPAddress, Subnet, Gateway, Status " +
                "FROM sdk.IOBoards WHERE IOBoardID = $id", ("$id", int.Parse(match.Groups[1].Value))));
        match = Regex.Match(path, "^GetText162GetText163 (\\d+)GetText164$");
        if (match.Success)
            return Results.Json(Query("SELECT Name, IsPressed AS State, InputIndex AS IOIndex FROM sdk.Inputs WHERE IOBoardID = $id ORDER BY InputIndex",
                ("$id", int.Parse(match.Groups[1].Value))));
        match = Regex.Match(path, "^GetText166GetText167 (\\d+)GetText168$");
        if (match.Success)
            return Results.Json(Query("SELECT Name, IsEnergised AS State, OutputIndex AS IOIndex FROM sdk.Outputs WHERE IOBoardID = $id ORDER BY OutputIndex",
                ("$id", int.Parse(match.Groups[1].Value))));
        return Refuse(404, "Unknown path");
    }
});

app.MapPost("/api/ioboards/{id:int}/relays", (HttpContext context, int id, RelayRequest[] relays) =>
{
    lock (db)
    {
        if (!tokens.Contains(Bearer(context)))
            return Refuse(401, "Not signed in");
        foreach (RelayRequest relay in relays)
        {
            if (relay.RelaySetting != "GetText171" && relay.RelaySetting != "GetText170")
                return Refuse(400, "Unknown relay setting");
            string error = SetRelay(id, relay.RelayIndex, relay.RelaySetting == "GetText171");
            if (error != null)
                return Refuse(400, error);
        }
        return Results.Ok();
    }
});

var oem = new TcpListener(IPAddress.Loopback, oemPort);
oem.Start();
_ = Task.Run(async () =>
{
    while (true)
    {
        TcpClient client = await oem.AcceptTcpClientAsync();
        _ = Task.Run(() => ServeOem(client));
    }
});

app.Start();
Console.WriteLine($"Net2 server stand-in: web API https://localhost:{webPort}/api/, OEM port {oemPort}, outbox {outbox}");
app.WaitForShutdown();

// One OEM connection: requests are an operation name and its arguments; replies a success flag,
// then the result or the error message. A sign-in holds for the connection.
void ServeOem(TcpClient client)
{
    using (client)
    {
        var reader = new BinaryReader(client.GetStream());
        var writer = new BinaryWriter(client.GetStream());
        bool signedIn = false;
        try
        {
            while (true)
            {
                string operation = reader.ReadString();
                string error = null;
                lock (db)
                {
                    switch (operation)
                    {
                        case "operators":
                            var operators = Query("SELECT OperatorID, Name FROM sdk.Operators ORDER BY OperatorID");
                            writer.Write(true);
                            writer.Write(operators.Count);
                            foreach (var row in operators)
                            {
                                writer.Write((int)row["OperatorID"]);
                                writer.Write((string)row["Name"]);
                            }
                            break;
                        case "authenticate":
                            int operatorId = reader.ReadInt32();
                            string password = reader.ReadString();
                            var user = Query("SELECT Name FROM sdk.Operators WHERE OperatorID = $id AND Password = $password",
                                ("$id", operatorId), ("$password", password)).FirstOrDefault();
                            signedIn = user != null;
                            if (signedIn)
                            {
                                writer.Write(true);
                                writer.Write((string)user["Name"]);
                            }
                            else
                                error = "Wrong operator or password";
                            break;
                        case "query":
                            string sql = reader.ReadString();
                            if (!signedIn)
                                error = "Not signed in";
                            else
                            {
                                try
                                {
                                    var writerXml = new StringWriter();
                                    QueryDataSet(sql).WriteXml(writerXml, XmlWriteMode.WriteSchema);
                                    writer.Write(true);
                                    writer.Write(writerXml.ToString());
                                }
                                catch (SqliteException ex)
                                {
                                    error = ex.Message;
                                }
                            }
                            break;
                        case "relays":
                            int boardId = reader.ReadInt32();
                            var settings = new List<(short Index, bool Closed)>();
                            for (int count = reader.ReadInt32(); count > 0; count--)
                            {
                                short index = reader.ReadInt16();
                                reader.ReadInt32(); // open duration: the stand-in only holds states
                                settings.Add((index, reader.ReadBoolean()));
                            }
                            if (!signedIn)
                                error = "Not signed in";
                            foreach (var setting in settings)
                                error ??= SetRelay(boardId, setting.Index, setting.Closed);
                            if (error == null)
                                writer.Write(true);
                            break;
                        default:
                            error = "Unknown operation " + operation;
                            break;
                    }
                }
                if (error != null)
                {
                    writer.Write(false);
                    writer.Write(error);
                }
                writer.Flush();
            }
        }
        catch (IOException)
        {
            // the client closed the connection
        }
    }
}

string Argument(string name, string fallback)
{
    int at = Array.IndexOf(args, name);
    return at >= 0 && at + 1 < args.Length ? args[at + 1] : fallback;
}

SqliteCommand Command(string sql, params (string Name, object Value)[] parameters)
{
    SqliteCommand command = db.CreateCommand();
    command.CommandText = sql;
    foreach (var parameter in parameters)
        command.Parameters.AddWithValue(parameter.Name, parameter.Value);
    return command;
}

int Execute(string sql, params (string Name, object Value)[] parameters)
{
    using SqliteCommand command = Command(sql, parameters);
    return command.ExecuteNonQuery();
}

// Column types follow the declared types, as the real server's database gives them: INTEGER as
// int, BIT as bool, DATETIME as DateTime, other columns as text.
Type ColumnType(string declared) => declared.ToUpperInvariant() switch
{
    "INTEGER" => typeof(int),
    "BIT" => typeof(bool),
    "DATETIME" => typeof(DateTime),
    _ => typeof(string),
};

DataTable Read(SqliteCommand command)
{
    using SqliteDataReader reader = command.ExecuteReader();
    var table = new DataTable("Table");
    for (int i = 0; i < reader.FieldCount; i++)
        table.Columns.Add(reader.GetName(i), ColumnType(reader.GetDataTypeName(i)));
    while (reader.Read())
    {
        DataRow row = table.NewRow();
        for (int i = 0; i < reader.FieldCount; i++)
            row[i] = reader.IsDBNull(i) ? DBNull.Value : Convert.ChangeType(reader.GetValue(i), table.Columns[i].DataType, CultureInfo.InvariantCulture);
        table.Rows.Add(row);
    }
    return table;
}

DataSet QueryDataSet(string sql)
{
    using SqliteCommand command = Command(sql);
    var dataSet = new DataSet();
    dataSet.Tables.Add(Read(command));
    return dataSet;
}

List<Dictionary<string, object>> Query(string sql, params (string Name, object Value)[] parameters)
{
    using SqliteCommand command = Command(sql, parameters);
    DataTable table = Read(command);
    return table.Rows.Cast<DataRow>()
        .Select(row => table.Columns.Cast<DataColumn>().ToDictionary(column => column.ColumnName, column => row[column] is DBNull ? null : row[column]))
        .ToList();
}

string SetRelay(int boardId, int index, bool energised)
{
    int updated = Execute("UPDATE sdk.Outputs SET IsEnergised = $state WHERE IOBoardID = $board AND OutputIndex = $index",
        ("$state", energised ? 1 : 0), ("$board", boardId), ("$index", index));
    return updated == 0 ? $"No output {index} on I/O board {boardId}" : null;
}

string NewToken()
{
    string token = Guid.NewGuid().ToString("N");
    tokens.Add(token);
    return token;
}

string Bearer(HttpContext context)
{
    string header = context.Request.Headers.Authorization.ToString();
    return header.StartsWith("Bearer ") ? header.Substring(7) : "";
}

IResult Refuse(int status, string message) => Results.Json(new { Message = message }, statusCode: status);

X509Certificate2 MakeCertificate()
{
    using RSA key = RSA.Create(2048);
    var request = new CertificateRequest("CN=localhost", key, HashAlgorithmName.SHA256, RSASignaturePadding.Pkcs1);
    var names = new SubjectAlternativeNameBuilder();
    names.AddDnsName("localhost");
    request.CertificateExtensions.Add(names.Build());
    using X509Certificate2 certificate = request.CreateSelfSigned(DateTimeOffset.Now.AddDays(-1), DateTimeOffset.Now.AddYears(1));
    return X509CertificateLoader.LoadPkcs12(certificate.Export(X509ContentType.Pfx), null);
}

record TokenRequest(string GrantType, string ClientID, string UserName, string Password, string ChallengeToken);

record ChallengeRequest(string ChallengeToken, string ChallengeType, string Code);

record RelayRequest(short RelayIndex, string RelaySetting, int RelayOpenDuration);

class Challenge(string userName, string[] types)
{
    public string UserName { get; } = userName;
    public string[] Types { get; } = types;
    public string Code { get; set; }
    public bool Answered { get; set; }
}
