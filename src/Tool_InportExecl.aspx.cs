/*
 * Imports records from an uploaded Excel workbook. bt_submit_Click saves the upload under a
 * timestamped name in the FolderPathImportFile folder, and Import_To_Grid reads sheet Sheet1$
 * through OLE DB into a DataTable. InsertExcelToDB then walks the data rows and calls insertMarket
 * for each row that passes a column check. insertMarket writes in two steps, AddCho then Add, and
 * deletes the first record if the second fails. errorList and messager_input_sus carry the outcome
 * back to the page.
 */
using System;
using System.Linq;
using System.IO;
using System.Data.OleDb;
using System.Data;
using System.Configuration;
using Module.MODEL;
using Module.DAO;
using Module.Common;
using System.Data.SqlClient;

public partial class Tool_InportExecl : System.Web.UI.Page
{
    protected void Page_Load(object sender, EventArgs e)
    {
        if (!IsPostBack)
        {
            // The menu markup is built from the request path on first load only.
            TramBTS.Common.Load load = new TramBTS.Common.Load();
            string requestedFile = Request.Url.AbsolutePath;
            this.ltrMenu.Text = load.LoadMenu(requestedFile);
        }
    }


    protected void bt_submit_Click(object sender, EventArgs e)
    {
        // Both outputs are reset on every click so messages from an earlier upload do not linger.
        this.errorList.Items.Clear();
        this.messager_input_sus.Visible = false;
        if (FileUpload1.HasFile)
        {
            // The current time, to the second, is prefixed to the client's file name, so data.xlsx
            // is saved as <timestamp>_data.xlsx.
            string saveName = DateTime.Now.ToString("yyyyMMddhhmmss") + "_" + Path.GetFileName(FileUpload1.PostedFile.FileName);
            // Lowercasing lets .XLSX pass the check below and match the switch in Import_To_Grid.
            string Extension = Path.GetExtension(FileUpload1.PostedFile.FileName).ToLower();

            string folderPath = ConfigurationManager.AppSettings["FolderPathImportFile"];
            if (Extension != ".xls" && Extension != ".xlsx")
            {
                System.Web.UI.WebControls.ListItem item = new System.Web.UI.WebControls.ListItem();
                item.Text = "Vui lòng upload file excel";
                this.errorList.Items.Add(item);
            }
            else
            {
                // folderPath and saveName are joined with no separator, so the setting must end
                // with its own slash; MapPath turns the result into a disk path.
                string FilePath = Server.MapPath(folderPath + saveName);
                FileUpload1.SaveAs(FilePath);
                Import_To_Grid(FilePath, Extension);
            }
        }
        else
        {

        }

    }

    private void Import_To_Grid(string FilePath, string Extension)
    {
        // Only .xls and .xlsx reach here, and each picks its own configured OLE DB connection
        // string.
        string conStr = "";
        switch (Extension)
        {
            case ".xls": //Excel 97-03
                conStr = ConfigurationManager.ConnectionStrings["Excel03ConString"]
                         .ConnectionString;
                break;
            case ".xlsx": //Excel 07
                conStr = ConfigurationManager.ConnectionStrings["Excel07ConString"]
                          .ConnectionString;
                break;
        }
        // String.Format places the saved file path in the {0} slot and the text YES in {1} of that
        // connection string.
        conStr = String.Format(conStr, FilePath,"YES");
        OleDbConnection connExcel = new OleDbConnection(conStr);
        OleDbCommand cmdExel = new OleDbCommand();
        OleDbDataAdapter oda = new OleDbDataAdapter();
        DataTable dt = new DataTable();
        cmdExel.Connection = connExcel;
        try
        {
            //Get the name of First Sheet
            connExcel.Open();
            DataTable dtExcelSchema = connExcel.GetOleDbSchemaTable(OleDbSchemaGuid.Tables, null);
            connExcel.Close();

            //Read Data from First Sheet
            connExcel.Open();
            // Only the sheet named Sheet1 is read, whatever other sheets the workbook has.
            cmdExel.CommandText = "SELECT * From [Sheet1$]";
            oda.SelectCommand = cmdExel;
            oda.Fill(dt);
            connExcel.Close();
        }
        finally
        {
            // The finally disposes the connection even when opening or reading throws; there is no
            // catch, so the exception still leaves the click handler.
            connExcel.Dispose();
        }

       
        // dt is passed on whole, leading rows included; InsertExcelToDB skips the first six.
        InsertExcelToDB(dt);
    }

    private void InsertExcelToDB(DataTable dt)
    {
        messager_input_sus.Visible = false;
        Module.Common.ConverFromDatatable convert = new Module.Common.ConverFromDatatable();
        int imported = 0;
        int rowcount = 0;
        // Rows 0 to 5 are not treated as data, so a table of six rows or fewer is reported as
        // having nothing to import.
        if (dt.Rows.Count <= 6)
        {
            System.Web.UI.WebControls.ListItem item1 = new System.Web.UI.WebControls.ListItem();
            item1.Text = "Không có dữ liệu import";
            this.errorList.Items.Add(item1);
        }
        else
        {
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                // Row i is shown to the user as number i-5, so the first data row, i = 6, is
                // reported as dòng thứ 1.
                if (i > 5)
                {
                    rowcount++;
                    // A row is imported if columns 85 and 86 both pass isNotNullAndNumber, or if
                    // column 7 is non-empty; otherwise it is listed and skipped.
                    if ((convert.isNotNullAndNumber(dt.Rows[i][85].ToString()) && convert.isNotNullAndNumber(dt.Rows[i][86].ToString()))
                        || !String.IsNullOrEmpty(dt.Rows[i][7].ToString()))
                    {
                        imported += insertMarket(dt.Rows[i]);
                    }
                    else
                    {
                        System.Web.UI.WebControls.ListItem item2 = new System.Web.UI.WebControls.ListItem();
                        item2.Text = "dòng thứ " + (i-5).ToString();
                        this.errorList.Items.Add(item2);
                    }
                }
            }
            // Any listed row adds one closing explanation after the row list.
            if (this.errorList.Items.Count>0)
            {
                System.Web.UI.WebControls.ListItem item3 = new System.Web.UI.WebControls.ListItem();
                item3.Text = "Trong file excel. Cẩn phải thêm tọa độ địa lý hoặc tỉnh/ huyện/ mã xã vào bản ghi";
                this.errorList.Items.Add(item3);
            }
            // Inserts are counted against all data rows, so 7 data rows with 2 skipped and 5
            // inserted read import được 5/7. Rows whose insert failed are counted but not listed.
            this.messager_input_sus.Text = "import được " + imported.ToString() + "/" + rowcount.ToString() + " bản ghi";
            this.messager_input_sus.Visible = true;
        }

    }

    /// <summary>
    /// Returns 1 when both records were written and 0 otherwise, which InsertExcelToDB adds up.
    /// </summary>
    private int insertMarket(DataRow row)
    {
        ThongTinChoModel chomodel = new ThongTinChoModel();
        Module.Common.ConverFromDatatable convert = new Module.Common.ConverFromDatatable();
        // A result of -1 stops here and the row counts as not imported; any other value is stored
        // as ogr_fid in the detail record.
        int ogr_fid = chomodel.AddCho(row);
        if (ogr_fid == -1)
            return 0;
        else
        {
            // insert cho thuoc tinh
            CommuneModel communeModel = new CommuneModel();
            // When the lookup on column 7 returns a table, its first row overrides the sheet's
            // columns 5 and 6: column 0 gives the Pro code and column 1 the Dis code.
            DataTable dt2 = communeModel.Get_Code_2004_Pro_Dis_By_Commune(row[7].ToString());
            string code_2004_Dis = row[5].ToString();
            string code_2004_Pro = row[6].ToString();
            if (dt2 != null)
            {
                code_2004_Dis = dt2.Rows[0][1].ToString();
                code_2004_Pro = dt2.Rows[0][0].ToString();
            }
            
            // Each property reads a fixed column index, directly or through a convert helper, so
            // the sheet's column layout must match these indexes exactly.
            var model = new Cho_ThongTin
            {

                Cho_Ten = row[1].ToString(),
                Cho_VungKinhTe = row[2].ToString(),
                Cho_KhuVuc = convert.getKhuVuc(row),
                Cho_Tinh = code_2004_Pro,
                Cho_Huyen = code_2004_Dis,
                Cho_Xa = row[7].ToString(),
                Cho_Duong = row[8].ToString(),
                Cho_DienThoai = row[9].ToString(),
                Cho_Fax = row[10].ToString(),
                Cho_Email = row[11].ToString(),
                Cho_Hang = convert.getHangCho(row),
                Cho_LoaiHinh = convert.getLoaiHinh(row),
                Cho_DonViQuanLy = convert.getDonViQuanLy(row),
                Cho_TinhChatXd = convert.getTinhChatXayDung(row),
                Cho_ThoiGianHd = convert.getThoiGianHoatDong(row),
                Cho_DienTich_SuDung_CoMaiChe = convert.convertDouble(row[33].ToString()),
                Cho_DienTich_SuDung_KhongCoMaiChe = convert.convertDouble(row[34].ToString()),
                Cho_DienTich_MoRong = convert.convertDouble(row[35].ToString()),
                Cho_KiOt_CoMaiChe = convert.convertInt(row[36].ToString()),
                Cho_KiOt_KhongCoMaiChe = convert.convertInt(row[37].ToString()),
                Cho_SoHoKd_CoMaiChe = convert.convertInt(row[38].ToString()),
                Cho_SoHoKd_KhongCoMaiChe = convert.convertInt(row[39].ToString()),
                Cho_NamHoatDong = convert.convertIntNotNull(row[40].ToString()),
                Cho_NamCaiTao = convert.convertInt(row[41].ToString()),
                Cho_DienTichBinhQuan = convert.convertDouble(row[42].ToString()),
                Cho_CongTrinh_KhuVeSinh = convert.convertBool(row[43].ToString()),
                Cho_CongTrinh_ThuGomXl = convert.convertBool(row[44].ToString()),
                Cho_CongTrinh_BaiDeXe = convert.convertBool(row[45].ToString()),
                Cho_CongTrinh_PhuongAnPCCC = convert.convertBool(row[46].ToString()),
                Cho_CongTrinh_NguonNuocSach = convert.convertBool(row[47].ToString()),
                Cho_QuyDinhVSATTP = convert.convertBool(row[48].ToString()),
                Cho_TongVon_XdBanDau = convert.convertDecimal(row[50].ToString()),
                Cho_TongVon_NangCapSuaChua = convert.convertDecimal(row[51].ToString()),
                Cho_PhamViHd = convert.getPhamViHoatDong(row),
                Cho_MatHangChuYeu = "",
                Cho_MatHangChuYeu_TongHop = convert.convertBool(row[57].ToString()),
                Cho_MatHangChuYeu_NongSanTp = convert.convertBool(row[58].ToString()),
                Cho_MatHangChuYeu_ThuyHaiSan = convert.convertBool(row[59].ToString()),
                Cho_MatHangChuYeu_MayMac = convert.convertBool(row[60].ToString()),
                Cho_MatHangChuYeu_DienMay = convert.convertBool(row[61].ToString()),
                Cho_MatHangChuYeu_Khac = convert.convertBool(row[62].ToString()),
                Cho_DichVuHoTro_BocXep = convert.convertBool(row[63].ToString()),
                Cho_DichVuHoTro_ChoThueKho = convert.convertBool(row[64].ToString()),
                Cho_DichVuHoTro_TaiChinh = convert.convertBool(row[65].ToString()),
                Cho_DichVuHoTro_ThongTin = convert.convertBool(row[66].ToString()),
                Cho_DichVuHoTro_DoLuongKtra = convert.convertBool(row[67].ToString()),
                Cho_DichVuHoTro_Khac = convert.convertBool(row[68].ToString()),
                Cho_LanhDaoQuanLy_HoTen = row[69].ToString(),
                Cho_LanhDaoQuanLy_ChucVu = row[70].ToString(),
                Cho_DonViKhaiThac_MaDonVi = convert.getDonViKhaiThac(row),
                Cho_DonViKhaiThac_TenDonVi = row[77].ToString(),
                Cho_DonViKhaiThac_TenLanhDao = row[78].ToString(),
                Cho_DonViKhaiThac_DiaChi = row[79].ToString(),
                Cho_TongSoCanBo_SauDh = convert.convertInt(row[80].ToString()),
                Cho_TongSoCanBo_Dh = convert.convertInt(row[81].ToString()),
                Cho_TongSoCanBo_Cd = convert.convertInt(row[82].ToString()),
                Cho_TongSoCanBo_Tc = convert.convertInt(row[83].ToString()),
                Cho_TongSoCanBo_Pt = convert.convertInt(row[84].ToString()),
                ogr_fid = ogr_fid
            };
            // If Add returns -1, the record from AddCho is deleted so it is not left behind
            // without its detail, and the row counts as not imported.
            int added = chomodel.Add(model);
            if (added == -1)
            {
                chomodel.DeleteCho(ogr_fid);
                return 0;
            }
            else
            {
                return 1;
            }
        }
    }
}
