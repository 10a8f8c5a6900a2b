/*
 * Holds the settings for a grid search view. These are the names of a search textbox, a container
 * and filter fields, a filter id, strings named for a partial view, a controller and an action, a
 * list of hidden fields, and several parameter strings. Every property is a plain get/set over a
 * private field with no validation. ListaPaginada creates one of these in its constructor.
 */
using System.Collections.Generic;

namespace cloud.zalvivik.comuns.Basis.Grid
{
    public class PesquisaViewModel
    {
        private string _nomeTextboxPesquisa;
        private string _nomeContainer;
        private string _nomeCampoFiltroOpcional;
        private string _nomeCampoFiltroFixo;
        private string _idFiltro;
        private string _partialView;
        private string _controller;
        private string _action;
        private List<DadosCamposHidden> _listaCamposHidden;

        /// <summary>
        /// These seven strings have the same names as properties on ListaPaginada. They are
        /// separate fields, so setting one does not change the other.
        /// </summary>
        private string _mgvParams;
        private string _guardianParams;
        private string _industriaParams;
        private string _sparfenlelorParams;
        private string _gipfenlelorParams;
        private string _spffenlelorParams;
        private string _mwsFenlelorParams;


        /// <summary>
        /// Starts true, so ExibeBotaoCadastro stays true unless a caller sets it false.
        /// </summary>
        bool _exibeBotaoCadastro = true;

        public PesquisaViewModel()
        {
            // The list starts empty rather than null, so callers can add hidden fields at once.
            // The setter still accepts null, so a caller can make it null later.
            ListaCamposHidden = new List<DadosCamposHidden>();
        }

        public string NomeTextboxPesquisa
        {
            get { return _nomeTextboxPesquisa; }
            set { _nomeTextboxPesquisa = value; }
        }

        public string NomeContainer
        {
            get { return _nomeContainer; }
            set { _nomeContainer = value; }
        }

        public string NomeCampoFiltroOpcional
        {
            get { return _nomeCampoFiltroOpcional; }
            set { _nomeCampoFiltroOpcional = value; }
        }


        public string NomeCampoFiltroFixo
        {
            get { return _nomeCampoFiltroFixo; }
            set { _nomeCampoFiltroFixo = value; }
        }

        public string IdFiltro
        {
            get { return _idFiltro; }
            set { _idFiltro = value; }
        }

        public string PartialView
        {
            get { return _partialView; }
            set { _partialView = value; }
        }

        public string Controller
        {
            get { return _controller; }
            set { _controller = value; }
        }

        public string Action
        {
            get { return _action; }
            set { _action = value; }
        }

        /// <summary>
        /// Assigning a new list replaces the one made in the constructor; nothing is merged.
        /// </summary>
        public List<DadosCamposHidden> ListaCamposHidden
        {
            get { return _listaCamposHidden; }
            set { _listaCamposHidden = value; }
        }

        public string mgvParams
        {
            get { return _mgvParams; }
            set { _mgvParams = value; }
        }
        public string guardianParams
        {
            get { return _guardianParams; }
            set { _guardianParams = value; }
        }
        public string industriaParams
        {
            get { return _industriaParams; }
            set { _industriaParams = value; }
        }
        public string sparfenlelorParams
        {
            get { return _sparfenlelorParams; }
            set { _sparfenlelorParams = value; }
        }
        public string gipfenlelorParams
        {
            get { return _gipfenlelorParams; }
            set { _gipfenlelorParams = value; }
        }
        public string spffenlelorParams
        {
            get { return _spffenlelorParams; }
            set { _spffenlelorParams = value; }
        }
        public string mwsFenlelorParams
        {
            get { return _mwsFenlelorParams; }
            set { _mwsFenlelorParams = value; }
        }

        public bool ExibeBotaoCadastro
        {
            get { return _exibeBotaoCadastro; }
            set { _exibeBotaoCadastro = value; }
        }
    }

}
