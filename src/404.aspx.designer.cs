using System.Web;
using System.Web.Caching;
using System.Web.SessionState;
using System.Web.Security;
using System.Web.Profile;

namespace TramBTS
{
    public partial class Http404ErrorPage
    {

        /// <summary>
        /// Control form1.
        /// </summary>
        /// <remarks>
        /// Tự động Tạo trường.
        /// </remarks>
        protected global::System.Web.UI.HtmlControls.HtmlForm form1;
    }
}
