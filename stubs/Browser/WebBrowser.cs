// Stand-in for the HTML browser control, whose engine Mono does not have: it keeps the document's
// text as set and shows it read-only, with the tags left out.
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace Browser
{
    public class WebBrowser : TextBox
    {
        string m_documentText = "";

        public WebBrowser()
        {
            Multiline = true;
            ReadOnly = true;
            ScrollBars = ScrollBars.Vertical;
            Document = new HtmlDocument(this);
        }

        public bool AllowNavigation { get; set; }
        public bool AllowWebBrowserDrop { get; set; }
        public HtmlDocument Document { get; private set; }

        public string DocumentText
        {
            get { return m_documentText; }
            set
            {
                m_documentText = value ?? "";
                string text = Regex.Replace(m_documentText, @"<br\s*/?>|</p>|</div>|</li>", "\r\n", RegexOptions.IgnoreCase);
                Text = System.Net.WebUtility.HtmlDecode(Regex.Replace(text, "<[^>]*>", "")).Replace("\r\n", "\n").Replace("\n", "\r\n");
            }
        }
    }

    /// <summary>
    /// The shown document: each write replaces what it holds.
    /// </summary>
    public class HtmlDocument
    {
        WebBrowser m_browser;

        public HtmlDocument(WebBrowser browser)
        {
            m_browser = browser;
        }

        public HtmlDocument OpenNew(bool replaceInHistory)
        {
            m_browser.DocumentText = "";
            return this;
        }

        public void Write(string text)
        {
            m_browser.DocumentText = text;
        }
    }
}
