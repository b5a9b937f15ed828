<%@ WebService Language="C#" Class="VendorServices.Registration, VendorServices" %>
