/*
 * On first load, writes two sidebar links as raw li markup into two literals, each URL prefixed
 * with the AliasUrl app setting.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using Module.DAO;
using Module.MODEL;
using System.Configuration;

public partial class Module_Report_ReportLeftLayout : System.Web.UI.UserControl
{
    protected void Page_Load(object sender, EventArgs e)
    {
        if (!IsPostBack)
        {
            string htmlMenu = string.Empty;
            // AliasUrl is concatenated as is. A value ending in a slash yields a double slash
            // before ReportMain.aspx, and a missing setting (null) leaves just /ReportMain.aspx.
            htmlMenu += @"<li><a href=""" + System.Configuration.ConfigurationManager.AppSettings["AliasUrl"] + @"/ReportMain.aspx"" class=""file"">Thống kê số lượng điểm chợ</a></li>";
            this.ltrMenuLeft.Text = htmlMenu;

            htmlMenu = string.Empty;
            htmlMenu += @"<li><a href=""" + System.Configuration.ConfigurationManager.AppSettings["AliasUrl"] + @"/QueryData.aspx"" class=""file"">Truy vấn thông tin chợ</a></li>";
            this.ltrRequestData.Text = htmlMenu;
        }
    }

    
}
