using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using Module.DAO;
using Module.MODEL;

public partial class Module_Map_DiemChoDialog : System.Web.UI.UserControl
{
   
    /// <summary>
    /// Fills every lookup list once per first request; postbacks keep the items and user selections
    /// through view state, and refilling would lose the selection.
    /// </summary>
    protected void Page_Load(object sender, EventArgs e)
    {
        if(!IsPostBack)
        {
            #region Đổ giá trị vào các dropdown, listbox trên form
            VungKinhTe();

            KhuVuc();

            HangCho();

            LoaiHinhCho();

            DonViKhaiThac();

            DonViQuanLy();

            TinhChatXayDung();

            ThoiGianHoatDong();

            PhamViHoatDong();

            LanhDaoQuanLy();

            Province();
            #endregion
        }
    }


    #region Đổ giá trị vào các dropdown, listbox trên form
    /// <summary>
    /// Đổ VũNG KINH TẾ vào dropdown. Tương ứng trường Cho_VungKinhTe trong DB
    /// </summary>
    private void VungKinhTe()
    {
        VungKinhTe model = new VungKinhTe();
        cboCho_VungKinhTe.Items.Clear();
        // Each list is cleared before filling so a repeated call never duplicates items, and the
        // empty-valued first item means nothing chosen.
        cboCho_VungKinhTe.Items.Add(new ListItem("Lựa chọn", ""));
        foreach (Item item in model.GetAll())
        {
            cboCho_VungKinhTe.Items.Add(new ListItem(item.Text, item.Value));
        }
    }

    /// <summary>
    /// Đổ KHU VỰC vào Dropdown . Tương ứng trường Cho_KhuVuc trong DB
    /// </summary>
    private void KhuVuc()
    {
        Module.DAO.KhuVuc model = new Module.DAO.KhuVuc();
        cboCho_KhuVuc.Items.Clear();
        cboCho_KhuVuc.Items.Add(new ListItem("Lựa chọn", ""));
        // Item.Value is what gets stored in Cho_KhuVuc, and Item.Text is only for display.
        foreach (Item item in model.GetAll())
        {
            cboCho_KhuVuc.Items.Add(new ListItem(item.Text, item.Value));
        }
    }

    /// <summary>
    /// Đổ HẠNG CHỢ vào dropdown. Tương ứng trường Cho_Hang trong DB
    /// </summary>
    private void HangCho()
    {
        Module.DAO.HangCho model = new Module.DAO.HangCho();
        cboCho_Hang.Items.Clear();
        cboCho_Hang.Items.Add(new ListItem("Lựa chọn", ""));
        // The value list must match the values that search filters on in Cho_Hang.
        foreach (Item item in model.GetAll())
        {
            cboCho_Hang.Items.Add(new ListItem(item.Text, item.Value));
        }
    }

    /// <summary>
    /// Đổ LOẠI HÌNH vào dropdown. Tương ứng trường Cho_LoaiHinh trong DB
    /// </summary>
    private void LoaiHinhCho()
    {
        Module.DAO.LoaiHinhCho model = new Module.DAO.LoaiHinhCho();
        cboCho_LoaiHinh.Items.Clear();
        cboCho_LoaiHinh.Items.Add(new ListItem("Lựa chọn", ""));
        // Same values as the search form's type list, so saved and searched records agree.
        foreach (Item item in model.GetAll())
        {
            cboCho_LoaiHinh.Items.Add(new ListItem(item.Text, item.Value));
        }
    }

    /// <summary>
    /// Đổ danh sách đơn vị quản lý bản ghi và tìm kiếm. Tương ứng trường Cho_DonViQuanLy trong DB
    /// </summary>
    private void DonViQuanLy()
    {
        DonViQuanLy model = new DonViQuanLy();
        cboCho_DonViQl.Items.Clear();
        cboCho_DonViQl.Items.Add(new ListItem("Lựa chọn", ""));
        // Same source as the search form's management unit list.
        foreach (Item item in model.GetAll())
        {
            cboCho_DonViQl.Items.Add(new ListItem(item.Text, item.Value));
        }
    }

    /// <summary>
    /// Đổ danh sách cac tinh chat xây dưng. Tương ứng trường Cho_TinhChatXd trong DB
    /// </summary>
    private void TinhChatXayDung()
    {
        Module.DAO.TinhChatXayDung model = new Module.DAO.TinhChatXayDung();
        cboCho_TinhChatXd.Items.Clear();
        cboCho_TinhChatXd.Items.Add(new ListItem("Lựa chọn", ""));
        // Item values are the codes stored in Cho_TinhChatXd.
        foreach (Item item in model.GetAll())
        {
            cboCho_TinhChatXd.Items.Add(new ListItem(item.Text, item.Value));
        }

    }

    /// <summary>
    /// Đổ danh sách THỜI GIAN - HOẠT ĐỘNG. Tương ứng trường Cho_ThoiGianHd trong DB
    /// </summary>
    private void ThoiGianHoatDong()
    {
        ThoiGianHoatDong model = new ThoiGianHoatDong();
        cboCho_ThoiGianHd.Items.Clear();
        cboCho_ThoiGianHd.Items.Add(new ListItem("Lựa chọn", ""));
        // Item values are the codes stored in Cho_ThoiGianHd.
        foreach (Item item in model.GetAll())
        {
            cboCho_ThoiGianHd.Items.Add(new ListItem(item.Text, item.Value));
        }
    }

    /// <summary>
    /// Đổ danh pham vi hoat dong. Tương ứng trường Cho_PhamViHd trong DB
    /// </summary>
    private void PhamViHoatDong()
    {
        PhamViHoatDong model = new PhamViHoatDong();
        cboCho_PhamViHd.Items.Clear();
        cboCho_PhamViHd.Items.Add(new ListItem("Lựa chọn", ""));
        // Item values are the codes stored in Cho_PhamViHd.
        foreach (Item item in model.GetAll())
        {
            cboCho_PhamViHd.Items.Add(new ListItem(item.Text, item.Value));
        }
    }
    
    /// <summary>
    /// Đổ danh sách DON VI KHAI THAC. Tương ứng trường Cho_DonViKhaiThac_MaDonVi trong DB
    /// </summary>
    private void DonViKhaiThac()
    {
        DonViKhaiThac model = new DonViKhaiThac();
        cboCho_DonViKhaiThac_MaDonVi.Items.Clear();
        cboCho_DonViKhaiThac_MaDonVi.Items.Add(new ListItem("Lựa chọn", ""));
        // Item values are the unit codes stored in Cho_DonViKhaiThac_MaDonVi.
        foreach (Item item in model.GetAll())
        {
            cboCho_DonViKhaiThac_MaDonVi.Items.Add(new ListItem(item.Text, item.Value));
        }
    }

    /// <summary>
    /// Đổ danh sách chuc vu lanh dao. Tương ứng trường Cho_LanhDaoQuanLy_ChucVu trong DB
    /// </summary>
    private void LanhDaoQuanLy()
    {
        LanhDaoQuanLy model = new LanhDaoQuanLy();
        cboCho_LanhDaoQuanLy_ChucVu.Items.Clear();
        cboCho_LanhDaoQuanLy_ChucVu.Items.Add(new ListItem("Lựa chọn", ""));
        // Item values are the positions stored in Cho_LanhDaoQuanLy_ChucVu.
        foreach (Item item in model.GetAll())
        {
            cboCho_LanhDaoQuanLy_ChucVu.Items.Add(new ListItem(item.Text, item.Value));
        }
    }

    /// <summary>
    /// Fills the province list with code_2004 values, the code stored as Cho_Tinh.
    /// </summary>
    private void Province()
    {
        ProvinceModel model = new ProvinceModel();
        cboCho_Tinh.Items.Clear();
        cboCho_Tinh.Items.Add(new ListItem("Lựa chọn", ""));
        foreach (province item in model.GetAll())
        {
            cboCho_Tinh.Items.Add(new ListItem(item.name_vn, item.code_2004));
        }
    }

  


    #endregion
}
