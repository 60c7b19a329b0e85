/*
 * Builds a report page that counts records matching up to nine filters. On first load it fills the
 * filter dropdowns from the Module.DAO lookup classes and runs the province, district and commune
 * cascade once. Button1 queries ThongTinChoModel.GetByReport with the selected values and renders
 * a one-row HTML table into the public html field. Button4 and Button2 run the same query and turn
 * the selection and count into a title/content DataTable through getCondition. They pass that
 * table with the session's User_id to ExportFile's exporters and show the Error or Sussec label.
 */
using System;
using System.Linq;
using System.Web;
using System.Web.UI.WebControls;
using System.Text;
using Module.MODEL;
using Module.DAO;
using Module;
using Module.Common;
using System.Data;

public partial class ReportMain : System.Web.UI.Page
{
    /// <summary>
    /// Holds the table HTML from the last Button1_Click; each request gets a new page instance, so
    /// it is empty on any request that did not run that handler.
    /// </summary>
    public string html = "";
    protected void Page_Load(object sender, EventArgs e)
    {
        // An exception while filling the lists is swallowed and shown as a generic message in
        // ltrMessage; lists filled before the failure keep their items.
        try
        {
            // The title is set on every request, but the lists are filled only on the first;
            // rebuilding them on a postback would clear the user's selections before the click
            // handlers read them.
            this.Page.Title = "Báo cáo thống kê - Báo cáo Thống kê số lượng điểm chợ";
            if (!IsPostBack)
            {
                //LOAD ALL DANH MUC
                HangCho();
                LoaiHinhCho();
                DonViQuanLy();
                ThoiGianHoatDong();
                PhamViHoatDong();
                Province();
                // Calling the change handler by hand runs the whole cascade once, so the district
                // and commune lists and both hidden fields start in step with the province list's
                // empty first entry.
                cboCho_Tinh_SelectedIndexChanged(sender, e);

                //CLEAR
                Error.Visible = false;
                // Both status labels start hidden; only the export handlers turn one of them on.
                Sussec.Visible = false;
            }
        }
        catch
        {
            ltrMessage.Text = "Hệ thống đang sảy ra lỗi, vui lòng thử lại.";
        }
    }

    /// <summary>
    /// Each lookup list is rebuilt from scratch: cleared, given a first entry Lựa chọn whose value
    /// "" means no filter, then one item per Item from GetAll with its Text and Value. That empty
    /// value is what every handler tests to tell a set filter from an unset one.
    /// </summary>
    private void HangCho()
    {

        // Inside the method of the same name, new HangCho() still binds to the Module.DAO type,
        // because only types are looked up for the name after new.
        var model = new HangCho();

        cboCho_Hang.Items.Clear();
        cboCho_Hang.Items.Add(new ListItem("Lựa chọn", ""));
        foreach (Item o in model.GetAll())
        {
            cboCho_Hang.Items.Add(new ListItem(o.Text, o.Value));
        }
    }

    private void LoaiHinhCho()
    {
        var model = new LoaiHinhCho();

        cboCho_LoaiHinh.Items.Clear();
        cboCho_LoaiHinh.Items.Add(new ListItem("Lựa chọn", ""));
        foreach (Item o in model.GetAll())
        {
            cboCho_LoaiHinh.Items.Add(new ListItem(o.Text, o.Value));
        }
    }

    private void DonViQuanLy()
    {
        var model = new DonViQuanLy();

        cboCho_DonViQl.Items.Clear();
        cboCho_DonViQl.Items.Add(new ListItem("Lựa chọn", ""));
        foreach (Item o in model.GetAll())
        {
            cboCho_DonViQl.Items.Add(new ListItem(o.Text, o.Value));
        }
    }

    private void ThoiGianHoatDong()
    {
        var model = new ThoiGianHoatDong();

        cboCho_ThoiGianHd.Items.Clear();
        cboCho_ThoiGianHd.Items.Add(new ListItem("Lựa chọn", ""));
        foreach (Item o in model.GetAll())
        {
            cboCho_ThoiGianHd.Items.Add(new ListItem(o.Text, o.Value));
        }
    }

    private void PhamViHoatDong()
    {
        var model = new PhamViHoatDong();

        cboCho_PhamViHd.Items.Clear();
        cboCho_PhamViHd.Items.Add(new ListItem("Lựa chọn", ""));
        foreach (Item o in model.GetAll())
        {
            cboCho_PhamViHd.Items.Add(new ListItem(o.Text, o.Value));
        }
    }
    /// <summary>
    /// Province items show name_vn and carry code_2004 as their value; that code is what
    /// DistrictModel.GetByProId and GetByReport receive.
    /// </summary>
    private void Province()
    {
        var model = new ProvinceModel();

        cboCho_Tinh.Items.Clear();
        cboCho_Tinh.Items.Add(new ListItem("Lựa chọn", ""));
        foreach (province o in model.GetAll())
        {
            cboCho_Tinh.Items.Add(new ListItem(o.name_vn, o.code_2004));
        }
    }

    /// <summary>
    /// Fills the district list from the chosen province; the commune list and the chosen names
    /// follow.
    /// </summary>
    protected void cboCho_Tinh_SelectedIndexChanged(object sender, EventArgs e)
    {
        var model = new DistrictModel();

        cboCho_Huyen.Items.Clear();
        cboCho_Huyen.Items.Add(new ListItem("Lựa chọn", ""));
        // While the empty first entry is selected, SelectedValue is "" and GetByProId is called
        // with an empty id; whatever it returns becomes the district list under the empty entry.
        foreach (district o in model.GetByProId(cboCho_Tinh.SelectedValue))
        {
            cboCho_Huyen.Items.Add(new ListItem(o.name_vn, o.code_2004));
        }
        // The district list was just rebuilt, so its selection is back on the empty first entry;
        // chaining on keeps the commune list and hfCho_Huyen from still showing a district of the
        // previous province.
        cboCho_Huyen_SelectedIndexChanged(sender, e);
    }

    /// <summary>
    /// Fills the commune list from the chosen district and keeps the district's name in
    /// hfCho_Huyen for the exports.
    /// </summary>
    protected void cboCho_Huyen_SelectedIndexChanged(object sender, EventArgs e)
    {
        var model = new CommuneModel();

        cboCho_Xa.Items.Clear();
        cboCho_Xa.Items.Add(new ListItem("Lựa chọn", ""));
        foreach (commune o in model.GetByDisId(cboCho_Huyen.SelectedValue))
        {
            cboCho_Xa.Items.Add(new ListItem(o.name_vn, o.code_2004));
        }
        // A name is kept only for a real district: the empty first entry gives "" rather than its
        // Lựa chọn text, and getCondition relies on that to leave the district row blank.
        hfCho_Huyen.Value = string.IsNullOrEmpty(cboCho_Huyen.SelectedValue) ? "" : cboCho_Huyen.SelectedItem.Text;
        // Cascades once more so hfCho_Xa is refreshed for the rebuilt commune list.
        cboCho_Xa_SelectedIndexChanged(sender, e);
    }

    /// <summary>
    /// Same rule as hfCho_Huyen: "" for the empty first entry, otherwise the selected commune's
    /// display name.
    /// </summary>
    protected void cboCho_Xa_SelectedIndexChanged(object sender, EventArgs e)
    {
        hfCho_Xa.Value = string.IsNullOrEmpty(cboCho_Xa.SelectedValue) ? "" : cboCho_Xa.SelectedItem.Text;
    }

    //Search

    protected void Button1_Click(object sender, EventArgs e)
    {
        ThongTinChoModel thongTinChoModel = new ThongTinChoModel();
        // All nine filters are passed as raw SelectedValue strings, and an empty string means that
        // filter is not set.
        var cho = thongTinChoModel.GetByReport(cboCho_Tinh.SelectedValue, cboCho_Huyen.SelectedValue, cboCho_Xa.SelectedValue, cboCho_Hang.SelectedValue,
            cboCho_LoaiHinh.SelectedValue, cboCho_ThoiGianHd.SelectedValue, cboCho_PhamViHd.SelectedValue, cboCho_DonViQl.SelectedValue, cboCho_QuyDinhVSATTP.SelectedValue);

        // ToList runs the query fully just to count it, and a null result counts as "0"; three
        // matching records give "3".
        string result = cho != null ? cho.ToList().Count.ToString() : "0";

        StringBuilder str = new StringBuilder();
        // The header row and the data row must line up. Each set filter adds a th here and a td
        // below under the same test, so a new filter needs both.
        str.Append("<table style='width:100%; font-size: 11px; color: #333333; border-width: 1px; border-color: #666666; border-collapse: collapse;'>");
        //Header0
        str.Append("<tr>");
        // The first column (province) and the last (count) are always present.
        str.Append(" <th  style='border-width: 1px;padding: 8px;border-style: solid;border-color: #666666;background-color: #dedede; text-align: right'>Tỉnh/Thành</th>");
        // For example, with only a province and a Hang value chosen, the header reads Tỉnh/Thành,
        // Hạng Chợ, Số lượng.
        if (!string.IsNullOrEmpty(cboCho_Huyen.SelectedValue))
        {
            str.Append("<th style='border-width: 1px;padding: 8px;border-style: solid;border-color: #666666;background-color: #dedede;'>Quận/Huyện</th>");
        }
        if (!string.IsNullOrEmpty(cboCho_Xa.SelectedValue))
        {
            str.Append("<th style='border-width: 1px;padding: 8px;border-style: solid;border-color: #666666;background-color: #dedede;'>Phường/Xã</th>");
        }
        if (!string.IsNullOrEmpty(cboCho_Hang.SelectedValue))
        {
            str.Append("<th style='border-width: 1px;padding: 8px;border-style: solid;border-color: #666666;background-color: #dedede;'>Hạng Chợ</th>");
        }
        if (!string.IsNullOrEmpty(cboCho_LoaiHinh.SelectedValue))
        {
            str.Append("<th style='border-width: 1px;padding: 8px;border-style: solid;border-color: #666666;background-color: #dedede;'>Loại hình</th>");
        }
        if (!string.IsNullOrEmpty(cboCho_ThoiGianHd.SelectedValue))
        {
            str.Append("<th style='border-width: 1px;padding: 8px;border-style: solid;border-color: #666666;background-color: #dedede;'>Thời gian hoạt động</th>");
        }
        if (!string.IsNullOrEmpty(cboCho_PhamViHd.SelectedValue))
        {
            str.Append("<th style='border-width: 1px;padding: 8px;border-style: solid;border-color: #666666;background-color: #dedede;'>Phạm vi hoạt động</th>");
        }
        if (!string.IsNullOrEmpty(cboCho_DonViQl.SelectedValue))
        {
            str.Append("<th style='border-width: 1px;padding: 8px;border-style: solid;border-color: #666666;background-color: #dedede;'>Đơn vị quản lý</th>");
        }
        if (!string.IsNullOrEmpty(cboCho_QuyDinhVSATTP.SelectedValue))
        {
            str.Append("<th style='border-width: 1px;padding: 8px;border-style: solid;border-color: #666666;background-color: #dedede;'>VSANTP</th>");
        }
        str.Append("<th style='border-width: 1px;padding: 8px;border-style: solid;border-color: #666666;background-color: #dedede; text-align: left'>Số lượng</th>");
        str.Append("</tr>");

        //data
        str.Append("<tr>");
        // With no province chosen, the cell reads Cả nước instead of being dropped, keeping it
        // under its header.
        if (!string.IsNullOrEmpty(cboCho_Tinh.SelectedValue))
        {
            str.Append("<td style='border-width: 1px;padding: 8px;border-style: solid;border-color: #666666;background-color: #ffffff;text-align: right'>");
            str.Append(cboCho_Tinh.SelectedItem.Text);
            str.Append("</td>");
        }
        else
        { 
            str.Append("<td style='border-width: 1px;padding: 8px;border-style: solid;border-color: #666666;background-color: #ffffff;text-align: right'>Cả nước</td>");
        }
       
        if (!string.IsNullOrEmpty(cboCho_Huyen.SelectedValue))
        {
            str.Append("<td style='border-width: 1px;padding: 8px;border-style: solid;border-color: #666666;background-color: #ffffff;'>");
            str.Append(cboCho_Huyen.SelectedItem.Text);
            str.Append("</td>");
        }
        if (!string.IsNullOrEmpty(cboCho_Xa.SelectedValue))
        {
            str.Append("<td style='border-width: 1px;padding: 8px;border-style: solid;border-color: #666666;background-color: #ffffff;'>");
            str.Append(cboCho_Xa.SelectedItem.Text);
            str.Append("</td>");
        }

        if (!string.IsNullOrEmpty(cboCho_Hang.SelectedValue))
        {
            str.Append("<td style='border-width: 1px;padding: 8px;border-style: solid;border-color: #666666;background-color: #ffffff;'>");
            str.Append(cboCho_Hang.SelectedItem.Text);
            str.Append("</td>");
        }

        if (!string.IsNullOrEmpty(cboCho_LoaiHinh.SelectedValue))
        {
            str.Append("<td style='border-width: 1px;padding: 8px;border-style: solid;border-color: #666666;background-color: #ffffff;'>");
            str.Append(cboCho_LoaiHinh.SelectedItem.Text);
            str.Append("</td>");
        }

        if (!string.IsNullOrEmpty(cboCho_ThoiGianHd.SelectedValue))
        {
            str.Append("<td style='border-width: 1px;padding: 8px;border-style: solid;border-color: #666666;background-color: #ffffff;'>");
            str.Append(cboCho_ThoiGianHd.SelectedItem.Text);
            str.Append("</td>");
        }

        if (!string.IsNullOrEmpty(cboCho_PhamViHd.SelectedValue))
        {
            str.Append("<td style='border-width: 1px;padding: 8px;border-style: solid;border-color: #666666;background-color: #ffffff;'>");
            str.Append(cboCho_PhamViHd.SelectedItem.Text);
            str.Append("</td>");
        }

        if (!string.IsNullOrEmpty(cboCho_DonViQl.SelectedValue))
        {
            str.Append("<td style='border-width: 1px;padding: 8px;border-style: solid;border-color: #666666;background-color: #ffffff;'>");
            str.Append(cboCho_DonViQl.SelectedItem.Text);
            str.Append("</td>");
        }

        if (!string.IsNullOrEmpty(cboCho_QuyDinhVSATTP.SelectedValue))
        {
            str.Append("<td style='border-width: 1px;padding: 8px;border-style: solid;border-color: #666666;background-color: #ffffff;'>");
            str.Append(cboCho_QuyDinhVSATTP.SelectedItem.Text);
            str.Append("</td>");
        }
        // The count cell closes the row, matching the unconditional last header.
        str.Append("<td style='border-width: 1px;padding: 8px;border-style: solid;border-color: #666666;background-color: #ffffff;text-align: left'>");
        str.Append(result);
        str.Append("</td>");
        str.Append("</tr>");

        str.Append("</table>");
        // The table reaches the page only through the html field; no control is written here.
        html = str.ToString();
    }

    /// <summary>
    /// Runs the same query as Button1_Click, then passes the filter summary to
    /// ExportFile.XuatDuLieuDiemChoRaExcel; its boolean result picks which label shows.
    /// </summary>
    protected void Button4_Click(object sender, EventArgs e)
    {
        try
        {
            ThongTinChoModel thongTinChoModel = new ThongTinChoModel();
            var cho = thongTinChoModel.GetByReport(cboCho_Tinh.SelectedValue, cboCho_Huyen.SelectedValue, cboCho_Xa.SelectedValue, cboCho_Hang.SelectedValue,
                cboCho_LoaiHinh.SelectedValue, cboCho_ThoiGianHd.SelectedValue, cboCho_PhamViHd.SelectedValue, cboCho_DonViQl.SelectedValue, cboCho_QuyDinhVSATTP.SelectedValue);
            string result = cho != null ? cho.ToList().Count.ToString() : "0";

            // getCondition reads hfCho_Huyen and hfCho_Xa rather than the district and commune
            // lists, so those names come from the last cascade run.
            DataTable dtCondition = getCondition(result);

            // Both labels are hidden before exporting so only this click's outcome is shown.
            Error.Visible = false;
            Sussec.Visible = false;
            // With no User_id in session, the export receives an empty string.
            string userId = Session["User_id"] == null ? "" : Session["User_id"].ToString();
            if (ExportFile.XuatDuLieuDiemChoRaExcel(userId, dtCondition))
            {
                Sussec.Visible = true;
            }
            else
            {
                Error.Visible = true;
            }
        }
        catch
        {
            // An exception in the query, summary or export shows Error and hides Sussec, since the
            // reset above may not have run yet.
            Error.Visible = true;
            Sussec.Visible = false;
        }
    }

    /// <summary>
    /// Same steps as Button4_Click, but the summary goes to ExportFile.XuatDuLieuRaWord.
    /// </summary>
    protected void Button2_Click(object sender, EventArgs e)
    {
        try
        {
            ThongTinChoModel thongTinChoModel = new ThongTinChoModel();
            var cho = thongTinChoModel.GetByReport(cboCho_Tinh.SelectedValue, cboCho_Huyen.SelectedValue, cboCho_Xa.SelectedValue, cboCho_Hang.SelectedValue,
                cboCho_LoaiHinh.SelectedValue, cboCho_ThoiGianHd.SelectedValue, cboCho_PhamViHd.SelectedValue, cboCho_DonViQl.SelectedValue, cboCho_QuyDinhVSATTP.SelectedValue);
            string result = cho != null ? cho.ToList().Count.ToString() : "0";
            DataTable dtCondition = getCondition(result);

            Error.Visible = false;
            Sussec.Visible = false;
            string userId = Session["User_id"] == null ? "" : Session["User_id"].ToString();
            if (ExportFile.XuatDuLieuRaWord(userId, dtCondition))
            {
                Sussec.Visible = true;
            }
            else
            {
                Error.Visible = true;
            }
        }
        catch
        {
            Error.Visible = true;
            Sussec.Visible = false;
        }

    }

    /// <summary>
    /// Returns a string table with title and content columns and exactly ten rows in fixed order:
    /// province, district, commune, six filters, and the count. Unlike Button1's HTML table, an
    /// unset filter still gets its row, with empty content.
    /// </summary>
    private DataTable getCondition(string result)
    {
        DataTable dt = new DataTable();
        DataColumn dc = new DataColumn();
        // Type.GetType("System.String") gives the same type as typeof(string).
        dc.DataType = Type.GetType("System.String");
        dc.ColumnName = "title";
        dt.Columns.Add(dc);
        dc = new DataColumn();
        dc.DataType = Type.GetType("System.String");
        dc.ColumnName = "content";
        dt.Columns.Add(dc);

        DataRow dr;

        if (!string.IsNullOrEmpty(cboCho_Tinh.SelectedValue))
        {
            dr = dt.NewRow();
            dr["title"] = "Tỉnh/Thành";
            dr["content"] = (cboCho_Tinh.SelectedItem.Text);
            dt.Rows.Add(dr);
        }
        else
        { 
            // No province chosen reads Cả nước; every other unset row gets empty content.
            dr = dt.NewRow();
            dr["title"] = "Tỉnh/Thành";
            dr["content"] = "Cả nước";
            dt.Rows.Add(dr);
        }

        // District and commune use the display names kept in the hidden fields by the change
        // handlers, not SelectedItem of their lists.
        if (!string.IsNullOrEmpty(hfCho_Huyen.Value))
        {
            dr = dt.NewRow();
            dr["title"] = "Quận/Huyện";
            dr["content"] = (hfCho_Huyen.Value);
            dt.Rows.Add(dr);
        }
        else
        {
            dr = dt.NewRow();
            dr["title"] = "Quận/Huyện";
            dr["content"] = "";
            dt.Rows.Add(dr);
        }

        if (!string.IsNullOrEmpty(hfCho_Xa.Value))
        {
            dr = dt.NewRow();
            dr["title"] = "Phường/Xã";
            dr["content"] = (hfCho_Xa.Value);
            dt.Rows.Add(dr);
        }
        else
        {
            dr = dt.NewRow();
            dr["title"] = "Phường/Xã";
            dr["content"] = "";
            dt.Rows.Add(dr);
        }
        
        if (!string.IsNullOrEmpty(cboCho_Hang.SelectedValue))
        {
            dr = dt.NewRow();
            dr["title"] = "Hạng chợ";
            dr["content"] = (cboCho_Hang.SelectedItem.Text);
            dt.Rows.Add(dr);
        }
        else
        {
            dr = dt.NewRow();
            dr["title"] = "Hạng chợ";
            dr["content"] = "";
            dt.Rows.Add(dr);
        }

        if (!string.IsNullOrEmpty(cboCho_LoaiHinh.SelectedValue))
        {
            dr = dt.NewRow();
            dr["title"] = "Loại hình";
            dr["content"] = (cboCho_LoaiHinh.SelectedItem.Text);
            dt.Rows.Add(dr);
        }
        else
        {
            dr = dt.NewRow();
            dr["title"] = "Loại hình";
            dr["content"] = "";
            dt.Rows.Add(dr);
        }

        if (!string.IsNullOrEmpty(cboCho_ThoiGianHd.SelectedValue))
        {
            dr = dt.NewRow();
            dr["title"] = "Thời gian hoạt động";
            dr["content"] = (cboCho_ThoiGianHd.SelectedItem.Text);
            dt.Rows.Add(dr);
        }
        else
        {
            dr = dt.NewRow();
            dr["title"] = "Thời gian hoạt động";
            dr["content"] = "";
            dt.Rows.Add(dr);
        }

        if (!string.IsNullOrEmpty(cboCho_PhamViHd.SelectedValue))
        {
            dr = dt.NewRow();
            dr["title"] = "Phạm vị hoạt động";
            dr["content"] = (cboCho_PhamViHd.SelectedItem.Text);
            dt.Rows.Add(dr);
        }
        else
        {
            dr = dt.NewRow();
            dr["title"] = "Phạm vị hoạt động";
            dr["content"] = "";
            dt.Rows.Add(dr);
        }

        if (!string.IsNullOrEmpty(cboCho_DonViQl.SelectedValue))
        {
            dr = dt.NewRow();
            dr["title"] = "ĐV quản lý";
            dr["content"] = (cboCho_DonViQl.SelectedItem.Text);
            dt.Rows.Add(dr);
        }
        else
        {
            dr = dt.NewRow();
            dr["title"] = "ĐV quản lý";
            dr["content"] = "";
            dt.Rows.Add(dr);
        }

        if (!string.IsNullOrEmpty(cboCho_QuyDinhVSATTP.SelectedValue))
        {
            dr = dt.NewRow();
            dr["title"] = "QDVSATTP";
            dr["content"] = (cboCho_QuyDinhVSATTP.SelectedItem.Text);
            dt.Rows.Add(dr);
        }
        else
        {
            dr = dt.NewRow();
            dr["title"] = "QDVSATTP";
            dr["content"] = "";
            dt.Rows.Add(dr);
        }

        // The count row comes last and holds result exactly as passed in, for example "3".
        dr = dt.NewRow();
        dr["title"] = "Số lượng";
        dr["content"] = result;
        dt.Rows.Add(dr);

       

        return dt;
    }
}
