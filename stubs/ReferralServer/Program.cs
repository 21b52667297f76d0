// Stand-in for the referral web API that hostUrl names (the real server is not part of this
// repository), written from the client's calls: sign-in and sessions, contacts per user, fax-number
// requests, referrals (faxed through this repo's FaxApi.Fax.Send, so they land in the ClickSend
// stand-in's outbox), the update check and the update files. Users, the latest version and the
// update files come from appsettings.json (any key can be overridden on the command line, for
// example --Update:LatestVersion=2.0.0.0). Sessions, contacts and requests live while it runs.
using System.Collections.Concurrent;
using System.IO.Compression;
using Newtonsoft.Json;
using Referral.Shared;
using ReferralPdf.Shared;
using Utilities;

var builder = WebApplication.CreateBuilder(args);
var app = builder.Build();
var settings = app.Configuration;

if (!string.IsNullOrEmpty(settings["Fax:Username"]) && !string.IsNullOrEmpty(settings["Fax:ApiPassword"]))
{
    FaxApi.Config.Username = settings["Fax:Username"];
    FaxApi.Config.ApiPassword = settings["Fax:ApiPassword"];
}
if (!string.IsNullOrEmpty(settings["Fax:Outbox"]))
{
    Environment.SetEnvironmentVariable("CLICKSEND_OUTBOX", settings["Fax:Outbox"]);
}

var users = settings.GetSection("Users").GetChildren().ToDictionary(u => u["Email"]!, u => u["Password"], StringComparer.OrdinalIgnoreCase);
var sessions = new ConcurrentDictionary<Guid, string>();
var contacts = new ConcurrentDictionary<string, List<ContactDto>>(StringComparer.OrdinalIgnoreCase);
var faxRequests = new ConcurrentBag<RequestToAddFaxPost>();

IResult Json(object value, int statusCode = 200) => Results.Content(JsonConvert.SerializeObject(value), "application/json", statusCode: statusCode);
async Task<T> Read<T>(HttpRequest request) => JsonConvert.DeserializeObject<T>(await new StreamReader(request.Body).ReadToEndAsync())!;
string? UserOf(string? sessionId) => Guid.TryParse(sessionId, out var id) && sessions.TryGetValue(id, out var email) ? email : null;
List<ContactDto> ContactsOf(string email) => contacts.GetOrAdd(email, _ => new List<ContactDto>());
Result NotAuthorized() => new Error(ErrorType.NotAuthorized);

app.MapPost("api/referral/login", async (HttpRequest request) =>
{
    var login = await Read<LoginRequest>(request);
    if (login?.Email == null || !users.TryGetValue(login.Email, out var password) || password != login.Password)
    {
        return Json(Result<Guid>.Error("The email or password is incorrect."));
    }

    var sessionId = Guid.NewGuid();
    sessions[sessionId] = login.Email;
    return Json((Result<Guid>)sessionId);
});

app.MapGet("api/referral/verify/{sessionId}", (string sessionId) =>
    Json(UserOf(sessionId) != null ? Result.True : NotAuthorized()));

app.MapGet("api/referral/contacts/{sessionId}", (string sessionId) =>
{
    var email = UserOf(sessionId);
    if (email == null)
    {
        return Json(new Result<List<ContactDto>> { ErrorMessage = ErrorType.NotAuthorized });
    }

    var list = ContactsOf(email);
    lock (list)
    {
        return Json((Result<List<ContactDto>>)list.ToList());
    }
});

app.MapPost("api/referral/contact", async (HttpRequest request) =>
{
    var post = await Read<ContactPostRequest>(request);
    var email = UserOf(post.SessionId);
    if (email == null)
    {
        return Json(NotAuthorized());
    }

    var list = ContactsOf(email);
    lock (list)
    {
        list.Add(new ContactDto(post.Id, post.DateCreated, post.DateCreated, post.PracticeName, post.Name, post.Email,
            post.PhoneNumber, post.FaxNumber, post.Category, post.AddressLine1, post.AddressLine2, post.City, post.Postcode, post.State));
    }
    return Json(Result.True);
});

app.MapPut("api/referral/contact", async (HttpRequest request) =>
{
    var put = await Read<ContactPutRequest>(request);
    var email = UserOf(put.SessionId);
    if (email == null)
    {
        return Json(NotAuthorized());
    }

    var list = ContactsOf(email);
    lock (list)
    {
        var index = list.FindIndex(c => c.Id == put.Guid);
        if (index < 0)
        {
            return Json(Result.Error("The contact does not exist."));
        }

        var old = list[index];
        list[index] = new ContactDto(old.Id, old.DateCreated, put.DateModified, put.PracticeName, put.Name, old.Email,
            old.PhoneNumber, put.FaxNumber, put.Category, old.AddressLine1, old.AddressLine2, old.City, old.Postcode, old.State);
    }
    return Json(Result.True);
});

app.MapPost("api/referral/request-fax", async (HttpRequest request) =>
{
    var faxRequest = await Read<RequestToAddFaxPost>(request);
    if (UserOf(faxRequest.UserSessionId) == null)
    {
        return Json(NotAuthorized());
    }

    var isFaxNumber = FaxApi.IsFaxNumber.Is(faxRequest.FaxNumber);
    if (isFaxNumber.IsNotSuccessful)
    {
        return Json(Result.Error(isFaxNumber.ErrorMessage));
    }

    faxRequests.Add(faxRequest);
    return Json(Result.True);
});

app.MapPost("api/referral/referral", async (HttpRequest request) =>
{
    var referral = await Read<ReferralPostRequest>(request);
    if (UserOf(referral.SessionId) == null)
    {
        return Json(NotAuthorized());
    }
    if (referral.FacilityDto.ReferralType?.Value != "Fax")
    {
        return Json(Result.Error("Only fax destinations are served here."));
    }

    var file = Path.Combine(Path.GetTempPath(), $"referral-{Guid.NewGuid():N}");
    await File.WriteAllBytesAsync(file, Convert.FromBase64String(referral.Base64));
    try
    {
        var sent = FaxApi.Fax.Send(file, referral.FacilityDto.FaxNumber);
        return Json(sent.IsSuccessful ? Result.True : Result.Error(sent.ErrorMessage));
    }
    finally
    {
        File.Delete(file);
    }
});

app.MapGet("api/update/should-update/{version}", (string version) =>
{
    var latest = Version.Parse(settings["Update:LatestVersion"]!);
    return Json(new ShouldUpdateResponse
    {
        ShouldUpdate = !Version.TryParse(version, out var asked) || asked < latest,
        LatestVersion = latest.ToString(),
        MessageBoxText = settings["Update:MessageBoxText"],
        ShouldServicePerformUpdate = settings.GetValue<bool>("Update:ShouldServicePerformUpdate")
    });
});

app.MapGet("api/update/zip", () =>
{
    var folder = settings["Update:Folder"]!;
    if (!Directory.Exists(folder))
    {
        return Json(Result.Error(ErrorType.MissingUpdateFile), 404);
    }

    var zip = new MemoryStream();
    ZipFile.CreateFromDirectory(folder, zip);
    return Results.File(zip.ToArray(), "application/zip", $"eOrdering-{settings["Update:LatestVersion"]}.zip");
});

app.MapGet("api/update", () =>
{
    var installer = settings["Update:InstallerFile"]!;
    return File.Exists(installer)
        ? Results.File(Path.GetFullPath(installer), "application/octet-stream", Path.GetFileName(installer))
        : Json(Result.Error(ErrorType.MissingUpdateFile), 404);
});

// Unknown routes answer "Not Found" in the body, which CheckUpdate reads as a server that is down.
app.MapFallback("{*path}", () => Results.Text("Not Found", statusCode: 404));

app.Run();
