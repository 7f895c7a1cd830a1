<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="VehicleEdit.aspx.cs" Inherits="VehicleEdit" %>
<script type="text/javascript" src="../Scripts/administrative.js"></script>
