<%@ Page Language="C#" MasterPageFile="~/MasterPage.master" Inherits="Tool_User" %>
<%@ Register Src="~/Module/Tool/ToolLeftLayout.ascx" TagPrefix="uc" TagName="ToolLeftLayout" %>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder" runat="server">
    <uc:ToolLeftLayout ID="ToolLeftLayout" runat="server" />
    <div class="main">
        <h2>Danh mục người dùng</h2>
        <p>Danh mục người dùng của hệ thống.</p>
    </div>
</asp:Content>
