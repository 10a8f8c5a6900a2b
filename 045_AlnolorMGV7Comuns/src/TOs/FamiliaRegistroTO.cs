/*
 * Stores one product family registration record with auto-properties only; DescricaoTO returns
 * Descricao, so it is null until Descricao is set.
 */
using System;

namespace Alnolor.MGV7.Comuns.TOs {
    public class FamiliaRegistroTO : AbstractTO {
        public string Descricao { get; set; }

        public string FamiliaProduto { get; set; }

        public string NumeroRegistro { get; set; }

        public bool ImprimeRotulo { get; set; }

        public DateTime DataAtualizacao { get; set; }

        public string Linha2 { get; set; }

        public override string DescricaoTO {
            get {
                return this.Descricao;
            }
        }
    }
}
