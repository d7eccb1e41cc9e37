#pragma warning disable 1591

namespace Draletia.DBWebService {
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public partial class DBWebServiceSoapClient : System.ServiceModel.ClientBase<Draletia.DBWebService.DBWebServiceSoap>, Draletia.DBWebService.DBWebServiceSoap {
        
        public DBWebServiceSoapClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }
        
        public System.Data.DataTable GetTableData(string sSql) {
            return base.Channel.GetTableData(sSql);
        }
        
        public void ExecuteNonQuery(string sSql) {
            base.Channel.ExecuteNonQuery(sSql);
        }
        
        public string GetCredential(string sUser, string sPwd) {
            return base.Channel.GetCredential(sUser, sPwd);
        }
        
        public string GetVersionDB() {
            return base.Channel.GetVersionDB();
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Draletia.DBWebService.GetMappaResponse Draletia.DBWebService.DBWebServiceSoap.GetMappa(Draletia.DBWebService.GetMappaRequest request) {
            return base.Channel.GetMappa(request);
        }
        
        public byte[] GetMappa(string fileName) {
            Draletia.DBWebService.GetMappaRequest inValue = new Draletia.DBWebService.GetMappaRequest();
            inValue.fileName = fileName;
            Draletia.DBWebService.GetMappaResponse retVal = ((Draletia.DBWebService.DBWebServiceSoap)(this)).GetMappa(inValue);
            return retVal.trs;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Draletia.DBWebService.GetDBBackupResponse Draletia.DBWebService.DBWebServiceSoap.GetDBBackup(Draletia.DBWebService.GetDBBackupRequest request) {
            return base.Channel.GetDBBackup(request);
        }
        
        public byte[] GetDBBackup() {
            Draletia.DBWebService.GetDBBackupRequest inValue = new Draletia.DBWebService.GetDBBackupRequest();
            Draletia.DBWebService.GetDBBackupResponse retVal = ((Draletia.DBWebService.DBWebServiceSoap)(this)).GetDBBackup(inValue);
            return retVal.GetDBBackupResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Draletia.DBWebService.GetDBStatResponse Draletia.DBWebService.DBWebServiceSoap.GetDBStat(Draletia.DBWebService.GetDBStatRequest request) {
            return base.Channel.GetDBStat(request);
        }
        
        public byte[] GetDBStat() {
            Draletia.DBWebService.GetDBStatRequest inValue = new Draletia.DBWebService.GetDBStatRequest();
            Draletia.DBWebService.GetDBStatResponse retVal = ((Draletia.DBWebService.DBWebServiceSoap)(this)).GetDBStat(inValue);
            return retVal.GetDBStatResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Draletia.DBWebService.PutFileAttachResponse Draletia.DBWebService.DBWebServiceSoap.PutFileAttach(Draletia.DBWebService.PutFileAttachRequest request) {
            return base.Channel.PutFileAttach(request);
        }
        
        public string PutFileAttach(string fileName, byte[] data) {
            Draletia.DBWebService.PutFileAttachRequest inValue = new Draletia.DBWebService.PutFileAttachRequest();
            inValue.data = data;
            inValue.filename = fileName;
            Draletia.DBWebService.PutFileAttachResponse retVal = ((Draletia.DBWebService.DBWebServiceSoap)(this)).PutFileAttach(inValue);
            return retVal.PutFileAttachResult;
        }
        
        public void DeleteFileAttach(string filename) {
            base.Channel.DeleteFileAttach(filename);
        }
    }
}
#pragma warning restore 1591
