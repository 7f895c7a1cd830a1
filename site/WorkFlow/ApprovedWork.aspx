<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="ApprovedWork.aspx.cs" Inherits="WorkFlow_ApprovedWork" %>
<%@ Register Assembly="AjaxControlToolkit" Namespace="AjaxControlToolkit" TagPrefix="cc1" %>
<!DOCTYPE html>
<html>
<head runat="server">
    <title></title>
    <script type="text/javascript" src="../Scripts/workflow.js"></script>
</head>
<body>
    <form id="form1" runat="server">
        <asp:ScriptManager ID="ScriptManager1" runat="server"></asp:ScriptManager>
        <div class="worklinks">
            <a href="MyWork.aspx"><asp:Label ID="lblWorkInitiatedByMe" runat="server"></asp:Label></a> |
            <a href="ApprovalWork.aspx"><asp:Label ID="lblApprovalWork" runat="server"></asp:Label></a> |
            <a href="ApprovedWork.aspx"><asp:Label ID="lblApprovedWork" runat="server"></asp:Label></a>
        </div>
        <cc1:TabContainer ID="TabContainer1" runat="server">
            <cc1:TabPanel ID="tpWorkList" runat="server">
                <ContentTemplate>
                    <h4><asp:Label ID="lblQueryConditions" runat="server"></asp:Label></h4>
                    <asp:Label ID="lblDate" runat="server"></asp:Label>
                    <asp:TextBox ID="txtStartTime" runat="server"></asp:TextBox>
                    <cc1:CalendarExtender ID="CalendarExtenderStartTime" runat="server" TargetControlID="txtStartTime"></cc1:CalendarExtender>
                    <asp:TextBox ID="txtEndTime" runat="server"></asp:TextBox>
                    <cc1:CalendarExtender ID="CalendarExtenderEndTime" runat="server" TargetControlID="txtEndTime"></cc1:CalendarExtender>
                    <asp:Label ID="lblSponsor" runat="server"></asp:Label>
                    <asp:TextBox ID="txtSponsor" runat="server"></asp:TextBox>
                    <asp:Button ID="btnOK" runat="server" OnClick="btnOK_Click" />
                    <asp:GridView ID="gridviewCommon" runat="server" AutoGenerateColumns="false" OnRowDataBound="gridviewCommon_RowDataBound"></asp:GridView>
                    <div id="divNodata" runat="server"><asp:Label ID="lblDataNotFound" runat="server"></asp:Label></div>
                </ContentTemplate>
            </cc1:TabPanel>
            <cc1:TabPanel ID="tpWorkInfo" runat="server">
                <ContentTemplate>
                    <iframe id="frmWork" name="frmWork" src="about:blank" width="100%" height="600" frameborder="0"></iframe>
                </ContentTemplate>
            </cc1:TabPanel>
        </cc1:TabContainer>

    </form>
</body>
</html>
