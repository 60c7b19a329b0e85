/*
 * Answers a request with JSON. It reads nine filter values from the query string and passes them
 * in a fixed order to ThongTinChoModel.GetByReport. The matches are expanded through
 * ThongTinChoChiTiet.GetThongTinChoChiTiet, and the text from Common.ReturnJson becomes the whole
 * response body.
 */
using System;
using System.Collections.Generic;
using Module;
using Module.MODEL;
using Module.DAO;
using Module.Common;

public partial class Export : System.Web.UI.Page
{
    protected void Page_Load(object sender, EventArgs e)
    {
        #region Lấy các điều kiện tìm kiếm
        // A parameter missing from the query string comes back as null and is passed on as null,
        // not as an empty string.
        string code_2004_Pro = Request.QueryString["maTinh"];
        string code_2004_Dis = Request.QueryString["maHuyen"];
        string code_2004_Com = Request.QueryString["maXa"];

        string cho_Hang = Request.QueryString["hang"];
        string cho_LoaiHinh = Request.QueryString["loaiHinh"];
        string cho_ThoiGianHd = Request.QueryString["thoiGianHd"];
        string cho_PhamViHd = Request.QueryString["phamVi"];
        string cho_DonViQuanLy = Request.QueryString["donViQl"];

        string cho_QuyDinhVSATTP = Request.QueryString["quyDinhVsattp"];
        #endregion

        ThongTinChoModel model = new ThongTinChoModel();


        // The nine strings are passed by position, so their order here must match GetByReport's
        // parameters; swapping two would still compile.
        IEnumerable<Cho_ThongTin> lstResult = model.GetByReport(code_2004_Pro,
                                                                    code_2004_Dis,
                                                                    code_2004_Com,
                                                                    cho_Hang,
                                                                    cho_LoaiHinh,
                                                                    cho_ThoiGianHd,
                                                                    cho_PhamViHd,
                                                                    cho_DonViQuanLy,
                                                                    cho_QuyDinhVSATTP);



        ThongTinChoChiTiet thongTinChiTiet = new ThongTinChoChiTiet();
        IEnumerable<ThongTinChoChiTiet> lstchitiet = thongTinChiTiet.GetThongTinChoChiTiet(lstResult);
        // Clearing first drops any buffered output so the body holds only the JSON, and
        // Response.End stops the request so nothing else is appended after it.
        Response.Clear();
        Response.ContentType = "application/json";
        Response.Write(Common.ReturnJson(lstchitiet));
        Response.End();
        
    }
}
