using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;


public partial class Module_Map_DiemChoDialog
{

    /// <summary>
    /// cboCho_VungKinhTe control.
    /// </summary>
    /// <remarks>
    /// Tự động Tạo trường.
    /// </remarks>
    protected global::System.Web.UI.WebControls.DropDownList cboCho_VungKinhTe;

    /// <summary>
    /// cboCho_KhuVuc control.
    /// </summary>
    /// <remarks>
    /// Tự động Tạo trường.
    /// </remarks>
    protected global::System.Web.UI.WebControls.DropDownList cboCho_KhuVuc;

    /// <summary>
    /// cboCho_Tinh control.
    /// </summary>
    /// <remarks>
    /// Tự động Tạo trường.
    /// </remarks>
    protected global::System.Web.UI.WebControls.DropDownList cboCho_Tinh;

    /// <summary>
    /// cboCho_Hang control.
    /// </summary>
    /// <remarks>
    /// Tự động Tạo trường.
    /// </remarks>
    protected global::System.Web.UI.WebControls.DropDownList cboCho_Hang;

    /// <summary>
    /// cboCho_LoaiHinh control.
    /// </summary>
    /// <remarks>
    /// Tự động Tạo trường.
    /// </remarks>
    protected global::System.Web.UI.WebControls.DropDownList cboCho_LoaiHinh;

    /// <summary>
    /// cboCho_TinhChatXd control.
    /// </summary>
    /// <remarks>
    /// Tự động Tạo trường.
    /// </remarks>
    protected global::System.Web.UI.WebControls.DropDownList cboCho_TinhChatXd;

    /// <summary>
    /// cboCho_ThoiGianHd control.
    /// </summary>
    /// <remarks>
    /// Tự động Tạo trường.
    /// </remarks>
    protected global::System.Web.UI.WebControls.DropDownList cboCho_ThoiGianHd;

    /// <summary>
    /// cboCho_PhamViHd control.
    /// </summary>
    /// <remarks>
    /// Tự động Tạo trường.
    /// </remarks>
    protected global::System.Web.UI.WebControls.DropDownList cboCho_PhamViHd;

    /// <summary>
    /// cboCho_DonViQl control.
    /// </summary>
    /// <remarks>
    /// Tự động Tạo trường.
    /// </remarks>
    protected global::System.Web.UI.WebControls.DropDownList cboCho_DonViQl;

    /// <summary>
    /// cboCho_LanhDaoQuanLy_ChucVu control.
    /// </summary>
    /// <remarks>
    /// Tự động Tạo trường.
    /// </remarks>
    protected global::System.Web.UI.WebControls.DropDownList cboCho_LanhDaoQuanLy_ChucVu;

    /// <summary>
    /// cboCho_DonViKhaiThac_MaDonVi control.
    /// </summary>
    /// <remarks>
    /// Tự động Tạo trường.
    /// </remarks>
    protected global::System.Web.UI.WebControls.DropDownList cboCho_DonViKhaiThac_MaDonVi;
}
