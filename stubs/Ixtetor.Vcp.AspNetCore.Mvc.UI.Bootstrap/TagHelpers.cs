// Stands in for the Vcp UI framework's Bootstrap tag helpers: the dynamic form and the modal dialog.
using System;
using Microsoft.AspNetCore.Html;
using Microsoft.AspNetCore.Mvc.Rendering;
using Microsoft.AspNetCore.Mvc.TagHelpers;
using Microsoft.AspNetCore.Mvc.ViewFeatures;
using Microsoft.AspNetCore.Razor.TagHelpers;

namespace Ixtetor.Vcp.AspNetCore.Mvc.UI.Bootstrap.TagHelpers.Form
{
    [HtmlTargetElement("vcp-dynamic-form")]
    [HtmlTargetElement("vcp-form-content")]
    public class VcpDynamicFormTagHelper : TagHelper
    {
        private readonly IHtmlGenerator _generator;

        public VcpDynamicFormTagHelper(IHtmlGenerator generator)
        {
            _generator = generator;
        }

        public ModelExpression VcpModel { get; set; }

        public bool SubmitButton { get; set; }

        public string AspPage { get; set; }

        [ViewContext]
        public ViewContext ViewContext { get; set; }

        public override void Process(TagHelperContext context, TagHelperOutput output)
        {
            if (context.TagName == "vcp-form-content")
            {
                output.TagName = null;
                output.Content.SetHtmlContent((IHtmlContent)context.Items["fields"]);
                return;
            }
            var fields = new HtmlContentBuilder();
            foreach (var property in VcpModel.ModelExplorer.Properties)
            {
                var name = VcpModel.Name + "." + property.Metadata.PropertyName;
                fields.AppendHtml(_generator.GenerateLabel(ViewContext, property, name, null, null));
                fields.AppendHtml(_generator.GenerateTextBox(ViewContext, property, name, property.Model, null, null));
            }
            context.Items["fields"] = fields;
            output.TagName = "form";
            output.MergeAttributes(_generator.GeneratePageForm(ViewContext, AspPage, null, null, null, "post", null));
            output.PostContent.AppendHtml(_generator.GenerateAntiforgery(ViewContext));
        }
    }
}

namespace Ixtetor.Vcp.AspNetCore.Mvc.UI.Bootstrap.TagHelpers.Modal
{
    public enum VcpModalSize
    {
        Default
    }

    [Flags]
    public enum VcpModalButtons
    {
        Save = 1,
        Cancel = 2
    }

    [HtmlTargetElement("vcp-modal")]
    [HtmlTargetElement("vcp-modal-header")]
    [HtmlTargetElement("vcp-modal-body")]
    [HtmlTargetElement("vcp-modal-footer")]
    public class VcpModalTagHelper : TagHelper
    {
        public VcpModalSize Size { get; set; }

        public string Title { get; set; }

        public VcpModalButtons Buttons { get; set; }

        public override void Process(TagHelperContext context, TagHelperOutput output)
        {
            output.TagName = "div";
            output.Attributes.SetAttribute("class", context.TagName.Substring(4));
            if (Title != null)
            {
                output.Content.SetContent(Title);
            }
            if (Buttons.HasFlag(VcpModalButtons.Cancel))
            {
                output.PostContent.AppendHtml("<button type=\"button\" class=\"btn btn-secondary\" data-bs-dismiss=\"modal\">Cancel</button>");
            }
            if (Buttons.HasFlag(VcpModalButtons.Save))
            {
                output.PostContent.AppendHtml("<button type=\"submit\" class=\"btn btn-primary\">Save</button>");
            }
        }
    }
}
