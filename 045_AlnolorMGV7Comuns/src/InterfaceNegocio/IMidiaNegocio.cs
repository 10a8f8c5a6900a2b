using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using Alnolor.MGV7.Comuns.EntidadesImportacao;
using Alnolor.MGV7.Comuns.Enums;
using Alnolor.MGV7.Comuns.TOs;

namespace Alnolor.MGV7.Comuns.InterfaceNegocio
{
    /// <summary>
    /// Business contract for media, which is imported, exported and sent to the scales, including
    /// over FTP.
    /// </summary>
    public interface IMidiaNegocio : IAbstractNegocio, INegocio, ICadastro, IAcessoBanco, IDisposable, IInformacoesEntidade, IExportaDadosBalancaFTP
    {
        /// <summary>
        /// The media record currently loaded.
        /// </summary>
        MidiaTO Entidade { get; set;}
        
        /// <summary>
        /// Indica se esse registro vem via eWS.
        /// </summary>
        bool ViaWebService { get; set; }

	    /// <summary>
	    /// Checks to run before the media is saved.
	    /// </summary>
	    void ValidaSalvar();

		/// <summary>
		/// Dictionary of all the media.
		/// </summary>
		IDictionary<string, AbstractTO> SelecionaDicionarioTOs();
        /// <summary>
        /// The ApenasCodigos form loads only the codes, not the full records.
        /// </summary>
        List<AbstractTO> SelecionaTOs(TipoMidiaEnum tipo);
        List<AbstractTO> SelecionaTOsApenasCodigos(TipoMidiaEnum tipo);
        /// <summary>
        /// Media linked to both the scale and an item; apenasAlterados keeps only the ones that
        /// changed.
        /// </summary>
        List<AbstractTO> SelecionaMidiasAssociadasBalancaEItem(int bal_codigo, bool apenasAlterados = false);

        /// <summary>
        /// The line count lets the import report its progress.
        /// </summary>
        void ImportaMidias(StreamReader stream, int qtdeLinhas, IEstadoImportacaoNegocio estadoImportacaoNegocio);
        /// <summary>
        /// The overload without ResolucaoMaxImgConsumidor sets no maximum size for consumer images;
        /// by default it writes a text file and neither converts images to BMP nor zips them.
        /// </summary>
        void ExportaMidias(ExportaArquivoTO exportaArquivoTO, List<AbstractTO> listaMidias, string pastaMidias, bool exportacaoParaBalancaFTP = false, bool convertImagemConsumidorParaBmp = false, bool zipImagensBmp = false, Enums.EnumTipoExportacao tipoExportacao = EnumTipoExportacao.TXT);
        /// <summary>
        /// ResolucaoMaxImgConsumidor is the largest size allowed for consumer images.
        /// </summary>
        void ExportaMidias(ExportaArquivoTO exportaArquivoTO, List<AbstractTO> listaMidias, string pastaMidias, bool exportacaoParaBalancaFTP, bool convertImagemConsumidorParaBmp, bool zipImagensBmp, Size ResolucaoMaxImgConsumidor, EnumTipoExportacao tipoExportacao);

        /// <summary>
        /// Formata o código da midia conforme necessario para exportação para a Alnolor Balance
        /// </summary>
        /// <param name="midia">instância da midia a ser processada</param>
        /// <returns>String contendo o código já formatado, pronto para exportação</returns>
        string FormataCodigoMidia(MidiaTO midia);

        /// <summary>
        /// Método para consultar as midias não associadas às balancas
        /// </summary>
        /// <returns></returns>
        List<MidiaTO> ConsultaMidiasNaoAssociadasBalanca(List<string> listaAssociacaoEntidade);

        /// <summary>
        /// Método para consultar as midias disponíveis para associar com as balancas
        /// </summary>
        /// <returns></returns>
        List<MidiaTO> ConsultaMidiasDisponiveisParaAssociar();
        /// <summary>
        /// Media linked to the given scale; the next overload keeps only the listed media types.
        /// </summary>
        List<MidiaTO> ConsultaMidiasAssociadasBalanca(int codigoBalanca);
        List<MidiaTO> ConsultaMidiasAssociadasBalancaPorTipoMidia(int codigoBalanca, List<TipoMidiaEnum> listaTipos);
        /// <summary>
        /// Loads one media record by its code.
        /// </summary>
        MidiaTO SelecionaPorCodigo(int codMidia);

        /// <summary>
        /// Removes the media records.
        /// </summary>
        void LimpaMidias();

        //Marca as midias como Atualizado ou A Atualizar de acordo com associacao da midia com a balanca
        void MarcaMidiasParaAtualizados(int balanca, DateTime dataPreparacao);

        /// <summary>
        /// Lists what is to be deleted for the given scale.
        /// </summary>
        List<AbstractTO> ConsultaInformacaoAExcluir(int codigoBalanca);

        /// <summary>
        /// Deletes using the given options and returns one import result per entry.
        /// </summary>
        IEnumerable<ERetornoImp> Exclui(IEnumerable<EOpcoesMidia> opcoesExclusaoMidia);

        #region Choice Schudule
        /// <summary>
        /// Returns every day, for the schedule.
        /// </summary>
        IEnumerable<EnumDia> ObtemTodosOsDias();
        #endregion 
    }
}
