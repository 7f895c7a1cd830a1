 <%@ Page Language="C#" AutoEventWireup="true" CodeBehind="ResourceEdit.aspx.cs" Inherits="DepartmentAffair_ResourceEdit" EnableViewState="true" %>


<!DOCTYPE html PUBLIC "-//W3C//DTD XHTML 1.0 Transitional//EN" "http://www.w3.org/TR/xhtml1/DTD/xhtml1-transitional.dtd">

<html xmlns="http://www.w3.org/1999/xhtml">
<head runat="server">
    <title></title>  
    <link type="text/css" rel="Stylesheet" href="../CSS/jquery.confirm.css" />
    <link type="text/css" rel="Stylesheet" href="../CSS/common.css" />
    <link href="../CSS/gridview.css" type="text/css" rel="stylesheet" />

    <script type="text/javascript" src="../Scripts/departmentaffair.js"></script>
</head>
<body>
    <form id="form1" runat="server">
        <div>
            <br />
            <h2>
                <asp:Label ID="lblResourceEditTitle" runat="server"></asp:Label>
                <asp:HiddenField ID="hidResourceID" runat="server" />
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
                    <td><asp:Label ID="lblResourceCode" runat="server" /></td>
                    <td><asp:TextBox ID="txtResourceCode" runat="server" MaxLength="50" /><span class="redtext">*</span></td>
                    <td>&nbsp;&nbsp;</td>
                    <td><asp:Label ID="lblResourceName" runat="server" /></td>
                    <td><asp:TextBox ID="txtResourceName"  runat="server" MaxLength="250" /><span class="redtext">*</span></td>
                </tr>
                <tr>
                    <td />
                    <td><asp:RequiredFieldValidator ID="valrResourceCode" runat="server" ControlToValidate="txtResourceCode"
                            CssClass="redtext" Display="Dynamic" /></td>
                    <td />
                    <td />
                    <td><asp:RequiredFieldValidator ID="valrResourceName" runat="server" ControlToValidate="txtResourceName"
                            CssClass="redtext" Display="Dynamic" /></td>
                </tr>
                <tr>
                    <td><asp:Label ID="lblDepartment" runat="server" /></td>
                    <td><asp:DropDownList ID="dropDepartment" runat="server" 
                            CssClass="dropdownstyle">
                            </asp:DropDownList></td>
                    <td>&nbsp;&nbsp;</td>
                    <td><asp:Label ID="lblResourceCategory" runat="server" /></td>
                    <td>
                        <asp:DropDownList ID="dropResourceCategory" runat="server" 
                            CssClass="dropdownstyle">
                            </asp:DropDownList>
                        <asp:CustomValidator ID="valxResourceCategory" runat="server" CssClass="redtext"
                            Display="Dynamic" OnServerValidate="checkCategory" />
                    </td>
                </tr>
                <tr>
                    <td><asp:Label ID="lblUseSituation" runat="server" /></td>
                    <td><asp:DropDownList ID="dropUseSituation" runat="server" 
                            CssClass="dropdownstyle">
                        </asp:DropDownList></td>
                    <td>&nbsp;&nbsp;</td>
                    <td><asp:Label ID="lblBeLent" runat="server" /></td>
                    <td><asp:Label ID="lblBeLentValue" runat="server" /></td>
                </tr>
                <tr>
                    <td valign="top"><asp:Label ID="lblRemark" runat="server" /></td>
                    <td colspan="4">
                        <asp:TextBox ID="txtRemark" runat="server" MaxLength="250" 
                            Rows="4" Columns="45"
                                TextMode="MultiLine" 
                            ></asp:TextBox>
                        <asp:RegularExpressionValidator ID="valeRemark" runat="server" ControlToValidate="txtRemark"
                            CssClass="redtext" 
                            ValidationExpression="^[\s\S]{0,250}$" />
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
                <asp:Button ID="btnSave" runat="server" CssClass="regular" 
                    OnClick="btnSave_Click" />
                <input type="button" id="btnDelete" value="" class="delete regular" onclick="DeleteConfirm()" 
                    runat="server" />
                <asp:Button ID="btnDeleteTrue" runat="server" CausesValidation="false" 
                    OnClick="btnDelete_Click" />
                <asp:Button ID="btnBorrow" runat="server" CssClass="regular" 
                    OnClick="btnBorrow_Click" />
            </div>   
            <br />
            <h2><asp:Label ID="lblRegistrationRecords" runat="server" /></h2>
            <br />
            <div class="gridview3">
                <asp:GridView ID="gridviewResourceRegistration" runat="server" 
                    AutoGenerateColumns="False" BorderWidth="0px" AllowSorting="True" 
                    OnRowDataBound="gridviewResourceRegistration_RowDataBound" PageSize="1">
                </asp:GridView>
            </div>
            <div class="gridview0" id="divNodata" runat="server" >
                <asp:Label ID="lblDataNotFound" runat="server" Text=""></asp:Label>
            </div> 
        </div>
    </form>
</body>
</html>
