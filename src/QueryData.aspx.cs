/*
 * Query page for market information. On the first request it fills the year list and each filter
 * dropdown from lookup sources, and every dropdown starts with a placeholder whose value is empty.
 * When the button is clicked, Button4_Click reads the chosen filters, two hidden district and
 * commune fields, and the column checkboxes into one ThongTinChoModel_Parameter. It passes that
 * parameter and the session user id to ExportFile.TruyVanDuLieuCho. The boolean that call returns
 * decides whether the Sussec or the Error control is shown. The click handler treats a
 * placeholder's empty value as "no filter chosen".
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using Module.MODEL;
using Module.DAO;
using Module.Common;

public partial class QueryData : System.Web.UI.Page
{
    public string html = "";
    /// <summary>
    /// The lookups run only on the first request and not on postbacks, so a postback does not reset
    /// the lists. Any exception from the loaders is swallowed here and reported through ltrMessage.
    /// Both result messages start hidden.
    /// </summary>
    protected void Page_Load(object sender, EventArgs e)
    {
        try
        {
            Page.Title = "Báo cáo thống kê - Truy vấn thông tin chợ";
            if (!IsPostBack)
            {
                GetYear();
                HangCho();
                LoaiHinhCho();
                DonViQuanLy();
                ThoiGianHoatDong();
                PhamViHoatDong();
                Province();
                KhuVucKinhTe();
                Error.Visible = false;
                Sussec.Visible = false;
            }
        }
        catch
        {
            ltrMessage.Text = "Hệ thống đang sảy ra lỗi, vui lòng thử lại.";
        }
    }
    private void GetYear()
    {
        ddl_report_year.Items.Clear();
        // Counts down from the current year to 1900 inclusive, so the newest year comes first. In
        // year Y the list holds Y − 1899 items. Each item's text is "Năm " plus the year, and its
        // value is the bare year digits, which Button4_Click later parses with int.Parse.
        for (int i = System.DateTime.Now.Year; i >= 1900; i--)
        {
            if (i == System.DateTime.Now.Year)
            {
                ddl_report_year.Items.Add(new ListItem("Năm " + i.ToString(), i.ToString()));
            }
            else
            {
                ddl_report_year.Items.Add(new ListItem("Năm " + i.ToString(), i.ToString()));
            }

        }
    }
    private void HangCho()
    {
        Module.DAO.HangCho mo = new Module.DAO.HangCho();
        // Clearing first stops repeated calls from duplicating items. The empty-valued placeholder
        // added next is what Button4_Click reads as "no filter". The loaders below follow the same
        // pattern.
        cboCho_Hang.Items.Clear();
        cboCho_Hang.Items.Add(new ListItem("Lựa chọn", ""));
        foreach (Item it in mo.GetAll())
        {
            cboCho_Hang.Items.Add(new ListItem(it.Text, it.Value));
        }
    }
    private void LoaiHinhCho()
    {
        Module.DAO.LoaiHinhCho mo = new Module.DAO.LoaiHinhCho();
        cboCho_LoaiHinh.Items.Clear();
        cboCho_LoaiHinh.Items.Add(new ListItem("Lựa chọn", ""));
        foreach (Item it in mo.GetAll())
        {
            cboCho_LoaiHinh.Items.Add(new ListItem(it.Text, it.Value));
        }
    }
    private void DonViQuanLy()
    {
        Module.DAO.DonViQuanLy mo = new Module.DAO.DonViQuanLy();
        cboCho_DonViQl.Items.Clear();
        cboCho_DonViQl.Items.Add(new ListItem("Lựa chọn", ""));
        foreach (Item it in mo.GetAll())
        {
            cboCho_DonViQl.Items.Add(new ListItem(it.Text, it.Value));
        }
    }
    private void ThoiGianHoatDong()
    {
        Module.DAO.ThoiGianHoatDong mo = new Module.DAO.ThoiGianHoatDong();
        cboCho_ThoiGianHd.Items.Clear();
        cboCho_ThoiGianHd.Items.Add(new ListItem("Lựa chọn", ""));
        foreach (Item it in mo.GetAll())
        {
            cboCho_ThoiGianHd.Items.Add(new ListItem(it.Text, it.Value));
        }
    }
    private void PhamViHoatDong()
    {
        Module.DAO.PhamViHoatDong mo = new Module.DAO.PhamViHoatDong();
        cboCho_PhamViHd.Items.Clear();
        cboCho_PhamViHd.Items.Add(new ListItem("Lựa chọn", ""));
        foreach (Item it in mo.GetAll())
        {
            cboCho_PhamViHd.Items.Add(new ListItem(it.Text, it.Value));
        }
    }
    private void Province()
    {
        ProvinceModel mo = new ProvinceModel();
        cboCho_Tinh.Items.Clear();
        cboCho_Tinh.Items.Add(new ListItem("Lựa chọn", ""));
        foreach (province it in mo.GetAll())
        {
            // Province items show name_vn and submit code_2004, which becomes the province filter
            // value.
            cboCho_Tinh.Items.Add(new ListItem(it.name_vn, it.code_2004));
        }
    }
    private void KhuVucKinhTe()
    {
        Module.DAO.VungKinhTe mo = new Module.DAO.VungKinhTe();
        cboKhu_vuc_kinh_te.Items.Clear();
        cboKhu_vuc_kinh_te.Items.Add(new ListItem("Lựa chọn", ""));
        foreach (Item it in mo.GetAll())
        {
            cboKhu_vuc_kinh_te.Items.Add(new ListItem(it.Text, it.Value));
        }
    }

    protected void Button4_Click(object sender, EventArgs e)
    {
        // Both messages are hidden first, so only the outcome of this click is shown.
        Sussec.Visible = false;
        Error.Visible = false;
        ThongTinChoModel_Parameter parameter = new ThongTinChoModel_Parameter();
        parameter.disableColumm = new DisableColumm();
        // An empty year falls back to the current year. Otherwise the selected value, which comes
        // from GetYear, is parsed as an integer.
        if (!string.IsNullOrEmpty(ddl_report_year.SelectedValue))
            parameter.nam_set = int.Parse(ddl_report_year.SelectedItem.Value);
        else
            parameter.nam_set = System.DateTime.Now.Year;
        // Economic region and province are set to an empty string when nothing is selected. The
        // filters after them are simply left unassigned in that case.
        if (!string.IsNullOrEmpty(cboKhu_vuc_kinh_te.SelectedValue))
            parameter.Khu_Vuc_Kinh_Te = cboKhu_vuc_kinh_te.SelectedItem.Value;
        else parameter.Khu_Vuc_Kinh_Te = "";
        if (!string.IsNullOrEmpty(cboCho_Tinh.SelectedValue))
        {
            parameter.Cho_Tinh = cboCho_Tinh.SelectedItem.Value;
        }
        else
        {
            parameter.Cho_Tinh = "";
        }
        // District and commune ids come from hidden fields rather than dropdowns, and they are
        // assigned only when non-empty.
        if (!string.IsNullOrEmpty(hfCho_Huyen_id.Value))
        {
            parameter.Cho_Huyen = hfCho_Huyen_id.Value;
        }
        if (!string.IsNullOrEmpty(hfCho_Xa_id.Value))
        {
            parameter.Cho_Xa = hfCho_Xa_id.Value;
        }
        // Hạng, loại hình, thời gian, phạm vi, đơn vị quản lý and VSATTP are each copied only when
        // a non-placeholder item is selected.
        if (!string.IsNullOrEmpty(cboCho_Hang.SelectedValue))
        {
            parameter.Cho_Hang = cboCho_Hang.SelectedItem.Value;
        }
        if (!string.IsNullOrEmpty(cboCho_LoaiHinh.SelectedValue))
        {
            parameter.LoaiHinh = cboCho_LoaiHinh.SelectedItem.Value;
        }
        if (!string.IsNullOrEmpty(cboCho_ThoiGianHd.SelectedValue))
        {
            parameter.ThoiGianHd = cboCho_ThoiGianHd.SelectedItem.Value;
        }
        if (!string.IsNullOrEmpty(cboCho_PhamViHd.SelectedValue))
        {
            parameter.PhamViHd = cboCho_PhamViHd.SelectedItem.Value;
        }
        if (!string.IsNullOrEmpty(cboCho_DonViQl.SelectedValue))
        {
            parameter.DonViQl = cboCho_DonViQl.SelectedItem.Value;
        }
        if (!string.IsNullOrEmpty(cboCho_QuyDinhVSATTP.SelectedValue))
        {
            parameter.QuyDinhVSATTP = cboCho_QuyDinhVSATTP.SelectedItem.Value;
        }
        // Each checkbox's Checked state is copied into the DisableColumm flag of the same meaning.
        // The flags travel inside the parameter to the export call.
        parameter.disableColumm.atvstp = cb_atvstp.Checked;
        parameter.disableColumm.cong_trinh_ve_sinh = cb_cong_trinh_ve_sinh.Checked;
        parameter.disableColumm.dau_tu_xay_dung_cho = cb_dau_tu_xay_dung_cho.Checked;
        parameter.disableColumm.dia_ly = cb_dia_ly.Checked;
        parameter.disableColumm.dien_tich_binh_quan = cb_dien_tich_binh_quan.Checked;
        parameter.disableColumm.dien_tich_cho = cb_dien_tich_cho.Checked;
        parameter.disableColumm.hang_cho = cb_hang_cho.Checked;
        parameter.disableColumm.ho_kinh_doanh = cb_ho_kinh_doanh.Checked;
        parameter.disableColumm.khu_vuc = cb_khu_vuc.Checked;
        parameter.disableColumm.ki_ot_cho = cb_ki_ot_cho.Checked;
        parameter.disableColumm.loai_hinh_cho = cb_loai_hinh_cho.Checked;
        parameter.disableColumm.mo_hinh_quan_ly = cb_mo_hinh_quan_ly.Checked;
        parameter.disableColumm.pham_vi_hoat_dong = cb_pham_vi_hoat_dong.Checked;
        parameter.disableColumm.thoi_gian_hoat_dong = cb_thoi_gian_hoat_dong.Checked;
        parameter.disableColumm.thong_ke_so_cho = cb_thong_ke_so_cho.Checked;
        parameter.disableColumm.tinh_chat_xay_dung = cb_tinh_chat_xay_dung.Checked;
        parameter.disableColumm.toa_do = cb_toa_do.Checked;
        parameter.disableColumm.mat_hang_chu_yeu = cb_mat_hang_chu_yeu.Checked;
        parameter.disableColumm.dich_Vu_ho_tro = cb_dic_vu_ho_tro.Checked;
        parameter.disableColumm.lanh_dao_don_vi_chu_quan = cb_lanh_dao_don_vi_chu_quan.Checked;
        parameter.disableColumm.don_vi_khai_thac = cb_don_vi_khai_thac.Checked;
        parameter.disableColumm.lanh_dao_quan_ly_cho = cb_lanh_dao_quan_ly_cho.Checked;
        parameter.disableColumm.tong_so_can_bo = cb_tong_so_can_bo.Checked;
        // A missing session entry becomes an empty user id instead of throwing on ToString.
        string user_id = Session["User_id"] == null ? "" : Session["User_id"].ToString();
        // Only the boolean result picks which message is shown. This handler has no try/catch, so
        // an exception from the export call is not caught here.
        if (ExportFile.TruyVanDuLieuCho(user_id,parameter))
        {
            Error.Visible = false;
            Sussec.Visible = true;
        }
        else
        {
            Sussec.Visible = false;
            Error.Visible = true;
            Error.Text = "Có lỗi sảy ra trong quá trình xử lý";
        }
    }

}
