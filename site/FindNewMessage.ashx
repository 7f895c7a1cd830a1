<%@ WebHandler Language="C#" Class="FindNewMessage" %>
