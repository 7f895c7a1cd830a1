<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="SalesOrderContentEdit.aspx.cs" Inherits="CRM_SalesOrderContentEdit" %>
<%@ Register Assembly="AjaxControlToolkit" Namespace="AjaxControlToolkit" TagPrefix="cc1" %>

<!DOCTYPE html PUBLIC "-//W3C//DTD XHTML 1.0 Transitional//EN" "http://www.w3.org/TR/xhtml1/DTD/xhtml1-transitional.dtd">

<html xmlns="http://www.w3.org/1999/xhtml">
<head runat="server">
    <title></title>
    <link href="../CSS/desktop.css" type="text/css" rel="Stylesheet" />
    <link href="../CSS/jquery.confirm.css" type="text/css" rel="Stylesheet" />
    <link href="../CSS/common.css" type="text/css" rel="Stylesheet" />
    <link href="../CSS/gridview.css" type="text/css" rel="Stylesheet" />
    <link href="../CSS/control.css" type="text/css" rel="Stylesheet" />
    <script type="text/javascript" src="../Scripts/crm.js"></script>
</head>
<body>
    <form id="form1" runat="server">
        <div class="p10">
            <h2>
                <asp:Label ID="lblSaleItemTitle" runat="server"></asp:Label>
                <asp:Label ID="lblOrderStatus" runat="server"></asp:Label>
                <asp:HiddenField ID="hidSalesOrderID" runat="server" />
                <asp:HiddenField ID="hidSalesOrderContentID" runat="server" />
                <asp:HiddenField ID="hidOrderStatus" runat="server" />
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
                    <td><asp:Label ID="lblSalesOrderNo" runat="server"></asp:Label></td>
                    <td><asp:Label ID="lblSalesOrderNoValue" runat="server" CssClass="typecolor1"></asp:Label></td>
                    <td>&nbsp;&nbsp;</td>
                    <td><asp:Label ID="lblClientCompany" runat="server"></asp:Label></td>
                    <td><asp:Label ID="lblClientCompanyValue" runat="server" CssClass="typecolor1"></asp:Label></td>
                </tr>
                <tr>
                    <td><asp:Label ID="lblPreparedBy" runat="server"></asp:Label></td>
                    <td><asp:Label ID="lblPreparedByValue" runat="server" CssClass="typecolor1"></asp:Label></td>
                    <td />
                    <td><asp:Label ID="lblSaleDate" runat="server"></asp:Label></td>
                    <td><asp:Label ID="lblSaleDateValue" runat="server" CssClass="typecolor1"></asp:Label></td>
                </tr>
                <tr>
                    <td colspan="5">
                        <div class="gridview">                                
                            <asp:GridView ID="gridviewContent" runat="server" AutoGenerateColumns="False" BorderWidth="0px" OnRowDataBound="gridviewContent_RowDataBound">
                            </asp:GridView>
                        </div>
                    </td>
                </tr>
                <tr>
                    <td></td>
                    <td colspan="4">
                        <div id="divTotal" runat="server">
                            <asp:Label ID="lblTotalQuantity" runat="server"></asp:Label>
                            <asp:Label ID="lblTotalQuantityValue" runat="server"></asp:Label>&nbsp;&nbsp;&nbsp;
                            <asp:Label ID="lblTotalAmount" runat="server"></asp:Label>
                            <asp:Label ID="lblTotalAmountValue" runat="server"></asp:Label>&nbsp;&nbsp;&nbsp;
                            <asp:Label ID="lblPaidAmount" runat="server"></asp:Label>
                            <asp:Label ID="lblPaidAmountValue" runat="server"></asp:Label>
                        </div>
                    </td>
                </tr>
                <tr>
                    <td><asp:Label ID="lblProductName" runat="server"></asp:Label></td>
                    <td>
                        <asp:TextBox ID="txtProductName" runat="server" CssClass="txtreadonly txtwm" MaxLength="250"></asp:TextBox><span class="redtext">*</span>
                        <asp:HiddenField ID="hidProductID" runat="server" />
                        <a href="#" id="lnkSelect" runat="server"><asp:Label ID="lblSelect" runat="server"></asp:Label></a>
                        <cc1:ModalPopupExtender ID="ModalPopupExtender1" runat="server" TargetControlID="lnkSelect" PopupControlID="pnlProductList" OkControlID="btnOK" OnOkScript="onOK()" DropShadow="true" PopupDragHandleControlID="pnlProductList" Enabled="True" BackgroundCssClass="popbg" DynamicServicePath="">
                        </cc1:ModalPopupExtender>
                    </td>
                    <td />
                    <td><asp:Label ID="lblQuantity" runat="server"></asp:Label></td>
                    <td><asp:TextBox ID="txtQuantity" runat="server" CssClass="txtws" MaxLength="20"></asp:TextBox><span class="redtext">*</span></td>
                </tr>
                <tr>
                    <td></td>
                    <td>
                        <asp:CustomValidator ID="valxProduct" runat="server" Display="Dynamic" ValidationGroup="v1" CssClass="redtext" OnServerValidate="isProductEnter"></asp:CustomValidator>
                    </td>
                    <td /><td />
                    <td>
                        <asp:RequiredFieldValidator ID="valrQuantity" runat="server" ControlToValidate="txtQuantity" Display="Dynamic" ValidationGroup="v1" CssClass="redtext"></asp:RequiredFieldValidator>
                        <asp:CustomValidator ID="valxQuantity" runat="server" Display="Dynamic" ValidationGroup="v1" CssClass="redtext" OnServerValidate="isNumber"></asp:CustomValidator>
                    </td>
                </tr>
                <tr>
                    <td><asp:Label ID="lblSystemPricing" runat="server"></asp:Label></td>
                    <td><asp:TextBox ID="txtSystemPricing" runat="server" CssClass="txtreadonly txtws"></asp:TextBox></td>
                    <td />
                    <td><asp:Label ID="lblSalesPrice" runat="server"></asp:Label></td>
                    <td><asp:TextBox ID="txtSalesPrice" runat="server" MaxLength="20" CssClass="txtws"></asp:TextBox><span class="redtext">*</span></td>
                </tr>
                <tr>
                    <td colspan="4"></td>
                    <td>
                        <asp:RequiredFieldValidator ID="valrSalesPrice" runat="server" ControlToValidate="txtSalesPrice" Display="Dynamic" ValidationGroup="v1" CssClass="redtext"></asp:RequiredFieldValidator>
                        <asp:CustomValidator ID="valxSalesPrice" runat="server" Display="Dynamic" ValidationGroup="v1" CssClass="redtext" OnServerValidate="isNumber"></asp:CustomValidator>
                    </td>
                </tr>
                <tr>
                    <td><asp:Label ID="lblRemark" runat="server"></asp:Label></td>
                    <td><asp:TextBox ID="txtRemak" runat="server" MaxLength="50" CssClass="txtwm"></asp:TextBox></td>
                    <td />
                    <td><asp:Label ID="lblAmount" runat="server"></asp:Label></td>
                    <td><asp:TextBox ID="txtAmount" runat="server" CssClass="txtreadonly txtws"></asp:TextBox></td>
                </tr>
                <tr>
                    <td colspan="4" />
                    <td>
                        <asp:RequiredFieldValidator ID="valrAmount" runat="server" ControlToValidate="txtAmount" Display="Dynamic" ValidationGroup="v1" CssClass="redtext"></asp:RequiredFieldValidator>
                        <asp:CustomValidator ID="valxOrderStatus" runat="server" Display="Dynamic" ValidationGroup="v1" CssClass="redtext" OnServerValidate="isDraft"></asp:CustomValidator>
                    </td>
                </tr>
            </table>
            <br />
            <div class="buttons">
                <asp:Button ID="btnSave" runat="server" CssClass="regular" ValidationGroup="v1" OnClick="btnSave_Click" />
                <input type="button" value="delete" id="btnDelete" runat="server" class="delete regular" />
                <asp:Button ID="btnDeleteTrue" runat="server" CausesValidation="false" style="display:none" OnClick="btnDeleteTrue_Click" />
                <asp:Button ID="btnReturn" runat="server" CssClass="regular" CausesValidation="false" OnClick="btnReturn_Click" />
                <asp:Button ID="btnClose" runat="server" CssClass="regular" CausesValidation="false" OnClick="btnClose_Click" />
            </div>
        </div>
        <asp:Panel ID="pnlProductList" runat="server" BorderColor="Black" BorderStyle="None" Height="365px" Width="400px">
            <div class="box2 fl">
                <div class="clearfix_after tabletitle ">
                    <div class="h2Left fl" style="text-align:left"><asp:Label ID="lblSearch" runat="server"></asp:Label></div>
                </div>
                <div>
                    <h2><a href="#"><asp:Label ID="lblProductList" runat="server"></asp:Label></a><img src="../Images/Main/shapeDown.gif" alt="" /></h2>
                            <asp:Label ID="lblKeywords" runat="server" CssClass="boldtext"></asp:Label>
                            <asp:TextBox ID="txtKeywords" runat="server" MaxLength="250"></asp:TextBox>
                            <asp:Button ID="btnSearch" runat="server" ValidationGroup="v2" OnClick="btnSearch_Click" />
                            <asp:RequiredFieldValidator ID="valrKeywords" runat="server" ErrorMessage="" ValidationGroup="v2" ControlToValidate="txtKeywords"></asp:RequiredFieldValidator>
                            <div class="gridview" style="height:252px;overflow:auto;">                                
                                <asp:GridView ID="gridviewProduct" runat="server" AutoGenerateColumns="False" BorderWidth="0px" OnRowDataBound="gridviewProduct_RowDataBound">
                                </asp:GridView>
                                <asp:Label ID="lblProductNotFound" runat="server" Text=""></asp:Label>
                            </div>
                        </div>
                        <div style="clear:both; padding:5px; background-color:#FFF8DC">
                            <asp:Button ID="btnOK" runat="server" Text="" />
                        </div>
            </div>
        </asp:Panel>
        <asp:ScriptManager ID="ScriptManager1" runat="server">
        </asp:ScriptManager>
    </form>
</body>
</html>
