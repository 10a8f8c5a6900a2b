namespace cloud.zalvivik.comuns.TO
{
    /// <summary>
    /// Objeto request para envio a conversão de firmware para as balanças
    /// </summary>
    public class RequisicaoAttAutomaticaFirmwareTO
    {
        /// <summary>
        /// These fields identify the scale whose firmware is converted.
        /// </summary>
        public int NumeroLoja { get; set; }

        public int EnderecoBalanca { get; set; }

        public string NumeroSerie { get; set; }

        public int ConfiguracaoComunicacao { get; set; }

        public int Assinatura { get; set; }

        /// <summary>
        /// DMP_Atual is the firmware currently on the scale, in the form the scale reports it.
        /// </summary>
        public string DMP_Atual { get; set; }
    }
}
