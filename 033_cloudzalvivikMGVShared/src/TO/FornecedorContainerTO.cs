/*
 * Bundles supplier records for transfer: a complete list, a list of changed records, a list of
 * deleted codes as integers, a communication option and a line limit. All are plain properties
 * with no checks, so each list stays null until assigned and callers must allow for that.
 */
using System;
using System.Collections.Generic;

namespace cloud.zalvivik.MGV.Shared.TO
{
    public class FornecedorContainerTO
    {
        private List<FornecedorTO> fListaCompleta;
        private List<FornecedorTO> fListaAlterados;
        /// <summary>
        /// Holds only integer keys, not FornecedorTO objects, unlike the other two lists.
        /// </summary>
        private List<Int32> fListaExcluidos;

        private Int32 fOpcaoComunicacaoDefinica;
        private int fLimiteLinhas;


        public FornecedorContainerTO()
        {
        }

        public List<FornecedorTO> ListaCompleta
        {
            get => fListaCompleta;

            set => fListaCompleta = value;
        }

        public List<FornecedorTO> ListaAlterados
        {
            get => fListaAlterados;

            set => fListaAlterados = value;
        }

        public List<Int32> ListaExcluidos
        {
            get => fListaExcluidos;

            set => fListaExcluidos = value;
        }

        public Int32 OpcaoComunicacaoDefinica
        {
            get => fOpcaoComunicacaoDefinica;

            set => fOpcaoComunicacaoDefinica = value;
        }

        public int LimiteLinhas
        {
            get => fLimiteLinhas;

            set => fLimiteLinhas = value;
        }
    }
}
