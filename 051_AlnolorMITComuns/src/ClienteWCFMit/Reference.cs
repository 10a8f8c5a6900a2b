namespace Alnolor.MIT.Comuns.ClienteWCFMit {
    using System.Runtime.Serialization;
    using System;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="PosicaoDisplayEnum", Namespace="http://schemas.datacontract.org/2004/07/Alnolor.MIT.Comuns.Enumerates")]
    public enum PosicaoDisplayEnum : int {
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Posicao1 = 1,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Posicao2 = 2,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Posicao3 = 3,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Posicao4 = 4,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="Ordenacao", Namespace="http://schemas.datacontract.org/2004/07/Alnolor.MIT.Comuns.Enumerates")]
    public enum Ordenacao : int {
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Codigo = 0,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Descricao = 1,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Preco = 2,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Livre = 3,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="ModeloGrade", Namespace="http://schemas.datacontract.org/2004/07/Alnolor.MIT.Comuns.Enumerates")]
    public enum ModeloGrade : int {
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Nenhum = 0,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Modelo1 = 1,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Modelo2 = 2,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Modelo3 = 3,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Modelo4 = 4,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Modelo5 = 5,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Modelo6 = 6,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Modelo7 = 7,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Modelo8 = 8,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Modelo9 = 9,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Modelo10 = 10,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Modelo11 = 11,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Modelo12 = 12,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Modelo13 = 13,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Modelo14 = 14,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Modelo15 = 15,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Modelo16 = 16,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Modelo17 = 17,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Modelo18 = 18,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Modelo19 = 19,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Modelo20 = 20,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Modelo21 = 21,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Modelo22 = 22,
    }
    
    /// <summary>
    /// ClienteWCFMit.IMitWcf
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(ConfigurationName="ClienteWCFMit.IMitWcf")]
    public interface IMitWcf {
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IMitWcf/ObtemTabelaPreco", ReplyAction="http://tempuri.org/IMitWcf/ObtemTabelaPrecoResponse")]
        Alnolor.MIT.Comuns.ClienteWCFMit.TabelaPrecoVO ObtemTabelaPreco(int sequencial, string sessao);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IMitWcf/ObtemConfiguracao", ReplyAction="http://tempuri.org/IMitWcf/ObtemConfiguracaoResponse")]
        Alnolor.MIT.Comuns.ClienteWCFMit.MitPlayerLightVO ObtemConfiguracao(string sessao);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IMitWcf/ObtemQtdLinhasTabela", ReplyAction="http://tempuri.org/IMitWcf/ObtemQtdLinhasTabelaResponse")]
        int ObtemQtdLinhasTabela(int sequencialTabela, string sessao);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IMitWcf/ObtemSenhasDisponiveis", ReplyAction="http://tempuri.org/IMitWcf/ObtemSenhasDisponiveisResponse")]
        Alnolor.MIT.Comuns.ClienteWCFMit.ControleSenhasVO[] ObtemSenhasDisponiveis(string sessao, string ultimoIP, string versao);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IMitWcf/ObtemIntervaloNoticia", ReplyAction="http://tempuri.org/IMitWcf/ObtemIntervaloNoticiaResponse")]
        int ObtemIntervaloNoticia(int sequencialNoticia, string sessao);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IMitWcf/ObtemNoticia", ReplyAction="http://tempuri.org/IMitWcf/ObtemNoticiaResponse")]
        string ObtemNoticia(int sequencialNoticia, string sessao);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IMitWcf/ObtemModeloDeGradeConfigurado", ReplyAction="http://tempuri.org/IMitWcf/ObtemModeloDeGradeConfiguradoResponse")]
        Alnolor.MIT.Comuns.ClienteWCFMit.ModeloMITLightVO ObtemModeloDeGradeConfigurado(string sessao);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IMitWcf/ObtemCaminhoMidia", ReplyAction="http://tempuri.org/IMitWcf/ObtemCaminhoMidiaResponse")]
        string ObtemCaminhoMidia(int idConteudo, string sessao);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IMitWcf/VerificaServicoWCF", ReplyAction="http://tempuri.org/IMitWcf/VerificaServicoWCFResponse")]
        bool VerificaServicoWCF();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IMitWcf/ObtemListaLojas", ReplyAction="http://tempuri.org/IMitWcf/ObtemListaLojasResponse")]
        string[] ObtemListaLojas();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IMitWcf/PreCadastraMITPlayerLight", ReplyAction="http://tempuri.org/IMitWcf/PreCadastraMITPlayerLightResponse")]
        bool PreCadastraMITPlayerLight(out int QtdLicencasRestantes, out string nomeMit, string sessao, string IP, string Versao, string Loja);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IMitWcf/LimpaSenhasAntigas", ReplyAction="http://tempuri.org/IMitWcf/LimpaSenhasAntigasResponse")]
        void LimpaSenhasAntigas(string sessao);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IMitWcf/InformacoesHardKey", ReplyAction="http://tempuri.org/IMitWcf/InformacoesHardKeyResponse")]
        string InformacoesHardKey();
    }
}
