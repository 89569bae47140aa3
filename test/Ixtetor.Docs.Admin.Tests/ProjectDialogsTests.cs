/*
 * Runs the app in memory and saves a project through the create dialog, then through the edit
 * dialog. It then checks that the edit page shows the new values and that an unknown name does not
 * succeed.
 */
using System.Collections.Generic;
using System.Net;
using System.Net.Http;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using Microsoft.AspNetCore.Mvc.Testing;
using Xunit;

namespace Ixtetor.Docs.Admin.Tests
{
    public class ProjectDialogsTests : IClassFixture<WebApplicationFactory<Program>>
    {
        private readonly HttpClient _client;

        public ProjectDialogsTests(WebApplicationFactory<Program> factory)
        {
            _client = factory.CreateClient();
        }

        [Fact]
        public async Task CreatesThenEditsAProject()
        {
            await SaveAsync("Create", "ixt", "First");
            // Both saves post the same name docs, so this edit targets the project created on the
            // line before.
            await SaveAsync("Edit?input=docs", "new", "Second");
            var edit = await _client.GetStringAsync("/Docs/Admin/Projects/Edit?input=docs");
            Assert.Contains("value=\"new\"", edit);
            Assert.Contains("value=\"Second\"", edit);
            // No project was ever saved under the name none, so this request must not return a
            // success status.
            var unknown = await _client.GetAsync("/Docs/Admin/Projects/Edit?input=none");
            Assert.False(unknown.IsSuccessStatusCode);
        }

        private async Task SaveAsync(string page, string userName, string description)
        {
            var dialog = await _client.GetStringAsync("/Docs/Admin/Projects/" + page);
            // For "Create" the split leaves "Create", and for "Edit?input=docs" it leaves "Edit",
            // the text expected right after the modal-header class.
            Assert.Contains("modal-header\">" + page.Split('?')[0] + "<", dialog);
            // Singleline lets the dot span line breaks between the form's action attribute and the
            // hidden antiforgery input. Group 1 is the post URL and group 2 is the token value.
            var form = Regex.Match(dialog, "action=\"([^\"]+)\".+__RequestVerificationToken\" type=\"hidden\" value=\"([^\"]+)", RegexOptions.Singleline);
            var response = await _client.PostAsync(form.Groups[1].Value, new FormUrlEncodedContent(new Dictionary<string, string>
            {
                ["__RequestVerificationToken"] = form.Groups[2].Value,
                ["GithubProject.Name"] = "docs",
                ["GithubProject.UserName"] = userName,
                ["GithubProject.Description"] = description
            }));
            // Creation answers 204 No Content, and the edit page is expected to answer the same
            // way.
            Assert.Equal(HttpStatusCode.NoContent, response.StatusCode);
        }
    }
}
