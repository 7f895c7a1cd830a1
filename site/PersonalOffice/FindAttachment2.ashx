<%@ WebHandler Language="C#" Class="FindAttachment2" %>
