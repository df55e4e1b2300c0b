// Stand-in for the card server that the control reaches at its fixed address: the SOAP service
// /Service/UserInfoService.asmx (GetUserInfoByID) and the pages /Client/UserEdit, /Client/ClientCompanyInfo
// and /Client/ClientTemplate. Its users come from users.json beside it; edits are kept in memory while it runs.
// Start: dotnet run --project stubs/UserInfoServer --urls http://127.0.0.1:5080
using System.Net;
using System.Text;
using System.Text.Json.Nodes;
using System.Xml.Linq;

var users = new Dictionary<int, JsonObject>();
foreach (JsonNode user in JsonNode.Parse(File.ReadAllText(Path.Combine(AppContext.BaseDirectory, "users.json"))).AsArray())
{
    users[(int)user["ID"]] = user.AsObject();
}

string[] personalFields = { "REAL_NAME", "NICK_NAME", "SEX", "MOBILE", "User_TELEPHONE", "User_EMAIL", "PERSON_HOMEPAGE", "User_ADDRESS" };
string[] companyFields = { "COMPANY_NAME", "POSITION", "COMPANY_TELEPHONE", "COMPANY_FAX", "COMPANY_EMAIL", "COMPANY_HOMEPAGE", "COMPANY_ADDRESS", "OPERATING_RANGE" };
XNamespace soap = "http://schemas.xmlsoap.org/soap/envelope/";
XNamespace tempuri = "http://tempuri.org/";

var app = WebApplication.Create(args);

app.MapPost("/Service/UserInfoService.asmx", async (HttpRequest request) =>
{
    XDocument call = await XDocument.LoadAsync(request.Body, LoadOptions.None, CancellationToken.None);
    int accountId = (int)call.Descendants(tempuri + "accountId").Single();
    XElement body;
    lock (users)
    {
        if (users.TryGetValue(accountId, out JsonObject user))
        {
            body = new XElement(tempuri + "GetUserInfoByIDResponse",
                new XElement(tempuri + "GetUserInfoByIDResult",
                    user.Select(field => new XElement(tempuri + field.Key, field.Value?.ToString()))));
        }
        else
        {
            body = new XElement(soap + "Fault",
                new XElement("faultcode", "soap:Client"),
                new XElement("faultstring", "No user with ID " + accountId));
        }
    }
    var envelope = new XElement(soap + "Envelope", new XAttribute(XNamespace.Xmlns + "soap", soap), new XElement(soap + "Body", body));
    return Results.Content(envelope.ToString(), "text/xml; charset=utf-8", Encoding.UTF8,
        body.Name.LocalName == "Fault" ? 500 : 200);
});

app.MapGet("/Client/UserEdit", (int accountID) => EditPage(accountID, "个人信息", personalFields, "PersonalInfo"));
app.MapPost("/Client/UserEdit", (int accountID, HttpRequest request) => Save(accountID, request.Form, personalFields, "PersonalInfo"));
app.MapGet("/Client/ClientCompanyInfo", (int accountID) => EditPage(accountID, "公司信息", companyFields, "CompanyInfo"));
app.MapPost("/Client/ClientCompanyInfo", (int accountID, HttpRequest request) => Save(accountID, request.Form, companyFields, "CompanyInfo"));

app.MapGet("/Client/ClientTemplate", (int accountID) =>
{
    lock (users)
    {
        if (!users.TryGetValue(accountID, out JsonObject user))
        {
            return Results.NotFound();
        }
        string[] lines = { "POSITION", "COMPANY_NAME", "MOBILE", "COMPANY_TELEPHONE", "User_EMAIL", "COMPANY_ADDRESS" };
        return Page("名片", "<div style=\"border:1px solid #888;padding:16px;width:360px\"><h2>" + Html(user, "REAL_NAME") + "</h2>"
            + string.Concat(lines.Select(name => "<p>" + Html(user, name) + "</p>")) + "</div>");
    }
});

app.Run();

// The form of a page: one field a line, Save posts it back, Close tells the control through window.external.
IResult EditPage(int accountID, string title, string[] fields, string bridge)
{
    lock (users)
    {
        if (!users.TryGetValue(accountID, out JsonObject user))
        {
            return Results.NotFound();
        }
        var form = new StringBuilder("<form method=\"post\">");
        foreach (string name in fields)
        {
            form.Append("<p><label>" + name + " ");
            if (name == "SEX")
            {
                bool sex = (bool?)user["SEX"] ?? false;
                form.Append("<select name=\"SEX\"><option value=\"true\"" + (sex ? " selected" : "") + ">女</option><option value=\"false\""
                    + (sex ? "" : " selected") + ">男</option></select>");
            }
            else
            {
                form.Append("<input name=\"" + name + "\" value=\"" + Html(user, name) + "\">");
            }
            form.Append("</label></p>");
        }
        form.Append("<input type=\"submit\" value=\"Save\"> <button type=\"button\" onclick=\"window.external." + bridge + "Close()\">Close</button></form>");
        return Page(title, form.ToString());
    }
}

// Stores the posted fields of that page, then answers a page that tells the control it was saved.
IResult Save(int accountID, IFormCollection posted, string[] fields, string bridge)
{
    lock (users)
    {
        if (!users.TryGetValue(accountID, out JsonObject user))
        {
            return Results.NotFound();
        }
        foreach (string name in fields.Where(posted.ContainsKey))
        {
            user[name] = name == "SEX" ? JsonValue.Create(bool.Parse(posted[name])) : JsonValue.Create((string)posted[name]);
        }
    }
    return Page("已保存", "<script>window.external." + bridge + "Submit(1);</script>");
}

static string Html(JsonObject user, string name) => WebUtility.HtmlEncode(user[name]?.ToString() ?? "");

static IResult Page(string title, string body) => Results.Content(
    "<!DOCTYPE html><html><head><meta charset=\"utf-8\"><title>" + title + "</title></head><body>" + body + "</body></html>",
    "text/html; charset=utf-8");
