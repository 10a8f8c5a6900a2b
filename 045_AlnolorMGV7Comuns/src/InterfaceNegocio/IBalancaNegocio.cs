/*
 * Business contract for a Balanca record and the operations built around it. It carries the stored
 * fields as properties, among them current and previous label and parameter codes, communication
 * data and DMP details, and exposes three collaborator contracts (EtiquetaLoja, MeioComNegocio,
 * TipoBalanca). Its operations cover lookup by code, department, IP, port or identifier;
 * association of data with Balancas and its removal; load-number tracking; model detection; and
 * import and export. A parallel set of SemModoSupervisao lookups and updates sits alongside them.
 * Members of IAbstractNegocio and IConsultaRelatorioNegocio are inherited as well.
 */
using System;
using System.Collections.Generic;
using System.Data;
using Alnolor.MGV7.Comuns.EntidadesImportacao;
using Alnolor.MGV7.Comuns.Enums;
using Alnolor.MGV7.Comuns.TOs;

namespace Alnolor.MGV7.Comuns.InterfaceNegocio
{
    public interface IBalancaNegocio : IAbstractNegocio, IConsultaRelatorioNegocio
    {
        IEtiquetaLojaNegocio EtiquetaLoja { get; set; }

        IMeioComunicacaoNegocio MeioComNegocio { get; set; }

        ITipoBalancaNegocio TipoBalanca { get; set; }

        int CodTipoBalanca { get; set; }

        /// <summary>
        /// CodEtiqueta, CodTexto, CodMsgPublicitaria and the other int? codes may be null, while
        /// CodTipoBalanca, CodParametro and CodDepartamento are plain ints.
        /// </summary>
        int? CodEtiqueta { get; set; }

        int CodParametro { get; set; }

        int? CodTexto { get; set; }

        int? CodMsgPublicitaria { get; set; }

        string Observacao { get; set; }

        bool Ativa { get; set; }

        int? CodQtdMemoriaRAM { get; set; }

        int MeioComunicacao { get; set; }

        int NumeroCargaPrograma { get; set; }

        int NumeroCargaBalanca { get; set; }

        string VersaoBalanca { get; set; }

        int SituacaoLoginBalanca { get; set; }

        int? CodTeclado { get; set; }

        string EnderecoIP { get; set; }
        
        int CodDepartamento { get; set; }

        int? Tranceptores { get; set; }

        bool UtilizaTexto { get; set; }

        bool UtilizaMensagem { get; set; }

        bool UtilizaTeclado { get; set; }

        int? CodCartaoSom { get; set; }

        DateTime Data { get; set; }
                
        EstadoBalancaControleEnum EstadoUltimaCom { get; set; }

        int CodBalanca { get; set; }

        /// <summary>
        /// The Anterior properties are all nullable, including CodParametroAnterior, even though
        /// the current CodParametro is a non-nullable int.
        /// </summary>
        int? CodEtiquetaAnterior { get; set; }

        int? CodEtiqueta2Anterior { get; set; }

        int? CodEtiqueta3Anterior { get; set; }

        int? CodParametroAnterior { get; set; }

        int? NumeroEtiquetaImpressa { get; set; }

        int? CapacidadeCartao { get; set; }

        string VersaoCartao { get; set; }

        int PortaComunicacao { get; set; }

        DateTime? DataUltimaComunicacaoGW { get; set; }

        int DipSequencial { get; set; }

        int? CodEtiqueta2 { get; set; }

        int? CodEtiqueta3 { get; set; }

        string IdentificadorUnico { get; set; }

        bool? UtilizaDHCP { get; set; }

        string LocalModeloPersonalizado { get; set; }

        string DeviceId { get; set; }

        string SharedKey { get; set; }
        
        string NumeroSerie { get; set; }
        
        string LoteFabricacao { get; set; }

        List<MidiaTO> ListaMidiasAssociadas { get; set; }

        List<DeptosBalancaTO> ListaDeptosAssociados { get; set; }
        
        bool PossuiDadosDMP { get; set; }

        InformacoesDMPTO InformacoesDMP { get; set; }

        bool CopiaDeLoja { get; set; }

        /// <summary>
        /// A plain EventHandler, so subscribers receive only the sender and EventArgs and no
        /// details of the removed record.
        /// </summary>
        event EventHandler onRegistroExcluido;
        
        void RemoveInformacaoExtra(BalancaTO balancaTO);

        void RemoveTodasInformacoesExtras();

        void RemoveItem(BalancaTO balancaTO);

        void DesassociaTeclado();
                
        void DesassociaTodosTeclados();

        void DesassociaMensagemPublicitaria();

        void DesassociaTodasMensagensPublicitarias();

        void DesassociaTextoGenerico();

        int VerificarEnderecoBalancaDisponivel();

        bool InsereBalancaSemModoSupervisao();

        int QuantidadeBalancasAtivas();

        /// <summary>
        /// carregaDeptosAssociados defaults to true and dtDeptosAssociados to null, so a call with
        /// only the row uses both defaults; passing a prepared table is optional.
        /// </summary>
        BalancaTO MontaTO(DataRow drAtual, bool carregaDeptosAssociados = true, DataTable dtDeptosAssociados = null);

        void AtualizaDados(BalancaTO balancaTO);

        bool BalancaExisteNaBaseOficial(int codigoBalanca);

        bool VerificaEtiquetaAfetaCapacidadeBalanca(TipoDadoEnum tipoDado, int codigoEtiqueta);

        bool VerificaTipoDescritivoAfetaCapacidadeBalanca(TipoDadoEnum tipoDado);

        bool VerificaTipoOpcaoAcumuladosAfetaCapacidadeBalanca();

        /// <summary>
        /// tipoDado is nullable, and the targets come in two separate lists of different types:
        /// BalancaTO objects and FamiliaBalancaMGV3Enum values.
        /// </summary>
        void AssociaDadosBalancas(List<AbstractTO> dados, TipoDadoEnum? tipoDado, List<BalancaTO> balancas, List<FamiliaBalancaMGV3Enum> balancasMGV3, AssociacaoAutomaticaEnum tipoAssociacaoAutomatica);
                
        /// <summary>
        /// Unlike AssociaDadosBalancas, the two removal methods take data and Balanca codes as
        /// List&lt;int&gt; rather than as TOs.
        /// </summary>
        void DesassociaItensBalancas(bool manterAssociacaoManual, List<int> dados, List<int> balancas);

        void DesassociaDadosBalancas(bool manterAssociacaoManual, AssociacaoAutomaticaEnum desassociacaoAutomatica, List<int> dados, TipoDadoEnum? tipoDado, List<int> balancas, List<FamiliaBalancaMGV3Enum> balancasMGV3);

        List<BalancaTO> ConsultaBalancaPorCodDepartamento(int CodDepartamento);

        List<BalancaTO> ConsultaBalancasNaoMGVIIIPorCodDepartamento(int CodDepartamento);

        List<BalancaTO> ConsultaPorCodParametro(string codigoParametroBalanca);

        /// <summary>
        /// Both SelecionaTOs overloads return the AbstractTO base type; the second adds a query
        /// string, and both load associated departments unless told not to.
        /// </summary>
        List<AbstractTO> SelecionaTOs(bool carregaDeptosAssociados = true);

        List<AbstractTO> SelecionaTOs(string query, bool carregaDeptosAssociados = true);

        List<BalancaTO> SelecionaDetalhesTOs();
        
        BalancaTO SelecionaDetalhadoPorCodigo(int codBalanca);

        List<AbstractTO> SelecionaPossuiTeclado();

        List<AbstractTO> SelecionaComAcumuladosAtivoTOs();

        List<AbstractTO> SelecionaComTransacoesAcumuladasAtivaTOs();

        List<AbstractTO> SelecionaComEtiquetaImpressasAcumuladasAtivaTOs();

        List<AbstractTO> SelecionaComSobrecargaAtivaTOs();

        List<AbstractTO> SelecionaComToleranciaAtivaTOs();

        bool VerificaSeBalancaPossueSuporteParaOIdiomaAtual(int codigoIdiomaAtual, AbstractTO balanca);
                
        BalancaTO SelecionaPorCodigo(int codigoBalanca, bool carregaDeptosAssociados = true);

        /// <summary>
        /// These SemModoSupervisao members form a separate set of lookups and updates; the two
        /// Update methods report their outcome as a bool.
        /// </summary>
        BalancaTO SelecionaPorCodigoSemModoSupervisao(int codigoBalanca);

        BalancaTO SelecionaPorIdentificadorUnicoSemModoSupervisao(string identificadorUnico);

        List<string> SelecionaTodosIdentificadoresUnicosSemModoSupervisao();

        List<int> SelecionaTodosCodigosBalancaSemModoSupervisao();

        bool UpdateIPBalancaSemModoSupervisao(int codigo, string enderecoIP);

        bool UpdatePortaBalancaSemModoSupervisao(int codigo, int porta);

        int SelecionaPorEnderecoIP(string enderecoIP);

        int SelecionaPorPortaComunicao(int porta);

        int SelecionaPorEnderecoIPBaseOficial(string enderecoIP);

        int SelecionaNumeroCargaProgramaPorBalanca(int codigoBalanca);

        /// <summary>
        /// Returns a pair of ints. lancaException defaults to true, so callers wanting the other
        /// behaviour must pass false explicitly.
        /// </summary>
        Tuple<int, int> SelecionaNumeroCargaProgramaPorBalancaTabelaSupervisao(int codigoBalanca, bool lancaException = true);

        List<int> ConsultaCodigosBalancas(bool apenasAtivas);

        List<int> ConsultaCodigosPorDepartamentos(List<int> listaCodigosDepartamentos);

        bool VerificaSeBalancaTrabalhaComOperadores(int codBalanca);

        void ValidaSalvar();

        bool VerificaMGVIII(BalancaTO balanca);

        bool VerificaMGVIIIPrix(BalancaTO balanca);

        bool VerificaMGVIII9091(BalancaTO balanca);

        IDictionary<string, AbstractTO> SelecionaDicionarioTOs();

        void ImportaBalanca(System.IO.StreamReader stream, int qtdeLinhas, IEstadoImportacaoNegocio estadoImportacaoNegocio);

        /// <summary>
        /// Each export, for Balanca and for department links, has two overloads: one without a list
        /// and one that takes an explicit itensParaExportar list.
        /// </summary>
        void ExportaBalanca(ExportaArquivoTO exportaArquivoTO, EnumTipoExportacao tipoExportacao);

        void ExportaBalanca(List<AbstractTO> itensParaExportar, ExportaArquivoTO exportaArquivoTO, EnumTipoExportacao tipoExportacao);

        void ExportaDeptosBalanca(ExportaArquivoTO exportaArquivoTO, EnumTipoExportacao tipoExportacao);

        void ExportaDeptosBalanca(List<AbstractTO> itensParaExportar, ExportaArquivoTO exportaArquivoTO, EnumTipoExportacao tipoExportacao);

        DataTable ConsultaBalancasETipos();

        InformacoesDMPTO RetornaDadosDMP(int codigoBalanca);

        void AtualizaNumeroCargaPrograma(int codigoBalanca);

        void AtualizaNumeroCargaPrograma(BalancaTO balancaTO);
        
        /// <summary>
        /// Balanca codes arrive here as a single string, srtBalancas, unlike the int and BalancaTO
        /// arguments of the AtualizaNumeroCargaPrograma overloads.
        /// </summary>
        void AtualizaNumeroCargaProgramaDesassociacao(string srtBalancas);

        void AtualizaDataUltimaComunicacaoGW(int codigoBalanca);

        DateTime? ConsultaDataUltimaComunicacaoGW(int codigoBalanca);

        void MarcaNumeroCargaBalanca(int balanca, int numeroCargaBalanca);

        void MarcaSituacaoLoginBalanca(int balanca, int situacao);

        void AtualizaDadosAutoManager();

        /// <summary>
        /// Overloaded by Balanca code or by version string; both yield a TipoBalancaEnum.
        /// </summary>
        TipoBalancaEnum ObtemModeloPelaVersao(int codigoBalanca);

        TipoBalancaEnum ObtemModeloPelaVersao(string versaoBalanca);
                
        /// <summary>
        /// Callers get only an IEnumerable, so they should not assume a list, a count or cheap
        /// repeated enumeration.
        /// </summary>
        System.Collections.Generic.IEnumerable<ERetornoDadosBalanca> ObtemDetalheDasBalancas();

        /// <summary>
        /// The bool result reports the outcome; C# requires both out values to be assigned on every
        /// normal return, even when the result is false.
        /// </summary>
        bool SelecionaDadosDeptoBalanca(int codBalanca, out int codDepto, out string nomeDepto);

        void TrocaParaTipoDeBalancaCompativel(int codigoDoIdioma);

        void ExcluiBalancasIncopativeisComIdioma(int codigoDoIdioma);

        int? LocalizaCodigoDaEtiqueta(int etqNum);

        void ImportaDataRow(DataRow dados, DataTable tbDeptosAssociados);

        void ExportaDadosWizard(DataSet dsDestino, int loja);
    }
}
