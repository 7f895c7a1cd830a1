<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="OfficeSuppliesEdit.aspx.cs" Inherits="Administrative_OfficeSuppliesEdit" %>

<!DOCTYPE html PUBLIC "-//W3C//DTD XHTML 1.0 Transitional//EN" "http://www.w3.org/TR/xhtml1/DTD/xhtml1-transitional.dtd">

<html xmlns="http://www.w3.org/1999/xhtml">
<head runat="server">
    <title></title>
    <script type="text/javascript" src="../Scripts/administrative.js"></script>
    <link href="../CSS/jquery.confirm.css" type="text/css" rel="Stylesheet" />
    <link href="../CSS/gridview.css" type="text/css" rel="Stylesheet" />
    <link href="../CSS/common.css" type="text/css" rel="Stylesheet" />
    <link href="../CSS/h2.css" type="text/css" rel="Stylesheet" />
</head>
<body>
    <form id="form1" runat="server">
        <div>
            <br />
            <h2>
                <asp:Label ID="lblOfficeSuppliesEditTitle" runat="server"></asp:Label>
                <asp:HiddenField ID="hidOfficeSuppliesID" runat="server" />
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
                    <td><asp:Label ID="lblOfficeSuppliesCode" runat="server"></asp:Label></td>
                    <td><asp:TextBox ID="txtOfficeSuppliesCode" runat="server" MaxLength="50"></asp:TextBox></td>
                    <td>&nbsp;&nbsp;</td>
                    <td><asp:Label ID="lblOfficeSuppliesName" runat="server"></asp:Label></td>
                    <td>
                        <asp:TextBox ID="txtOfficeSuppliesName" runat="server" MaxLength="100"></asp:TextBox><span class="redtext">*</span>
                        <asp:RequiredFieldValidator ID="valrOfficeSuppliesName" runat="server" CssClass="redtext" Display="Dynamic" ControlToValidate="txtOfficeSuppliesName"></asp:RequiredFieldValidator>
                    </td>                    
                </tr>
                <tr>
                    <td><asp:Label ID="lblOfficeSuppliesCategory" runat="server"></asp:Label></td>
                    <td><asp:DropDownList ID="dropOfficeSuppliesCategory" runat="server" CssClass="dropdownstyle" AutoPostBack="True" OnSelectedIndexChanged="dropOfficeSuppliesCategory_SelectedIndexChanged"></asp:DropDownList><span class="redtext">*</span></td>
                    <td>&nbsp;&nbsp;</td>
                    <td><asp:Label ID="lblSubclass" runat="server"></asp:Label></td>
                    <td><asp:DropDownList ID="dropSubclass" runat="server" CssClass="dropdownstyle"></asp:DropDownList><span class="redtext">*</span></td>
                </tr>
                <tr>
                    <td />
                    <td><asp:CustomValidator ID="valxOfficeSuppliesCategory" runat="server" CssClass="redtext" Display="Dynamic" OnServerValidate="checkCategory"></asp:CustomValidator></td>
                    <td /><td />
                    <td><asp:CustomValidator ID="valxSubclass" runat="server" CssClass="redtext" Display="Dynamic" OnServerValidate="checkSubclass"></asp:CustomValidator></td>
                </tr>
                <tr>
                    <td><asp:Label ID="lblSpecificationModel" runat="server"></asp:Label></td>
                    <td><asp:TextBox ID="txtSpecificationModel" runat="server" MaxLength="100"></asp:TextBox></td>
                    <td />
                    <td><asp:Label ID="lblUnit" runat="server"></asp:Label></td>
                    <td><asp:DropDownList ID="dropUnit" runat="server" CssClass="dropdownstyle"></asp:DropDownList></td>
                </tr>
                <tr>
                    <td><asp:Label ID="lblUseSituation" runat="server"></asp:Label></td>
                    <td><asp:DropDownList ID="dropUseSituation" runat="server" CssClass="dropdownstyle"></asp:DropDownList></td>
                    <td />
                    <td><asp:Label ID="lblInventory" runat="server"></asp:Label></td>
                    <td><asp:Label ID="lblInventoryValue" runat="server"></asp:Label></td>
                </tr>
                <tr>
                    <td><asp:Label ID="lblCreator" runat="server"></asp:Label></td>
                    <td><asp:Label ID="lblCreatorValue" runat="server"></asp:Label></td>
                    <td />
                    <td><asp:Label ID="lblModifier" runat="server"></asp:Label></td>
                    <td><asp:Label ID="lblModifierValue" runat="server"></asp:Label></td>
                </tr>
            </table>
            <br />
            <div class="buttons">
                <asp:Button ID="btnSave" runat="server" CssClass="regular" OnClick="btnSave_Click" />
                <input type="button" value="" id="btnDelete" runat="server" class="delete regular" />
                <asp:Button ID="btnDeleteTrue" runat="server" CausesValidation="False" OnClick="btnDeleteTrue_Click" />
            </div>
            <br />
            <h2><asp:Label ID="lblStorageRecords" runat="server"></asp:Label></h2>
            <br />
            <div class="gridview3">
                <asp:GridView ID="gridviewOfficeSuppliesStorage" runat="server" AutoGenerateColumns="False" BorderWidth="0px" AllowSorting="True" PageSize="1" OnRowDataBound="gridviewOfficeSuppliesStorage_RowDataBound">
                </asp:GridView>
            </div>
            <br />
            <h2><asp:Label ID="lblRegistrationRecords" runat="server"></asp:Label></h2>
            <br />
            <div class="gridview3">
                <asp:GridView ID="gridviewOfficeSuppliesRegistration" runat="server" AutoGenerateColumns="False" BorderWidth="0px" AllowSorting="True" PageSize="1" OnRowDataBound="gridviewOfficeSuppliesRegistration_RowDataBound">
                </asp:GridView>
            </div>
        </div>
    </form>
</body>
</html>
