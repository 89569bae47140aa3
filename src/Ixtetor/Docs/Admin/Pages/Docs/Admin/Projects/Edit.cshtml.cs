/*
 * Razor page model for editing a project: the GET handler fetches the project by name through the
 * admin app service and wraps it in a bindable view model for the form, and the POST handler
 * validates that bound model, copies its three fields into a DTO and hands it to the service. The
 * GithubProject property carries the data between the form and the service, filled by the GET
 * handler for display and by model binding on POST.
 */
using System.Threading.Tasks;
using Ixtetor.Docs.Admin.GithubProjects;
using Ixtetor.Vcp.AspNetCore.Mvc.UI.Bootstrap.TagHelpers.Form;
using Ixtetor.Vcp.AspNetCore.Mvc.UI.Bootstrap.TagHelpers.Modal;
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Mvc;
using Microsoft.AspNetCore.Mvc.RazorPages;
using Microsoft.AspNetCore.Mvc.Localization;
using Ixtetor.Docs.Localization;

namespace Ixtetor.Docs.Admin.Pages.Docs.Admin.Projects
{
    public class EditModel : DocsPageModel
    {
        [BindProperty]
        public EditGithubProjectViewModel GithubProject { get; set; }
        private IGithubProjectAdminAppService GithubProjectAdminAppService { get; set; }

        public EditModel(IGithubProjectAdminAppService githubProjectAdminAppService)
        {
            GithubProjectAdminAppService = githubProjectAdminAppService;
        }

        /// <summary>
        /// The incoming value named input is used as the project name to look up.
        /// </summary>
        public async Task OnGetAsync(string input)
        {
            var getInput = new GetGithubProjectForEditInput { Name = input };
            var githubProject = await GithubProjectAdminAppService.GetEditGithubProjectAsync(getInput);
            GithubProject = new EditGithubProjectViewModel(githubProject);
        }

        public async Task<NoContentResult> OnPostAsync()
        {
            // Validation is called before any field is copied or sent to the service.
            ValidateViewModel(GithubProject);

            var editGithubProjectDto = new EditGithubProjectDto
            {
                Name = GithubProject.Name,
                UserName = GithubProject.UserName,
                Description = GithubProject.Description
            };

            await GithubProjectAdminAppService.EditGithubProjectAsync(editGithubProjectDto);

            // No body is returned; the caller gets only the 204 status.
            return NoContent();
        }

        public class EditGithubProjectViewModel
        {
            public string Name { get; set; }

            public string UserName { get; set; }

            public string Description { get; set; }

            /// <summary>
            /// Model binding uses this parameterless constructor to create the object when the form
            /// is posted.
            /// </summary>
            public EditGithubProjectViewModel()
            {

            }

            /// <summary>
            /// Used by the GET handler to fill the form from the service result.
            /// </summary>
            public EditGithubProjectViewModel(EditGithubProjectDto editGithubProjectDto)
            {
                Name = editGithubProjectDto.Name;
                UserName = editGithubProjectDto.UserName;
                Description = editGithubProjectDto.Description;
            }
        }
    }
}
