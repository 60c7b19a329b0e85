<%@ Page Language="C#" Inherits="Tool_InportExecl" %>
<%@ Register Src="~/Module/Tool/ToolLeftLayout.ascx" TagPrefix="uc" TagName="ToolLeftLayout" %>
<!DOCTYPE html>
<html>
<head id="Head1" runat="server">
    <meta charset="utf-8" />
    <title>Cập nhập dữ liệu bằng excel</title>
    <style type="text/css">
        body { font-family: Arial, sans-serif; font-size: 13px; margin: 0; }
        #menu { list-style: none; margin: 0; padding: 0 10px; background: #2b5797; }
        #menu li { display: inline-block; }
        #menu a { display: block; padding: 10px 14px; color: #fff; text-decoration: none; }
        #menu a.current { background: #1d3c6a; font-weight: bold; }
        .left { float: left; width: 220px; padding: 10px; }
        .main { margin-left: 250px; padding: 10px; }
        .left ul { list-style: none; padding: 0; }
        .left li { padding: 4px 0; }
    </style>
</head>
<body>
    <form id="form1" runat="server" enctype="multipart/form-data">
        <ul id="menu"><asp:Literal ID="ltrMenu" runat="server"></asp:Literal></ul>
        <uc:ToolLeftLayout ID="ToolLeftLayout" runat="server" />
        <div class="main">
            <h2>Cập nhập dữ liệu bằng excel</h2>
            <asp:Literal ID="ltrMessage" runat="server"></asp:Literal>
            <p>Tệp .xls hoặc .xlsx theo mẫu nhập liệu, dữ liệu ở trang "Sheet1".</p>
            <asp:FileUpload ID="FileUpload1" runat="server" />
            <asp:Button ID="bt_submit" runat="server" Text="Cập nhật" OnClick="bt_submit_Click" />
            <p><asp:Label ID="messager_input_sus" runat="server" ForeColor="Green" Visible="false"></asp:Label></p>
            <asp:BulletedList ID="errorList" runat="server" ForeColor="Red"></asp:BulletedList>
        </div>
    </form>
</body>
</html>
