/*
 * Groups a search name, the name of the key field and the list of AlnolorCampo entries to show.
 * All three start null, and the list is handed out and replaced by reference.
 */
using System;
using System.Collections.Generic;

namespace Alnolor.Componentes.VO
{
    public class AlnolorPesquisa
    {
        private String nomeConsulta;
        private String campoChaveParaPesquisa;
        /// <summary>
        /// The getter returns this same list, so adding or removing fields through it changes this
        /// object's list.
        /// </summary>
        private List<AlnolorCampo> camposExibicao;

        public String NomeConsulta
        {
            get
            {
                return nomeConsulta;
            }

            set
            {
                nomeConsulta = value;
            }

        }

        public String CampoChaveParaPesquisa
        {
            get
            {
                return campoChaveParaPesquisa;
            }

            set
            {
                campoChaveParaPesquisa = value;
            }
        }

        /// <summary>
        /// Campos que serão exibidos na pesquisa
        /// </summary>
        public List<AlnolorCampo> CamposExibicao
        {
            get
            {
                return camposExibicao;
            }

            set
            {
                camposExibicao = value;
            }
        }

    }
}
