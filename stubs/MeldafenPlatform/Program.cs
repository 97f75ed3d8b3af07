// Stand-in for the Meldafen platform API, written for this project. It serves the calls that
// Meldafen.Services.PlatformClient makes: the user info with its default storage, getting and
// creating remote objects, and temporary storage credentials (a SAS signed with the storage
// account key). Every call needs the X-Api-Key header to equal ApiKey, else it gets 401. The
// storage is azurite; objects are kept in memory while the service runs.
using System;
using System.Collections.Concurrent;
using Azure.Storage;
using Azure.Storage.Blobs;
using Azure.Storage.Sas;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Http;

var builder = WebApplication.CreateBuilder(args);
var settings = builder.Configuration;
var apiKey = settings["ApiKey"];
var accountKey = new StorageSharedKeyCredential(settings["Storage:AccountName"], settings["Storage:AccountKey"]);
var containerUrl = settings["Storage:BlobEndpoint"].TrimEnd('/') + "/" + settings["Storage:Container"];
var container = new BlobContainerClient(new Uri(containerUrl), accountKey);
container.CreateIfNotExists();
var storage = new StorageInfo(settings["Storage:Id"], "AzureBlob", containerUrl);
var objects = new ConcurrentDictionary<string, ObjectInfo>();

var app = builder.Build();

app.Use(async (context, next) =>
{
    if (context.Request.Headers["X-Api-Key"] != apiKey)
    {
        context.Response.StatusCode = StatusCodes.Status401Unauthorized;
        return;
    }

    await next();
});

app.MapGet("/api/user", () => new { DefaultStorage = storage });

app.MapGet("/api/objects/{id}", (string id) => objects.TryGetValue(id, out var obj) ? Results.Ok(obj) : Results.NotFound());

// An object is registered only for a blob that is in the storage; it gets a new Id.
app.MapPost("/api/objects", async (ObjectInfo obj) =>
{
    if (obj.Storage?.Id != storage.Id || string.IsNullOrEmpty(obj.PathInStorage) || !(await container.GetBlobClient(obj.PathInStorage).ExistsAsync()).Value)
    {
        return Results.BadRequest("No such blob in the storage");
    }

    var created = obj with { Id = Guid.NewGuid().ToString("N"), Storage = storage };
    objects[created.Id] = created;
    return Results.Ok(created);
});

// One SAS for the container, valid for an hour, covers every requested path.
app.MapPost("/api/storages/{id}/credentials", (string id, CredentialsRequest request) =>
{
    if (id != storage.Id || request.Paths == null)
    {
        return Results.NotFound();
    }

    var expiration = DateTimeOffset.UtcNow.AddHours(1);
    var sas = new BlobSasBuilder(BlobContainerSasPermissions.Read | BlobContainerSasPermissions.Add | BlobContainerSasPermissions.Create | BlobContainerSasPermissions.Write, expiration)
    {
        BlobContainerName = container.Name,
        Resource = "c"
    };
    return Results.Ok(new { SasToken = sas.ToSasQueryParameters(accountKey).ToString(), Expiration = expiration });
});

app.Run();

record StorageInfo(string Id, string Type, string Url);

record ObjectInfo(string Id, string Name, string PathInStorage, StorageInfo Storage);

record CredentialsRequest(string[] Paths);
