<%@ Page Language="C#" AutoEventWireup="true" Inherits="MirNet.Logout" %>
