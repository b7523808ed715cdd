using System;
using System.CodeDom.Compiler;
using System.IO;
using System.ServiceModel;

/// <summary>
/// Generated service contract for the HTML status service.
/// </summary>
[ServiceContract(ConfigurationName = "IHtmlService")]
[GeneratedCode("System.ServiceModel", "4.0.0.0")]
public interface IHtmlService
{
    [OperationContract(Action = "http://tempuri.org/IHtmlService/HtmlOverview", ReplyAction = "http://tempuri.org/IHtmlService/HtmlOverviewResponse")]
    Stream HtmlOverview();

    [OperationContract(AsyncPattern = true, Action = "http://tempuri.org/IHtmlService/HtmlOverview", ReplyAction = "http://tempuri.org/IHtmlService/HtmlOverviewResponse")]
    IAsyncResult BeginHtmlOverview(AsyncCallback callback, object asyncState);

    Stream EndHtmlOverview(IAsyncResult result);

    [OperationContract(Action = "http://tempuri.org/IHtmlService/HtmlRun", ReplyAction = "http://tempuri.org/IHtmlService/HtmlRunResponse")]
    Stream HtmlRun();

    [OperationContract(AsyncPattern = true, Action = "http://tempuri.org/IHtmlService/HtmlRun", ReplyAction = "http://tempuri.org/IHtmlService/HtmlRunResponse")]
    IAsyncResult BeginHtmlRun(AsyncCallback callback, object asyncState);

    Stream EndHtmlRun(IAsyncResult result);

    [OperationContract(Action = "http://tempuri.org/IHtmlService/GetRotorgeneImage", ReplyAction = "http://tempuri.org/IHtmlService/GetRotorgeneImageResponse")]
    Stream GetRotorgeneImage();

    [OperationContract(AsyncPattern = true, Action = "http://tempuri.org/IHtmlService/GetRotorgeneImage", ReplyAction = "http://tempuri.org/IHtmlService/GetRotorgeneImageResponse")]
    IAsyncResult BeginGetRotorgeneImage(AsyncCallback callback, object asyncState);

    Stream EndGetRotorgeneImage(IAsyncResult result);

    [OperationContract(Action = "http://tempuri.org/IHtmlService/GetInstrumentImage", ReplyAction = "http://tempuri.org/IHtmlService/GetInstrumentImageResponse")]
    Stream GetInstrumentImage(string hardware);

    [OperationContract(AsyncPattern = true, Action = "http://tempuri.org/IHtmlService/GetInstrumentImage", ReplyAction = "http://tempuri.org/IHtmlService/GetInstrumentImageResponse")]
    IAsyncResult BeginGetInstrumentImage(string hardware, AsyncCallback callback, object asyncState);

    Stream EndGetInstrumentImage(IAsyncResult result);
}
