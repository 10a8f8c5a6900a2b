/*
 * Groups tare records as a full list, a list of changed entries and a list of integer ids of
 * removed entries, plus an option code. All three lists are null until set and are held by
 * reference, so the class does not copy, merge or check them against each other.
 */
using System.Collections.Generic;

namespace cloud.zalvivik.MGV.Shared.TO
{
    public class TaraContainerTO : AbstractTO
    {
        private List<TaraTO> ListaCompleta_F;

        private List<TaraTO> ListaAlterados_F;

        /// <summary>
        /// Removed entries are kept only as ints, unlike the other two lists, which hold TaraTO
        /// objects.
        /// </summary>
        private List<int> ListaExcluidos_F;

        private int OpcaoComunicacaoDefinica_F;

        public TaraContainerTO()
            : base()
        {
        }

        public List<TaraTO> ListaCompleta
        {
            get
            {
                return this.ListaCompleta_F;
            }
            set
            {
                this.ListaCompleta_F = value;
            }
        }

        public List<TaraTO> ListaAlterados
        {
            get
            {
                return this.ListaAlterados_F;
            }
            set
            {
                this.ListaAlterados_F = value;
            }
        }

        public List<int> ListaExcluidos
        {
            get
            {
                return this.ListaExcluidos_F;
            }
            set
            {
                this.ListaExcluidos_F = value;
            }
        }

        public int OpcaoComunicacaoDefinica
        {
            get
            {
                return this.OpcaoComunicacaoDefinica_F;
            }
            set
            {
                this.OpcaoComunicacaoDefinica_F = value;
            }
        }
    }
}
