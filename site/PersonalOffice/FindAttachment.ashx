<%@ WebHandler Language="C#" Class="FindAttachment" %>
