using System.ServiceModel;

namespace magentoconnection.MagentoReference
{
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public class Mage_Api_Model_Server_HandlerPortTypeClient : System.ServiceModel.ClientBase<magentoconnection.MagentoReference.Mage_Api_Model_Server_HandlerPortType>, magentoconnection.MagentoReference.Mage_Api_Model_Server_HandlerPortType
    {
        
        public Mage_Api_Model_Server_HandlerPortTypeClient()
        {
        }
        
        public Mage_Api_Model_Server_HandlerPortTypeClient(string endpointConfigurationName) : 
                base(endpointConfigurationName)
        {
        }
        
        public Mage_Api_Model_Server_HandlerPortTypeClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress)
        {
        }
        
        public Mage_Api_Model_Server_HandlerPortTypeClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress)
        {
        }
        
        public Mage_Api_Model_Server_HandlerPortTypeClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress)
        {
        }
        
        public object call(string sessionId, string resourcePath, object args)
        {
            return base.Channel.call(sessionId, resourcePath, args);
        }
        
        public System.Threading.Tasks.Task<object> callAsync(string sessionId, string resourcePath, object args)
        {
            return base.Channel.callAsync(sessionId, resourcePath, args);
        }
        
        public object[] multiCall(string sessionId, object[] calls, object options)
        {
            return base.Channel.multiCall(sessionId, calls, options);
        }
        
        public System.Threading.Tasks.Task<object[]> multiCallAsync(string sessionId, object[] calls, object options)
        {
            return base.Channel.multiCallAsync(sessionId, calls, options);
        }
        
        public bool endSession(string sessionId)
        {
            return base.Channel.endSession(sessionId);
        }
        
        public System.Threading.Tasks.Task<bool> endSessionAsync(string sessionId)
        {
            return base.Channel.endSessionAsync(sessionId);
        }
        
        public string login(string username, string apiKey)
        {
            return base.Channel.login(username, apiKey);
        }
        
        public System.Threading.Tasks.Task<string> loginAsync(string username, string apiKey)
        {
            return base.Channel.loginAsync(username, apiKey);
        }
        
        public string startSession()
        {
            return base.Channel.startSession();
        }
        
        public System.Threading.Tasks.Task<string> startSessionAsync()
        {
            return base.Channel.startSessionAsync();
        }
        
        public object[] resources(string sessionId)
        {
            return base.Channel.resources(sessionId);
        }
        
        public System.Threading.Tasks.Task<object[]> resourcesAsync(string sessionId)
        {
            return base.Channel.resourcesAsync(sessionId);
        }
        
        public object[] globalFaults(string sessionId)
        {
            return base.Channel.globalFaults(sessionId);
        }
        
        public System.Threading.Tasks.Task<object[]> globalFaultsAsync(string sessionId)
        {
            return base.Channel.globalFaultsAsync(sessionId);
        }
        
        public object[] resourceFaults(string resourceName, string sessionId)
        {
            return base.Channel.resourceFaults(resourceName, sessionId);
        }
        
        public System.Threading.Tasks.Task<object[]> resourceFaultsAsync(string resourceName, string sessionId)
        {
            return base.Channel.resourceFaultsAsync(resourceName, sessionId);
        }
    }
}
