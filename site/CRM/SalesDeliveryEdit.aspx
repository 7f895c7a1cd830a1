<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="SalesDeliveryEdit.aspx.cs" Inherits="CRM_SalesDeliveryEdit" %>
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
    <style type="text/css">
        .auto-style1
        {
            height: 27px;
        }
    </style>
</head>
<body>
    <form id="form1" runat="server">
        <div class="p10">
            <h2>
                <asp:Label ID="lblDeliveryTitle" runat="server"></asp:Label>
                <asp:HiddenField ID="hidSalesOrderID" runat="server" />
                <asp:HiddenField ID="hidSalesDeliveryID" runat="server" />
                <asp:HiddenField ID="hidSalesOrderContentID" runat="server" />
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
                    <td><asp:Label ID="lblSalesOrderNo" runat="server"/></td>
                    <td><asp:Label ID="lblSalesOrderNoValue" runat="server" CssClass="typecolor1"></asp:Label></td>
                    <td>&nbsp;&nbsp;</td>
                    <td><asp:Label ID="lblClientCompany" runat="server"/></td>
                    <td><asp:Label ID="lblClientCompanyValue" runat="server"  CssClass="typecolor1"/></td>
                </tr>
                <tr>
                    <td><asp:Label ID="lblSalesCompany" runat="server"/></td>
                    <td><asp:Label ID="lblSalesCompanyValue" runat="server"  CssClass="typecolor1"/></td>
                    <td />
                    <td><asp:Label ID="lblSalesman" runat="server"/></td>
                    <td><asp:Label ID="lblSalesmanValue" runat="server"  CssClass="typecolor1"/></td>
                </tr>
                <tr>
                    <td><asp:Label ID="lblSaleDate" runat="server"/></td>
                    <td><asp:Label ID="lblSaleDateValue" runat="server"  CssClass="typecolor1"/></td>
                    <td />
                    <td><asp:Label ID="lblDeliveryTime" runat="server"/></td>
                    <td><asp:Label ID="lblDeliveryTimeValue" runat="server"  CssClass="typecolor1"/></td>
                </tr>
                <tr>
                    <td><asp:Label ID="lblPayerName" runat="server"/></td>
                    <td><asp:Label ID="lblPayerNameValue" runat="server"  CssClass="typecolor1"/></td>
                    <td />
                    <td><asp:Label ID="lblInvoiceType" runat="server"/></td>
                    <td><asp:Label ID="lblInvoiceTypeValue" runat="server"  CssClass="typecolor1"/></td>
                </tr>
                <tr>
                    <td><asp:Label ID="lblCurrency" runat="server"/></td>
                    <td><asp:Label ID="lblCurrencyValue" runat="server"  CssClass="typecolor1"/></td>
                    <td />
                    <td><asp:Label ID="lblTotalTradeReceivables" runat="server"/></td>
                    <td><asp:Label ID="lblTotalTradeReceivablesValue" runat="server" CssClass="boldtext"/></td>
                </tr>
                <tr>
                    <td><asp:Label ID="lblReceived" runat="server"/></td>
                    <td><asp:Label ID="lblReceivedValue" runat="server"  CssClass="boldtext"/></td>
                    <td />
                    <td><asp:Label ID="lblNotReceived" runat="server"/></td>
                    <td><asp:Label ID="lblNotReceivedValue" runat="server"/></td>
                </tr>
                <tr>
                    <td colspan="5"><asp:Label ID="lblSalesItemList" CssClass="lblGridViewTitle" runat="server"/></td>
                </tr>
                <tr>
                    <td colspan="5">
                        <div class="gridview">                                
                            <asp:GridView ID="gridviewContent" runat="server" AutoGenerateColumns="False" 
                                BorderWidth="0px" onrowdatabound="gridviewContent_RowDataBound">
                            </asp:GridView>
                        </div>
                    </td>
                </tr>
                <tr>
                    <td><asp:Label ID="lblProductCode" runat="server"/></td>
                    <td><asp:TextBox ID="txtProductCode" CssClass="txtreadonly txtwm" runat="server"/> </td>
                    <td />
                    <td><asp:Label ID="lblProductName" runat="server"/></td>
                    <td>
                        <asp:TextBox ID="txtProductName" CssClass="txtreadonly txtwm" runat="server"/><span class="redtext">*</span>
                        <asp:HiddenField ID="hidProductID" runat="server" />
                        <a href="#" id="lnkSelect" runat="server"><asp:Label ID="lblSelect" runat="server"/></a>
                        <cc1:ModalPopupExtender ID="ModalPopupExtender1" runat="server" BackgroundCssClass="popbg" TargetControlID="lnkSelect" PopupControlID="pnlProductList"
                         DropShadow="true" OkControlID="btnOK" OnOkScript="onOK()" Enabled="True" PopupDragHandleControlID="pnlProductList">
                        </cc1:ModalPopupExtender>
                    </td>
                </tr>
                <tr>
                    <td></td>
                    <td colspan="4">
                        <asp:CustomValidator ID="valxProduct" 
                            Display="Dynamic" CssClass="redtext" runat="server" 
                            onservervalidate="isProductEnter">
                        </asp:CustomValidator>
                    </td>
                </tr>
                <tr>
                    <td><asp:Label ID="lblOrderQuantity" runat="server"/></td>
                    <td><asp:TextBox ID="txtOrderQuantity" CssClass="txtreadonly txtws"  runat="server" MaxLength="20"/></td>
                    <td />
                    <td><asp:Label ID="lblQuantityDelivered" runat="server"/></td>
                    <td><asp:TextBox ID="txtQuantityDelivered" MaxLength="20" CssClass="txtreadonly txtws" runat="server"/></td>                    
                </tr>
                <tr>
                    <td><asp:Label ID="lblDeliveryQuantity" runat="server"/></td>
                    <td><asp:TextBox ID="txtDeliveryQuantity" CssClass="txtws" runat="server" MaxLength="20"/><span class="redtext">*</span></td>
                    <td />
                    <td><asp:Label ID="lblRemark" runat="server"/></td>
                    <td><asp:TextBox ID="txtRemark" MaxLength="50" CssClass="txtwm" runat="server"/></td>
                </tr>
                <tr>
                    <td><asp:Label ID="lblAuditStatus" runat="server"/></td>
                    <td><asp:Label ID="lblAuditStatusValue" runat="server"/></td>
                    <td colspan="3" />
                </tr>
                <tr>
                    <td />
                    <td colspan="4">
                        <asp:RequiredFieldValidator ID="valrQuantity" runat="server" ControlToValidate="txtDeliveryQuantity"
                            Display="Dynamic" CssClass="redtext"></asp:RequiredFieldValidator>
                        <asp:CustomValidator ID="valxQuantity" 
                            Display="Dynamic" CssClass="redtext" runat="server" 
                            onservervalidate="isNumber">
                        </asp:CustomValidator>
                    </td>
                </tr>
                <tr>
                    <td colspan="5"><asp:Label ID="lblDeliveryRecord" CssClass="lblGridViewTitle" runat="server"/></td>
                </tr>
                <tr>
                    <td colspan="5">
                        <div class="gridview">                                
                            <asp:GridView ID="gridviewDelivery" runat="server" AutoGenerateColumns="False" 
                                BorderWidth="0px" onrowdatabound="gridviewDelivery_RowDataBound">
                            </asp:GridView>
                        </div>
                    </td>
                </tr>
            </table>
            <br />
            <div class="buttons">
                <asp:Button ID="btnSave" runat="server" CssClass="regular" 
                    onclick="btnSave_Click" />
                <asp:Button ID="btnContinuedDelivery" runat="server" CssClass="regular" 
                    onclick="btnContinuedDelivery_Click" />
                <input type="button" class="delete regular" value="delete" id="btnDelete" runat="server" />                
                <asp:Button ID="btnAudit" runat="server" CssClass="regular" 
                    onclick="btnAudit_Click" />
                <asp:Button ID="btnAntiaudit" runat="server" CssClass="regular" 
                    onclick="btnAntiaudit_Click" />
                <asp:Button ID="btnReturn" runat="server" CssClass="regular" 
                    onclick="btnReturn_Click" CausesValidation="false"/>
                <asp:Button ID="btnClose" runat="server" CssClass="regular" 
                    onclick="btnClose_Click" CausesValidation="false" />
            </div>    
        </div>
        <asp:Panel ID="pnlProductList" runat="server" 
            BorderColor="Black" BorderStyle="None" Height="345px" Width="400px">
            <div class="box2 fl">
                <div class="clearfix_after tabletitle ">
                    <div class="h2Left fl" style="text-align:left">
                        <asp:Label ID="lblSearch" runat="server"/>：
                        <input type="text" class="txtwm" name="txtSearchProduct" />
                        <asp:Label ID="lblProductList" runat="server"/></a><img src="../Images/Main/shapeDown.gif" alt="" /></h2>                            
                        <div class="gridview" style="height:252px;overflow:auto;">                                
                            <asp:GridView ID="gridviewProduct" runat="server" 
                                AutoGenerateColumns="False" BorderWidth="0px" 
                                onrowdatabound="gridviewProduct_RowDataBound">
                            </asp:GridView>
                            <asp:Label ID="lblProductNotFound" runat="server" Text="No Product"></asp:Label>
                        </div>
                    </div>
                        <div style="clear:both; padding:5px; background-color:#FFF8DC">
                            <asp:Button ID="btnOK" runat="server" Text="" />
                            <input type="button" ID="btnCancel" value="" class="regular"/>
                        </div>
            </div>
        </asp:Panel> 
        <asp:ScriptManager ID="ScriptManager1" runat="server">
        </asp:ScriptManager>
    </form>
</body>
</html>
