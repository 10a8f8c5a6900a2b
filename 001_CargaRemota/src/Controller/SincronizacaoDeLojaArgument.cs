/*
 * Holds the outcome of one store synchronization: a detail record, an import number, two flags and
 * a list of per-item SincronizacaoDados whose totals and messages are combined when read.
 */
using System.Collections.Generic;
using System.Linq;
using Alnolor.MGV7.Comuns;

namespace CargaRemota.Controller
{
    public class SincronizacaoDeLojaArgument
    {
        /// <summary>
        /// Starts as an empty list through Inicializa, but the setter can replace it with another
        /// list or with null.
        /// </summary>
        private List<SincronizacaoDados> _sincronizacoes;
        private int total;

        public SincronizacaoDeLojaArgument()
        {
            Inicializa();
        }

        private void Inicializa()
        {
            _sincronizacoes = new List<SincronizacaoDados>();
        }

        public PedidoSincronizacaoDetalheTO Detalhe { get; set; }

        public int NumeroDaImportacao { get; set; }

        public bool Resultado { get; set; }

        public bool IsActive { get; set; }

        public List<SincronizacaoDados> SincronizacoesDados
        {
            get
            {
                return _sincronizacoes;
            }
            set
            {
                _sincronizacoes = value;
            }
        }

        public int Total
        {
            get
            {
                // Item totals are summed only while the cached value is zero or less, so once the
                // value is positive, later edits to the list are not reflected; for items with
                // totals 3 and 4, the first read stores 7.
                if (total <= 0 && _sincronizacoes != null)
                {
                    foreach (SincronizacaoDados itemDados in _sincronizacoes)
                    {
                        total += itemDados.Total;
                    }
                }
                return total;
            }
        }


        public string Mensagens
        {
            get
            {
                // Null and empty messages are skipped, so messages "a", "" and "b" become "a; b".
                return string.Join("; ", _sincronizacoes.Select(p => p.Mensagem).Where(p => !string.IsNullOrEmpty(p)).ToArray());
            }
        }
    }
}
