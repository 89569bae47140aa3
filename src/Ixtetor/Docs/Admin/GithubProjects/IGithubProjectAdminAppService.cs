/*
 * Declares the create, load-for-edit and edit operations that the admin pages receive by
 * constructor injection.
 */
using System.Threading.Tasks;

namespace Ixtetor.Docs.Admin.GithubProjects
{
    public interface IGithubProjectAdminAppService
    {
        Task CreateGithubProjectAsync(EditGithubProjectDto input);

        Task<EditGithubProjectDto> GetEditGithubProjectAsync(GetGithubProjectForEditInput input);

        Task EditGithubProjectAsync(EditGithubProjectDto input);
    }
}
