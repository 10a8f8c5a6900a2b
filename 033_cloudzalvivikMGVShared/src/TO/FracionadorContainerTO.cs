/*
 * Bundles fractioner records for transfer the same way FornecedorContainerTO does for suppliers: a
 * full list, a changed list, deleted codes, a communication option and a line limit. Every member
 * is a plain property whose list stays null until assigned.
 */
using System;
using System.Collections.Generic;

namespace cloud.zalvivik.MGV.Shared.TO
{
    public class FracionadorContainerTO
    {
        private List<FracionadorTO> fListaCompleta;
        private List<FracionadorTO> fListaAlterados;
        /// <summary>
        /// Holds integer keys only, unlike ListaCompleta and ListaAlterados, which carry
        /// FracionadorTO objects.
        /// </summary>
        private List<Int32> fListaExcluidos;

        // Configurações de Comunicação
        private Int32 fOpcaoComunicacaoDefinica;
        /// <summary>
        /// Stored with no range check, so zero or negative values pass through unchanged.
        /// </summary>
        private int fLimiteLinhas;

        public FracionadorContainerTO()
        {
        }

        public List<FracionadorTO> ListaCompleta
        {
            get => fListaCompleta;

            set => fListaCompleta = value;
        }

        public List<FracionadorTO> ListaAlterados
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
