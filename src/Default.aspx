<%@ Page Language="C#" Inherits="Default" %>
<!DOCTYPE html>
<html>
<head id="Head1" runat="server"><title>Quản lý chợ</title></head>
<body>
    <form id="form1" runat="server"></form>
</body>
</html>
