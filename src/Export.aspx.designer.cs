using System.Web;
using System.Web.Caching;
using System.Web.SessionState;
using System.Web.Security;
using System.Web.Profile;

public partial class Export {
    
    /// <summary>
    /// form1 control.
    /// </summary>
    /// <remarks>
    /// Tự động Tạo trường.
    /// </remarks>
    protected global::System.Web.UI.HtmlControls.HtmlForm form1;
}
