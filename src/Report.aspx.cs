/*
 * Sets the browser title on the first request only; postbacks do nothing here.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;


public partial class Report : System.Web.UI.Page
{
    protected void Page_Load(object sender, EventArgs e)
    {
        if (!IsPostBack)
        {
            this.Page.Title = "Báo cáo thống kê";
            
        }
    }
}
