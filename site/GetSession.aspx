<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="GetSession.aspx.cs" Inherits="GetSession" %>
<form id="form1" runat="server"></form>
