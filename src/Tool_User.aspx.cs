/*
 * Code-behind for a page whose load handler does nothing, so the default page lifecycle runs
 * unchanged.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using Module;

public partial class Tool_User : System.Web.UI.Page
{
    protected void Page_Load(object sender, EventArgs e)
    {

    }
}
