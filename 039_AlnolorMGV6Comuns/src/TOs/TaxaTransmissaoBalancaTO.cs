#region Imports

using System;

#endregion

namespace Alnolor.MGV6.Comuns.TOs
{
#if MGV6
    public class TaxaTransmissaoBalancaTO : AbstractTO
    {
        /// <summary>
        /// Código da balança referente à taxa de transmissão
        /// </summary>
        public int CodBalanca { get; set; }

        /// <summary>
        /// Milissegundos
        /// </summary>
        public Int64 Milissegundos { get; set; }

        /// <summary>
        /// Bytes
        /// </summary>
        public Int64 Bytes { get; set; }

        /// <summary>
        /// Caracteres por segundo
        /// </summary>
        public Int64 CaracteresSeg { get; set; }

        ///<summary>
        ///Descrição da Entidade
        ///</summary>
        public override string DescricaoTO
        {
            get { return this.Codigo; }
        }
    }
#endif
}
