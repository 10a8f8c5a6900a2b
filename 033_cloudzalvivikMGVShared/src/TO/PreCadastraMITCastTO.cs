/*
 * Extends PreCadastraMITPlayerLightTO with three ints, each a direct pass-through to a private
 * field that starts at 0. The camel-case property names are used as-is by serializers with default
 * naming.
 */
using cloud.zalvivik.comuns.Enums;

namespace cloud.zalvivik.MGV.Shared.TO
{
    public class PreCadastraMITCastTO : PreCadastraMITPlayerLightTO
    {
        #region Propriedades

        private int FIdMit;

        public int idMit
        {
            get => FIdMit;
            set => FIdMit = value;
        }

        private int FCodigoMit;

        public int codigoMit
        {
            get => FCodigoMit;
            set => FCodigoMit = value;
        }

        private int FCodigoLoja;

        public int codigoLoja
        {
            get => FCodigoLoja;
            set => FCodigoLoja = value;
        }

        #endregion //Propriedades
    }
}
