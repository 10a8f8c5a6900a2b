/*
 * Lazily produces QuantidadeDeArquivos PrecoItemTO records, each holding a value from
 * _generator.Next(1, 10000).
 */
using System.Collections.Generic;
using Alnolor.MGV7.Comuns.TOs;

namespace Simulador.MGV7.WCF.Repository
{
    internal class PrecoItemRandomRepository : RandomRepository<PrecoItemTO>
    {
        public override IEnumerable<PrecoItemTO> ObtemTodos()
        {
            for (var i = 1; i <= QuantidadeDeArquivos; i++)
            {
                // Only Preco is set; other properties keep their defaults.
                yield return new PrecoItemTO()
                {
                    Preco = _generator.Next(1, 10000)
                };
            }
        }
    }
}
