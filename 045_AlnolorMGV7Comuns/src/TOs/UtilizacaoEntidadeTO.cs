/*
 * Records whether one kind of data, identified by its TipoDadoEnum, is used under a given
 * configuration code. All three members are plain read-write values with no checks, and
 * DescricaoTO returns the inherited Codigo.
 */
using Alnolor.MGV7.Comuns.Enums;

namespace Alnolor.MGV7.Comuns.TOs
{
    public class UtilizacaoEntidadeTO : AbstractTO
    {
        private TipoDadoEnum FCodTipoInformacao;

        public TipoDadoEnum CodTipoInformacao
        {
            get
            {
                return FCodTipoInformacao;
            }
            set
            {
                FCodTipoInformacao = value;
            }
        }

        /// <summary>
        /// Defaults to false, so a new record says the data type is not in use until it is set.
        /// </summary>
        private bool FUtiliza;

        public bool Utiliza
        {
            get
            {
                return FUtiliza;
            }
            set 
            {
                FUtiliza = value;
            }
        }

        private int FCodigoConfiguracao;

        public int CodigoConfiguracao
        {
            get
            {
                return FCodigoConfiguracao;
            }
            set
            {
                FCodigoConfiguracao = value;
            }
        }


        public override string DescricaoTO
        {
            get 
            {
                return Codigo;
            }
        }
    }
}
