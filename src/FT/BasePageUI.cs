using System.Web.UI;

namespace FT
{
    // Base class of the site's pages.
    public class BasePageUI : Page
    {
    }
}
