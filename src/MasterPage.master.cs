/*
 * On first load only, fills ltrMenu with menu markup that TramBTS.Common.Load.LoadMenu builds from
 * the requested URL's absolute path.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

public partial class MasterPage : System.Web.UI.MasterPage
{
    protected void Page_Load(object sender, EventArgs e)
    {
        if (!IsPostBack)
        {
            TramBTS.Common.Load load = new TramBTS.Common.Load();
            string requestedFile = Request.Url.AbsolutePath;
            this.ltrMenu.Text = load.LoadMenu(requestedFile);
        }
    }
}
