namespace ClassLibraryUWP.ServiceReferenceONVIF {
    using System.Threading.Tasks;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("dotnet-svcutil", "1.0.0.0")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.onvif.org/ver10/schema")]
    public partial class DataEntity {
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string token { get; set; }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("dotnet-svcutil", "1.0.0.0")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.onvif.org/ver10/schema")]
    public partial class DeviceEntity {
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string token { get; set; }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("dotnet-svcutil", "1.0.0.0")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.onvif.org/ver10/schema")]
    public partial class ConfigurationEntity {
        
        /// <remarks/>
        public string Name { get; set; }
        
        /// <remarks/>
        public int UseCount { get; set; }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string token { get; set; }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("dotnet-svcutil", "1.0.0.0")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.onvif.org/ver10/accesscontrol/wsdl")]
    public partial class ServiceCapabilities {
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public uint MaxLimit { get; set; }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public uint MaxAccessPoints { get; set; }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public uint MaxAreas { get; set; }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public bool ClientSuppliedTokenSupported { get; set; }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("dotnet-svcutil", "1.0.0.0")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.onvif.org/ver10/accesscontrol/wsdl")]
    public partial class AccessPointInfoBase : DataEntity {
        
        /// <remarks/>
        public string Name { get; set; }
        
        /// <remarks/>
        public string Description { get; set; }
        
        /// <remarks/>
        public string AreaFrom { get; set; }
        
        /// <remarks/>
        public string AreaTo { get; set; }
        
        /// <remarks/>
        public string EntityType { get; set; }
        
        /// <remarks/>
        public string Entity { get; set; }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("dotnet-svcutil", "1.0.0.0")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.onvif.org/ver10/accesscontrol/wsdl")]
    public partial class AccessPointInfo : AccessPointInfoBase {
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("dotnet-svcutil", "1.0.0.0")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.onvif.org/ver10/accesscontrol/wsdl")]
    public partial class AccessPoint : AccessPointInfo {
        
        /// <remarks/>
        public string AuthenticationProfileToken { get; set; }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("dotnet-svcutil", "1.0.0.0")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.onvif.org/ver10/accesscontrol/wsdl")]
    public partial class AreaInfoBase : DataEntity {
        
        /// <remarks/>
        public string Name { get; set; }
        
        /// <remarks/>
        public string Description { get; set; }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("dotnet-svcutil", "1.0.0.0")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.onvif.org/ver10/accesscontrol/wsdl")]
    public partial class AreaInfo : AreaInfoBase {
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("dotnet-svcutil", "1.0.0.0")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.onvif.org/ver10/accesscontrol/wsdl")]
    public partial class Area : AreaInfo {
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("dotnet-svcutil", "1.0.0.0")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.onvif.org/ver10/accesscontrol/wsdl")]
    public partial class AccessPointState {
        
        /// <remarks/>
        public bool Enabled { get; set; }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("dotnet-svcutil", "1.0.0.0")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.onvif.org/ver10/accesscontrol/wsdl")]
    public enum Decision {
        
        /// <remarks/>
        Granted,
        
        /// <remarks/>
        Denied,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("dotnet-svcutil", "1.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetAccessPointInfo", WrapperNamespace="http://www.onvif.org/ver10/accesscontrol/wsdl", IsWrapped=true)]
    public partial class GetAccessPointInfoRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.onvif.org/ver10/accesscontrol/wsdl", Order=0)]
        public string[] Token;
        
        public GetAccessPointInfoRequest() {
        }
        
        public GetAccessPointInfoRequest(string[] Token) {
            this.Token = Token;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("dotnet-svcutil", "1.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetAccessPointInfoResponse", WrapperNamespace="http://www.onvif.org/ver10/accesscontrol/wsdl", IsWrapped=true)]
    public partial class GetAccessPointInfoResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.onvif.org/ver10/accesscontrol/wsdl", Order=0)]
        public AccessPointInfo[] AccessPointInfo;
        
        public GetAccessPointInfoResponse() {
        }
        
        public GetAccessPointInfoResponse(AccessPointInfo[] AccessPointInfo) {
            this.AccessPointInfo = AccessPointInfo;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("dotnet-svcutil", "1.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetAccessPointInfoList", WrapperNamespace="http://www.onvif.org/ver10/accesscontrol/wsdl", IsWrapped=true)]
    public partial class GetAccessPointInfoListRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.onvif.org/ver10/accesscontrol/wsdl", Order=0)]
        public int Limit;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.onvif.org/ver10/accesscontrol/wsdl", Order=1)]
        public string StartReference;
        
        public GetAccessPointInfoListRequest() {
        }
        
        public GetAccessPointInfoListRequest(int Limit, string StartReference) {
            this.Limit = Limit;
            this.StartReference = StartReference;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("dotnet-svcutil", "1.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetAccessPointInfoListResponse", WrapperNamespace="http://www.onvif.org/ver10/accesscontrol/wsdl", IsWrapped=true)]
    public partial class GetAccessPointInfoListResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.onvif.org/ver10/accesscontrol/wsdl", Order=0)]
        public string NextStartReference;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.onvif.org/ver10/accesscontrol/wsdl", Order=1)]
        public AccessPointInfo[] AccessPointInfo;
        
        public GetAccessPointInfoListResponse() {
        }
        
        public GetAccessPointInfoListResponse(string NextStartReference, AccessPointInfo[] AccessPointInfo) {
            this.NextStartReference = NextStartReference;
            this.AccessPointInfo = AccessPointInfo;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("dotnet-svcutil", "1.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetAccessPoints", WrapperNamespace="http://www.onvif.org/ver10/accesscontrol/wsdl", IsWrapped=true)]
    public partial class GetAccessPointsRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.onvif.org/ver10/accesscontrol/wsdl", Order=0)]
        public string[] Token;
        
        public GetAccessPointsRequest() {
        }
        
        public GetAccessPointsRequest(string[] Token) {
            this.Token = Token;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("dotnet-svcutil", "1.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetAccessPointsResponse", WrapperNamespace="http://www.onvif.org/ver10/accesscontrol/wsdl", IsWrapped=true)]
    public partial class GetAccessPointsResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.onvif.org/ver10/accesscontrol/wsdl", Order=0)]
        public AccessPoint[] AccessPoint;
        
        public GetAccessPointsResponse() {
        }
        
        public GetAccessPointsResponse(AccessPoint[] AccessPoint) {
            this.AccessPoint = AccessPoint;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("dotnet-svcutil", "1.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetAccessPointList", WrapperNamespace="http://www.onvif.org/ver10/accesscontrol/wsdl", IsWrapped=true)]
    public partial class GetAccessPointListRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.onvif.org/ver10/accesscontrol/wsdl", Order=0)]
        public int Limit;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.onvif.org/ver10/accesscontrol/wsdl", Order=1)]
        public string StartReference;
        
        public GetAccessPointListRequest() {
        }
        
        public GetAccessPointListRequest(int Limit, string StartReference) {
            this.Limit = Limit;
            this.StartReference = StartReference;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("dotnet-svcutil", "1.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetAccessPointListResponse", WrapperNamespace="http://www.onvif.org/ver10/accesscontrol/wsdl", IsWrapped=true)]
    public partial class GetAccessPointListResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.onvif.org/ver10/accesscontrol/wsdl", Order=0)]
        public string NextStartReference;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.onvif.org/ver10/accesscontrol/wsdl", Order=1)]
        public AccessPoint[] AccessPoint;
        
        public GetAccessPointListResponse() {
        }
        
        public GetAccessPointListResponse(string NextStartReference, AccessPoint[] AccessPoint) {
            this.NextStartReference = NextStartReference;
            this.AccessPoint = AccessPoint;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("dotnet-svcutil", "1.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetAreaInfo", WrapperNamespace="http://www.onvif.org/ver10/accesscontrol/wsdl", IsWrapped=true)]
    public partial class GetAreaInfoRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.onvif.org/ver10/accesscontrol/wsdl", Order=0)]
        public string[] Token;
        
        public GetAreaInfoRequest() {
        }
        
        public GetAreaInfoRequest(string[] Token) {
            this.Token = Token;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("dotnet-svcutil", "1.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetAreaInfoResponse", WrapperNamespace="http://www.onvif.org/ver10/accesscontrol/wsdl", IsWrapped=true)]
    public partial class GetAreaInfoResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.onvif.org/ver10/accesscontrol/wsdl", Order=0)]
        public AreaInfo[] AreaInfo;
        
        public GetAreaInfoResponse() {
        }
        
        public GetAreaInfoResponse(AreaInfo[] AreaInfo) {
            this.AreaInfo = AreaInfo;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("dotnet-svcutil", "1.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetAreaInfoList", WrapperNamespace="http://www.onvif.org/ver10/accesscontrol/wsdl", IsWrapped=true)]
    public partial class GetAreaInfoListRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.onvif.org/ver10/accesscontrol/wsdl", Order=0)]
        public int Limit;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.onvif.org/ver10/accesscontrol/wsdl", Order=1)]
        public string StartReference;
        
        public GetAreaInfoListRequest() {
        }
        
        public GetAreaInfoListRequest(int Limit, string StartReference) {
            this.Limit = Limit;
            this.StartReference = StartReference;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("dotnet-svcutil", "1.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetAreaInfoListResponse", WrapperNamespace="http://www.onvif.org/ver10/accesscontrol/wsdl", IsWrapped=true)]
    public partial class GetAreaInfoListResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.onvif.org/ver10/accesscontrol/wsdl", Order=0)]
        public string NextStartReference;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.onvif.org/ver10/accesscontrol/wsdl", Order=1)]
        public AreaInfo[] AreaInfo;
        
        public GetAreaInfoListResponse() {
        }
        
        public GetAreaInfoListResponse(string NextStartReference, AreaInfo[] AreaInfo) {
            this.NextStartReference = NextStartReference;
            this.AreaInfo = AreaInfo;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("dotnet-svcutil", "1.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetAreas", WrapperNamespace="http://www.onvif.org/ver10/accesscontrol/wsdl", IsWrapped=true)]
    public partial class GetAreasRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.onvif.org/ver10/accesscontrol/wsdl", Order=0)]
        public string[] Token;
        
        public GetAreasRequest() {
        }
        
        public GetAreasRequest(string[] Token) {
            this.Token = Token;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("dotnet-svcutil", "1.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetAreasResponse", WrapperNamespace="http://www.onvif.org/ver10/accesscontrol/wsdl", IsWrapped=true)]
    public partial class GetAreasResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.onvif.org/ver10/accesscontrol/wsdl", Order=0)]
        public Area[] Area;
        
        public GetAreasResponse() {
        }
        
        public GetAreasResponse(Area[] Area) {
            this.Area = Area;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("dotnet-svcutil", "1.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetAreaList", WrapperNamespace="http://www.onvif.org/ver10/accesscontrol/wsdl", IsWrapped=true)]
    public partial class GetAreaListRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.onvif.org/ver10/accesscontrol/wsdl", Order=0)]
        public int Limit;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.onvif.org/ver10/accesscontrol/wsdl", Order=1)]
        public string StartReference;
        
        public GetAreaListRequest() {
        }
        
        public GetAreaListRequest(int Limit, string StartReference) {
            this.Limit = Limit;
            this.StartReference = StartReference;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("dotnet-svcutil", "1.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetAreaListResponse", WrapperNamespace="http://www.onvif.org/ver10/accesscontrol/wsdl", IsWrapped=true)]
    public partial class GetAreaListResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.onvif.org/ver10/accesscontrol/wsdl", Order=0)]
        public string NextStartReference;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.onvif.org/ver10/accesscontrol/wsdl", Order=1)]
        public Area[] Area;
        
        public GetAreaListResponse() {
        }
        
        public GetAreaListResponse(string NextStartReference, Area[] Area) {
            this.NextStartReference = NextStartReference;
            this.Area = Area;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("dotnet-svcutil", "1.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(Namespace="http://www.onvif.org/ver10/accesscontrol/wsdl", ConfigurationName="ServiceReferenceONVIF.PACSPort")]
    public interface PACSPort {
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.onvif.org/ver10/accesscontrol/wsdl/GetServiceCapabilities", ReplyAction="*")]
        Task<ServiceCapabilities> GetServiceCapabilitiesAsync();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.onvif.org/ver10/accesscontrol/wsdl/GetAccessPointInfo", ReplyAction="*")]
        Task<GetAccessPointInfoResponse> GetAccessPointInfoAsync(GetAccessPointInfoRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.onvif.org/ver10/accesscontrol/wsdl/GetAccessPointInfoList", ReplyAction="*")]
        Task<GetAccessPointInfoListResponse> GetAccessPointInfoListAsync(GetAccessPointInfoListRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.onvif.org/ver10/accesscontrol/wsdl/GetAccessPoints", ReplyAction="*")]
        Task<GetAccessPointsResponse> GetAccessPointsAsync(GetAccessPointsRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.onvif.org/ver10/accesscontrol/wsdl/GetAccessPointList", ReplyAction="*")]
        Task<GetAccessPointListResponse> GetAccessPointListAsync(GetAccessPointListRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.onvif.org/ver10/accesscontrol/wsdl/CreateAccessPoint", ReplyAction="*")]
        Task<string> CreateAccessPointAsync(AccessPoint AccessPoint);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.onvif.org/ver10/accesscontrol/wsdl/SetAccessPoint", ReplyAction="*")]
        Task SetAccessPointAsync(AccessPoint AccessPoint);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.onvif.org/ver10/accesscontrol/wsdl/ModifyAccessPoint", ReplyAction="*")]
        Task ModifyAccessPointAsync(AccessPoint AccessPoint);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.onvif.org/ver10/accesscontrol/wsdl/DeleteAccessPoint", ReplyAction="*")]
        Task DeleteAccessPointAsync(string Token);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.onvif.org/ver10/accesscontrol/wsdl/SetAccessPointAuthenticationProfile", ReplyAction="*")]
        Task SetAccessPointAuthenticationProfileAsync(string Token, string AuthenticationProfileToken);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.onvif.org/ver10/accesscontrol/wsdl/DeleteAccessPointAuthenticationProfile", ReplyAction="*")]
        Task DeleteAccessPointAuthenticationProfileAsync(string Token);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.onvif.org/ver10/accesscontrol/wsdl/GetAreaInfo", ReplyAction="*")]
        Task<GetAreaInfoResponse> GetAreaInfoAsync(GetAreaInfoRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.onvif.org/ver10/accesscontrol/wsdl/GetAreaInfoList", ReplyAction="*")]
        Task<GetAreaInfoListResponse> GetAreaInfoListAsync(GetAreaInfoListRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.onvif.org/ver10/accesscontrol/wsdl/GetAreas", ReplyAction="*")]
        Task<GetAreasResponse> GetAreasAsync(GetAreasRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.onvif.org/ver10/accesscontrol/wsdl/GetAreaList", ReplyAction="*")]
        Task<GetAreaListResponse> GetAreaListAsync(GetAreaListRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.onvif.org/ver10/accesscontrol/wsdl/CreateArea", ReplyAction="*")]
        Task<string> CreateAreaAsync(Area Area);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.onvif.org/ver10/accesscontrol/wsdl/SetArea", ReplyAction="*")]
        Task SetAreaAsync(Area Area);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.onvif.org/ver10/accesscontrol/wsdl/ModifyArea", ReplyAction="*")]
        Task ModifyAreaAsync(Area Area);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.onvif.org/ver10/accesscontrol/wsdl/DeleteArea", ReplyAction="*")]
        Task DeleteAreaAsync(string Token);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.onvif.org/ver10/accesscontrol/wsdl/GetAccessPointState", ReplyAction="*")]
        Task<AccessPointState> GetAccessPointStateAsync(string Token);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.onvif.org/ver10/accesscontrol/wsdl/EnableAccessPoint", ReplyAction="*")]
        Task EnableAccessPointAsync(string Token);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.onvif.org/ver10/accesscontrol/wsdl/DisableAccessPoint", ReplyAction="*")]
        Task DisableAccessPointAsync(string Token);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.onvif.org/ver10/accesscontrol/wsdl/ExternalAuthorization", ReplyAction="*")]
        Task ExternalAuthorizationAsync(string AccessPointToken, string CredentialToken, string Reason, Decision Decision);
    }
}
