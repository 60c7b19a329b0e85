<%@ WebService Language="C#" Class="TramBTS.WebService.CapNhatDiem" %>
