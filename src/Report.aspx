<%@ Page Language="C#" MasterPageFile="~/MasterPage.master" Inherits="Report" %>
<%@ Register Src="~/Module/Report/ReportLeftLayout.ascx" TagPrefix="uc" TagName="ReportLeftLayout" %>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder" runat="server">
    <uc:ReportLeftLayout ID="ReportLeftLayout" runat="server" />
    <div class="main">
        <h2>Báo cáo thống kê</h2>
        <p>Chọn một báo cáo ở danh sách bên trái.</p>
        <asp:Literal ID="ltrMessage" runat="server"></asp:Literal>
    </div>
</asp:Content>
