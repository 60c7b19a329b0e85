<%@ Control Language="C#" Inherits="Module_Report_ReportLeftLayout" %>
<div class="left">
    <b>Báo cáo thống kê</b>
    <ul><asp:Literal ID="ltrMenuLeft" runat="server"></asp:Literal></ul>
    <b>Truy vấn dữ liệu</b>
    <ul><asp:Literal ID="ltrRequestData" runat="server"></asp:Literal></ul>
</div>
