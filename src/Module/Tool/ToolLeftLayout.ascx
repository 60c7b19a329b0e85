<%@ Control Language="C#" Inherits="Module_Tool_ToolLeftLayout" %>
<div class="left">
    <b>Danh mục</b>
    <ul><asp:Literal ID="ltrMenuLeft" runat="server"></asp:Literal></ul>
    <b>Nhập dữ liệu</b>
    <ul><asp:Literal ID="ltrInportData" runat="server"></asp:Literal></ul>
</div>
