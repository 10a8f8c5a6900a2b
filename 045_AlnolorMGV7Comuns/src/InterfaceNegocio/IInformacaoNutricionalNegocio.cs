/*
 * Declares the business object for nutritional information. It holds portion and household-measure
 * fields, per-nutrient values with NaoContem flags, excess flags, and RDC429 and Chile data. It
 * also covers export, balanca association lookups, AtualizaValoresDiarios, and import from a
 * StreamReader. It inherits IExportaDadosBalancaFTP, IInformacoesEntidade and
 * IConsultaRelatorioNegocio. AtualizaValoresDiarios and the two association queries have exactly
 * the same signatures as in IInformacaoNutricional_333_2011Negocio.
 */
using System;
using System.Collections.Generic;
using System.IO;
using Alnolor.MGV7.Comuns.Enums;
using Alnolor.MGV7.Comuns.TOs;

namespace Alnolor.MGV7.Comuns.InterfaceNegocio
{
    public interface IInformacaoNutricionalNegocio : IAbstractNegocio, IExportaDadosBalancaFTP, IInformacoesEntidade, IConsultaRelatorioNegocio
    {
        string Observacao { get; set; }
        int QtdPorcao { get; set; }
        UnidadePorcaoEnum UnidadePorcao { get; set; }
        int MedidaCaseira { get; set; }
        FracaoMedidaCaseiraEnum FracaoMedidaCaseira { get; set; }
        DescMedidaCaseiraEnum DescricaoMedidaCaseira { get; set; }
        /// <summary>
        /// Each of the eight nutrients from here to Sodio pairs a NaoContem bool with a nullable
        /// value. ValorEnergetico is int?, while the other seven are decimal?, so null is available
        /// as a state separate from zero.
        /// </summary>
        bool NaoContemValEnergetico { get; set; }
        int? ValorEnergetico { get; set; }
        bool NaoContemCarboidrato { get; set; }
        decimal? Carboidrato { get; set; }
        bool NaoContemProteina { get; set; }
        decimal? Proteina { get; set; }
        bool NaoContemGorduraTotal { get; set; }
        decimal? GorduraTotal { get; set; }
        bool NaoContemGorduraSaturada { get; set; }
        decimal? GorduraSaturada { get; set; }
        bool NaoContemGorduraTrans { get; set; }
        decimal? GorduraTrans { get; set; }
        bool NaoContemFibraAlimentar { get; set; }
        decimal? FibraAlimentar { get; set; }
        bool NaoContemSodio { get; set; }
        decimal? Sodio { get; set; }
        DateTime Data { get; set; }
        /// <summary>
        /// RDC429 data appears both as the string RDC429Data and as the typed RDC429 object. The
        /// additional fields likewise appear as the string RDC429CamposAdicional and the list
        /// CamposAdicionaisRDC429. Nothing in this contract links each pair.
        /// </summary>
        string RDC429Data { get; set; }
        InformacaoNutricionalRDC429TO RDC429 { get; set; }
        bool RDC429UtilizaCampoAdicional { get; set; }
        string RDC429CamposAdicional { get; set; }
        List<CampoAdicionalRDC429> CamposAdicionaisRDC429 { get; set; }
        bool ExcessoGordura { get; set; }
        bool ExcessoGorduraSaturada { get; set; }
        bool ExcessoSodio { get; set; }
        bool ExcessoAcucar { get; set; }
        /// <summary>
        /// Chile data likewise has a string form, ChileData, and a typed
        /// InformacaoNutricionalChile20606 form.
        /// </summary>
        string ChileData { get; set; }
        InformacaoNutricionalChile20606 InformacaoNutricionalChile { get; set; }
        bool Calcula100gChileAutomaticamente { get; set; }

        void ExcluiRelacionamentoBalanca();
        void AtualizaDados(InformacaoNutricionalTO informacaoNutricionalTO);
        /// <summary>
        /// Exports come in four overloads: standard and Chile, each with or without a
        /// caller-supplied AbstractTO list.
        /// </summary>
        void ExportaInformacaoNutricional(ExportaArquivoTO exportaArquivoTO, EnumTipoExportacao tipoExportacao);
        void ExportaInformacaoNutricionalChile(ExportaArquivoTO exportaArquivoTO, EnumTipoExportacao tipoExportacao);
        void ExportaInformacaoNutricional(List<AbstractTO> itensParaExportar, ExportaArquivoTO exportaArquivoTO, EnumTipoExportacao tipoExportacao);
        void ExportaInformacaoNutricionalChile(List<AbstractTO> itensParaExportar, ExportaArquivoTO exportaArquivoTO, EnumTipoExportacao tipoExportacao);
        IDictionary<string, AbstractTO> SelecionaDicionarioTOs();
        List<InformacaoNutricionalTO> ConsultaInfNutricionaisNaoAssociadasBalanca(List<string> listaAssociacaoEntidade);
        List<AbstractTO> ConsultaInformacoesAssociadasBalanca(int codigoBalanca, string query);
        int ConsultaQtdInformacoesAssociadasBalanca(int codigoBalanca, string query);
        /// <summary>
        /// listaINs is passed by ref, so the caller must pass a variable rather than a property,
        /// and the implementation may replace the whole list reference, not just its items.
        /// </summary>
        void AtualizaValoresDiarios(ref List<AbstractTO> listaINs);
        InformacaoNutricionalTO SelecionaPorCodigo(int codInformacaoNutricional);
        void MarcaINsParaAtualizadas(int balanca, DateTime dataPreparacao);
        void AtualizaValoresNaoContem();
        /// <summary>
        /// Takes an open StreamReader from the caller together with qtdeLinhas, an
        /// IEstadoImportacaoNegocio and an EntidadeImportacaoEnum, and returns nothing.
        /// </summary>
        void ImportaInformacaoNutricional(StreamReader stream, int qtdeLinhas, IEstadoImportacaoNegocio estadoImportacaoNegocio, EntidadeImportacaoEnum entidade);
    }
}
