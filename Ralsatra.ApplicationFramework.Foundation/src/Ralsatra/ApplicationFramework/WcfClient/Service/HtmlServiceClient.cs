namespace Ralsatra.ApplicationFramework.WcfClient.Service {
    using System.CodeDom.Compiler;
    using System.Diagnostics;
    using System.IO;
    using System.ServiceModel;
    
    
    [GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [DebuggerStepThroughAttribute()]
    public class HtmlServiceClient : ClientBase<IHtmlService>, IHtmlService {
        
        public HtmlServiceClient() {
        }
        
        public HtmlServiceClient(string endpointConfigurationName) : 
                base(endpointConfigurationName) {
        }
        
        public HtmlServiceClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public HtmlServiceClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public HtmlServiceClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }
        
        public System.IO.Stream HtmlOverview() {
            return base.Channel.HtmlOverview();
        }
        
        public System.IAsyncResult BeginHtmlOverview(System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginHtmlOverview(callback, asyncState);
        }
        
        public System.IO.Stream EndHtmlOverview(System.IAsyncResult result) {
            return base.Channel.EndHtmlOverview(result);
        }
        
        public System.IO.Stream HtmlRun() {
            return base.Channel.HtmlRun();
        }
        
        public System.IAsyncResult BeginHtmlRun(System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginHtmlRun(callback, asyncState);
        }
        
        public System.IO.Stream EndHtmlRun(System.IAsyncResult result) {
            return base.Channel.EndHtmlRun(result);
        }
        
        public System.IO.Stream GetRotorgeneImage() {
            return base.Channel.GetRotorgeneImage();
        }
        
        public System.IAsyncResult BeginGetRotorgeneImage(System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetRotorgeneImage(callback, asyncState);
        }
        
        public System.IO.Stream EndGetRotorgeneImage(System.IAsyncResult result) {
            return base.Channel.EndGetRotorgeneImage(result);
        }
        
        public System.IO.Stream GetInstrumentImage(string hardware) {
            return base.Channel.GetInstrumentImage(hardware);
        }
        
        public System.IAsyncResult BeginGetInstrumentImage(string hardware, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetInstrumentImage(hardware, callback, asyncState);
        }
        
        public System.IO.Stream EndGetInstrumentImage(System.IAsyncResult result) {
            return base.Channel.EndGetInstrumentImage(result);
        }
    }
}
