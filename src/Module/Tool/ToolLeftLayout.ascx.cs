/*
 * On first load, writes three menu items into ltrMenuLeft and one into ltrInportData as raw li
 * markup. Links built from the AliasUrl app setting point to pages, and the other two point to #.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Configuration;

public partial class Module_Tool_ToolLeftLayout : System.Web.UI.UserControl
{
    protected void Page_Load(object sender, EventArgs e)
    {
        if (!IsPostBack)
        {
            string htmlMenu = string.Empty;
            htmlMenu += @"<li><a href=""#"" class=""file"">Danh mục phòng ban</a></li>";
            htmlMenu += @"<li><a href=""" + System.Configuration.ConfigurationManager.AppSettings["AliasUrl"] + @"/Tool_User.aspx"" class=""file"">Danh mục người dùng</a></li>";
            htmlMenu += @"<li><a href=""#"" class=""file"">Danh mục tham số hệ thống</a></li>";
            this.ltrMenuLeft.Text = htmlMenu;

            // htmlMenu is reset so the second literal gets only its own item rather than repeating
            // the first three.
            htmlMenu = string.Empty;
            htmlMenu += @"<li><a href=""" + System.Configuration.ConfigurationManager.AppSettings["AliasUrl"] + @"/Tool_InportExecl.aspx"" class=""file"">Cập nhập dữ liệu bằng execl</a></li>";
            this.ltrInportData.Text = htmlMenu;

        }
    }
}
