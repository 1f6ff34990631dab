// Stand-in for the WMS backend, which is not part of this source: a small ASP.NET service over one
// in-memory SQLite database, loaded at start from wms.sql beside the program (or --data FILE).
// It answers what the client calls: GET /, POST /user/login, POST /depot, POST /query, and the
// static files in wwwroot (an Updater.exe put there is what the login window downloads).
using System.Text.Json;
using System.Text.RegularExpressions;
using Microsoft.Data.Sqlite;

var builder = WebApplication.CreateBuilder(args);
var app = builder.Build();

var db = new SqliteConnection("Data Source=:memory:");
db.Open();
using (var load = db.CreateCommand())
{
    load.CommandText = File.ReadAllText(app.Configuration["data"] ?? Path.Combine(AppContext.BaseDirectory, "wms.sql"));
    load.ExecuteNonQuery();
}

app.UseStaticFiles();

app.MapGet("/", () => "WMS stub server");

// The user's permissions are the codes of all the user's roles, joined by commas.
app.MapPost("/user/login", async (HttpRequest request) =>
{
    using var body = await JsonDocument.ParseAsync(request.Body);
    var rows = Rows(@"select u.name, o.name organizationName, cast(u.organization_id as text) organizationId,
                             u.phone, u.email,
                             (select group_concat(r.permission) from t_user_role ur join t_role r on r.id = ur.role_id
                               where ur.user_id = u.id) permission
                        from t_user u left join t_organization o on o.id = u.organization_id
                       where u.account = $account and u.password = $password", false,
        ("$account", Text(body, "account")), ("$password", Text(body, "password")));
    return rows.Count == 1
        ? Results.Json(new { status = "success", data = rows[0] })
        : Results.Json(new { status = "fail", message = "账号或密码错误" });
});

app.MapPost("/depot", () => Results.Json(new { status = "success", data = Rows("select name, id from t_depot", false) }));

// Runs the client's SQL for a signed-in user. Oracle's wmsys.wm_concat( becomes group_concat( and
// the outer-join mark (+) is dropped, so those joins act as inner joins here. Column names come back
// upper-cased, as Oracle returns them.
app.MapPost("/query", async (HttpRequest request) =>
{
    var user = Rows("select id from t_user where account = $account and password = $password", false,
        ("$account", request.Headers["account"].ToString()), ("$password", request.Headers["password"].ToString()));
    if (user.Count == 0)
    {
        return Results.Json(new { status = "fail", message = "未登录或账号密码错误" });
    }
    using var body = await JsonDocument.ParseAsync(request.Body);
    var sql = Regex.Replace(Text(body, "sql") ?? "", @"wmsys\.wm_concat\(", "group_concat(", RegexOptions.IgnoreCase)
        .Replace("(+)", "");
    try
    {
        return Results.Json(new { status = "success", data = Rows(sql, true) });
    }
    catch (SqliteException e)
    {
        return Results.Json(new { status = "fail", message = e.Message });
    }
});

app.Run();

string? Text(JsonDocument body, string name) =>
    body.RootElement.TryGetProperty(name, out var value) && value.ValueKind == JsonValueKind.String ? value.GetString() : null;

List<Dictionary<string, object?>> Rows(string sql, bool upperNames, params (string Name, string? Value)[] parameters)
{
    lock (db)
    {
        using var command = db.CreateCommand();
        command.CommandText = sql;
        foreach (var (name, value) in parameters)
        {
            command.Parameters.AddWithValue(name, (object?)value ?? DBNull.Value);
        }
        using var reader = command.ExecuteReader();
        var rows = new List<Dictionary<string, object?>>();
        while (reader.Read())
        {
            var row = new Dictionary<string, object?>();
            for (var i = 0; i < reader.FieldCount; i++)
            {
                row[upperNames ? reader.GetName(i).ToUpperInvariant() : reader.GetName(i)] = reader.IsDBNull(i) ? null : reader.GetValue(i);
            }
            rows.Add(row);
        }
        return rows;
    }
}
