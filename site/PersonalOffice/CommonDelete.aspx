<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="CommonDelete.aspx.cs" Inherits="PersonalOffice_CommonDelete" %>
