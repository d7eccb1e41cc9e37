#pragma warning disable 1591

namespace Draletia.DBWebService {
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://203.0.113.10/dbservices/")]
    public partial class Map {
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=0)]
        public string fields_list;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=1)]
        public string from_list;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=2)]
        public string from_where_list;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=3)]
        public string from_cond_list;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=4)]
        public string where_list;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=5)]
        public string cond_list;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=6)]
        public string h_list;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=7)]
        public int h_a;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=8)]
        public int h_e;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=9)]
        public int h_l;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=10)]
        public int h_p;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=11)]
        public int h_o;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=12)]
        public int h_c;
    }
    
    /// <remarks/>
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetMappa", WrapperNamespace="http://203.0.113.10/dbservices", IsWrapped=true)]
    public partial class GetMappaRequest {
        
        /// <remarks/>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://203.0.113.10/dbservices", Order=0)]
        public int Esercizio;
        
        /// <remarks/>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://203.0.113.10/dbservices", Order=1)]
        public string OspiteId;
        
        /// <remarks/>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://203.0.113.10/dbservices", Order=2)]
        public int MapNo;
        
        /// <remarks/>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://203.0.113.10/dbservices", Order=3)]
        public string Markers;
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://203.0.113.10/dbservices", Order=4)]
        public string fileName;
    }
    
    /// <remarks/>
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetMappaResponse", WrapperNamespace="http://203.0.113.10/dbservices", IsWrapped=true)]
    public partial class GetMappaResponse {
        
        /// <remarks/>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://203.0.113.10/dbservices", Order=0)]
        public Map GetMappaResult;
        
        /// <remarks/>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://203.0.113.10/dbservices", Order=1)]
        public byte[] trs;
        
        /// <remarks/>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://203.0.113.10/dbservices", Order=2)]
        public string error;
    }
    
    /// <remarks/>
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetDBBackup", WrapperNamespace="http://203.0.113.10/dbservices", IsWrapped=true)]
    public partial class GetDBBackupRequest {
    }
    
    /// <remarks/>
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetDBBackupResponse", WrapperNamespace="http://203.0.113.10/dbservices", IsWrapped=true)]
    public partial class GetDBBackupResponse {
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary")]
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://203.0.113.10/dbservices", Order=0)]
        public byte[] GetDBBackupResult;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary")]
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://203.0.113.10/dbservices", Order=1)]
        public byte[] zipFilePwd;
        
        /// <remarks/>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://203.0.113.10/dbservices", Order=2)]
        public string error;
    }
    
    /// <remarks/>
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetDBStat", WrapperNamespace="http://203.0.113.10/dbservices", IsWrapped=true)]
    public partial class GetDBStatRequest {
        
        /// <remarks/>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://203.0.113.10/dbservices", Order=0)]
        public string dummy;
    }
    
    /// <remarks/>
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetDBStatResponse", WrapperNamespace="http://203.0.113.10/dbservices", IsWrapped=true)]
    public partial class GetDBStatResponse {
        
        /// <remarks/>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://203.0.113.10/dbservices", Order=0)]
        public byte[] GetDBStatResult;
        
        /// <remarks/>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://203.0.113.10/dbservices", Order=1)]
        public string error;
    }
    
    /// <remarks/>
    [System.ServiceModel.MessageContractAttribute(WrapperName="PutFileAttach", WrapperNamespace="http://203.0.113.10/dbservices", IsWrapped=true)]
    public partial class PutFileAttachRequest {
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary")]
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://203.0.113.10/dbservices", Order=0)]
        public byte[] data;
        
        /// <remarks/>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://203.0.113.10/dbservices", Order=1)]
        public string filename;
    }
    
    /// <remarks/>
    [System.ServiceModel.MessageContractAttribute(WrapperName="PutFileAttachResponse", WrapperNamespace="http://203.0.113.10/dbservices", IsWrapped=true)]
    public partial class PutFileAttachResponse {
        
        /// <remarks/>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://203.0.113.10/dbservices", Order=0)]
        public string PutFileAttachResult;
        
        /// <remarks/>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://203.0.113.10/dbservices", Order=1)]
        public string error;
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(Namespace="http://203.0.113.10/dbservices", ConfigurationName="DBWebService.DBWebServiceSoap")]
    public interface DBWebServiceSoap {
        
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="http://203.0.113.10/dbservices/GetTableData", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        System.Data.DataTable GetTableData(string sSql);
        
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="http://203.0.113.10/dbservices/ExecuteNonQuery", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        void ExecuteNonQuery(string sSql);
        
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="http://203.0.113.10/dbservices/GetCredential", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        string GetCredential(string sUser, string sPwd);
        
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="http://203.0.113.10/dbservices/GetVersionDB", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        string GetVersionDB();
        
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="http://203.0.113.10/dbservices/GetMappa", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        Draletia.DBWebService.GetMappaResponse GetMappa(Draletia.DBWebService.GetMappaRequest request);
        
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="http://203.0.113.10/dbservices/GetDBBackup", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        Draletia.DBWebService.GetDBBackupResponse GetDBBackup(Draletia.DBWebService.GetDBBackupRequest request);
        
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="http://203.0.113.10/dbservices/GetDBStat", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        Draletia.DBWebService.GetDBStatResponse GetDBStat(Draletia.DBWebService.GetDBStatRequest request);
        
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="http://203.0.113.10/dbservices/PutFileAttach", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        Draletia.DBWebService.PutFileAttachResponse PutFileAttach(Draletia.DBWebService.PutFileAttachRequest request);
        
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="http://203.0.113.10/dbservices/DeleteFileAttach", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        void DeleteFileAttach(string filename);
    }
}
#pragma warning restore 1591
