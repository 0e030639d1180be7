<%-- Replacement for the data server (TorleLioServices), written for this project. --%>
<%@ WebService Language="C#" Class="DataServer.DataAccess, DataServer" %>
