using Meldafen.Services.Models;

namespace Meldafen.Services
{
    using System.Collections.Generic;
    using System.Threading;
    using System.Threading.Tasks;

    /// <summary>
    /// Contract for the platform API: analyses, user info, jobs, job statuses and files, stored
    /// objects, sharing and storage credentials. Every call takes a cancellation token, and paged
    /// calls return a Page that GetNextPageAsync can advance from.
    /// </summary>
    public interface IPlatformClient
    {
        /// <summary>
        /// Get list of analysis versions
        /// </summary>
        Task<Page<Analysis>> GetAnalysesAsync(CancellationToken token);

        /// <summary>
        /// Get UserInfo
        /// </summary>
        Task<UserInfo> GetUserInfoAsync(CancellationToken token);

        /// <summary>
        /// Get a paged list of Jobs for the authenticated user
        /// </summary>
        /// <param name="page">From which page to start list jobs</param>
        /// <param name="pageSize">Number of jobs in each page</param>
        Task<Page<Job>> GetJobsAsync(CancellationToken token, int page = 1, int pageSize = 10);

        /// <summary>
        /// Get a single job's details
        /// </summary>
        /// <param name="id">id of job</param>
        Task<Job> GetJobAsync(string id, CancellationToken token);

        /// <summary>
        /// Gets a page of job statuses
        /// </summary>
        /// <param name="id">job id</param>
        /// <param name="page">from which page start fetching job statuses</param>
        /// <param name="pageSize">number of job statuses in each page</param>
        Task<Page<JobStatus>> GetJobStatusesAsync(string id, CancellationToken token, int page = 1, int pageSize = 10);

        /// <summary>
        /// Get a single RemoteObject by id
        /// </summary>
        Task<RemoteObject> GetRemoteObjectAsync(string id, CancellationToken token);

        /// <summary>
        /// Creates remote object. Object will be specified in obj and will be returned
        /// with remote side generated fields populated
        /// </summary>
        /// <param name="obj">object to create in the remote</param>
        /// <returns>The same object is returned with fields generated on remote side populated</returns>
        Task<RemoteObject> CreateRemoteObjectAsync(RemoteObject obj, CancellationToken token);

        /// <summary>
        /// Checks if remote object with given id exists within remote
        /// </summary>
        Task<bool> ExistsRemoteObjectAsync(string id, CancellationToken token);

        /// <summary>
        /// Removes remote object permanently. This operation can not be undone.
        /// </summary>
        Task<bool> RemoveRemoteObjectAsync(string id, CancellationToken token);

        /// <summary>
        /// Get a paged list of job files.
        /// </summary>
        /// <param name="id">job id</param>
        /// <param name="search">a prefix for searching in files, if not set all files will be returned</param>
        /// <param name="page">from which page start fetching job files</param>
        /// <param name="pageSize">number of job files in each page</param>
        Task<Page<RemoteObject>> GetJobFilesAsync(string id, CancellationToken token, string search = null,
                                                            int page = 1, int pageSize = 10);
        /// <summary>
        /// Get next page 
        /// </summary>
        /// <param name="page">The current page before calling this method.</param>
        Task<Page<T>> GetNextPageAsync<T>(Page<T> page, CancellationToken token);

        /// <summary>
        /// Gets credentials for specified storage and the operation mode e.g. read (download) or write (upload) 
        /// </summary>
        Task<T> GetCredentialsAsync<T>(Storage storage, IEnumerable<string> paths, CancellationToken token) where T: TemporaryCredentials;

        /// <summary>
        /// Gives access to another user to auth user's object
        /// </summary>
        /// <param name="access">Access properties.</param>
        Task<RemoteObjectAccess> CreateAccessAsync(RemoteObjectAccess access, CancellationToken token);
    }
}
