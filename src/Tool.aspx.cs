/*
 * Code-behind for a page whose load handler sets the page title on first request.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using Module;

public partial class Tool : System.Web.UI.Page
{
    protected void Page_Load(object sender, EventArgs e)
    {
        // Postbacks skip the title assignment.
        if (!IsPostBack)
        {
            this.Page.Title = "Quản trị hệ thống";
        }
    }
}
