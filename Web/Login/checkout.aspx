<%@ Page Language="C#" AutoEventWireup="true" Inherits="Login_checkout" %>
