/*
 * Holds two enum settings; the Enum. prefix resolves to cloud.zalvivik.MGV.Shared.Enum, not
 * System.Enum.
 */
using System;

namespace cloud.zalvivik.MGV.Shared.TO
{
    public class RetornaConfiguracaoTotemTO
    {
        #region Propriedades

        public Enum.EnumTipoEnvioSenha TipoEnvioSenha { get; set; }
        public Enum.EnumTipoUrlCloud Ambiente { get; set; }

        #endregion
    }
}
