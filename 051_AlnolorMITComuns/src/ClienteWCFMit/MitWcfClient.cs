namespace Alnolor.MIT.Comuns.ClienteWCFMit {
    using System.ServiceModel;
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public class MitWcfClient : System.ServiceModel.ClientBase<Alnolor.MIT.Comuns.ClienteWCFMit.IMitWcf>, Alnolor.MIT.Comuns.ClienteWCFMit.IMitWcf {
        
        public MitWcfClient() {
        }
        
        public MitWcfClient(string endpointConfigurationName) : 
                base(endpointConfigurationName) {
        }
        
        public MitWcfClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public MitWcfClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public MitWcfClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }
        
        public Alnolor.MIT.Comuns.ClienteWCFMit.TabelaPrecoVO ObtemTabelaPreco(int sequencial, string sessao) {
            return base.Channel.ObtemTabelaPreco(sequencial, sessao);
        }
        
        public Alnolor.MIT.Comuns.ClienteWCFMit.MitPlayerLightVO ObtemConfiguracao(string sessao) {
            return base.Channel.ObtemConfiguracao(sessao);
        }
        
        public int ObtemQtdLinhasTabela(int sequencialTabela, string sessao) {
            return base.Channel.ObtemQtdLinhasTabela(sequencialTabela, sessao);
        }
        
        public Alnolor.MIT.Comuns.ClienteWCFMit.ControleSenhasVO[] ObtemSenhasDisponiveis(string sessao, string ultimoIP, string versao) {
            return base.Channel.ObtemSenhasDisponiveis(sessao, ultimoIP, versao);
        }
        
        public int ObtemIntervaloNoticia(int sequencialNoticia, string sessao) {
            return base.Channel.ObtemIntervaloNoticia(sequencialNoticia, sessao);
        }
        
        public string ObtemNoticia(int sequencialNoticia, string sessao) {
            return base.Channel.ObtemNoticia(sequencialNoticia, sessao);
        }
        
        public Alnolor.MIT.Comuns.ClienteWCFMit.ModeloMITLightVO ObtemModeloDeGradeConfigurado(string sessao) {
            return base.Channel.ObtemModeloDeGradeConfigurado(sessao);
        }
        
        public string ObtemCaminhoMidia(int idConteudo, string sessao) {
            return base.Channel.ObtemCaminhoMidia(idConteudo, sessao);
        }
        
        public bool VerificaServicoWCF() {
            return base.Channel.VerificaServicoWCF();
        }
        
        public string[] ObtemListaLojas() {
            return base.Channel.ObtemListaLojas();
        }
        
        public bool PreCadastraMITPlayerLight(out int QtdLicencasRestantes, out string nomeMit, string sessao, string IP, string Versao, string Loja) {
            return base.Channel.PreCadastraMITPlayerLight(out QtdLicencasRestantes, out nomeMit, sessao, IP, Versao, Loja);
        }
        
        public void LimpaSenhasAntigas(string sessao) {
            base.Channel.LimpaSenhasAntigas(sessao);
        }
        
        public string InformacoesHardKey() {
            return base.Channel.InformacoesHardKey();
        }
    }
}
