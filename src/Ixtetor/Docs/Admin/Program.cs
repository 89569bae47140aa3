/*
 * Hosts the Razor Pages admin app. The project service is a singleton, so every request shares one
 * in-memory store.
 */
using Ixtetor.Docs.Admin.GithubProjects;
using Microsoft.AspNetCore.Builder;
using Microsoft.Extensions.DependencyInjection;

var builder = WebApplication.CreateBuilder(args);
builder.Services.AddRazorPages().AddViewLocalization();
builder.Services.AddSingleton<IGithubProjectAdminAppService, GithubProjectAdminAppService>();

var app = builder.Build();
app.MapRazorPages();
app.Run();
