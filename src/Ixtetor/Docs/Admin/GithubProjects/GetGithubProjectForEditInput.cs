/*
 * Holds the name that selects which stored project to load for editing.
 */
namespace Ixtetor.Docs.Admin.GithubProjects
{
    public class GetGithubProjectForEditInput
    {
        public string Name { get; set; }
    }
}
