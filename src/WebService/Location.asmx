<%@ WebService Language="C#" Class="TramBTS.WebService.Location" %>
