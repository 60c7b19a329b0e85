/*
 * Sends every request for this page straight on to /QLC/Index.aspx with an HTTP redirect.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

public partial class Default : System.Web.UI.Page
{
    protected void Page_Load(object sender, EventArgs e)
    {
        Response.Redirect("/QLC/Index.aspx");
    }
}
