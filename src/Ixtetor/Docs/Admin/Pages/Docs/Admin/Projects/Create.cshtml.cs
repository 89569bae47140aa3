/*
 * Backs the project creation page. GET gives the form a fresh, empty project. POST validates the
 * bound project, hands it to the admin service and answers 204 No Content. An invalid project
 * throws a ValidationException from the base model instead of showing the page again.
 */
using System.Threading.Tasks;
using Ixtetor.Docs.Admin.GithubProjects;
using Microsoft.AspNetCore.Mvc;

namespace Ixtetor.Docs.Admin.Pages.Docs.Admin.Projects
{
    public class CreateModel : DocsPageModel
    {
        [BindProperty]
        public EditGithubProjectDto GithubProject { get; set; }
        private IGithubProjectAdminAppService GithubProjectAdminAppService { get; set; }

        public CreateModel(IGithubProjectAdminAppService githubProjectAdminAppService)
        {
            GithubProjectAdminAppService = githubProjectAdminAppService;
        }

        public void OnGet()
        {
            GithubProject = new EditGithubProjectDto();
        }

        public async Task<NoContentResult> OnPostAsync()
        {
            ValidateViewModel(GithubProject);
            await GithubProjectAdminAppService.CreateGithubProjectAsync(GithubProject);
            return NoContent();
        }
    }
}
