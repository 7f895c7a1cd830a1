<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="CRMDelete.aspx.cs" Inherits="HR_CRMDelete" %>
