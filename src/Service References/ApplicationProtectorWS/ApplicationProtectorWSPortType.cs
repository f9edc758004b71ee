#pragma warning disable 1591

/// <remarks/>
[System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
[System.ServiceModel.ServiceContractAttribute(Namespace="http://xc.protegrity.com/ApplicationProtectorWS", ConfigurationName="ApplicationProtectorWSPortType")]
public interface ApplicationProtectorWSPortType {
    
    [System.ServiceModel.OperationContractAttribute(Action="ApplicationProtectorWS#xcCreateSession", ReplyAction="*")]
    [System.ServiceModel.XmlSerializerFormatAttribute(Style=System.ServiceModel.OperationFormatStyle.Rpc)]
    [System.ServiceModel.FaultContractAttribute(typeof(xc.protegrity.com.ApplicationProtectorWS.types.xcError), Action="ApplicationProtectorWS#xcCreateSession", Name="xcError", Namespace="http://xc.protegrity.com/ApplicationProtectorWS/types")]
    [return: System.ServiceModel.MessageParameterAttribute(Name="xcCreateSessionResponse")]
    ulong xcCreateSession(xcCreateSessionRequestParams xcCreateSessionRequest);
    
    [System.ServiceModel.OperationContractAttribute(Action="ApplicationProtectorWS#xcCreateSession", ReplyAction="*")]
    [return: System.ServiceModel.MessageParameterAttribute(Name="xcCreateSessionResponse")]
    System.Threading.Tasks.Task<ulong> xcCreateSessionAsync(xcCreateSessionRequestParams xcCreateSessionRequest);
    
    [System.ServiceModel.OperationContractAttribute(Action="ApplicationProtectorWS#xcCreateDistributedSession", ReplyAction="*")]
    [System.ServiceModel.XmlSerializerFormatAttribute(Style=System.ServiceModel.OperationFormatStyle.Rpc)]
    [System.ServiceModel.FaultContractAttribute(typeof(xc.protegrity.com.ApplicationProtectorWS.types.xcError), Action="ApplicationProtectorWS#xcCreateDistributedSession", Name="xcError", Namespace="http://xc.protegrity.com/ApplicationProtectorWS/types")]
    [return: System.ServiceModel.MessageParameterAttribute(Name="xcCreateDistributedSessionResponse")]
    string xcCreateDistributedSession(xcCreateSessionRequestParams xcCreateDistributedSessionRequest);
    
    [System.ServiceModel.OperationContractAttribute(Action="ApplicationProtectorWS#xcCreateDistributedSession", ReplyAction="*")]
    [return: System.ServiceModel.MessageParameterAttribute(Name="xcCreateDistributedSessionResponse")]
    System.Threading.Tasks.Task<string> xcCreateDistributedSessionAsync(xcCreateSessionRequestParams xcCreateDistributedSessionRequest);
    
    [System.ServiceModel.OperationContractAttribute(Action="ApplicationProtectorWS#xcCloseSession", ReplyAction="*")]
    [System.ServiceModel.XmlSerializerFormatAttribute(Style=System.ServiceModel.OperationFormatStyle.Rpc)]
    [System.ServiceModel.FaultContractAttribute(typeof(xc.protegrity.com.ApplicationProtectorWS.types.xcError), Action="ApplicationProtectorWS#xcCloseSession", Name="xcError", Namespace="http://xc.protegrity.com/ApplicationProtectorWS/types")]
    [return: System.ServiceModel.MessageParameterAttribute(Name="xcCloseSessionResponse")]
    ulong xcCloseSession(ulong xcCloseSessionRequest);
    
    [System.ServiceModel.OperationContractAttribute(Action="ApplicationProtectorWS#xcCloseSession", ReplyAction="*")]
    [return: System.ServiceModel.MessageParameterAttribute(Name="xcCloseSessionResponse")]
    System.Threading.Tasks.Task<ulong> xcCloseSessionAsync(ulong xcCloseSessionRequest);
    
    [System.ServiceModel.OperationContractAttribute(Action="ApplicationProtectorWS#xcGetVersion", ReplyAction="*")]
    [System.ServiceModel.XmlSerializerFormatAttribute(Style=System.ServiceModel.OperationFormatStyle.Rpc)]
    [System.ServiceModel.FaultContractAttribute(typeof(xc.protegrity.com.ApplicationProtectorWS.types.xcError), Action="ApplicationProtectorWS#xcGetVersion", Name="xcError", Namespace="http://xc.protegrity.com/ApplicationProtectorWS/types")]
    [return: System.ServiceModel.MessageParameterAttribute(Name="xcGetVersionResponse")]
    string xcGetVersion();
    
    [System.ServiceModel.OperationContractAttribute(Action="ApplicationProtectorWS#xcGetVersion", ReplyAction="*")]
    [return: System.ServiceModel.MessageParameterAttribute(Name="xcGetVersionResponse")]
    System.Threading.Tasks.Task<string> xcGetVersionAsync();
    
    [System.ServiceModel.OperationContractAttribute(Action="ApplicationProtectorWS#xcCheckAccess", ReplyAction="*")]
    [System.ServiceModel.XmlSerializerFormatAttribute(Style=System.ServiceModel.OperationFormatStyle.Rpc)]
    [System.ServiceModel.FaultContractAttribute(typeof(xc.protegrity.com.ApplicationProtectorWS.types.xcError), Action="ApplicationProtectorWS#xcCheckAccess", Name="xcError", Namespace="http://xc.protegrity.com/ApplicationProtectorWS/types")]
    [return: System.ServiceModel.MessageParameterAttribute(Name="xcCheckAccessResponse")]
    bool xcCheckAccess(xcCheckAccessRequestParams xcCheckAccessRequest);
    
    [System.ServiceModel.OperationContractAttribute(Action="ApplicationProtectorWS#xcCheckAccess", ReplyAction="*")]
    [return: System.ServiceModel.MessageParameterAttribute(Name="xcCheckAccessResponse")]
    System.Threading.Tasks.Task<bool> xcCheckAccessAsync(xcCheckAccessRequestParams xcCheckAccessRequest);
    
    [System.ServiceModel.OperationContractAttribute(Action="ApplicationProtectorWS#xcGetDefaultDataElement", ReplyAction="*")]
    [System.ServiceModel.XmlSerializerFormatAttribute(Style=System.ServiceModel.OperationFormatStyle.Rpc)]
    [System.ServiceModel.FaultContractAttribute(typeof(xc.protegrity.com.ApplicationProtectorWS.types.xcError), Action="ApplicationProtectorWS#xcGetDefaultDataElement", Name="xcError", Namespace="http://xc.protegrity.com/ApplicationProtectorWS/types")]
    [return: System.ServiceModel.MessageParameterAttribute(Name="xcGetDefaultDataElementResponse")]
    string xcGetDefaultDataElement(xcGetDefaultDataElementRequestParams xcGetDefaultDataElementRequest);
    
    [System.ServiceModel.OperationContractAttribute(Action="ApplicationProtectorWS#xcGetDefaultDataElement", ReplyAction="*")]
    [return: System.ServiceModel.MessageParameterAttribute(Name="xcGetDefaultDataElementResponse")]
    System.Threading.Tasks.Task<string> xcGetDefaultDataElementAsync(xcGetDefaultDataElementRequestParams xcGetDefaultDataElementRequest);
    
    [System.ServiceModel.OperationContractAttribute(Action="ApplicationProtectorWS#xcGetCurrentKeyID", ReplyAction="*")]
    [System.ServiceModel.XmlSerializerFormatAttribute(Style=System.ServiceModel.OperationFormatStyle.Rpc)]
    [System.ServiceModel.FaultContractAttribute(typeof(xc.protegrity.com.ApplicationProtectorWS.types.xcError), Action="ApplicationProtectorWS#xcGetCurrentKeyID", Name="xcError", Namespace="http://xc.protegrity.com/ApplicationProtectorWS/types")]
    [return: System.ServiceModel.MessageParameterAttribute(Name="xcGetCurrentKeyIDResponse")]
    uint xcGetCurrentKeyID(xcGetCurrentKeyIDRequestParams xcGetCurrentKeyIDRequest);
    
    [System.ServiceModel.OperationContractAttribute(Action="ApplicationProtectorWS#xcGetCurrentKeyID", ReplyAction="*")]
    [return: System.ServiceModel.MessageParameterAttribute(Name="xcGetCurrentKeyIDResponse")]
    System.Threading.Tasks.Task<uint> xcGetCurrentKeyIDAsync(xcGetCurrentKeyIDRequestParams xcGetCurrentKeyIDRequest);
    
    [System.ServiceModel.OperationContractAttribute(Action="ApplicationProtectorWS#xcProtect", ReplyAction="*")]
    [System.ServiceModel.XmlSerializerFormatAttribute(Style=System.ServiceModel.OperationFormatStyle.Rpc)]
    [System.ServiceModel.FaultContractAttribute(typeof(xc.protegrity.com.ApplicationProtectorWS.types.xcError), Action="ApplicationProtectorWS#xcProtect", Name="xcError", Namespace="http://xc.protegrity.com/ApplicationProtectorWS/types")]
    [return: System.ServiceModel.MessageParameterAttribute(Name="xcProtectResponse")]
    xcProtectionResponseParams xcProtect(xcProtectionRequestParams xcProtectRequest);
    
    [System.ServiceModel.OperationContractAttribute(Action="ApplicationProtectorWS#xcProtect", ReplyAction="*")]
    [return: System.ServiceModel.MessageParameterAttribute(Name="xcProtectResponse")]
    System.Threading.Tasks.Task<xcProtectionResponseParams> xcProtectAsync(xcProtectionRequestParams xcProtectRequest);
    
    [System.ServiceModel.OperationContractAttribute(Action="ApplicationProtectorWS#xcBulkProtect", ReplyAction="*")]
    [System.ServiceModel.XmlSerializerFormatAttribute(Style=System.ServiceModel.OperationFormatStyle.Rpc)]
    [System.ServiceModel.FaultContractAttribute(typeof(xc.protegrity.com.ApplicationProtectorWS.types.xcError), Action="ApplicationProtectorWS#xcBulkProtect", Name="xcError", Namespace="http://xc.protegrity.com/ApplicationProtectorWS/types")]
    [return: System.ServiceModel.MessageParameterAttribute(Name="xcBulkProtectResponse")]
    xcBulkProtectionResponseParams xcBulkProtect(xcBulkProtectionRequestParams xcBulkProtectRequest);
    
    [System.ServiceModel.OperationContractAttribute(Action="ApplicationProtectorWS#xcBulkProtect", ReplyAction="*")]
    [return: System.ServiceModel.MessageParameterAttribute(Name="xcBulkProtectResponse")]
    System.Threading.Tasks.Task<xcBulkProtectionResponseParams> xcBulkProtectAsync(xcBulkProtectionRequestParams xcBulkProtectRequest);
    
    [System.ServiceModel.OperationContractAttribute(Action="ApplicationProtectorWS#xcUnProtect", ReplyAction="*")]
    [System.ServiceModel.XmlSerializerFormatAttribute(Style=System.ServiceModel.OperationFormatStyle.Rpc)]
    [System.ServiceModel.FaultContractAttribute(typeof(xc.protegrity.com.ApplicationProtectorWS.types.xcError), Action="ApplicationProtectorWS#xcUnProtect", Name="xcError", Namespace="http://xc.protegrity.com/ApplicationProtectorWS/types")]
    [return: System.ServiceModel.MessageParameterAttribute(Name="xcUnProtectResponse")]
    xcProtectionResponseParams xcUnProtect(xcProtectionRequestParams xcUnProtectRequest);
    
    [System.ServiceModel.OperationContractAttribute(Action="ApplicationProtectorWS#xcUnProtect", ReplyAction="*")]
    [return: System.ServiceModel.MessageParameterAttribute(Name="xcUnProtectResponse")]
    System.Threading.Tasks.Task<xcProtectionResponseParams> xcUnProtectAsync(xcProtectionRequestParams xcUnProtectRequest);
    
    [System.ServiceModel.OperationContractAttribute(Action="ApplicationProtectorWS#xcBulkUnProtect", ReplyAction="*")]
    [System.ServiceModel.XmlSerializerFormatAttribute(Style=System.ServiceModel.OperationFormatStyle.Rpc)]
    [System.ServiceModel.FaultContractAttribute(typeof(xc.protegrity.com.ApplicationProtectorWS.types.xcError), Action="ApplicationProtectorWS#xcBulkUnProtect", Name="xcError", Namespace="http://xc.protegrity.com/ApplicationProtectorWS/types")]
    [return: System.ServiceModel.MessageParameterAttribute(Name="xcBulkUnProtectResponse")]
    xcBulkProtectionResponseParams xcBulkUnProtect(xcBulkProtectionRequestParams xcBulkUnProtectRequest);
    
    [System.ServiceModel.OperationContractAttribute(Action="ApplicationProtectorWS#xcBulkUnProtect", ReplyAction="*")]
    [return: System.ServiceModel.MessageParameterAttribute(Name="xcBulkUnProtectResponse")]
    System.Threading.Tasks.Task<xcBulkProtectionResponseParams> xcBulkUnProtectAsync(xcBulkProtectionRequestParams xcBulkUnProtectRequest);
    
    [System.ServiceModel.OperationContractAttribute(Action="ApplicationProtectorWS#xcReProtect", ReplyAction="*")]
    [System.ServiceModel.XmlSerializerFormatAttribute(Style=System.ServiceModel.OperationFormatStyle.Rpc)]
    [System.ServiceModel.FaultContractAttribute(typeof(xc.protegrity.com.ApplicationProtectorWS.types.xcError), Action="ApplicationProtectorWS#xcReProtect", Name="xcError", Namespace="http://xc.protegrity.com/ApplicationProtectorWS/types")]
    [return: System.ServiceModel.MessageParameterAttribute(Name="xcReProtectResponse")]
    xcProtectionResponseParams xcReProtect(xcReProtectRequestParams xcReProtectRequest);
    
    [System.ServiceModel.OperationContractAttribute(Action="ApplicationProtectorWS#xcReProtect", ReplyAction="*")]
    [return: System.ServiceModel.MessageParameterAttribute(Name="xcReProtectResponse")]
    System.Threading.Tasks.Task<xcProtectionResponseParams> xcReProtectAsync(xcReProtectRequestParams xcReProtectRequest);
    
    [System.ServiceModel.OperationContractAttribute(Action="ApplicationProtectorWS#xcHmac", ReplyAction="*")]
    [System.ServiceModel.XmlSerializerFormatAttribute(Style=System.ServiceModel.OperationFormatStyle.Rpc)]
    [System.ServiceModel.FaultContractAttribute(typeof(xc.protegrity.com.ApplicationProtectorWS.types.xcError), Action="ApplicationProtectorWS#xcHmac", Name="xcError", Namespace="http://xc.protegrity.com/ApplicationProtectorWS/types")]
    [return: System.ServiceModel.MessageParameterAttribute(Name="xcHmacResponse")]
    xcProtectionResponseParams xcHmac(xcProtectionRequestParams xcHmacRequest);
    
    [System.ServiceModel.OperationContractAttribute(Action="ApplicationProtectorWS#xcHmac", ReplyAction="*")]
    [return: System.ServiceModel.MessageParameterAttribute(Name="xcHmacResponse")]
    System.Threading.Tasks.Task<xcProtectionResponseParams> xcHmacAsync(xcProtectionRequestParams xcHmacRequest);
}
#pragma warning restore 1591
