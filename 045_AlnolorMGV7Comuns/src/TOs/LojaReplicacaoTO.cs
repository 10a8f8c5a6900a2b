/*
 * Pairs CodigoDaLoja with CodigoDaConfiguracaoDaLojaPrincipal as two plain integers, both 0 until
 * they are set.
 */
using System;

namespace Alnolor.MGV7.Comuns.TOs {
    public class LojaReplicacaoTO : AbstractTO {


        public LojaReplicacaoTO() {

        }

        public int CodigoDaConfiguracaoDaLojaPrincipal {
            get;
            set;
        }

        public int CodigoDaLoja {
            get;
            set;
        }

        public override string DescricaoTO {
            get { throw new NotImplementedException(); }
        }
    }
}
