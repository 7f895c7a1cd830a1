<%@ Page Language="C#" AutoEventWireup="true"  CodeBehind="OfficeSuppliesStorageEdit.aspx.cs" Inherits="Administrative_OfficeSuppliesStorageEdit" %>

<!DOCTYPE html PUBLIC "-//W3C//DTD XHTML 1.0 Transitional//EN" "http://www.w3.org/TR/xhtml1/DTD/xhtml1-transitional.dtd">

<html xmlns="http://www.w3.org/1999/xhtml">
<head runat="server">
    <title></title>
    <script type="text/javascript" src="../Scripts/administrative.js"></script>
    <link href="../CSS/common.css" type="text/css" rel="Stylesheet" />
    <link href="../CSS/h2.css" type="text/css" rel="Stylesheet" />
    <script src="../Scripts/jquery-1.4.2.min.js" type="text/javascript"></script>
</head>
<body>
    <form id="form1" runat="server">
        <div>
            <br />
            <h2>
                <asp:Label ID="lblStorageEditTitle" runat="server" />
                <asp:HiddenField ID="hidOfficeSuppliesStorageID" runat="server" />
                <asp:HiddenField ID="hidTitle" runat="server" />
                <asp:HiddenField ID="hidMessage" runat="server" />
                <asp:HiddenField ID="hidYes" runat="server" />
                <asp:HiddenField ID="hidNo" runat="server" />
            </h2>
            <br />
            <hr />
            <br />
            <table>
                <tr>
                    <td><asp:Label ID="lblOfficeSupplies" 
                            runat="server" /></td>
                    <td><asp:DropDownList ID="dropOfficeSupplies" runat="server" 
                            CssClass="dropdownstyle" /><span class="redtext">*</span></td>
                    <td>&nbsp;&nbsp;</td>
                    <td><asp:Label ID="lblVendor" runat="server" /></td>
                    <td><asp:DropDownList ID="dropVendor" runat="server" 
                            CssClass="dropdownstyle" /><span class="redtext">*</span></td>
                </tr>
                <tr>
                    <td />
                    <td><asp:CustomValidator ID="valxOfficeSupplies" runat="server" 
                            Display="Dynamic" CssClass="redtext" 
                            onservervalidate="checkOfficeSupplies" /></td>
                    <td /><td />
                    <td><asp:CustomValidator ID="valxVendor" runat="server" 
                            Display="Dynamic" CssClass="redtext" 
                            onservervalidate="checkVendor" /></td>
                </tr>
                <tr>
                    <td><asp:Label ID="lblPrice" runat="server" /></td>
                    <td><asp:TextBox ID="txtPrice" runat="server" 
                            MaxLength="20" /></td>
                    <td>&nbsp;&nbsp;</td>
                    <td><asp:Label ID="lblQuantity" runat="server" /></td>
                    <td><asp:TextBox ID="txtQuantity" runat="server" 
                            MaxLength="20" /><span class="redtext">*</span></td>
                </tr>
                <tr>
                    <td />
                    <td><asp:CustomValidator ID="valxPrice" runat="server" 
                            Display="Dynamic" CssClass="redtext" onservervalidate="checkPrice" /></td>
                    <td /><td />
                    <td>
                        <asp:RequiredFieldValidator ID="valrQuantity" 
                            runat="server" Display="Dynamic" CssClass="redtext" 
                            ControlToValidate="txtQuantity" />
                        <asp:CustomValidator ID="valxQuantity" runat="server" 
                            Display="Dynamic" CssClass="redtext" onservervalidate="checkQuantity" />
                        <asp:CustomValidator ID="valxQuantityRange" 
                            runat="server" Display="Dynamic" CssClass="redtext" 
                            onservervalidate="checkQuantityRange" />
                    </td>
                </tr>
                <tr>
                    <td valign="top"><asp:Label ID="lblRemark" runat="server" /></td>
                    <td colspan="4">
                        <asp:TextBox ID="txtRemark" runat="server" 
                            MaxLength="500" TextMode="MultiLine" Rows="3" Columns="45"/>
                        <asp:RegularExpressionValidator ID="valeRemark" 
                            runat="server" ControlToValidate = "txtRemark" CssClass="redtext" 
                            ValidationExpression="^[\s\S]{0,500}$"/>
                    </td>
                </tr>
                <tr>
                    <td><asp:Label ID="lblCreator" runat="server" /></td>
                    <td><asp:Label ID="lblCreatorValue" runat="server" /></td>
                    <td />
                    <td><asp:Label ID="lblModifier" runat="server" /></td>
                    <td><asp:Label ID="lblModifierValue" runat="server" /></td>
                </tr>
            </table>
            <br />
            <div class="buttons">
                <asp:Button ID="btnSave" runat="server" 
                    CssClass="regular" onclick="btnSave_Click" />
            </div>
        </div>
    </form>
</body>
</html>
