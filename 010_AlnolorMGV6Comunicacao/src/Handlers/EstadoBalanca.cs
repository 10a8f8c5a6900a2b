/*
 * Mutable record of status values tied to one Balanca: two ints, four strings, a bool flag and an
 * InformacoesDMPTO object. Every property reads or writes its backing field directly, with no
 * parsing or validation. The string fields keep whatever text the caller assigns and stay null
 * until set.
 */
namespace Alnolor.MGV6.Comunicacao.Handlers
{
	using System.Runtime.CompilerServices;
	using Alnolor.MGV6.Comuns.TOs;

    public class EstadoBalanca
    {
        private int _balanca;
        private int _transceptor;
        private string _versao;
        /// <summary>
        /// The load number and the label count are kept as strings rather than numbers, so any
        /// conversion is left to the code that reads them.
        /// </summary>
        private string _numeroCargaBalanca;
        private string _numeroEtiqIndividual;
        private string _versaoPrograma;

        /// <summary>
        /// Defaults to false and is set independently of InformacoesDMP. The class does not keep
        /// the two in step, so the flag can be true while InformacoesDMP is null.
        /// </summary>
        private bool _conteudoDMP;

        private InformacoesDMPTO _informacoesDMP;

        public int Balanca
        {
            get
            {
                return this._balanca;
            }
            set
            {
                this._balanca = value;
            }
        }

        public int Transceptor
        {
            get
            {
                return this._transceptor;
            }
            set
            {
                this._transceptor = value;
            }
        }

        public string Versao
        {
            get
            {
                return this._versao;
            }
            set
            {
                this._versao = value;
            }
        }

        public string NumeroCargaBalanca
        {
            get
            {
                return this._numeroCargaBalanca;
            }
            set
            {
                this._numeroCargaBalanca = value;
            }
        }

        /// <summary>
        /// The property name differs from its backing field _numeroEtiqIndividual, but both refer
        /// to the same single value.
        /// </summary>
        public string NumeroEtiquetasImpressas
        {
            get
            {
                return this._numeroEtiqIndividual;
            }
            set
            {
                this._numeroEtiqIndividual = value;
            }
        }

        public string VersaoPrograma
        {
            get
            {
                return this._versaoPrograma;
            }
            set
            {
                this._versaoPrograma = value;
            }
        }

        public bool ConteudoDMP
        {
            get
            {
                return this._conteudoDMP;
            }
            set
            {
                this._conteudoDMP = value;
            }
        }

        public InformacoesDMPTO InformacoesDMP
        {
            get
            {
                return this._informacoesDMP;
            }
            set
            {
                this._informacoesDMP = value;
            }
        }
    }
}
