using System;
using System.Collections.Generic;
using Alnolor.MGV7.Comuns.Enums;
using Alnolor.MGV7.Comuns.TOs;

namespace Alnolor.MGV7.Comuns.InterfaceNegocio
{
    /// <summary>
    /// Contract for glazing percentages.
    /// </summary>
    public interface IPercentualGlaciamentoNegocio : IAbstractNegocio, INegocio, ICadastro, IAcessoBanco, IDisposable
    {
        #region Propriedades

        /// <summary>
        /// Current glazing record.
        /// </summary>
        PercentualGlaciamentoTO FPercentualGlaciamentoTO { get; set; }

        #endregion

        #region Metodos

        /// <summary>
        /// Looks up a record by its code.
        /// </summary>
        PercentualGlaciamentoTO SelecionaPorCodigo(int codigo);

        /// <summary>
        /// Returns a record filled with default values.
        /// </summary>
        PercentualGlaciamentoTO ValorPadrao();

        /// <summary>
        /// Retorna a lista que foi armazena na ultima execução do SelecionaDicionarioTOs
        /// </summary>
        /// <returns>IDictionary<string,AbstractTO></returns>
        IDictionary<string, AbstractTO> SelecionaDicionarioTOs();

        /// <summary>
        /// Exporta os percentuais de glaciamento gravando-os em arquivo TXT.
        /// </summary>
        void ExportaGlaciamento(ExportaArquivoTO exportaArquivoTO, EnumTipoExportacao tipoExportacao);

        /// <summary>
        /// Exporta os percentuais de glaciamento gravando-os em arquivo TXT.
        /// </summary>
        void ExportaGlaciamento(List<AbstractTO> itensParaExportar, ExportaArquivoTO exportaArquivoTO, EnumTipoExportacao tipoExportacao);

        #endregion
    }
}
