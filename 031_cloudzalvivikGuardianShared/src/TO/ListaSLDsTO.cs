/*
 * Result wrapper for an SLD listing: the SLDsTO list, a record count, an int error value and a
 * message.
 */
using System.Collections.Generic;

namespace cloud.zalvivik.Guardian.Shared.TO
{
    public class ListaSLDsTO
    {
        /// <summary>
        /// No initializer, so SLDs is null until set, unlike the pre-filled lists in the agenda
        /// contracts.
        /// </summary>
        private List<SLDsTO> sLDsField;

        /// <summary>
        /// A separate int that nothing here computes from SLDs.Count.
        /// </summary>
        private int resgitrosField;

        private int erroField;

        private string mensagemField;

        public List<SLDsTO> SLDs
        {
            get
            {
                return this.sLDsField;
            }
            set
            {
                this.sLDsField = value;
            }
        }

        public int Resgitros
        {
            get
            {
                return this.resgitrosField;
            }
            set
            {
                this.resgitrosField = value;
            }
        }

        public int Erro
        {
            get
            {
                return this.erroField;
            }
            set
            {
                this.erroField = value;
            }
        }

        public string Mensagem
        {
            get
            {
                return this.mensagemField;
            }
            set
            {
                this.mensagemField = value;
            }
        }

    }
}
