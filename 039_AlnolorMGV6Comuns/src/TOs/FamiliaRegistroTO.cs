/*
 * Plain record of a product family registration, with its number, an extra line, a print-label
 * flag and an update date. DescricaoTO returns Descricao.
 */
using System;
using Alnolor.Componentes;

namespace Alnolor.MGV6.Comuns.TOs
{
    public class FamiliaRegistroTO : AbstractTO
    {
        #region Properties

        public string Descricao { get; set; }

        public string FamiliaProduto { get; set; }

        public string NumeroRegistro { get; set; }

        public bool ImprimeRotulo { get; set; }

        public DateTime DataAtualizacao { get; set; }

        public string Linha2 { get; set; }

        public override string DescricaoTO
        {
            get { return this.Descricao; }
        }
        #endregion
    }
}
