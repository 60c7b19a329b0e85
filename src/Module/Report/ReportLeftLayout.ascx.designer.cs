using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;


public partial class Module_Report_ReportLeftLayout
{

    /// <summary>
    /// ltrMenuLeft control.
    /// </summary>
    /// <remarks>
    /// Tự động Tạo trường.
    /// </remarks>
    protected global::System.Web.UI.WebControls.Literal ltrMenuLeft;

    /// <summary>
    /// ltrRequestData control.
    /// </summary>
    /// <remarks>
    /// Tự động Tạo trường.
    /// </remarks>
    protected global::System.Web.UI.WebControls.Literal ltrRequestData;
}
