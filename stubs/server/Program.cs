// Stand-in for MSIS's server: the user and location web services over SOAP (UserService.asmx,
// LocationService.asmx) and the map images under /maps/, answered from the plain data files beside
// it (users.txt, locations.txt, maps/), read at each request. Start: dotnet server.dll PORT
using System.ServiceModel;
using SoapCore;

var builder = WebApplication.CreateBuilder();
builder.Services.AddSoapCore();
builder.Services.AddSingleton<UserService>();
builder.Services.AddSingleton<LocationService>();

var app = builder.Build();
((IApplicationBuilder)app).UseSoapEndpoint<UserService>("/UserService.asmx", new SoapEncoderOptions(), SoapSerializer.XmlSerializer);
((IApplicationBuilder)app).UseSoapEndpoint<LocationService>("/LocationService.asmx", new SoapEncoderOptions(), SoapSerializer.XmlSerializer);
app.MapGet("/maps/{name}", (string name) => Results.File(Path.Combine(AppContext.BaseDirectory, "maps", Path.GetFileName(name)), "image/png"));
app.Run("http://127.0.0.1:" + args[0]);

[ServiceContract(Namespace = "http://tempuri.org/")]
public class UserService
{
    // users.txt: user name|SHA-1 hex of the password|name. A server that cannot read it answers
    // null, as one that cannot reach its database.
    [OperationContract]
    public UserProfile? Login(string username, string password)
    {
        string[] users;
        try
        {
            users = File.ReadAllLines(Path.Combine(AppContext.BaseDirectory, "users.txt"));
        }
        catch (IOException)
        {
            return null;
        }

        string[]? user = users.Select(line => line.Split('|')).FirstOrDefault(f => f[0] == username && f[1] == password);
        return new UserProfile { IsAuthenticated = user != null, Name = user?[2] };
    }
}

[ServiceContract(Namespace = "http://tempuri.org/")]
public class LocationService
{
    // locations.txt: name|description|map of each zoom level|x,y on each of those maps.
    [OperationContract]
    public Location[] FindLocations(string name) => File.ReadAllLines(Path.Combine(AppContext.BaseDirectory, "locations.txt"))
        .Select(line => line.Split('|'))
        .Where(f => f[0].Contains(name, StringComparison.OrdinalIgnoreCase))
        .Select(f => new Location { Description = f[1], MapData = new MapData { mapArray = f[2].Split(' '), coordinateArray = f[3].Split(' ') } })
        .ToArray();
}

public class UserProfile
{
    public bool IsAuthenticated;
    public string? Name;
}

public class Location
{
    public string Description = "";
    public MapData MapData = new();
}

public class MapData
{
    public string[] mapArray = [];
    public string[] coordinateArray = [];
}
