using System;
using System.Web;
using System.Web.Caching;
using System.Web.SessionState;
using System.Web.Security;
using System.Web.Profile;

public partial class Index {
    
    /// <summary>
    /// cboCho_TimKiem_Hang control.
    /// </summary>
    /// <remarks>
    /// Auto-generated field.
    /// To modify move field declaration from designer file to code-behind file.
    /// </remarks>
    protected global::System.Web.UI.WebControls.DropDownList cboCho_TimKiem_Hang;
    
    /// <summary>
    /// cboCho_TimKiem_LoaiHinh control.
    /// </summary>
    /// <remarks>
    /// Auto-generated field.
    /// To modify move field declaration from designer file to code-behind file.
    /// </remarks>
    protected global::System.Web.UI.WebControls.DropDownList cboCho_TimKiem_LoaiHinh;
    
    /// <summary>
    /// cboCho_TimKiem_ThoiGianHd control.
    /// </summary>
    /// <remarks>
    /// Auto-generated field.
    /// To modify move field declaration from designer file to code-behind file.
    /// </remarks>
    protected global::System.Web.UI.WebControls.DropDownList cboCho_TimKiem_ThoiGianHd;
    
    /// <summary>
    /// cboCho_TimKiem_PhamViHd control.
    /// </summary>
    /// <remarks>
    /// Auto-generated field.
    /// To modify move field declaration from designer file to code-behind file.
    /// </remarks>
    protected global::System.Web.UI.WebControls.DropDownList cboCho_TimKiem_PhamViHd;
    
    /// <summary>
    /// cboCho_TimKiem_DonViQl control.
    /// </summary>
    /// <remarks>
    /// Auto-generated field.
    /// To modify move field declaration from designer file to code-behind file.
    /// </remarks>
    protected global::System.Web.UI.WebControls.DropDownList cboCho_TimKiem_DonViQl;

    /// <summary>
    /// cboCho_TimKiem_QuyDinhVSATTP control.
    /// </summary>
    /// <remarks>
    /// Auto-generated field.
    /// To modify move field declaration from designer file to code-behind file.
    /// </remarks>
    protected global::System.Web.UI.WebControls.DropDownList cboCho_TimKiem_QuyDinhVSATTP;
    
    /// <summary>
    /// cboCho_TimKiem_Tinh control.
    /// </summary>
    /// <remarks>
    /// Auto-generated field.
    /// To modify move field declaration from designer file to code-behind file.
    /// </remarks>
    protected global::System.Web.UI.WebControls.DropDownList cboCho_TimKiem_Tinh;
    
    /// <summary>
    /// DiemChoDialog control.
    /// </summary>
    /// <remarks>
    /// Auto-generated field.
    /// To modify move field declaration from designer file to code-behind file.
    /// </remarks>
    protected global::Module_Map_DiemChoDialog DiemChoDialog;
}
