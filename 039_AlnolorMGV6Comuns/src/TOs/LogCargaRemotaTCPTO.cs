using System;
using Alnolor.MGV6.Comuns.Enums;

namespace Alnolor.MGV6.Comuns.TOs
{
    /// <summary>
    /// Classe usada para guardar informacoes sobre a comunicacao TCP entre o MGV e Balanca
    /// Usada em um distatch para não apresentar informações antes de finalizar a transação
    /// Que pode levar tempo ao enviar os dados para as balanças
    /// O Getequipamento manda informações extras via reflection para o serviço externo.
    /// </summary>
    public class LogCargaRemotaTCPTO:AbstractTO
    {
        /// <summary>
        /// The scale is kept as text here, not as a numeric code.
        /// </summary>
        public string Balanca { get; set; }    
        
        public Int32 HandleComunicacao { get; set; }

        public DateTime Data { get; set; }

        public string Descricao { get; set; }

        public TipoInformacaoCargaRemotaTCP Tipo { get; set; }

        /// <summary>
        /// The setter keeps the caller's array itself, so later writes to that array show up here.
        /// </summary>
        public Byte[] MensagemCrua { get; set; }

        public Int32 Loja { get; set; }

        public Int32? CodigoDepto { get; set; }

        /// <summary>
        /// Returns Descricao unchanged, null included.
        /// </summary>
        public override string DescricaoTO
        {
            get { return this.Descricao; }
        }
    }
}
