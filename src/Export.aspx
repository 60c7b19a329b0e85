<%@ Page Language="C#" Inherits="Export" %>
<form id="form1" runat="server"></form>
