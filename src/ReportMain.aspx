<%@ Page Language="C#" MasterPageFile="~/MasterPage.master" Inherits="ReportMain" %>
<%@ Register Src="~/Module/Report/ReportLeftLayout.ascx" TagPrefix="uc" TagName="ReportLeftLayout" %>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder" runat="server">
    <uc:ReportLeftLayout ID="ReportLeftLayout" runat="server" />
    <div class="main">
        <h2>Thống kê số lượng điểm chợ</h2>
        <asp:Literal ID="ltrMessage" runat="server"></asp:Literal>
        <table>
            <tr>
                <td>Tỉnh/Thành</td>
                <td><asp:DropDownList ID="cboCho_Tinh" runat="server" AutoPostBack="true" OnSelectedIndexChanged="cboCho_Tinh_SelectedIndexChanged"></asp:DropDownList></td>
                <td>Quận/Huyện</td>
                <td><asp:DropDownList ID="cboCho_Huyen" runat="server" AutoPostBack="true" OnSelectedIndexChanged="cboCho_Huyen_SelectedIndexChanged"></asp:DropDownList></td>
                <td>Phường/Xã</td>
                <td><asp:DropDownList ID="cboCho_Xa" runat="server" AutoPostBack="true" OnSelectedIndexChanged="cboCho_Xa_SelectedIndexChanged"></asp:DropDownList></td>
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
        <asp:HiddenField ID="hfCho_Huyen" runat="server" />
        <asp:HiddenField ID="hfCho_Xa" runat="server" />
        <p>
            <asp:Button ID="Button1" runat="server" Text="Tìm kiếm" OnClick="Button1_Click" />
            <asp:Button ID="Button4" runat="server" Text="Xuất Excel" OnClick="Button4_Click" />
            <asp:Button ID="Button2" runat="server" Text="Xuất Word" OnClick="Button2_Click" />
        </p>
        <asp:Label ID="Error" runat="server" ForeColor="Red" Text="Có lỗi xảy ra khi xuất dữ liệu"></asp:Label>
        <asp:Label ID="Sussec" runat="server" ForeColor="Green" Text="Xuất dữ liệu thành công"></asp:Label>
        <div id="result"><%= html %></div>
    </div>
</asp:Content>
