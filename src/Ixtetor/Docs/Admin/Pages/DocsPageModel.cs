/*
 * Base for the admin page models. It turns failed model validation into a thrown
 * ValidationException and builds empty 204 No Content results.
 */
using System.ComponentModel.DataAnnotations;
using Microsoft.AspNetCore.Mvc;
using Microsoft.AspNetCore.Mvc.RazorPages;

namespace Ixtetor.Docs.Admin.Pages
{
    public abstract class DocsPageModel : PageModel
    {
        protected void ValidateViewModel(object viewModel)
        {
            if (!TryValidateModel(viewModel))
            {
                throw new ValidationException();
            }
        }

        protected NoContentResult NoContent()
        {
            return new NoContentResult();
        }
    }
}
