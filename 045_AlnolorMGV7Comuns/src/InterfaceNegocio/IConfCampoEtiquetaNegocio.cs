/*
 * Declares the business contract for label-field configuration: the current record, a default
 * value, a row import and removal of every field of one label.
 */
using System.Data;
using Alnolor.MGV7.Comuns.TOs;

namespace Alnolor.MGV7.Comuns.InterfaceNegocio
{
    public interface IConfCampoEtiquetaNegocio : IAbstractNegocio, INegocio, ICadastro, IAcessoBanco, System.IDisposable
    {
        ConfCampoEtiquetaTO confCampoEtiquetaTO { get; set; }

        ConfCampoEtiquetaTO ValorPadrao();

        /// <summary>
        /// novoRegistro tells the implementation whether the DataRow belongs to a new record or an
        /// existing one.
        /// </summary>
        void ImportaDataRow(DataRow dados, bool novoRegistro);

        void ApagaCamposDaEtiqueta(int codigoEtiqueta);
    }
}
