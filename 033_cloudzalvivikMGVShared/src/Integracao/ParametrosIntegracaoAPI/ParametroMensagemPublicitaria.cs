/*
 * Carries a list of MensagemPublicitariaTO records in two shapes. ParametroMensagemPublicitaria
 * builds on baseImportacao and names the list mensagensPublicitaria.
 * ParametroMensagemPublicitariaV3 builds on ParametrosEntradaBaseImpV3 and names it lista.
 */
using System.Collections.Generic;

using cloud.zalvivik.MGV.Shared.TO;
using cloud.zalvivik.MGV.Shared.TO.Integracao;

namespace cloud.zalvivik.MGV.Shared.Integracao.ParametrosIntegracaoAPI
{
    public class ParametroMensagemPublicitaria : baseImportacao
    {
        private List<MensagemPublicitariaTO> _mensagensPublicitaria;
        public ParametroMensagemPublicitaria()
        {

        }

        /// <summary>
        /// Null until assigned; the setter keeps the caller's reference.
        /// </summary>
        public List<MensagemPublicitariaTO> mensagensPublicitaria { get => _mensagensPublicitaria; set => _mensagensPublicitaria = value; }
    }
    public class ParametroMensagemPublicitariaV3 : ParametrosEntradaBaseImpV3
    {
        private List<MensagemPublicitariaTO> _lista;
        public ParametroMensagemPublicitariaV3()
        {

        }

        public List<MensagemPublicitariaTO> lista { get => _lista; set => _lista = value; }
    }
}
