<%@ Page Language="C#" MasterPageFile="~/MasterPage.master" Inherits="Index" %>
<%@ Register Src="~/Module/Map/DiemChoDialog.ascx" TagPrefix="uc" TagName="DiemChoDialog" %>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder" runat="server">
    <div class="left">
        <h3>Tìm kiếm điểm chợ</h3>
        <table>
            <tr><td>Tỉnh/thành</td><td><asp:DropDownList ID="cboCho_TimKiem_Tinh" runat="server"></asp:DropDownList></td></tr>
            <tr><td>Quận/huyện</td><td><select id="cboCho_TimKiem_Huyen"><option value="">Lựa chọn</option></select></td></tr>
            <tr><td>Phường/xã</td><td><select id="cboCho_TimKiem_Xa"><option value="">Lựa chọn</option></select></td></tr>
            <tr><td>Hạng chợ</td><td><asp:DropDownList ID="cboCho_TimKiem_Hang" runat="server"></asp:DropDownList></td></tr>
            <tr><td>Loại hình</td><td><asp:DropDownList ID="cboCho_TimKiem_LoaiHinh" runat="server"></asp:DropDownList></td></tr>
            <tr><td>Thời gian hoạt động</td><td><asp:DropDownList ID="cboCho_TimKiem_ThoiGianHd" runat="server"></asp:DropDownList></td></tr>
            <tr><td>Phạm vi hoạt động</td><td><asp:DropDownList ID="cboCho_TimKiem_PhamViHd" runat="server"></asp:DropDownList></td></tr>
            <tr><td>Đơn vị quản lý</td><td><asp:DropDownList ID="cboCho_TimKiem_DonViQl" runat="server"></asp:DropDownList></td></tr>
            <tr>
                <td>Quy định VSATTP</td>
                <td>
                    <asp:DropDownList ID="cboCho_TimKiem_QuyDinhVSATTP" runat="server">
                        <asp:ListItem Value="">Lựa chọn</asp:ListItem>
                        <asp:ListItem Value="True">Có</asp:ListItem>
                        <asp:ListItem Value="False">Không</asp:ListItem>
                    </asp:DropDownList>
                </td>
            </tr>
        </table>
        <input type="button" id="btnTimKiem" value="Tìm kiếm" />
        <div id="ketQuaTimKiem"></div>
    </div>
    <div class="main">
        <div id="chiTietCho"></div>
        <uc:DiemChoDialog ID="DiemChoDialog" runat="server" />
    </div>
    <script type="text/javascript">
        // Calls a method of a web service under WebService/ with JSON; done gets the method's result
        // ("d"), fail the service's error message.
        function goiDichVu(method, data, done, fail) {
            var xhr = new XMLHttpRequest();
            xhr.open("POST", "WebService/" + method);
            xhr.setRequestHeader("Content-Type", "application/json; charset=utf-8");
            xhr.onload = function () {
                var kq = JSON.parse(xhr.responseText);
                if (xhr.status == 200) done(kq.d); else if (fail) fail(kq.Message);
            };
            xhr.send(JSON.stringify(data));
        }
        function $(id) { return document.getElementById(id); }

        // Fills list with the districts (index "1") of a province or the communes (index "2") of a
        // district, then selects value.
        function napDiaBan(code, index, list, value, done) {
            list.options.length = 1;
            if (!code) { if (done) done(); return; }
            goiDichVu("Location.asmx/LocationChanged", { code2004: code, index: index }, function (d) {
                JSON.parse(d).forEach(function (v) { list.add(new Option(v.Name, v.Code2004)); });
                list.value = value || "";
                if (done) done();
            });
        }
        function noiDiaBan(tinh, huyen, xa) {
            $(tinh).onchange = function () { napDiaBan($(tinh).value, "1", $(huyen)); $(xa).options.length = 1; };
            $(huyen).onchange = function () { napDiaBan($(huyen).value, "2", $(xa)); };
        }
        noiDiaBan("cboCho_TimKiem_Tinh", "cboCho_TimKiem_Huyen", "cboCho_TimKiem_Xa");
        noiDiaBan("cboCho_Tinh", "cboCho_Huyen", "cboCho_Xa");

        ["cboCho_NamHoatDong", "cboCho_NamCaiTao"].forEach(function (id) {
            for (var y = new Date().getFullYear(); y >= 1900; y--) $(id).add(new Option(y, y));
        });

        $("btnTimKiem").onclick = function () {
            goiDichVu("CapNhatDiem.asmx/GetByReport", {
                maTinh: $("cboCho_TimKiem_Tinh").value, maHuyen: $("cboCho_TimKiem_Huyen").value, maXa: $("cboCho_TimKiem_Xa").value,
                hang: $("cboCho_TimKiem_Hang").value, loaiHinh: $("cboCho_TimKiem_LoaiHinh").value, thoiGianHd: $("cboCho_TimKiem_ThoiGianHd").value,
                phamVi: $("cboCho_TimKiem_PhamViHd").value, donViQl: $("cboCho_TimKiem_DonViQl").value, quyDinhVsattp: $("cboCho_TimKiem_QuyDinhVSATTP").value
            }, function (d) {
                var ketQua = $("ketQuaTimKiem");
                ketQua.innerHTML = "";
                if (!d) { ketQua.textContent = "Không tìm thấy điểm chợ nào."; return; }
                var ds = document.createElement("ul");
                JSON.parse(d).forEach(function (cho) {
                    var li = document.createElement("li"), a = document.createElement("a");
                    a.href = "#";
                    a.textContent = cho.Cho_Ten;
                    a.onclick = function () { chonCho(cho.ogr_fid); return false; };
                    li.appendChild(a);
                    li.appendChild(document.createTextNode(" - " + [cho.Cho_Duong, cho.Cho_Xa_Ten, cho.Cho_Huyen_Ten, cho.Cho_Tinh_Ten].filter(Boolean).join(", ")));
                    ds.appendChild(li);
                });
                ketQua.appendChild(ds);
            });
        };

        // The dialog's ids are the service's parameter names: Cho_X of the market is txtCho_X,
        // cboCho_X or ckCho_X, but for the names that the service spells differently.
        var tenKhac = { Cho_DonViQuanLy: "Cho_DonViQl", Cho_MatHangChuYeu_NongSanTp: "Cho_MatHang_NongSan" };
        var fid = null;
        function chonCho(ogr_fid) {
            fid = ogr_fid;
            goiDichVu("CapNhatDiem.asmx/ThongTinChoChiTietByFid", { ogr_fid: String(ogr_fid) }, function (d) { $("chiTietCho").innerHTML = d; });
            goiDichVu("CapNhatDiem.asmx/ThongTinChoByFid", { ogr_fid: String(ogr_fid) }, function (d) {
                var cho = JSON.parse(d);
                for (var ten in cho) {
                    var ma = (tenKhac[ten] || ten).replace("Cho_MatHangChuYeu_", "Cho_MatHang_");
                    var o = $("txt" + ma) || $("cbo" + ma) || $("ck" + ma);
                    if (!o) continue;
                    if (o.type == "checkbox") o.checked = cho[ten]; else o.value = cho[ten] == null ? "" : String(cho[ten]).replace(/^true$/, "True").replace(/^false$/, "False");
                }
                napDiaBan(cho.Cho_Tinh, "1", $("cboCho_Huyen"), cho.Cho_Huyen, function () { napDiaBan(cho.Cho_Huyen, "2", $("cboCho_Xa"), cho.Cho_Xa); });
                $("diemChoFid").textContent = "(ogr_fid " + ogr_fid + ")";
                $("diemChoKetQua").textContent = "";
                $("diemChoDialog").style.display = "block";
            });
        }

        $("btnLuuCho").onclick = function () {
            var data = { ogr_fid: String(fid) };
            $("diemChoDialog").querySelectorAll("input[id], select[id]").forEach(function (o) {
                if (/^(txt|cbo|ck)Cho_/.test(o.id)) data[o.id] = o.type == "checkbox" ? o.checked : o.value;
            });
            goiDichVu("CapNhatDiem.asmx/CapNhatThongTinCho", data,
                function () { $("diemChoKetQua").textContent = "Đã lưu thông tin chợ."; },
                function (loi) { $("diemChoKetQua").textContent = "Lỗi: " + loi; });
        };
    </script>
</asp:Content>
