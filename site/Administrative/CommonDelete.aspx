<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="CommonDelete.aspx.cs" Inherits="Administrative_CommonDelete" %>
