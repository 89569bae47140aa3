/*
 * Carries a project's name, user name and description between the admin pages and the project
 * store.
 */
namespace Ixtetor.Docs.Admin.GithubProjects
{
    public class EditGithubProjectDto
    {
        public string Name { get; set; }

        public string UserName { get; set; }

        public string Description { get; set; }
    }
}
