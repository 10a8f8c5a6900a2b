/*
 * Declares the business contract for OrgaoInspecaoEstadualTO records: an entity property, export
 * of a given list of records and import from a text reader.
 */
using System;
using System.Collections.Generic;
using System.IO;
using Alnolor.MGV7.Comuns.TOs;

namespace Alnolor.MGV7.Comuns.InterfaceNegocio
{
    public interface IOrgaoInspecaoEstadualNegocio : IAbstractNegocio, INegocio, ICadastro, IAcessoBanco, IDisposable
    {
        #region Propriedades

        OrgaoInspecaoEstadualTO Entidade { get; set; }
        #endregion

        #region Métodos

        void ExportarOrgaoInspecaoEstadual(ExportaArquivoTO exportaArquivoTO, List<AbstractTO> registros);

        /// <summary>
        /// The caller passes the line count alongside the reader.
        /// </summary>
        void ImportarOrgaoInspecaoEstadual(StreamReader arquivo, int qtdLinhas);

        #endregion
    }
}
