<%@ Page Language="C#" MasterPageFile="~/MasterPage.master" Inherits="Tool" %>
<%@ Register Src="~/Module/Tool/ToolLeftLayout.ascx" TagPrefix="uc" TagName="ToolLeftLayout" %>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder" runat="server">
    <uc:ToolLeftLayout ID="ToolLeftLayout" runat="server" />
    <div class="main">
        <h2>Quản trị hệ thống</h2>
        <p>Chọn một chức năng ở danh sách bên trái.</p>
    </div>
</asp:Content>
