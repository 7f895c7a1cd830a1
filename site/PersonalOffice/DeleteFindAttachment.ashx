<%@ WebHandler Language="C#" Class="DeleteFindAttachment" %>
