/*
 * Builds on baseImportacao and pairs one integer balanca with a list of integer item codes.
 */
using System.Collections.Generic;

using cloud.zalvivik.MGV.Shared.TO;
using cloud.zalvivik.MGV.Shared.TO.Integracao;

namespace cloud.zalvivik.MGV.Shared.Integracao.ParametrosIntegracaoAPI
{
    public class ParametroCodItens : baseImportacao
    {
        private int _balanca;
        private List<int> _codItens;

        public ParametroCodItens() : base()
        {

        }

        /// <summary>
        /// balanca reads 0 when never set; codItens stays null until a list is assigned.
        /// </summary>
        public int balanca { get => _balanca; set => _balanca = value; }
        public List<int> codItens { get => _codItens; set => _codItens = value; }
    }
}
