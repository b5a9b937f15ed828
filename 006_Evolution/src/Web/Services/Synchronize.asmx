<%@ WebService Language="C#" Class="Evolution.Web.Services.Synchronize, Evolution.Web" %>
