/*
 * Pairs the ticket sending type with the cloud URL environment enum.
 */
using Alnolor.MIT.Comuns.Enumerates;

namespace Alnolor.MIT.Comuns.TO
{
    public class RetornaConfiguracaoTotemTO
    {
        public TipoEnvioSenhaEnum TipoEnvioSenha { get; set; }
        public EnumTipoUrlCloud Ambiente { get; set; }
    }
}
