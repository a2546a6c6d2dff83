<%@ Application Codebehind="Global.asax.cs" Inherits="SelveTo.Global_asax" Language="C#" %>
