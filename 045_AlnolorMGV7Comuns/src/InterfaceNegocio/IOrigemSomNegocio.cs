using System;
using System.Collections.Generic;
using Alnolor.MGV7.Comuns.TOs;

namespace Alnolor.MGV7.Comuns.InterfaceNegocio
{
    /// <summary>
    /// Contract for sound sources.
    /// </summary>
    public interface IOrigemSomNegocio : IAbstractNegocio, INegocio, ICadastro, IAcessoBanco, IDisposable
    {
        #region Propriedades

        /// <summary>
        /// Nome do SOM
        /// </summary>
        string Nome { get; set; }

        /// <summary>
        /// Arquivo do som
        /// </summary>
        string Arquivo { get; set; }

        #endregion

        #region Metodos

        /// <summary>
        /// Obtem os registros de som por código de som
        /// </summary>
        /// <param name="codigoSom">
        /// Codigo do som
        /// </param>
        List<OrigemSomTO> ConsultaPorCodSom(string codigoSom);

        /// <summary>
        /// Codigo do som
        /// </summary>
        int CodigoSom { get; set; }

        #endregion
    }
}
