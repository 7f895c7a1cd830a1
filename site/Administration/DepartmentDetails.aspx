<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="DepartmentDetails.aspx.cs" Inherits="Administration_DepartmentDetails" %>

<!DOCTYPE html PUBLIC "-//W3C//DTD XHTML 1.0 Transitional//EN" "http://www.w3.org/TR/xhtml1/DTD/xhtml1-transitional.dtd">

<html xmlns="http://www.w3.org/1999/xhtml">
<head runat="server">
    <title></title>
    <link href="../CSS/desktop.css" type="text/css" rel="Stylesheet" />
</head>
<body>
    <form id="form1" runat="server">
        <div id="container">
            <h2><asp:Label ID="lblDepartmentInfo" runat="server"></asp:Label></h2>
            <br />
            <hr />
            <br />
            <table>
                <tr>
                    <td><asp:Label ID="lblSortNumber" runat="server" CssClass="boldtext"></asp:Label></td>
                    <td>
                        <asp:TextBox ID="txtSortNumber" runat="server" Text="1" MaxLength="3"></asp:TextBox><span class="redtext">*</span>
                        <asp:RequiredFieldValidator ID="valrSortNumber" runat="server" ControlToValidate="txtSortNumber"
                            ErrorMessage="" CssClass="redtext boldtext" Display="Dynamic"></asp:RequiredFieldValidator>
                        <asp:RegularExpressionValidator ID="valeSortNumber" runat="server" ControlToValidate="txtSortNumber"
                            ErrorMessage="" CssClass="redtext boldtext" ValidationExpression="^[1-9]\d*$" Display="Dynamic"></asp:RegularExpressionValidator>
                        <asp:RangeValidator ID="valgSortNumber" runat="server" ControlToValidate="txtSortNumber"
                            ErrorMessage="" CssClass="redtext boldtext" Display="Dynamic" MinimumValue="0" MaximumValue="100" Type="Integer"></asp:RangeValidator>
                    </td>
                </tr>
                <tr>
                    <td><asp:Label ID="lblDepartmentName" runat="server" CssClass="boldtext"></asp:Label></td>
                    <td>
                        <asp:TextBox ID="txtDepartmentName" runat="server" MaxLength="100" CssClass="txtstyle1"></asp:TextBox>
                        <span class="redtext">*</span>
                        <asp:RequiredFieldValidator ID="valrDepartmentName" runat="server" ControlToValidate="txtDepartmentName"
                            CssClass="redtext boldtext" Display="Dynamic"></asp:RequiredFieldValidator>
                        <asp:CustomValidator ID="valxDepartmentName" runat="server" CssClass="redtext boldtext"
                            Display="Dynamic" OnServerValidate="checkNameFormat"></asp:CustomValidator>
                        <asp:TextBox ID="txtDepartmentID" runat="server" Visible="false"></asp:TextBox>
                    </td>
                </tr>
                <tr>
                    <td><asp:Label ID="lblParentDepartment" runat="server" CssClass="boldtext"></asp:Label></td>
                    <td>
                        <asp:DropDownList ID="DropParentDepartment" runat="server" CssClass="dropdownstyle"></asp:DropDownList>
                        <asp:CustomValidator ID="valxParentDepartment" runat="server" ControlToValidate="DropParentDepartment"
                            CssClass="redtext boldtext" ErrorMessage="" Display="Dynamic" OnServerValidate="isParentLicit"></asp:CustomValidator>
                    </td>
                </tr>                
                <tr>
                    <td valign="top"><asp:Label ID="lblRemarks" runat="server" CssClass="boldtext"></asp:Label></td>
                    <td>
                        <asp:TextBox ID="txtRemarks" runat="server" MaxLength="250" TextMode="MultiLine"
                            CssClass="txtstyle1" Height="100px"></asp:TextBox>
                        <asp:RegularExpressionValidator ID="valeRemark" runat="server" ControlToValidate="txtRemarks"
                            CssClass="redtext" ValidationExpression="^[\s\S]{0,250}$"></asp:RegularExpressionValidator>
                    </td>
                </tr>
                <tr>
                    <td></td>
                    <td>
                        <asp:CustomValidator ID="valxChildDepartment" runat="server" CssClass="redtext boldtext"
                            ControlToValidate="txtDepartmentID" ErrorMessage="" Display="Dynamic" OnServerValidate="isChildFind"></asp:CustomValidator>
                    </td>
                </tr>
            </table>
            <br />
            <br />                    
            <div class="buttons">
                <asp:Button ID="btnSaveModify" runat="server" Text="" CssClass="regular" OnClick="btnSaveModify_Click" />
                &nbsp;
                <asp:Button ID="btnNewSubordinateDepartment" runat="server" Text="" CssClass="regular" OnClick="btnNewDepartment_Click" />
                &nbsp;
                <asp:Button ID="btnDeleteDepartment" runat="server" Text="" CssClass="regular" OnClick="btnDeleteDepartment_Click" />                
            </div>
        </div>
    </form>
</body>
</html>
