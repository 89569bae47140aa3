/*
 * Keeps projects in memory in a concurrent dictionary keyed by name. Create stores or silently
 * replaces the entry for that name. Get returns the stored object. Edit copies the user name and
 * description onto the stored object and leaves its name unchanged. An unknown name makes the
 * indexer in get and edit throw KeyNotFoundException.
 */
using System.Collections.Concurrent;
using System.Threading.Tasks;

namespace Ixtetor.Docs.Admin.GithubProjects
{
    public class GithubProjectAdminAppService : IGithubProjectAdminAppService
    {
        private readonly ConcurrentDictionary<string, EditGithubProjectDto> _projects = new();

        public Task CreateGithubProjectAsync(EditGithubProjectDto input)
        {
            // The dictionary holds this same DTO instance, so later edits change the object the
            // caller passed in.
            _projects[input.Name] = input;
            return Task.CompletedTask;
        }

        public Task<EditGithubProjectDto> GetEditGithubProjectAsync(GetGithubProjectForEditInput input)
        {
            return Task.FromResult(_projects[input.Name]);
        }

        public Task EditGithubProjectAsync(EditGithubProjectDto input)
        {
            var project = _projects[input.Name];
            project.UserName = input.UserName;
            project.Description = input.Description;
            return Task.CompletedTask;
        }
    }
}
