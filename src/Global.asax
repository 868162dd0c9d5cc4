<%@ Application Codebehind="Global.asax.cs" Inherits="LIBRARYMVC.MvcApplication" Language="C#" %>
