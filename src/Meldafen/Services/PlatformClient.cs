using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Http;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using Meldafen.Services.Models;
using Newtonsoft.Json;

namespace Meldafen.Services
{
    /// <summary>
    /// The platform API over HTTP(S) with JSON bodies. The API key goes with every call in the
    /// X-Api-Key header; a refused call throws HttpRequestException.
    /// </summary>
    public class PlatformClient : IPlatformClient
    {
        private readonly HttpClient _http;

        public PlatformClient(string apiKey, string url)
        {
            _http = new HttpClient { BaseAddress = new Uri(url.TrimEnd('/') + "/") };
            _http.DefaultRequestHeaders.Add("X-Api-Key", apiKey);
        }

        public Task<Page<Analysis>> GetAnalysesAsync(CancellationToken token)
        {
            return SendAsync<Page<Analysis>>(HttpMethod.Get, "api/analyses", null, token);
        }

        public Task<UserInfo> GetUserInfoAsync(CancellationToken token)
        {
            return SendAsync<UserInfo>(HttpMethod.Get, "api/user", null, token);
        }

        public Task<Page<Job>> GetJobsAsync(CancellationToken token, int page = 1, int pageSize = 10)
        {
            return SendAsync<Page<Job>>(HttpMethod.Get, $"api/jobs?page={page}&pageSize={pageSize}", null, token);
        }

        public Task<Job> GetJobAsync(string id, CancellationToken token)
        {
            return SendAsync<Job>(HttpMethod.Get, "api/jobs/" + Uri.EscapeDataString(id), null, token);
        }

        public Task<Page<JobStatus>> GetJobStatusesAsync(string id, CancellationToken token, int page = 1, int pageSize = 10)
        {
            return SendAsync<Page<JobStatus>>(HttpMethod.Get, $"api/jobs/{Uri.EscapeDataString(id)}/statuses?page={page}&pageSize={pageSize}", null, token);
        }

        public Task<RemoteObject> GetRemoteObjectAsync(string id, CancellationToken token)
        {
            return SendAsync<RemoteObject>(HttpMethod.Get, "api/objects/" + Uri.EscapeDataString(id), null, token);
        }

        public Task<RemoteObject> CreateRemoteObjectAsync(RemoteObject obj, CancellationToken token)
        {
            return SendAsync<RemoteObject>(HttpMethod.Post, "api/objects", obj, token);
        }

        public Task<bool> ExistsRemoteObjectAsync(string id, CancellationToken token)
        {
            return SucceedsAsync(HttpMethod.Get, "api/objects/" + Uri.EscapeDataString(id), token);
        }

        public Task<bool> RemoveRemoteObjectAsync(string id, CancellationToken token)
        {
            return SucceedsAsync(HttpMethod.Delete, "api/objects/" + Uri.EscapeDataString(id), token);
        }

        public Task<Page<RemoteObject>> GetJobFilesAsync(string id, CancellationToken token, string search = null, int page = 1, int pageSize = 10)
        {
            return SendAsync<Page<RemoteObject>>(HttpMethod.Get, $"api/jobs/{Uri.EscapeDataString(id)}/files?search={Uri.EscapeDataString(search ?? "")}&page={page}&pageSize={pageSize}", null, token);
        }

        public Task<Page<T>> GetNextPageAsync<T>(Page<T> page, CancellationToken token)
        {
            return SendAsync<Page<T>>(HttpMethod.Get, page.Next, null, token);
        }

        public Task<T> GetCredentialsAsync<T>(Storage storage, IEnumerable<string> paths, CancellationToken token) where T : TemporaryCredentials
        {
            return SendAsync<T>(HttpMethod.Post, $"api/storages/{Uri.EscapeDataString(storage.Id)}/credentials", new { Paths = paths }, token);
        }

        public Task<RemoteObjectAccess> CreateAccessAsync(RemoteObjectAccess access, CancellationToken token)
        {
            return SendAsync<RemoteObjectAccess>(HttpMethod.Post, $"api/objects/{Uri.EscapeDataString(access.ObjectId)}/access", access, token);
        }

        private async Task<T> SendAsync<T>(HttpMethod method, string path, object body, CancellationToken token)
        {
            using (var response = await SendRequestAsync(method, path, body, token))
            {
                response.EnsureSuccessStatusCode();
                return JsonConvert.DeserializeObject<T>(await response.Content.ReadAsStringAsync(token));
            }
        }

        /// <summary>
        /// False when the object is not found (404), true on success; any other status throws.
        /// </summary>
        private async Task<bool> SucceedsAsync(HttpMethod method, string path, CancellationToken token)
        {
            using (var response = await SendRequestAsync(method, path, null, token))
            {
                if (response.StatusCode == HttpStatusCode.NotFound)
                {
                    return false;
                }

                response.EnsureSuccessStatusCode();
                return true;
            }
        }

        private Task<HttpResponseMessage> SendRequestAsync(HttpMethod method, string path, object body, CancellationToken token)
        {
            var request = new HttpRequestMessage(method, path);
            if (body != null)
            {
                request.Content = new StringContent(JsonConvert.SerializeObject(body), Encoding.UTF8, "application/json");
            }

            return _http.SendAsync(request, token);
        }
    }
}
