<%@ Application Codebehind="Global.asax.cs" Inherits="WSPaludismo.WebApiApplication" Language="C#" %>
