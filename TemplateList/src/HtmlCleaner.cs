using System.Text.RegularExpressions;

namespace StreamDecoding
{
    /// <summary>
    /// Cleans a MailChimp template's HTML source into the markup MainPage hands the host page with
    /// the chosen template: comments and scripts are left out and each run of white space becomes one
    /// space, so the template's content fits the most it can into the 4000 characters the page keeps.
    /// </summary>
    public class HtmlCleaner
    {
        public string getWebContent(string html)
        {
            if (html == null)
                return string.Empty;
            string content = Regex.Replace(html, "<!--.*?-->", "", RegexOptions.Singleline);
            content = Regex.Replace(content, "<script.*?</script>", "", RegexOptions.Singleline | RegexOptions.IgnoreCase);
            content = Regex.Replace(content, @"\s+", " ");
            return content.Trim();
        }
    }
}
