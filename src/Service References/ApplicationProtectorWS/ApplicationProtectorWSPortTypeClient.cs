using System;
using System.CodeDom.Compiler;
using System.Diagnostics;
using System.ServiceModel;
using System.Threading.Tasks;
using System.Xml.Serialization;

[System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.0.30319.33440")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://xc.protegrity.com/ApplicationProtectorWS/types")]
public class xcReProtectRequestParams
{
    private System.Nullable<ulong> sessionIdField;
    private string sessionStateField;
    private string policyUserField;
    private string fromDataElementField;
    private ulong fromIvLengthField;
    private bool fromIvLengthFieldSpecified;
    private byte[] fromIvField;
    private string toDataElementField;
    private ulong toIvLengthField;
    private bool toIvLengthFieldSpecified;
    private byte[] toIvField;
    private ulong refIdLengthField;
    private bool refIdLengthFieldSpecified;
    private byte[] refIdField;
    private ulong lengthField;
    private byte[] dataField;
    [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=0, Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
    public System.Nullable<ulong> sessionId
    {
        get
        {
            return this.sessionIdField;
        }
        set
        {
            this.sessionIdField = value;
        }
    }
    [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=1, Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
    public string sessionState
    {
        get
        {
            return this.sessionStateField;
        }
        set
        {
            this.sessionStateField = value;
        }
    }
    [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=2, Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
    public string policyUser
    {
        get
        {
            return this.policyUserField;
        }
        set
        {
            this.policyUserField = value;
        }
    }
    [System.Xml.Serialization.XmlElementAttribute(Order=3, Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
    public string fromDataElement
    {
        get
        {
            return this.fromDataElementField;
        }
        set
        {
            this.fromDataElementField = value;
        }
    }
    [System.Xml.Serialization.XmlElementAttribute(Order=4, Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
    public ulong fromIvLength
    {
        get
        {
            return this.fromIvLengthField;
        }
        set
        {
            this.fromIvLengthField = value;
        }
    }
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool fromIvLengthSpecified
    {
        get
        {
            return this.fromIvLengthFieldSpecified;
        }
        set
        {
            this.fromIvLengthFieldSpecified = value;
        }
    }
    [System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary", Order=5, Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
    public byte[] fromIv
    {
        get
        {
            return this.fromIvField;
        }
        set
        {
            this.fromIvField = value;
        }
    }
    [System.Xml.Serialization.XmlElementAttribute(Order=6, Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
    public string toDataElement
    {
        get
        {
            return this.toDataElementField;
        }
        set
        {
            this.toDataElementField = value;
        }
    }
    [System.Xml.Serialization.XmlElementAttribute(Order=7, Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
    public ulong toIvLength
    {
        get
        {
            return this.toIvLengthField;
        }
        set
        {
            this.toIvLengthField = value;
        }
    }
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool toIvLengthSpecified
    {
        get
        {
            return this.toIvLengthFieldSpecified;
        }
        set
        {
            this.toIvLengthFieldSpecified = value;
        }
    }
    [System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary", Order=8, Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
    public byte[] toIv
    {
        get
        {
            return this.toIvField;
        }
        set
        {
            this.toIvField = value;
        }
    }
    [System.Xml.Serialization.XmlElementAttribute(Order=9, Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
    public ulong refIdLength
    {
        get
        {
            return this.refIdLengthField;
        }
        set
        {
            this.refIdLengthField = value;
        }
    }
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool refIdLengthSpecified
    {
        get
        {
            return this.refIdLengthFieldSpecified;
        }
        set
        {
            this.refIdLengthFieldSpecified = value;
        }
    }
    [System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary", Order=10, Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
    public byte[] refId
    {
        get
        {
            return this.refIdField;
        }
        set
        {
            this.refIdField = value;
        }
    }
    [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=11)]
    public ulong length
    {
        get
        {
            return this.lengthField;
        }
        set
        {
            this.lengthField = value;
        }
    }
    [System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary", IsNullable=true, Order=12, Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
    public byte[] data
    {
        get
        {
            return this.dataField;
        }
        set
        {
            this.dataField = value;
        }
    }
}

[System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.0.30319.33440")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://xc.protegrity.com/ApplicationProtectorWS/types")]
public class xcDataItem
{
    private ulong lengthField;
    private byte[] dataField;
    private ulong refIdLengthField;
    private bool refIdLengthFieldSpecified;
    private byte[] refIdField;
    private ulong errorCodeField;
    private bool errorCodeFieldSpecified;
    [System.Xml.Serialization.XmlElementAttribute(Order=0, Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
    public ulong length
    {
        get
        {
            return this.lengthField;
        }
        set
        {
            this.lengthField = value;
        }
    }
    [System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary", IsNullable=true, Order=1, Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
    public byte[] data
    {
        get
        {
            return this.dataField;
        }
        set
        {
            this.dataField = value;
        }
    }
    [System.Xml.Serialization.XmlElementAttribute(Order=2, Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
    public ulong refIdLength
    {
        get
        {
            return this.refIdLengthField;
        }
        set
        {
            this.refIdLengthField = value;
        }
    }
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool refIdLengthSpecified
    {
        get
        {
            return this.refIdLengthFieldSpecified;
        }
        set
        {
            this.refIdLengthFieldSpecified = value;
        }
    }
    [System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary", IsNullable=true, Order=3, Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
    public byte[] refId
    {
        get
        {
            return this.refIdField;
        }
        set
        {
            this.refIdField = value;
        }
    }
    [System.Xml.Serialization.XmlElementAttribute(Order=4, Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
    public ulong errorCode
    {
        get
        {
            return this.errorCodeField;
        }
        set
        {
            this.errorCodeField = value;
        }
    }
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool errorCodeSpecified
    {
        get
        {
            return this.errorCodeFieldSpecified;
        }
        set
        {
            this.errorCodeFieldSpecified = value;
        }
    }
}

[System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.0.30319.33440")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://xc.protegrity.com/ApplicationProtectorWS/types")]
public class xcBulkProtectionRequestParams
{
    private System.Nullable<ulong> sessionIdField;
    private string sessionStateField;
    private string policyUserField;
    private string dataElementField;
    private ulong ivLengthField;
    private bool ivLengthFieldSpecified;
    private byte[] ivField;
    private ulong lengthField;

    private xcDataItem[] dataArrayField;

    [System.Xml.Serialization.XmlElementAttribute(IsNullable = true, Order = 0, Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
    public System.Nullable<ulong> sessionId
    {
        get
        {
            return this.sessionIdField;
        }
        set
        {
            this.sessionIdField = value;
        }
    }

    [System.Xml.Serialization.XmlElementAttribute(IsNullable = true, Order = 1, Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
    public string sessionState
    {
        get
        {
            return this.sessionStateField;
        }
        set
        {
            this.sessionStateField = value;
        }
    }

    [System.Xml.Serialization.XmlElementAttribute(IsNullable = true, Order = 2, Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
    public string policyUser
    {
        get
        {
            return this.policyUserField;
        }
        set
        {
            this.policyUserField = value;
        }
    }

    [System.Xml.Serialization.XmlElementAttribute(Order = 3, Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
    public string dataElement
    {
        get
        {
            return this.dataElementField;
        }
        set
        {
            this.dataElementField = value;
        }
    }

    [System.Xml.Serialization.XmlElementAttribute(Order = 4, Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
    public ulong ivLength
    {
        get
        {
            return this.ivLengthField;
        }
        set
        {
            this.ivLengthField = value;
        }
    }

    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool ivLengthSpecified
    {
        get
        {
            return this.ivLengthFieldSpecified;
        }
        set
        {
            this.ivLengthFieldSpecified = value;
        }
    }

    [System.Xml.Serialization.XmlElementAttribute(DataType = "base64Binary", Order = 5, Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
    public byte[] iv
    {
        get
        {
            return this.ivField;
        }
        set
        {
            this.ivField = value;
        }
    }

    [System.Xml.Serialization.XmlElementAttribute(Order = 6, Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
    public ulong length
    {
        get
        {
            return this.lengthField;
        }
        set
        {
            this.lengthField = value;
        }
    }

    [System.Xml.Serialization.XmlArrayAttribute(Order = 7, Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
    [System.Xml.Serialization.XmlArrayItemAttribute("dataItem", Form = System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable = false)]
    public xcDataItem[] dataArray
    {
        get
        {
            return this.dataArrayField;
        }
        set
        {
            this.dataArrayField = value;
        }
    }
}

[System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.0.30319.33440")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://xc.protegrity.com/ApplicationProtectorWS/types")]
public class xcProtectionRequestParams {
    
    private System.Nullable<ulong> sessionIdField;
    
    private string sessionStateField;
    
    private string policyUserField;
    
    private string dataElementField;
    
    private ulong ivLengthField;
    
    private bool ivLengthFieldSpecified;
    
    private byte[] ivField;
    
    private ulong refIdLengthField;
    
    private bool refIdLengthFieldSpecified;
    
    private byte[] refIdField;
    
    private ulong lengthField;
    
    private byte[] dataField;
    
    [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=0, Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
    public System.Nullable<ulong> sessionId {
        get {
            return this.sessionIdField;
        }
        set {
            this.sessionIdField = value;
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=1, Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
    public string sessionState {
        get {
            return this.sessionStateField;
        }
        set {
            this.sessionStateField = value;
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=2, Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
    public string policyUser {
        get {
            return this.policyUserField;
        }
        set {
            this.policyUserField = value;
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute(Order=3, Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
    public string dataElement {
        get {
            return this.dataElementField;
        }
        set {
            this.dataElementField = value;
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute(Order=4, Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
    public ulong ivLength {
        get {
            return this.ivLengthField;
        }
        set {
            this.ivLengthField = value;
        }
    }
    
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool ivLengthSpecified {
        get {
            return this.ivLengthFieldSpecified;
        }
        set {
            this.ivLengthFieldSpecified = value;
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary", Order=5, Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
    public byte[] iv {
        get {
            return this.ivField;
        }
        set {
            this.ivField = value;
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute(Order=6, Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
    public ulong refIdLength {
        get {
            return this.refIdLengthField;
        }
        set {
            this.refIdLengthField = value;
        }
    }
    
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool refIdLengthSpecified {
        get {
            return this.refIdLengthFieldSpecified;
        }
        set {
            this.refIdLengthFieldSpecified = value;
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary", Order=7, Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
    public byte[] refId {
        get {
            return this.refIdField;
        }
        set {
            this.refIdField = value;
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute(Order=8, Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
    public ulong length {
        get {
            return this.lengthField;
        }
        set {
            this.lengthField = value;
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary", IsNullable=true, Order=9, Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
    public byte[] data {
        get {
            return this.dataField;
        }
        set {
            this.dataField = value;
        }
    }
}

[System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.0.30319.33440")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://xc.protegrity.com/ApplicationProtectorWS/types")]
public class xcCreateSessionRequestParams {
}

[System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.0.30319.33440")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://xc.protegrity.com/ApplicationProtectorWS/types")]
public class xcCheckAccessRequestParams {
}

[System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.0.30319.33440")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://xc.protegrity.com/ApplicationProtectorWS/types")]
public class xcGetDefaultDataElementRequestParams {
}

[System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.0.30319.33440")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://xc.protegrity.com/ApplicationProtectorWS/types")]
public class xcGetCurrentKeyIDRequestParams {
}

[System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.0.30319.33440")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://xc.protegrity.com/ApplicationProtectorWS/types")]
public class xcProtectionResponseParams {
    
    private ulong lengthField;
    
    private byte[] dataField;
    
    [System.Xml.Serialization.XmlElementAttribute(Order=0, Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
    public ulong length {
        get {
            return this.lengthField;
        }
        set {
            this.lengthField = value;
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary", IsNullable=true, Order=1, Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
    public byte[] data {
        get {
            return this.dataField;
        }
        set {
            this.dataField = value;
        }
    }
}

[System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.0.30319.33440")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://xc.protegrity.com/ApplicationProtectorWS/types")]
public class xcBulkProtectionResponseParams {
    
    private xcDataItem[] dataArrayField;
    
    [System.Xml.Serialization.XmlArrayAttribute(Order=0, Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
    [System.Xml.Serialization.XmlArrayItemAttribute("dataItem", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable=false)]
    public xcDataItem[] dataArray {
        get {
            return this.dataArrayField;
        }
        set {
            this.dataArrayField = value;
        }
    }
}

[System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
[System.Diagnostics.DebuggerStepThroughAttribute()]
public class ApplicationProtectorWSPortTypeClient : System.ServiceModel.ClientBase<ApplicationProtectorWSPortType>, ApplicationProtectorWSPortType {
    public ApplicationProtectorWSPortTypeClient() {
    }
    
    public ApplicationProtectorWSPortTypeClient(string endpointConfigurationName) : 
            base(endpointConfigurationName) {
    }
    
    public ApplicationProtectorWSPortTypeClient(string endpointConfigurationName, string remoteAddress) : 
            base(endpointConfigurationName, remoteAddress) {
    }
    
    public ApplicationProtectorWSPortTypeClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
            base(endpointConfigurationName, remoteAddress) {
    }
    
    public ApplicationProtectorWSPortTypeClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
            base(binding, remoteAddress) {
    }
    
    public ulong xcCreateSession(xcCreateSessionRequestParams xcCreateSessionRequest) {
        return base.Channel.xcCreateSession(xcCreateSessionRequest);
    }
    
    public System.Threading.Tasks.Task<ulong> xcCreateSessionAsync(xcCreateSessionRequestParams xcCreateSessionRequest) {
        return base.Channel.xcCreateSessionAsync(xcCreateSessionRequest);
    }
    
    public string xcCreateDistributedSession(xcCreateSessionRequestParams xcCreateDistributedSessionRequest) {
        return base.Channel.xcCreateDistributedSession(xcCreateDistributedSessionRequest);
    }
    
    public System.Threading.Tasks.Task<string> xcCreateDistributedSessionAsync(xcCreateSessionRequestParams xcCreateDistributedSessionRequest) {
        return base.Channel.xcCreateDistributedSessionAsync(xcCreateDistributedSessionRequest);
    }
    
    public ulong xcCloseSession(ulong xcCloseSessionRequest) {
        return base.Channel.xcCloseSession(xcCloseSessionRequest);
    }
    
    public System.Threading.Tasks.Task<ulong> xcCloseSessionAsync(ulong xcCloseSessionRequest) {
        return base.Channel.xcCloseSessionAsync(xcCloseSessionRequest);
    }
    
    public string xcGetVersion() {
        return base.Channel.xcGetVersion();
    }
    
    public System.Threading.Tasks.Task<string> xcGetVersionAsync() {
        return base.Channel.xcGetVersionAsync();
    }
    
    public bool xcCheckAccess(xcCheckAccessRequestParams xcCheckAccessRequest) {
        return base.Channel.xcCheckAccess(xcCheckAccessRequest);
    }
    
    public System.Threading.Tasks.Task<bool> xcCheckAccessAsync(xcCheckAccessRequestParams xcCheckAccessRequest) {
        return base.Channel.xcCheckAccessAsync(xcCheckAccessRequest);
    }
    
    public string xcGetDefaultDataElement(xcGetDefaultDataElementRequestParams xcGetDefaultDataElementRequest) {
        return base.Channel.xcGetDefaultDataElement(xcGetDefaultDataElementRequest);
    }
    
    public System.Threading.Tasks.Task<string> xcGetDefaultDataElementAsync(xcGetDefaultDataElementRequestParams xcGetDefaultDataElementRequest) {
        return base.Channel.xcGetDefaultDataElementAsync(xcGetDefaultDataElementRequest);
    }
    
    public uint xcGetCurrentKeyID(xcGetCurrentKeyIDRequestParams xcGetCurrentKeyIDRequest) {
        return base.Channel.xcGetCurrentKeyID(xcGetCurrentKeyIDRequest);
    }
    
    public System.Threading.Tasks.Task<uint> xcGetCurrentKeyIDAsync(xcGetCurrentKeyIDRequestParams xcGetCurrentKeyIDRequest) {
        return base.Channel.xcGetCurrentKeyIDAsync(xcGetCurrentKeyIDRequest);
    }
    
    public xcProtectionResponseParams xcProtect(xcProtectionRequestParams xcProtectRequest) {
        return base.Channel.xcProtect(xcProtectRequest);
    }
    
    public System.Threading.Tasks.Task<xcProtectionResponseParams> xcProtectAsync(xcProtectionRequestParams xcProtectRequest) {
        return base.Channel.xcProtectAsync(xcProtectRequest);
    }
    
    public xcBulkProtectionResponseParams xcBulkProtect(xcBulkProtectionRequestParams xcBulkProtectRequest) {
        return base.Channel.xcBulkProtect(xcBulkProtectRequest);
    }
    
    public System.Threading.Tasks.Task<xcBulkProtectionResponseParams> xcBulkProtectAsync(xcBulkProtectionRequestParams xcBulkProtectRequest) {
        return base.Channel.xcBulkProtectAsync(xcBulkProtectRequest);
    }
    
    public xcProtectionResponseParams xcUnProtect(xcProtectionRequestParams xcUnProtectRequest) {
        return base.Channel.xcUnProtect(xcUnProtectRequest);
    }
    
    public System.Threading.Tasks.Task<xcProtectionResponseParams> xcUnProtectAsync(xcProtectionRequestParams xcUnProtectRequest) {
        return base.Channel.xcUnProtectAsync(xcUnProtectRequest);
    }
    
    public xcBulkProtectionResponseParams xcBulkUnProtect(xcBulkProtectionRequestParams xcBulkUnProtectRequest) {
        return base.Channel.xcBulkUnProtect(xcBulkUnProtectRequest);
    }
    
    public System.Threading.Tasks.Task<xcBulkProtectionResponseParams> xcBulkUnProtectAsync(xcBulkProtectionRequestParams xcBulkUnProtectRequest) {
        return base.Channel.xcBulkUnProtectAsync(xcBulkUnProtectRequest);
    }
    
    public xcProtectionResponseParams xcReProtect(xcReProtectRequestParams xcReProtectRequest) {
        return base.Channel.xcReProtect(xcReProtectRequest);
    }
    
    public System.Threading.Tasks.Task<xcProtectionResponseParams> xcReProtectAsync(xcReProtectRequestParams xcReProtectRequest) {
        return base.Channel.xcReProtectAsync(xcReProtectRequest);
    }
    
    public xcProtectionResponseParams xcHmac(xcProtectionRequestParams xcHmacRequest) {
        return base.Channel.xcHmac(xcHmacRequest);
    }
    
    public System.Threading.Tasks.Task<xcProtectionResponseParams> xcHmacAsync(xcProtectionRequestParams xcHmacRequest) {
        return base.Channel.xcHmacAsync(xcHmacRequest);
    }
}
