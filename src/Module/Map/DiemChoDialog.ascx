<%@ Control Language="C#" Inherits="Module_Map_DiemChoDialog" %>
<%-- The market dialog: each input's id is the name of its parameter of CapNhatDiem.asmx/CapNhatThongTinCho. --%>
<div id="diemChoDialog" style="display: none;">
    <h3>Thông tin chợ <span id="diemChoFid"></span></h3>
    <table>
            <tr><td>Tên chợ</td><td><input type="text" id="txtCho_Ten" /></td></tr>
            <tr><td>Điện thoại</td><td><input type="text" id="txtCho_DienThoai" /></td></tr>
            <tr><td>Fax</td><td><input type="text" id="txtCho_Fax" /></td></tr>
            <tr><td>Email</td><td><input type="text" id="txtCho_Email" /></td></tr>
            <tr><td>Vùng kinh tế</td><td><asp:DropDownList ID="cboCho_VungKinhTe" runat="server"></asp:DropDownList></td></tr>
            <tr><td>Khu vực</td><td><asp:DropDownList ID="cboCho_KhuVuc" runat="server"></asp:DropDownList></td></tr>
            <tr><td>Tỉnh/thành phố</td><td><asp:DropDownList ID="cboCho_Tinh" runat="server"></asp:DropDownList></td></tr>
            <tr><td>Quận/huyện</td><td><select id="cboCho_Huyen"><option value="">Lựa chọn</option></select></td></tr>
            <tr><td>Phường/xã</td><td><select id="cboCho_Xa"><option value="">Lựa chọn</option></select></td></tr>
            <tr><td>Đường/phố</td><td><input type="text" id="txtCho_Duong" /></td></tr>
            <tr><td>Tọa độ trên bản đồ</td><td><input type="text" id="txtCho_ToaDo" /></td></tr>
            <tr><td>Hạng chợ</td><td><asp:DropDownList ID="cboCho_Hang" runat="server"></asp:DropDownList></td></tr>
            <tr><td>Loại hình chợ</td><td><asp:DropDownList ID="cboCho_LoaiHinh" runat="server"></asp:DropDownList></td></tr>
            <tr><td>Tính chất xây dựng</td><td><asp:DropDownList ID="cboCho_TinhChatXd" runat="server"></asp:DropDownList></td></tr>
            <tr><td>Thời gian hoạt động</td><td><asp:DropDownList ID="cboCho_ThoiGianHd" runat="server"></asp:DropDownList></td></tr>
            <tr><td>Diện tích sử dụng có mái che (m<sup>2</sup>)</td><td><input type="text" id="txtCho_DienTich_SuDung_CoMaiChe" /></td></tr>
            <tr><td>Diện tích sử dụng không có mái che (m<sup>2</sup>)</td><td><input type="text" id="txtCho_DienTich_SuDung_KhongCoMaiChe" /></td></tr>
            <tr><td>Diện tích có thể mở rộng (m<sup>2</sup>)</td><td><input type="text" id="txtCho_DienTich_MoRong" /></td></tr>
            <tr><td>Điểm kinh doanh có mái che</td><td><input type="text" id="txtCho_KiOt_CoMaiChe" /></td></tr>
            <tr><td>Điểm kinh doanh không có mái che</td><td><input type="text" id="txtCho_KiOt_KhongCoMaiChe" /></td></tr>
            <tr><td>Hộ kinh doanh có mái che</td><td><input type="text" id="txtCho_SoHoKd_CoMaiChe" /></td></tr>
            <tr><td>Hộ kinh doanh không có mái che</td><td><input type="text" id="txtCho_SoHoKd_KhongCoMaiChe" /></td></tr>
            <tr><td>Diện tích bình quân ki ốt</td><td><input type="text" id="txtCho_DienTichBinhQuan" /></td></tr>
            <tr><td>Công trình kinh doanh VSMT</td><td><label><input type="checkbox" id="ckCho_CongTrinh_KhuVeSinh" />Khu vệ sinh</label> <label><input type="checkbox" id="ckCho_CongTrinh_ThuGomXl" />Thu gom xử lý rác thải</label> <label><input type="checkbox" id="ckCho_CongTrinh_BaiDeXe" />Bãi để xe</label> <label><input type="checkbox" id="ckCho_CongTrinh_PhuongAnPCCC" />Phương án PCCC</label> <label><input type="checkbox" id="ckCho_CongTrinh_NguonNuocSach" />Nguồn nước sạch</label></td></tr>
            <tr><td>Năm bắt đầu hoạt động</td><td><select id="cboCho_NamHoatDong"><option value="">Lựa chọn</option></select></td></tr>
            <tr><td>Năm nâng cấp cải tạo</td><td><select id="cboCho_NamCaiTao"><option value="">Lựa chọn</option></select></td></tr>
            <tr><td>Vốn xây dựng ban đầu (triệu đồng)</td><td><input type="text" id="txtCho_TongVon_XdBanDau" /></td></tr>
            <tr><td>Vốn nâng cấp, sửa chữa (triệu đồng)</td><td><input type="text" id="txtCho_TongVon_NangCapSuaChua" /></td></tr>
            <tr><td>Phạm vi hoạt động</td><td><asp:DropDownList ID="cboCho_PhamViHd" runat="server"></asp:DropDownList></td></tr>
            <tr><td>Mặt hàng chủ yếu</td><td><label><input type="checkbox" id="ckCho_MatHang_TongHop" />Tổng hợp</label> <label><input type="checkbox" id="ckCho_MatHang_NongSan" />Nông sản, thực phẩm</label> <label><input type="checkbox" id="ckCho_MatHang_ThuyHaiSan" />Thủy, hải sản</label> <label><input type="checkbox" id="ckCho_MatHang_MayMac" />May mặc</label> <label><input type="checkbox" id="ckCho_MatHang_DienMay" />Điện máy</label> <label><input type="checkbox" id="ckCho_MatHang_Khac" />Khác</label></td></tr>
            <tr><td>Quy định VSATTP</td><td><select id="cboCho_QuyDinhVSATTP"><option value="">Lựa chọn</option><option value="True">Có</option><option value="False">Không</option></select></td></tr>
            <tr><td>Dịch vụ hỗ trợ</td><td><label><input type="checkbox" id="ckCho_DichVuHoTro_BocXep" />Bốc xếp</label> <label><input type="checkbox" id="ckCho_DichVuHoTro_ChoThueKho" />Cho thuê kho</label> <label><input type="checkbox" id="ckCho_DichVuHoTro_TaiChinh" />Tài chính</label> <label><input type="checkbox" id="ckCho_DichVuHoTro_ThongTin" />Thông tin</label> <label><input type="checkbox" id="ckCho_DichVuHoTro_DoLuongKtra" />Đo lường, kiểm tra</label> <label><input type="checkbox" id="ckCho_DichVuHoTro_Khac" />Khác</label></td></tr>
            <tr><td>Đơn vị quản lý</td><td><asp:DropDownList ID="cboCho_DonViQl" runat="server"></asp:DropDownList></td></tr>
            <tr><td>Lãnh đạo quản lý: họ tên</td><td><input type="text" id="txtCho_LanhDaoQuanLy_HoTen" /></td></tr>
            <tr><td>Lãnh đạo quản lý: chức vụ</td><td><asp:DropDownList ID="cboCho_LanhDaoQuanLy_ChucVu" runat="server"></asp:DropDownList></td></tr>
            <tr><td>Cán bộ sau đại học</td><td><input type="text" id="txtCho_TongSoCanBo_SauDh" /></td></tr>
            <tr><td>Cán bộ đại học</td><td><input type="text" id="txtCho_TongSoCanBo_Dh" /></td></tr>
            <tr><td>Cán bộ cao đẳng</td><td><input type="text" id="txtCho_TongSoCanBo_Cd" /></td></tr>
            <tr><td>Cán bộ trung cấp</td><td><input type="text" id="txtCho_TongSoCanBo_Tc" /></td></tr>
            <tr><td>Cán bộ phổ thông</td><td><input type="text" id="txtCho_TongSoCanBo_Pt" /></td></tr>
            <tr><td>Đơn vị khai thác</td><td><asp:DropDownList ID="cboCho_DonViKhaiThac_MaDonVi" runat="server"></asp:DropDownList></td></tr>
            <tr><td>Tên đơn vị khai thác</td><td><input type="text" id="txtCho_DonViKhaiThac_TenDonVi" /></td></tr>
            <tr><td>Tên lãnh đạo đơn vị</td><td><input type="text" id="txtCho_DonViKhaiThac_TenLanhDao" /></td></tr>
            <tr><td>Địa chỉ đơn vị</td><td><input type="text" id="txtCho_DonViKhaiThac_DiaChi" /></td></tr>
    </table>
    <input type="button" id="btnLuuCho" value="Lưu" /> <span id="diemChoKetQua"></span>
</div>
