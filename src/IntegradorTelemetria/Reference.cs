namespace ServiceReference1 {
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("dotnet-svcutil", "1.0.0.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Runtime.Serialization.DataContractAttribute(Name="TIntegraTelemetria", Namespace="Dalnolia.GIS.IntegracaoTelemetria.ServicoTelemetria")]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(object[]))]
    public partial class TIntegraTelemetria : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged {
        
        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ID_AgrupadorField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ID_Agrupamento_1Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ID_Agrupamento_2Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.DateTime DataHoraInicioField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<System.DateTime> DataHoraTerminoField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ID_MotoristaField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ID_VeiculoField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.DateTime DataOperacaoField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string Inf_Adicional_MotoristaField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string Inf_Adicional_Agrupamento_1Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string Inf_Adicional_Agrupamento_2Field;
        
        [global::System.ComponentModel.BrowsableAttribute(false)]
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public string ID_Agrupador {
            get {
                return this.ID_AgrupadorField;
            }
            set {
                if ((object.ReferenceEquals(this.ID_AgrupadorField, value) != true)) {
                    this.ID_AgrupadorField = value;
                    this.RaisePropertyChanged("ID_Agrupador");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public string ID_Agrupamento_1 {
            get {
                return this.ID_Agrupamento_1Field;
            }
            set {
                if ((object.ReferenceEquals(this.ID_Agrupamento_1Field, value) != true)) {
                    this.ID_Agrupamento_1Field = value;
                    this.RaisePropertyChanged("ID_Agrupamento_1");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public string ID_Agrupamento_2 {
            get {
                return this.ID_Agrupamento_2Field;
            }
            set {
                if ((object.ReferenceEquals(this.ID_Agrupamento_2Field, value) != true)) {
                    this.ID_Agrupamento_2Field = value;
                    this.RaisePropertyChanged("ID_Agrupamento_2");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public System.DateTime DataHoraInicio {
            get {
                return this.DataHoraInicioField;
            }
            set {
                if ((this.DataHoraInicioField.Equals(value) != true)) {
                    this.DataHoraInicioField = value;
                    this.RaisePropertyChanged("DataHoraInicio");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public System.Nullable<System.DateTime> DataHoraTermino {
            get {
                return this.DataHoraTerminoField;
            }
            set {
                if ((this.DataHoraTerminoField.Equals(value) != true)) {
                    this.DataHoraTerminoField = value;
                    this.RaisePropertyChanged("DataHoraTermino");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public string ID_Motorista {
            get {
                return this.ID_MotoristaField;
            }
            set {
                if ((object.ReferenceEquals(this.ID_MotoristaField, value) != true)) {
                    this.ID_MotoristaField = value;
                    this.RaisePropertyChanged("ID_Motorista");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public string ID_Veiculo {
            get {
                return this.ID_VeiculoField;
            }
            set {
                if ((object.ReferenceEquals(this.ID_VeiculoField, value) != true)) {
                    this.ID_VeiculoField = value;
                    this.RaisePropertyChanged("ID_Veiculo");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public System.DateTime DataOperacao {
            get {
                return this.DataOperacaoField;
            }
            set {
                if ((this.DataOperacaoField.Equals(value) != true)) {
                    this.DataOperacaoField = value;
                    this.RaisePropertyChanged("DataOperacao");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public string Inf_Adicional_Motorista {
            get {
                return this.Inf_Adicional_MotoristaField;
            }
            set {
                if ((object.ReferenceEquals(this.Inf_Adicional_MotoristaField, value) != true)) {
                    this.Inf_Adicional_MotoristaField = value;
                    this.RaisePropertyChanged("Inf_Adicional_Motorista");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public string Inf_Adicional_Agrupamento_1 {
            get {
                return this.Inf_Adicional_Agrupamento_1Field;
            }
            set {
                if ((object.ReferenceEquals(this.Inf_Adicional_Agrupamento_1Field, value) != true)) {
                    this.Inf_Adicional_Agrupamento_1Field = value;
                    this.RaisePropertyChanged("Inf_Adicional_Agrupamento_1");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public string Inf_Adicional_Agrupamento_2 {
            get {
                return this.Inf_Adicional_Agrupamento_2Field;
            }
            set {
                if ((object.ReferenceEquals(this.Inf_Adicional_Agrupamento_2Field, value) != true)) {
                    this.Inf_Adicional_Agrupamento_2Field = value;
                    this.RaisePropertyChanged("Inf_Adicional_Agrupamento_2");
                }
            }
        }
        
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("dotnet-svcutil", "1.0.0.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Runtime.Serialization.DataContractAttribute(Name="ArrayOfTIntegraTelemetria", Namespace="Dalnolia.GIS.IntegracaoTelemetria.ServicoTelemetria")]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(IntegradorTelemetria.TIntegraTelemetria))]
    public partial class TListaIntegraTelemetria : System.Collections.Generic.List<IntegradorTelemetria.TIntegraTelemetria> {
    }
}

namespace IntegradorTelemetria {
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("dotnet-svcutil", "1.0.0.1")]
    [System.ServiceModel.ServiceContractAttribute(ConfigurationName="ServiceReference1.ServicoTelemetria")]
    public interface ServicoTelemetria {
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:IntegracaoTelemetria-ServicoTelemetria#Enviar", ReplyAction="*")]
        System.Threading.Tasks.Task<IntegradorTelemetria.EnviarResponse> EnviarAsync(IntegradorTelemetria.EnviarRequest request);
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("dotnet-svcutil", "1.0.0.1")]
    public partial class ServicoTelemetriaClient : System.ServiceModel.ClientBase<IntegradorTelemetria.ServicoTelemetria>, IntegradorTelemetria.ServicoTelemetria {
        
        public ServicoTelemetriaClient() : 
                base(new System.ServiceModel.BasicHttpBinding(), new System.ServiceModel.EndpointAddress("http://localhost:8090/ServicoTelemetria")) {
        }
        
        public System.Threading.Tasks.Task<IntegradorTelemetria.EnviarResponse> EnviarAsync(IntegradorTelemetria.EnviarRequest request) {
            return base.Channel.EnviarAsync(request);
        }
        
        public System.Threading.Tasks.Task<IntegradorTelemetria.EnviarResponse> EnviarAsync(IntegradorTelemetria.TListaIntegraTelemetria ListaTelemetria) {
            return this.EnviarAsync(new IntegradorTelemetria.EnviarRequest(ListaTelemetria));
        }
    }
}
