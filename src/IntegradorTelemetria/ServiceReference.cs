#pragma warning disable 1591

namespace IntegradorTelemetria
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("dotnet-svcutil", "1.0.0.1")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.CollectionDataContractAttribute(Name="TListaIntegraTelemetria", Namespace="http://tempuri.org/", ItemName="TIntegraTelemetria")]
    public class TListaIntegraTelemetria : System.Collections.Generic.List<IntegradorTelemetria.TIntegraTelemetria> {
        public TListaIntegraTelemetria() {
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("dotnet-svcutil", "1.0.0.1")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="TIntegraTelemetria", Namespace="http://tempuri.org/")]
    public class TIntegraTelemetria {
        
        private string ID_VeiculoField;
        
        private System.DateTime DataOperacaoField;
        
        private System.DateTime DataHoraInicioField;
        
        private System.DateTime DataHoraTerminoField;
        
        private string ID_MotoristaField;
        
        private string Inf_Adicional_MotoristaField;
        
        private string ID_Agrupamento_1Field;
        
        private string Inf_Adicional_Agrupamento_1Field;
        
        private string ID_Agrupamento_2Field;
        
        private string Inf_Adicional_Agrupamento_2Field;
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, EmitDefaultValue=false)]
        public string ID_Veiculo {
            get {
                return this.ID_VeiculoField;
            }
            set {
                this.ID_VeiculoField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=1)]
        public System.DateTime DataOperacao {
            get {
                return this.DataOperacaoField;
            }
            set {
                this.DataOperacaoField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=2)]
        public System.DateTime DataHoraInicio {
            get {
                return this.DataHoraInicioField;
            }
            set {
                this.DataHoraInicioField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=3)]
        public System.DateTime DataHoraTermino {
            get {
                return this.DataHoraTerminoField;
            }
            set {
                this.DataHoraTerminoField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, EmitDefaultValue=false, Order=4)]
        public string ID_Motorista {
            get {
                return this.ID_MotoristaField;
            }
            set {
                this.ID_MotoristaField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, EmitDefaultValue=false, Order=5)]
        public string Inf_Adicional_Motorista {
            get {
                return this.Inf_Adicional_MotoristaField;
            }
            set {
                this.Inf_Adicional_MotoristaField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, EmitDefaultValue=false, Order=6)]
        public string ID_Agrupamento_1 {
            get {
                return this.ID_Agrupamento_1Field;
            }
            set {
                this.ID_Agrupamento_1Field = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, EmitDefaultValue=false, Order=7)]
        public string Inf_Adicional_Agrupamento_1 {
            get {
                return this.Inf_Adicional_Agrupamento_1Field;
            }
            set {
                this.Inf_Adicional_Agrupamento_1Field = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, EmitDefaultValue=false, Order=8)]
        public string ID_Agrupamento_2 {
            get {
                return this.ID_Agrupamento_2Field;
            }
            set {
                this.ID_Agrupamento_2Field = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, EmitDefaultValue=false, Order=9)]
        public string Inf_Adicional_Agrupamento_2 {
            get {
                return this.Inf_Adicional_Agrupamento_2Field;
            }
            set {
                this.Inf_Adicional_Agrupamento_2Field = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("dotnet-svcutil", "1.0.0.1")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.CollectionDataContractAttribute(Name="TListaResultTelemetria", Namespace="http://tempuri.org/", ItemName="TResultTelemetria")]
    public class TListaResultTelemetria : System.Collections.Generic.List<IntegradorTelemetria.TResultTelemetria> {
        public TListaResultTelemetria() {
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("dotnet-svcutil", "1.0.0.1")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="TResultTelemetria", Namespace="http://tempuri.org/")]
    public class TResultTelemetria {
        
        private string ID_VeiculoField;
        
        private int Codigo_ErroField;
        
        private string DescricaoField;
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, EmitDefaultValue=false)]
        public string ID_Veiculo {
            get {
                return this.ID_VeiculoField;
            }
            set {
                this.ID_VeiculoField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=1)]
        public int Codigo_Erro {
            get {
                return this.Codigo_ErroField;
            }
            set {
                this.Codigo_ErroField = value;
            }
        }


        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, EmitDefaultValue=false, Order=2)]
        public string Descricao {
            get {
                return this.DescricaoField;
            }
            set {
                this.DescricaoField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("dotnet-svcutil", "1.0.0.1")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(WrapperName="ServicoTelemetria___Enviar", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public class EnviarRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public IntegradorTelemetria.TListaIntegraTelemetria ListaTelemetria;
        
        public EnviarRequest() {
        }
        
        public EnviarRequest(IntegradorTelemetria.TListaIntegraTelemetria ListaTelemetria) {
            this.ListaTelemetria = ListaTelemetria;
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("dotnet-svcutil", "1.0.0.1")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(WrapperName="ServicoTelemetria___EnviarResponse", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public class EnviarResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public IntegradorTelemetria.TListaResultTelemetria Result;
        
        public EnviarResponse() {
        }
        
        public EnviarResponse(IntegradorTelemetria.TListaResultTelemetria Result) {
            this.Result = Result;
        }
    }
}

#pragma warning restore 1591
