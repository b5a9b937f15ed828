<%@ Application Language="C#" Inherits="Evolution.Web.Global" %>
