<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="FinancialStatement.aspx.cs" Inherits="CRM_FinancialStatement" %>
<%@ Register Assembly="System.Web.DataVisualization" Namespace="System.Web.UI.DataVisualization.Charting" TagPrefix="asp" %>

<!DOCTYPE html PUBLIC "-//W3C//DTD XHTML 1.0 Transitional//EN" "http://www.w3.org/TR/xhtml1/DTD/xhtml1-transitional.dtd">

<html xmlns="http://www.w3.org/1999/xhtml">
<head runat="server">
    <title></title>
    <link href="../CSS/desktop.css" type="text/css" rel="Stylesheet" />
    <link href="../CSS/gridview.css" type="text/css" rel="Stylesheet" />
    <script type="text/javascript" src="../Scripts/finance.js"></script>
</head>
<body onload="frmTabContainer_Load_Init()">
    <form id="form1" runat="server">
        <div id="container">
            <div id="title">
                <ul>
                    <li id="tag1" runat="server"><a href="BankAccountManagement.aspx"><asp:Label ID="lblBankAccount" runat="server" /></a></li>
                    <li id="tag2" runat="server"><a href="BankStatementsManagement.aspx"><asp:Label ID="lblBankStatements" runat="server" /></a></li>
                    <li id="tag3" runat="server"><a href="ReceiptCreate.aspx"><asp:Label ID="lblReceiptCreate" runat="server" /></a></li>
                    <li id="tag4" runat="server"><a href="ReceiptList.aspx"><asp:Label ID="lblReceipList" runat="server" /></a></li>
                    <li id="tag5" runat="server"><a href="PaymentCreate.aspx"><asp:Label ID="lblPaymentCreate" runat="server" /></a></li>
                    <li id="tag6" runat="server"><a href="PaymentList.aspx"><asp:Label ID="lblPaymentList" runat="server" /></a></li>
                    <li id="tag7" runat="server"><a href="MonthlySettlement.aspx"><asp:Label ID="lblMonthlySettlement" runat="server" /></a></li>
                    <li id="tag8" runat="server"><a class="selectli1" href="FinancialStatement.aspx"><asp:Label ID="lblReport" runat="server" CssClass="selectspan1" /></a></li>
                </ul>
            </div>
            <div class="mrc1" id="mrc">
                <div id="mrc1">
                    <asp:TabContainer ID="TabContainer1" runat="server">
                        <asp:TabPanel ID="tpIncomeExpenditureReport" runat="server">
                            <ContentTemplate>
                                <fieldset class="fieldsetstyle" > 
                                    <legend><asp:Label ID="lblQueryConditions" runat="server" /></legend>
                                    <table>
                                        <tr>
                                            <td>
                                                <asp:Label ID="lblDate" runat="server" />
                                                <asp:TextBox ID="txtDate" runat="server" />
                                                <asp:CalendarExtender ID="CalendarExtenderDate" runat="server" TargetControlID="txtDate" />
                                            </td>
                                            <td>&nbsp;&nbsp;</td>
                                            <td>
                                                <asp:Label ID="lblStatisticsCycle" runat="server" />
                                                <asp:DropDownList ID="dropStatisticsCycle" 
                                                    runat="server" CssClass="dropdownstyle">
                                                </asp:DropDownList>
                                            </td> 
                                            <td>&nbsp;&nbsp;</td>
                                            <td>
                                                <asp:Label ID="lblOurBankAccount" runat="server" />
                                                <asp:DropDownList ID="dropOurBankAccount" 
                                                    runat="server" CssClass="dropdownstyle">
                                                </asp:DropDownList>
                                            </td>
                                            <td>
                                                <div class="buttons">
                                                    <asp:Button ID="btnOK" runat="server" onclick="btnOK_Click" />
                                                    <asp:Button ID="btnExport" runat="server" Text="Export" 
                                                        CssClass="regular" onclick="btnExport_Click" />
                                                </div>
                                            </td>
                                        </tr>
                                        </table>
                                        </fieldset>
                                        <hr />
                                    <table width="95%">
                                         <tr>
                                         
                                            <td>
                                            
                                    <asp:Label ID="lblCompany" runat="server" /> 
                                    <asp:Label ID="lblCompanyValue" runat="server" /><br />
                                    <asp:Label ID="lblStatisticsCycle1" runat="server" />
                                    <asp:Label ID="lblStatisticsCycle1Value" runat="server" />
                                </h2>
                                <div id="divControls" runat="server" />
                            </ContentTemplate>
                        </asp:TabPanel>
                        <asp:TabPanel ID="tpIncomeExpenditureDetails" runat="server">
                            <ContentTemplate>
                                <iframe src="../About.aspx" name="frmTabContainer" id="frmTabContainer" frameborder="0"
                                    scrolling="auto" width="100%"></iframe>
                            </ContentTemplate>
                        </asp:TabPanel>
                        <asp:TabPanel ID="tpProfit" runat="server">
                            <ContentTemplate>
                                <asp:Chart ID="ChartProfit" runat="server" 
                                    ImageType="Jpeg" 
                                    Height="320px" Width="640px">
                                    <legends>
                                        <asp:Legend Name="Legend1">
                                        </asp:Legend>
                                    </legends>
                                    <series>
                                        <asp:Series Name="Series1" ChartType="Column" ChartArea="ChartArea1">
                                        </asp:Series>
                                        <asp:Series Name="Series2" ChartType="Column" ChartArea="ChartArea1">
                                        </asp:Series>
                                        <asp:Series Name="Series3"  
                                            ChartType="Column" ChartArea="ChartArea1">
                                        </asp:Series>
                                    </series>
                                    <chartareas>
                                        <asp:ChartArea Name="ChartArea1">
                                        </asp:ChartArea>
                                    </chartareas>
                                </asp:Chart>
                            </ContentTemplate>
                        </asp:TabPanel>
                        <asp:TabPanel ID="tpProfit2" runat="server">
                            <ContentTemplate>
                                <asp:Chart ID="ChartProfit2" runat="server" 
                                    ImageType="Jpeg" 
                                    Height="320px" Width="640px">
                                    <legends>
                                        <asp:Legend Name="Legned2">
                                        </asp:Legend>
                                    </legends>
                                    <series>
                                        <asp:Series Name="Series21" ChartType="Column" ChartArea="ChartArea2">
                                        </asp:Series>
                                        <asp:Series Name="Series22" ChartType="Column" ChartArea="ChartArea2">
                                        </asp:Series>
                                        <asp:Series ChartType="Column" Name="Series23" ChartArea="ChartArea2">
                                        </asp:Series>
                                    </series>
                                    <chartareas>
                                        <asp:ChartArea Name="ChartArea2">
                                        </asp:ChartArea>
                                    </chartareas>
                                </asp:Chart>
                            </ContentTemplate>
                        </asp:TabPanel>
                    </asp:TabContainer>
                </div>
            </div>
        </div>        
        <asp:ScriptManager ID="ScriptManager1" runat="server">
        </asp:ScriptManager>
    </form>
</body>
</html>
