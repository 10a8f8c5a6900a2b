/*
 * Pairs a hardware type from EnumTiposHardware with a quantity, as listed in
 * DadosEstendidosLicenciamento.UnidadesLicenciamento. Quantidade is an int with no range check, so
 * negative values are accepted.
 */
using cloud.zalvivik.comuns.Enums;

namespace cloud.zalvivik.LMP.Shared.TO
{
    public class UnidadeLicenciamento
    {
        private EnumTiposHardware _TipoUnidade;
        private int _Quantidade;

        public EnumTiposHardware TipoUnidade
        {
            get
            {
                return _TipoUnidade;
            }

            set
            {
                _TipoUnidade = value;
            }
        }

        public int Quantidade
        {
            get
            {
                return _Quantidade;
            }

            set
            {
                _Quantidade = value;
            }
        }
    }
}
