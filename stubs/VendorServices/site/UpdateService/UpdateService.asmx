<%@ WebService Language="C#" Class="VendorServices.UpdateService, VendorServices" %>
