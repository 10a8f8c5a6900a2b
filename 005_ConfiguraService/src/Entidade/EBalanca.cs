/*
 * Carries the settings of one scale as read from or written to a numbered INI section. Which model
 * field applies depends on TipoComunicacao, and BalancaCanalA is nullable so a blank channel A
 * value is kept as null.
 */
using ConfiguraService.Enums;

namespace ConfiguraService.Entidade
{
    public class EBalanca
    {
        /// <summary>
        /// Matched by the section lookups; distinct from the section number.
        /// </summary>
        public int ID { get; set; }
        public EnumModeloBalancaEthernet ModeloBalancaEthernet { get; set; }
        public EnumModeloBalancaSerialFirex ModeloBalancaSerialFirex { get; set; }
        public EnumTipoComunicacao TipoComunicacao { get; set; }
        public string IP_Balanca { get; set; }
        public EnumPortaCOM PortaCOM { get; set; }
        public string IP_Firex { get; set; }
        public EnumModeloBalancaSerialFirex? BalancaCanalA { get; set; }
        public EnumTipoGravacao TipoGravacao { get; set; }
        public bool Sobrepor { get; set; }
        public EnumLocalGravacao LocalGravacao { get; set; }
        public string NomeArquivo { get; set; }
        public string EnderecoRede { get; set; }
        public string URL { get; set; }
        public int NumeroConsecutiveisEstaveis { get; set; }
        public decimal PesoMinimo { get; set; }
        public bool Ativo { get; set; }
    }
}
