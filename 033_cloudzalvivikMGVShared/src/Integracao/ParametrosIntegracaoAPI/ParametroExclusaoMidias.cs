/*
 * Builds on baseImportacao and carries a list of EOpcoesMidia enum values. The list is null until
 * assigned, and a List does not reject repeated values.
 */
using System.Collections.Generic;

using cloud.zalvivik.MGV.Shared.TO;
using cloud.zalvivik.MGV.Shared.TO.Integracao;

namespace cloud.zalvivik.MGV.Shared.Integracao.ParametrosIntegracaoAPI
{
    public class ParametroExclusaoMidias : baseImportacao
    {
        private List<EOpcoesMidia> _opcoesExclusaoMidia;

        public ParametroExclusaoMidias() : base()
        {

        }

        public List<EOpcoesMidia> opcoesExclusaoMidia { get => _opcoesExclusaoMidia; set => _opcoesExclusaoMidia = value; }
    }
}
