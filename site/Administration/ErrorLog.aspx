<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="ErrorLog.aspx.cs" Inherits="Administration_ErrorLog" %>

<%@ Register Assembly="AjaxControlToolkit" Namespace="AjaxControlToolkit" TagPrefix="cc1" %>

<!DOCTYPE html PUBLIC "-//W3C//DTD XHTML 1.0 Transitional//EN" "http://www.w3.org/TR/xhtml1/DTD/xhtml1-transitional.dtd">

<html xmlns="http://www.w3.org/1999/xhtml">
<head runat="server">
    <title></title>
    <link href="../CSS/desktop.css" type="text/css" rel="Stylesheet" />
    <link href="../CSS/gridview.css" type="text/css" rel="Stylesheet" />
    <link href="../CSS/control.css" type="text/css" rel="Stylesheet" />
    <script type="text/javascript" src="../Scripts/administration.js"></script>
</head>
<body onload="Load_Init()">
    <form id="form1" runat="server">
        <asp:ScriptManager ID="ScriptManager1" runat="server"></asp:ScriptManager>
        <div id="container">
            <div id="title">
                <ul>
                    <li id="tag1" runat="server"><a href="SystemLog.aspx"><asp:Label ID="lblSystemLog" runat="server"></asp:Label></a></li>
                    <li id="tag2"><a class="selectli1" href="#"><asp:Label ID="lblErrorLog" runat="server" CssClass="selectspan1"></asp:Label></a></li>
                    <li id="tag3" runat="server"><a href="CleanupLog.aspx"><asp:Label ID="lblCleanupLog" runat="server"></asp:Label></a></li>
                    <li id="tag4" runat="server"><a href="CleanupSystem.aspx"><asp:Label ID="lblCleanupSystem" runat="server"></asp:Label></a></li>
                    <li id="tag6" runat="server"><a href="Upgrade.aspx"><asp:Label ID="lblUpgrade" runat="server"></asp:Label></a></li>
                    <li id="tag5"><a href="About.aspx"><asp:Label ID="lblAbout" runat="server"></asp:Label></a></li>
                </ul>
            </div>
            <div class="mrc1" id="mrc">
                <div id="mrc1">
                    <fieldset>
                        <legend><asp:Label ID="lblQueryConditions" runat="server"></asp:Label></legend>
                        <asp:Label ID="lblDate" runat="server"></asp:Label>
                        <asp:TextBox ID="txtStartTime" runat="server" Width="90px"></asp:TextBox>
                        <cc1:CalendarExtender ID="CalendarExtenderStartTime" runat="server" TargetControlID="txtStartTime"></cc1:CalendarExtender>
                        -
                        <asp:TextBox ID="txtEndTime" runat="server" Width="90px"></asp:TextBox>
                        <cc1:CalendarExtender ID="CalendarExtenderEndTime" runat="server" TargetControlID="txtEndTime"></cc1:CalendarExtender>
                        <asp:Button ID="btnSearch" runat="server" CssClass="regular" OnClick="btnSearch_Click" />
                    </fieldset>
                    <div class="gridview3">
                        <asp:GridView ID="gridviewCommon" runat="server" AutoGenerateColumns="False" BorderWidth="0px"
                            AllowPaging="True" PageSize="1" OnRowDataBound="gridviewCommon_RowDataBound"
                            OnPageIndexChanging="gridviewCommon_PageIndexChanging" OnRowCommand="gridviewCommon_RowCommand">
                            <PagerTemplate>
                                <asp:Label ID="lblTotalRecords" runat="server"></asp:Label>&nbsp;&nbsp;
                                <asp:Label ID="lblPage" runat="server"></asp:Label>
                                <asp:LinkButton ID="lbtnFirst" runat="server" CommandName="Page" CommandArgument="First"></asp:LinkButton>
                                <asp:LinkButton ID="lbtnPrev" runat="server" CommandName="Page" CommandArgument="Prev"></asp:LinkButton>
                                <asp:LinkButton ID="lbtnNext" runat="server" CommandName="Page" CommandArgument="Next"></asp:LinkButton>
                                <asp:LinkButton ID="lbtnLast" runat="server" CommandName="Page" CommandArgument="Last"></asp:LinkButton>
                                &nbsp;<asp:Label ID="lblJump" runat="server"></asp:Label>
                                <asp:TextBox ID="inPageNum" runat="server" MaxLength="10"></asp:TextBox> <asp:Button ID="btnGo" runat="server" CommandName="go" Text="go" />
                            </PagerTemplate>
                        </asp:GridView>
                    </div>
                    <div class="gridview0" id="divNodata" runat="server">
                        <asp:Label ID="lblDataNotFound" runat="server"></asp:Label>
                    </div>
                </div>
            </div>
        </div>
    </form>
</body>
</html>
