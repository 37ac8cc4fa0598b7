<%@ Application Codebehind="Global.asax.cs" Inherits="MitaRen.WebApiApplication" Language="C#" %>
