/*
 * Contract for advertising messages. The message and its lines are held as properties and are
 * validated, saved, queried, and moved in or out through import and export.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using Alnolor.MGV7.Comuns.Enums;
using Alnolor.MGV7.Comuns.TOs;

namespace Alnolor.MGV7.Comuns.InterfaceNegocio
{
    public interface IMensagemPublicitariaNegocio : IAbstractNegocio, INegocio, ICadastro, IAcessoBanco, IDisposable, IConsultaRelatorioNegocio, IInformacoesEntidade
    {
        #region Propriedades

        /// <summary>
        /// Lines of the current message, held next to MensagemPublicitaria.
        /// </summary>
        MensagemLinhaTO[] ListaLinha { get; set; }

        MensagemPublicitariaTO MensagemPublicitaria { get; set; }

        #endregion

        #region Métodos

        /// <summary>
        /// Metodo responsável por efetuar o update dos dados
        /// </summary>
        /// <param name="mensagem"></param>
        void AtualizaDados(MensagemPublicitariaTO mensagem);

        void ValidaSalvar();
        bool VerificaDescricaoPreenchida();

        List<AbstractTO> SelecionaComMensagensTOs();
        IDictionary<string, AbstractTO> SelecionaDicionarioTOs();

        /// <summary>
        /// Import takes the stream, its line count and a shared import-state object.
        /// </summary>
        void ImportaMensagemPublicitaria(StreamReader stream, int qtdeLinhas, IEstadoImportacaoNegocio estadoImportacaoNegocio);
        void ExportaMensagemPublicitaria(ExportaArquivoTO exportaArquivoTO, EnumTipoExportacao tipoExportacao);
        /// <summary>
        /// This overload takes an explicit list of entities to export.
        /// </summary>
        void ExportaMensagemPublicitaria(List<AbstractTO> itensParaExportar, ExportaArquivoTO exportaArquivoTO, EnumTipoExportacao tipoExportacao);
        /// <summary>
        /// Imports a single DataRow and passes the whole DataSet along with it.
        /// </summary>
        void ImportaDataRow(DataRow row, DataSet dsDados);
        #endregion
    }
}
