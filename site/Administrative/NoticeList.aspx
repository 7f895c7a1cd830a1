<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="NoticeList.aspx.cs" Inherits="Administrative_NoticeList" %>

<!DOCTYPE html PUBLIC "-//W3C//DTD XHTML 1.0 Transitional//EN" "http://www.w3.org/TR/xhtml1/DTD/xhtml1-transitional.dtd">

<html xmlns="http://www.w3.org/1999/xhtml">
<head runat="server">
    <title></title>
    <link href="../CSS/desktop.css" type="text/css" rel="Stylesheet" />
    <link href="../CSS/gridview.css" type="text/css" rel="Stylesheet" />
    <link href="../CSS/control.css" type="text/css" rel="Stylesheet" />
    <style type="text/css">
        .tabcss1
        {
            height: 28px;
            float: left;
            margin: 0px 0 0 0px;
            position: relative;
        }
        .tabTestSelect
        {
        }
        .tabTestSelect span
        {
            display: block;
            height: 25px;
            padding: 0 5px;
            color: 6EC3E8;
            float: left;
            font: bold 12px/26px;
        }
        .tabTestSelect1 span
        {
            display: block;
            height: 25px;
            font: normal 12px/25px;
            color: Black;
            padding: 0 3px;
            float: left;
            font-weight: normal;
        }
        .tabTestbackground
        {
            width: 59px;
            height: 25px;
            float: left;
            background: url("../Assets/Add_Correlation/tabTestbackground.png") repeat-x;
        }
        .tabTestborder
        {
            width: 59px;
            height: 25px;
            float: left;
            background: url("../Assets/Add_Correlation/tabTestborder.png") repeat-x;
        }
        #mrc
        {
            height: 100%;
            width: 100%;
            font-size: 13px;
        }
        #mrc1
        {
            width: 97%;
        }
        .tabTest
        {
            height: 25px;
            text-align: center;
            float: left;
            width: 51%;
            position: relative;
        }
        .selectli1
        {
            background: url("../Assets/Add_Correlation/selectli1.png") no-repeat;
        }
        .adt
        {
            width: 100%;
            height: 100%;
            display: block;
        }
        .adm
        {
            height: 20px;
            display: block;
            width: 100%;
        }
        .li_content
        {
        }
        .li_content img
        {
            border: none;
        }
        .adm li a
        {
            background: url("../Assets/Add_Correlation/selectli.png") no-repeat;
            float: left;
            display: block;
            height: 25px;
            cursor: pointer;
            width: 91px;
            padding-top: 2px;
            text-align: center;
            text-decoration: none;
        }
        .adm li span
        {
            cursor: pointer;
            float: left;
            color: #000000;
        }
        .adm .selectspan1
        {
            float: left;
            font-weight: bolder;
            color: #385D8A;
        }
        #titleYes img
        {
            position: absolute;
            margin-top: -9px;
            margin-left: 57px;
        }
        .tdA
        {
            width: 30%;
            height: 102px;
        }
        .tdAA
        {
            width: 70%;
            height: 102px;
        }
        .tdB
        {
            width: 30%;
            word-break: break-all;
            height: 110px;
        }
        .tdBB
        {
            width: 70%;
        }
        .inp_CorrelationTitle
        {
            text-align: left;
            width: 100%;
            height: 102px;
            word-break: break-all;
            padding-top: 0px;
            padding-right: 0px;
            padding-bottom: 0px;
            padding-left: 5px;
        }
        div_table
        {
            position: relative;
        }
        .fullopacity
        {
            filter: alpha( style=0, opacity=50 );
            z-index: 2;
            border: 0px #8FAFFF;
            height: 900px;
            width: 100%;
            display: none;
        }
        .white_content
        {
            filter: alpha( style=0, opacity=50 );
            background-color: #e1e1e1;
            height: 280px;
            right: 0%;
            top: 20%;
            width: 70%;
        }
        /*******************************resubmission***********************/
        .keyword input[type='text']
        {
            border: 1px solid #cccccc;
            text-indent: 5px;
            height: 26px;
            width: 98%;
            margin: auto 0;
        }
        #container
        {
            text-align: left;
        }
    </style>

    <script type="text/jscript" language="javascript">
    var iWidth=0; 　　　　　　//保存浏览器变化之前的宽度
function init()
 {　
    iWidth = document.documentElement.clientWidth;　　//获取浏览器初始宽度
 }　
　　window.onresize=function() {　　//实现浏览器大小改变的时间函数(即随着浏览器大小改变，内部所绑的函数随之执行)
 document.getElementById("frmTabContainer").width=window.document.documentElement.clientWidth*0.85-5;
 }
 function Min(){
 var div;
 var volume;
 var show;
    div=document.getElementById("mrc");
    volume=document.getElementById("HeadTitle");
    show=document.getElementById("HeadShow");
    if(div.style.display=="none")
    {
    div.style.display="";
    volume.style.display="";
    show.style.display="none";
    window.frames("frmTabContainer").setIframeHeight();
    }
    else
    {
    div.style.display="none";
    volume.style.display="none";
    show.style.display="";
    }
  }
    //检索
    function frmTabContainer_Load_Init(){
    document.getElementById("frmTabContainer").width=window.document.documentElement.clientWidth*0.85-5;
                tab_LinkButton('<%=tpNoticeList.ClientID %>_LinkButton');
                <%=tpNoticeList.ClientID %>.get_headerTab().focus(); 
                tag1.className = "selectli1";
                window.frames("frmTabContainer").location.href="../Space/HomeSecond/pwm.aspx";
    }

    //编辑
    function Edit()
    {
    tab_LinkButton('<%=tpNoticeInfo.ClientID %>_LinkButton');
    <%=tpNoticeInfo.ClientID %>.get_headerTab().focus(); 
    tag1.className = "";
    tag2.className = "selectli1";

    }
    //关闭窗口
    function Close(index)
    {
    tab_LinkButton('<%=tpNoticeList.ClientID %>_LinkButton');
    <%=tpNoticeList.ClientID %>.get_headerTab().focus(); 
    tag1.className = "selectli1";

    //获得事项ID
    document.getElementById('showNews').style.display="block";
    document.getElementById('fade').style.display= "block";
    document.getElementById('DivNoticeID').innerText=document.getElementById('<%=gridviewNotice.ClientID %>').getElementsByTagName('span')[2].innerText;;
    document.getElementById('lblWorkContext').innerText=document.getElementById('<%=gridviewNotice.ClientID %>').getElementsByTagName('span')[3].innerText;
    document.getElementById('lblCreateTime').innerText=document.getElementById('<%=gridviewNotice.ClientID %>').getElementsByTagName('span')[4].innerText;
    document.getElementById('lblIsPulish').innerText=document.getElementById('<%=gridviewNotice.ClientID %>').getElementsByTagName('span')[6].innerText;
    document.getElementById('<%=txtNoticeID.ClientID %>').innerText=document.getElementById('<%=gridviewNotice.ClientID %>').getElementsByTagName('a')[index-2].innerText;
    }
function ClosesNews()
    {
    document.getElementById('showNews').style.display="none";
    document.getElementById('fade').style.display= "none";
    tab_LinkButton('<%=tpNoticeList.ClientID %>_LinkButton');
    <%=tpNoticeList.ClientID %>.get_headerTab().focus(); 
    tag1.className = "selectli1";
    }
    //选项卡显示
    function tab_LinkButton(_LinkButton){     
        var div = document.getElementsByTagName('div');
        var arrlen = div.length;
        for(i=0;i<arrlen;i++){
            if (div[i].id.indexOf("_LinkButton") > -1)
                {
                    div[i].style.display = 'none';
                }
        }
        document.getElementById(_LinkButton).style.display = "block";
    }
    function DivClick()
    { 
    document.getElementById('fade').style.display='none';
    document.getElementById('showNews').style.display='none';
    document.getElementById("white_Edit").style.display='none';
    }
        
    //添加
    function AddNotice(){
    tab_LinkButton('<%=tpNoticeInfo.ClientID %>_LinkButton');
    <%=tpNoticeInfo.ClientID %>.get_headerTab().focus(); 
    tag1.className = "";
    tag2.className = "selectli1";
    document.getElementById('<%=tpNoticeInfo.ClientID %>').getElementsByTagName('iframe')[0].src='NoticeInfo.aspx?Function=AddNotice';
    }
        
    //修改成功提示
    function NoticeEditSuccess()
    {
    tab_LinkButton('<%=tpNoticeList.ClientID %>_LinkButton');
    tag1.className = "selectli1";
    var p=confirm('<%=Resources.Resource.NoticeEditSuccess %>');
    if (p)
    {
    window.location.href='NoticeList.aspx?noticetype='+document.getElementById('<%=dropNoticeType.ClientID%>').value+'&keyword='+document.getElementById('<%=txtKeywords.ClientID%>').value;
    }
    }
        //修改失败提示
    function NoticeEditFaield()
    {
    tab_LinkButton('<%=tpNoticeList.ClientID %>_LinkButton');
    tag1.className = "selectli1";
    var p=confirm('<%=Resources.Resource.NoticeEditFaield %>');
    if (p)
    {
    window.location.href='NoticeList.aspx?noticetype='+document.getElementById('<%=dropNoticeType.ClientID%>').value+'&keyword='+document.getElementById('<%=txtKeywords.ClientID%>').value;
    }
    }
        //添加成功提示
    function NoticeSaveSuccess()
    {
    tab_LinkButton('<%=tpNoticeList.ClientID %>_LinkButton');
    tag1.className = "selectli1";
    var p=confirm('<%=Resources.Resource.NoticeSaveSuccess %>');
    if (p)
    {
    window.location.href='NoticeList.aspx?noticetype='+document.getElementById('<%=dropNoticeType.ClientID%>').value+'&keyword='+document.getElementById('<%=txtKeywords.ClientID%>').value;
    }
    }
    //添加失败提示
    function NoticeSaveFaield()
    {
    tab_LinkButton('<%=tpNoticeList.ClientID %>_LinkButton');
    tag1.className = "selectli1";
    var p=confirm('<%=Resources.Resource.NoticeSaveFaield %>');
    if (p)
    {
    window.location.href='NoticeList.aspx?noticetype='+document.getElementById('<%=dropNoticeType.ClientID%>').value+'&keyword='+document.getElementById('<%=txtKeywords.ClientID%>').value;
    }
    }
    //删除成功
        function DeleteSuccess()
    {
    var p=confirm('<%=Resources.Resource.DeleteSuccess %>');
    if (p)
    {
    window.location.href='NoticeList.aspx?noticetype='+document.getElementById('<%=dropNoticeType.ClientID%>').value+'&keyword='+document.getElementById('<%=txtKeywords.ClientID%>').value;
    }
    }
        //删除失败
        function DeleteFaield()
    {
    var p=confirm('<%=Resources.Resource.DeleteFaield %>');
    if (p)
    {
    window.location.href='NoticeList.aspx?noticetype='+document.getElementById('<%=dropNoticeType.ClientID%>').value+'&keyword='+document.getElementById('<%=txtKeywords.ClientID%>').value;
    }
    }
    //编辑无权限
        function NoPermissions()
    {
    var p=alert('<%=Resources.Resource.NoPermissions %>');
    }

    //启用发布
    function IsPublish(index)
    {
    var Note=document.getElementById('<%=gridviewNotice.ClientID %>').getElementsByTagName('span')[2].innerText;
    document.getElementById('<%=txtNoticeID.ClientID %>').innerText=Note+'1';
    NoticeListYesNotIsPublish();
    }
    //停用发布
    function NotIsPublish(index)
    {
    var Note=document.getElementById('<%=gridviewNotice.ClientID %>').getElementsByTagName('span')[2].innerText;
    document.getElementById('<%=txtNoticeID.ClientID %>').innerText=Note+'2';
    NoticeListYesNotIsPublish();
    }
    //确认删除
    function Delete(index)
    {
    var ssd=confirm('<%=Resources.Resource.IsContinueToDeleteMessage %>');
    if (ssd)
    {
    var Note=document.getElementById('<%=gridviewNotice.ClientID %>').getElementsByTagName('span')[2].innerText;
    document.getElementById('<%=txtNoticeID.ClientID %>').innerText=Note+'3';
    }
    }

    //关联附件
    function AddCorrelation(RowIndex)
    { 
    tab_LinkButton('<%=tpNoticeInfo.ClientID %>_LinkButton');
    <%=tpNoticeInfo.ClientID %>.get_headerTab().focus(); 
    tag1.className = "";
    tag2.className = "selectli1";
    }
    //查看回执
    function ViewHelpMsg(RowIndex)
    {
    tab_LinkButton('<%=tpNoticeInfo.ClientID %>_LinkButton');
    <%=tpNoticeInfo.ClientID %>.get_headerTab().focus(); 
    tag1.className = "";
    tag2.className = "selectli1";
    }
    //详情显示
    function Details() {
       showMessage('checkTip', 500);
    }

function showMessage(divId, time) {
    setHeight1();
    setWidth();
    document.getElementById(divId).style.display="";
    document.getElementById('gray').style.display="";
}

window.onresize=setWidth;
function setHeight1(){
    var h = $(document).height();
    document.getElementById("layerBg").style.height = h+"px";
    document.getElementById("gray").style.height = h+"px";
}
function setWidth(){
    var w =800; 
    var cw = $(window).width();
    var l = (cw-w)/2;
    var t = ($(window).height() - 140) / 2+$(window).scrollTop();
        document.getElementById("checkTip").style.left = (cw - 500) / 2+$(window).scrollLeft()+"px";
        document.getElementById("checkTip").style.top = (window.screen.availHeight-150)/2*0.5+$(window).scrollTop()+"px";
}

$(function(){
    setHeight1();
    setWidth();
});

/* 绑定键盘操作事件 */
function keyDown(e){
        var e = e || event;
        if(e.keyCode == 13){
            goTestDblEvent();
        }else if(e.keyCode == 27){
            closeTip();
        }
}

function goTestDblEvent() {
     closeTip();
}

function closeTip(divId){
    document.getElementById("checkTip").style.display="none";
    document.getElementById("gray").style.display="none";
}

</script>
    <script type="text/javascript" src="../Scripts/administrative.js"></script>

</head>
<body onload="frmTabContainer_Load_Init();LoadNotice()">
    <form id="form1" runat="server">
        <div id="container">
            <asp:TextBox ID="txtNoticeID" runat="server"></asp:TextBox>
            <div id="title">
                <ul>
                    <li runat="server" id="tag1"><a href="#" class="selectli1"><asp:Label ID="lblNewNotice" runat="server" CssClass="selectspan1"></asp:Label></a></li>
                </ul>
            </div>
            <div class="mrc1" id="mrc">
                <div id="mrc1">
                    <ajaxToolkit:TabContainer ID="TabContainer1" runat="server">
                        <ajaxToolkit:TabPanel runat="server" ID="tpNoticeList">
                            <ContentTemplate>
                                <fieldset class="fieldsetstyle" >
                                    <legend><asp:Label ID="lblQueryConditions" runat="server"></asp:Label></legend>
                                    <table>
                                        <tr>
                                            <td>
                                                <asp:Label ID="lblNoticeType" runat="server"></asp:Label>
                                                <asp:DropDownList ID="dropNoticeType" runat="server" CssClass="dropdownstyle">
                                                </asp:DropDownList>
                                            </td>
                                            <td>&nbsp;&nbsp;</td>
                                            <td>
                                                <asp:Label ID="lblKeywords" runat="server"></asp:Label>
                                                <asp:TextBox ID="txtKeywords" MaxLength="50" runat="server"></asp:TextBox>
                                            </td>
                                            <td>&nbsp;&nbsp;</td>
                                            <td>
                                                <asp:Button ID="btnOK" runat="server" CssClass="regular" OnClick="btnOK_Click" />
                                            </td>
                                        </tr>
                                    </table>
                                </fieldset>
                                <div id="noticelist" style="width: 100%; margin-top: 10px;">
                                    <br />
                                    <asp:GridView ID="gridviewNotice" runat="server" AutoGenerateColumns="False" BorderWidth="0px"
                                        AllowPaging="True" AllowSorting="True" PageSize="1" OnRowCommand="GridViewNotice_RowCommand"
                                        OnRowDataBound="gridviewNotice_RowDataBound" OnPageIndexChanging="gridviewNotice_PageIndexChanging">
                                        <PagerTemplate>
                                            <asp:Label ID="lblTotalRecords" runat="server"></asp:Label>&nbsp;&nbsp;
                                            <asp:Label ID="lblPage" runat="server"></asp:Label>
                                            <asp:LinkButton ID="lbtnFirst" runat="server" CommandName="Page" CommandArgument="First" Enabled='<%# ((GridView)Container.NamingContainer).PageIndex != 0 %>'></asp:LinkButton>
                                            <asp:LinkButton ID="lbtnPrev" runat="server" CommandName="Page" CommandArgument="Prev" Enabled='<%# ((GridView)Container.NamingContainer).PageIndex != 0 %>'></asp:LinkButton>
                                            <asp:LinkButton ID="lbtnNext" runat="server" CommandName="Page" CommandArgument="Next" Enabled='<%# ((GridView)Container.NamingContainer).PageIndex != ((GridView)Container.NamingContainer).PageCount - 1 %>'></asp:LinkButton>
                                            <asp:LinkButton ID="lbtnLast" runat="server" CommandName="Page" CommandArgument="Last" Enabled='<%# ((GridView)Container.NamingContainer).PageIndex != ((GridView)Container.NamingContainer).PageCount - 1 %>'></asp:LinkButton>
                                            &nbsp;<asp:Label ID="lblJump" runat="server"></asp:Label>
                                            <asp:TextBox ID="inPageNum" runat="server" MaxLength="10" CssClass="txtwxxs"></asp:TextBox> <asp:Button ID="btnGo" runat="server" CommandName="go" Text="go" /><br />
                                        </PagerTemplate>
                                    </asp:GridView>
                                </div>
                                <div runat="server" id="divNodata" class="gridview0">
                                    <asp:Label ID="lblDataNotFound" runat="server" Text=""></asp:Label>
                                </div>
                            </ContentTemplate>
                        </ajaxToolkit:TabPanel>
                        <ajaxToolkit:TabPanel runat="server" ID="tpNoticeInfo">
                            <ContentTemplate>
                                <iframe src="../About.aspx" name="frmTabContainer" id="frmTabContainer" frameborder="0"
                                    scrolling="auto" width="100%"></iframe>
                            </ContentTemplate>
                        </ajaxToolkit:TabPanel>
                    </ajaxToolkit:TabContainer>
                </div>
            </div>    
        </div>
        <asp:ScriptManager ID="ScriptManager1" runat="server">
        </asp:ScriptManager>
    </form>
</body>
</html>
