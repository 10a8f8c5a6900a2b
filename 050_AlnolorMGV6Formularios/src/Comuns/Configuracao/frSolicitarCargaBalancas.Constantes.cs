/*
 * Defines two constant text file names inside a nested struct of this partial form class, so its
 * other parts can share them.
 */
using Alnolor.MGV6.Formularios.Base;

namespace Alnolor.MGV6.Formularios.Comuns.Configuracao
{
    public partial class frSolicitarCargaBalancas : frManutencaoEspecifico
    {
        public struct CONSTANTES
        {
            public const string ARQUIVO_BAL = "EnvioCarga_Bal.TxT";
            public const string ARQUIVO_DEPTO = "EnvioCarga_Depto.TxT";
        }
    }
}
