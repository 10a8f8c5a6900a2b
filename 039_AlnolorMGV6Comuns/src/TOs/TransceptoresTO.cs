/*
 * Describes a transceiver: a timestamp, a remark, a type, a position text and an IP address. The
 * remark serves as its display text.
 */
using System;
using Alnolor.Componentes;
using Alnolor.MGV6.Comuns.Utils;
using Alnolor.MGV6.Comuns.Enums;

namespace Alnolor.MGV6.Comuns.TOs
{
    public class TransceptoresTO : AbstractTO 
    {
        #region "Campos | Propriedades"

        private DateTime FData = DateTime.Now;
        public DateTime Data
        {
            get { return FData; }
            set { FData = value; }
        }

        private String FPosicionamento = String.Empty;
        private String FObservacao;

        public String Observacao
        {
            get { return FObservacao; }
            set { FObservacao = value; }
        }

        /// <summary>
        /// Defaults to RS485 unless it is set.
        /// </summary>
        private TipoTransceptorEnum FTipo = TipoTransceptorEnum.RS485;
        public TipoTransceptorEnum Tipo
        {
            get { return FTipo; }
            set { FTipo = value; }
        }

        public String Posicionamento
        {
            get { return FPosicionamento; }
            set { FPosicionamento = value; }
        }

        private String FEnderecoIP;
        public String EnderecoIP
        {
            get { return FEnderecoIP; }
            set { FEnderecoIP = value; }
        }

        public override string DescricaoTO
        {
            // Returns Observacao, which has no initializer and so is null until it is assigned,
            // unlike Posicionamento, which starts empty.
            get { return Observacao; }
        }
        #endregion
    }
}
