using System;
using System.ServiceModel;

namespace magentoconnection.MagentoReference
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(Namespace="urn:Magento", ConfigurationName="MagentoReference.Mage_Api_Model_Server_HandlerPortType")]
    public interface Mage_Api_Model_Server_HandlerPortType
    {
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:Mage_Api_Model_Server_HandlerAction", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true, Style=System.ServiceModel.OperationFormatStyle.Rpc, Use=System.ServiceModel.OperationFormatUse.Encoded)]
        [return: System.ServiceModel.MessageParameterAttribute(Name="callReturn")]
        object call(string sessionId, string resourcePath, object args);
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:Mage_Api_Model_Server_HandlerAction", ReplyAction="*")]
        [return: System.ServiceModel.MessageParameterAttribute(Name="callReturn")]
        System.Threading.Tasks.Task<object> callAsync(string sessionId, string resourcePath, object args);
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:Mage_Api_Model_Server_HandlerAction", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true, Style=System.ServiceModel.OperationFormatStyle.Rpc, Use=System.ServiceModel.OperationFormatUse.Encoded)]
        [return: System.ServiceModel.MessageParameterAttribute(Name="multiCallReturn")]
        object[] multiCall(string sessionId, object[] calls, object options);
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:Mage_Api_Model_Server_HandlerAction", ReplyAction="*")]
        [return: System.ServiceModel.MessageParameterAttribute(Name="multiCallReturn")]
        System.Threading.Tasks.Task<object[]> multiCallAsync(string sessionId, object[] calls, object options);
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:Mage_Api_Model_Server_HandlerAction", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true, Style=System.ServiceModel.OperationFormatStyle.Rpc, Use=System.ServiceModel.OperationFormatUse.Encoded)]
        [return: System.ServiceModel.MessageParameterAttribute(Name="endSessionReturn")]
        bool endSession(string sessionId);
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:Mage_Api_Model_Server_HandlerAction", ReplyAction="*")]
        [return: System.ServiceModel.MessageParameterAttribute(Name="endSessionReturn")]
        System.Threading.Tasks.Task<bool> endSessionAsync(string sessionId);
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:Mage_Api_Model_Server_HandlerAction", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true, Style=System.ServiceModel.OperationFormatStyle.Rpc, Use=System.ServiceModel.OperationFormatUse.Encoded)]
        [return: System.ServiceModel.MessageParameterAttribute(Name="loginReturn")]
        string login(string username, string apiKey);
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:Mage_Api_Model_Server_HandlerAction", ReplyAction="*")]
        [return: System.ServiceModel.MessageParameterAttribute(Name="loginReturn")]
        System.Threading.Tasks.Task<string> loginAsync(string username, string apiKey);
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:Mage_Api_Model_Server_HandlerAction", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true, Style=System.ServiceModel.OperationFormatStyle.Rpc, Use=System.ServiceModel.OperationFormatUse.Encoded)]
        [return: System.ServiceModel.MessageParameterAttribute(Name="startSessionReturn")]
        string startSession();
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:Mage_Api_Model_Server_HandlerAction", ReplyAction="*")]
        [return: System.ServiceModel.MessageParameterAttribute(Name="startSessionReturn")]
        System.Threading.Tasks.Task<string> startSessionAsync();
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:Mage_Api_Model_Server_HandlerAction", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true, Style=System.ServiceModel.OperationFormatStyle.Rpc, Use=System.ServiceModel.OperationFormatUse.Encoded)]
        [return: System.ServiceModel.MessageParameterAttribute(Name="resourcesReturn")]
        object[] resources(string sessionId);
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:Mage_Api_Model_Server_HandlerAction", ReplyAction="*")]
        [return: System.ServiceModel.MessageParameterAttribute(Name="resourcesReturn")]
        System.Threading.Tasks.Task<object[]> resourcesAsync(string sessionId);
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:Mage_Api_Model_Server_HandlerAction", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true, Style=System.ServiceModel.OperationFormatStyle.Rpc, Use=System.ServiceModel.OperationFormatUse.Encoded)]
        [return: System.ServiceModel.MessageParameterAttribute(Name="globalFaultsReturn")]
        object[] globalFaults(string sessionId);
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:Mage_Api_Model_Server_HandlerAction", ReplyAction="*")]
        [return: System.ServiceModel.MessageParameterAttribute(Name="globalFaultsReturn")]
        System.Threading.Tasks.Task<object[]> globalFaultsAsync(string sessionId);
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:Mage_Api_Model_Server_HandlerAction", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true, Style=System.ServiceModel.OperationFormatStyle.Rpc, Use=System.ServiceModel.OperationFormatUse.Encoded)]
        [return: System.ServiceModel.MessageParameterAttribute(Name="resourceFaultsReturn")]
        object[] resourceFaults(string resourceName, string sessionId);
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:Mage_Api_Model_Server_HandlerAction", ReplyAction="*")]
        [return: System.ServiceModel.MessageParameterAttribute(Name="resourceFaultsReturn")]
        System.Threading.Tasks.Task<object[]> resourceFaultsAsync(string resourceName, string sessionId);
    }
}
