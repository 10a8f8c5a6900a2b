/*
 * Bundles one identifier, one list per collected entity kind and a single store configuration into
 * one payload. Every property starts null, so a reader must handle lists that were never set.
 */
using System.Collections.Generic;

namespace cloud.zalvivik.MGV.Shared.TO
{
    public class ContainerColetaTO
    {
        public IdentificadorTO Identificador { get; set; }
        public List<DepartamentoTO> DepartamentosColeta { get; set; }
        public List<BalancaTO> BalancasColeta { get; set; }
        public List<ParametroBalancaTO> ParametrosBalancaColeta { get; set; }
        public List<ImagemTO> ImagensColeta { get; set; }
        public List<TextoGenericoTO> TextoGenericoColeta { get; set; }
        public List<MensagemPublicitariaTO> MensagemPublicitariaColeta { get; set; }
        public List<TecladoTO> TecladosColeta { get; set; }
        public List<OperadorTO> OperadoresColeta { get; set; }
        public List<DeptosBalancaTO> DepartamentoBalancaColeta { get; set; }
        public ConfiguracaoAplicacaoTO ConfiguracaoLoja { get; set; }
    }
}
