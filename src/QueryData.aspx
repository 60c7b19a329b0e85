<%@ Page Language="C#" MasterPageFile="~/MasterPage.master" Inherits="QueryData" %>
<%@ Register Src="~/Module/Report/ReportLeftLayout.ascx" TagPrefix="uc" TagName="ReportLeftLayout" %>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder" runat="server">
    <uc:ReportLeftLayout ID="ReportLeftLayout" runat="server" />
    <div class="main">
        <h2>Truy vấn thông tin chợ</h2>
        <asp:Literal ID="ltrMessage" runat="server"></asp:Literal>
        <table>
            <tr>
                <td>Năm báo cáo</td>
                <td><asp:DropDownList ID="ddl_report_year" runat="server"></asp:DropDownList></td>
                <td>Vùng kinh tế</td>
                <td><asp:DropDownList ID="cboKhu_vuc_kinh_te" runat="server"></asp:DropDownList></td>
            </tr>
            <tr>
                <td>Tỉnh/Thành</td>
                <td><asp:DropDownList ID="cboCho_Tinh" runat="server"></asp:DropDownList></td>
                <td>Quận/Huyện</td>
                <td><select id="cboCho_Huyen"><option value="">Lựa chọn</option></select></td>
                <td>Phường/Xã</td>
                <td><select id="cboCho_Xa"><option value="">Lựa chọn</option></select></td>
            </tr>
            <tr>
                <td>Hạng chợ</td>
                <td><asp:DropDownList ID="cboCho_Hang" runat="server"></asp:DropDownList></td>
                <td>Loại hình</td>
                <td><asp:DropDownList ID="cboCho_LoaiHinh" runat="server"></asp:DropDownList></td>
                <td>Thời gian hoạt động</td>
                <td><asp:DropDownList ID="cboCho_ThoiGianHd" runat="server"></asp:DropDownList></td>
            </tr>
            <tr>
                <td>Phạm vi hoạt động</td>
                <td><asp:DropDownList ID="cboCho_PhamViHd" runat="server"></asp:DropDownList></td>
                <td>Đơn vị quản lý</td>
                <td><asp:DropDownList ID="cboCho_DonViQl" runat="server"></asp:DropDownList></td>
                <td>Quy định VSATTP</td>
                <td>
                    <asp:DropDownList ID="cboCho_QuyDinhVSATTP" runat="server">
                        <asp:ListItem Value="">Lựa chọn</asp:ListItem>
                        <asp:ListItem Value="True">Có</asp:ListItem>
                        <asp:ListItem Value="False">Không</asp:ListItem>
                    </asp:DropDownList>
                </td>
            </tr>
        </table>
        <asp:HiddenField ID="hfCho_Huyen_id" runat="server" />
        <asp:HiddenField ID="hfCho_Xa_id" runat="server" />
        <fieldset>
            <legend>Các nhóm cột của báo cáo</legend>
            <asp:CheckBox ID="cb_thong_ke_so_cho" runat="server" Checked="true" Text="Thống kê số chợ" /><br />
            <asp:CheckBox ID="cb_khu_vuc" runat="server" Checked="true" Text="Khu vực" /><br />
            <asp:CheckBox ID="cb_dia_ly" runat="server" Checked="true" Text="Địa chỉ liên hệ" /><br />
            <asp:CheckBox ID="cb_toa_do" runat="server" Checked="true" Text="Tọa độ" /><br />
            <asp:CheckBox ID="cb_hang_cho" runat="server" Checked="true" Text="Hạng chợ" /><br />
            <asp:CheckBox ID="cb_loai_hinh_cho" runat="server" Checked="true" Text="Loại hình chợ" /><br />
            <asp:CheckBox ID="cb_mo_hinh_quan_ly" runat="server" Checked="true" Text="Mô hình quản lý" /><br />
            <asp:CheckBox ID="cb_tinh_chat_xay_dung" runat="server" Checked="true" Text="Tính chất xây dựng" /><br />
            <asp:CheckBox ID="cb_thoi_gian_hoat_dong" runat="server" Checked="true" Text="Thời gian hoạt động" /><br />
            <asp:CheckBox ID="cb_dien_tich_cho" runat="server" Checked="true" Text="Diện tích chợ" /><br />
            <asp:CheckBox ID="cb_ki_ot_cho" runat="server" Checked="true" Text="Ki ốt" /><br />
            <asp:CheckBox ID="cb_ho_kinh_doanh" runat="server" Checked="true" Text="Hộ kinh doanh" /><br />
            <asp:CheckBox ID="cb_dien_tich_binh_quan" runat="server" Checked="true" Text="Diện tích bình quân ki ốt" /><br />
            <asp:CheckBox ID="cb_cong_trinh_ve_sinh" runat="server" Checked="true" Text="Công trình kỹ thuật, VS môi trường" /><br />
            <asp:CheckBox ID="cb_atvstp" runat="server" Checked="true" Text="Quy định VSATTP" /><br />
            <asp:CheckBox ID="cb_dau_tu_xay_dung_cho" runat="server" Checked="true" Text="Vốn đầu tư xây dựng" /><br />
            <asp:CheckBox ID="cb_pham_vi_hoat_dong" runat="server" Checked="true" Text="Phạm vi hoạt động" /><br />
            <asp:CheckBox ID="cb_mat_hang_chu_yeu" runat="server" Checked="true" Text="Mặt hàng chủ yếu" /><br />
            <asp:CheckBox ID="cb_dic_vu_ho_tro" runat="server" Checked="true" Text="Dịch vụ hỗ trợ" /><br />
            <asp:CheckBox ID="cb_lanh_dao_don_vi_chu_quan" runat="server" Checked="true" Text="Lãnh đạo đơn vị chủ quản" /><br />
            <asp:CheckBox ID="cb_don_vi_khai_thac" runat="server" Checked="true" Text="Đơn vị khai thác" /><br />
            <asp:CheckBox ID="cb_lanh_dao_quan_ly_cho" runat="server" Checked="true" Text="Lãnh đạo quản lý chợ" /><br />
            <asp:CheckBox ID="cb_tong_so_can_bo" runat="server" Checked="true" Text="Tổng số cán bộ" /><br />
        </fieldset>
        <p><asp:Button ID="Button4" runat="server" Text="Xuất Excel" OnClick="Button4_Click" /></p>
        <asp:Label ID="Error" runat="server" ForeColor="Red"></asp:Label>
        <asp:Label ID="Sussec" runat="server" ForeColor="Green" Text="Xuất dữ liệu thành công"></asp:Label>
    </div>
    <script type="text/javascript">
        // Districts of the chosen province and communes of the chosen district, from
        // Location.asmx; the chosen codes go into hfCho_Huyen_id and hfCho_Xa_id.
        function napDiaBan(code, index, list, done) {
            list.options.length = 1;
            var xhr = new XMLHttpRequest();
            xhr.open("POST", "WebService/Location.asmx/LocationChanged");
            xhr.setRequestHeader("Content-Type", "application/json; charset=utf-8");
            xhr.onload = function () {
                JSON.parse(JSON.parse(xhr.responseText).d).forEach(function (v) { list.add(new Option(v.Name, v.Code2004)); });
                if (done) done();
            };
            xhr.send(JSON.stringify({ code2004: code, index: index }));
        }
        var tinh = document.getElementById("cboCho_Tinh"), huyen = document.getElementById("cboCho_Huyen"), xa = document.getElementById("cboCho_Xa");
        var hfHuyen = document.getElementById("hfCho_Huyen_id"), hfXa = document.getElementById("hfCho_Xa_id");
        tinh.onchange = function () { hfHuyen.value = ""; hfXa.value = ""; xa.options.length = 1; napDiaBan(tinh.value, "1", huyen); };
        huyen.onchange = function () { hfHuyen.value = huyen.value; hfXa.value = ""; napDiaBan(huyen.value, "2", xa); };
        xa.onchange = function () { hfXa.value = xa.value; };
        // After a postback the lists are filled again for the codes kept in the hidden fields.
        if (tinh.value) {
            var maHuyen = hfHuyen.value, maXa = hfXa.value;
            napDiaBan(tinh.value, "1", huyen, function () {
                huyen.value = maHuyen;
                if (maHuyen) napDiaBan(maHuyen, "2", xa, function () { xa.value = maXa; });
            });
        }
    </script>
</asp:Content>
