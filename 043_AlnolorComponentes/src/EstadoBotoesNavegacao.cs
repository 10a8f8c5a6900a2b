#region Imports

using System.ComponentModel;

#endregion

namespace Alnolor.Componentes
{
    /// <summary>
    /// Classe que representa os botões de navegação e suas respectivas propriedades.
    /// </summary>
    public class EstadoBotoesNavegacao : Component
    {
        #region Variaveis

        #region Privadas

        /// <summary>
        /// Every button starts enabled, so a new instance allows all navigation until a flag is
        /// cleared.
        /// </summary>
        private bool _botaoInclusao = true;
        private bool _botaoAnterior = true;
        private bool _botaoProximo = true;
        private bool _botaoPrimeiro = true;
        private bool _botaoUltimo = true;
        private bool _botaoSalvar = true;
        private bool _botaoExcluir = true;
        private bool _botaoIgnorar = true;
        private bool _botaoSair = true;

        #endregion

        #endregion

        #region Propriedade

        /// <summary>
        /// Habilita ou desabilita o botao de destino Anterior no sistema.
        /// </summary>
        public bool botaoAnterior
        {
            get
            {
                return this._botaoAnterior;
            }
            set
            {
                this._botaoAnterior = value;
            }
        }

        /// <summary>
        /// Habilita ou desabilita o botao de destino Próximo no sistema.
        /// </summary>
        public bool botaoProximo
        {
            get
            {
                return this._botaoProximo;
            }
            set
            {
                this._botaoProximo = value;
            }
        }

        /// <summary>
        /// Habilita ou desabilita o botao de destino Primeiro no sistema.
        /// </summary>
        public bool botaoPrimeiro
        {
            get
            {
                return this._botaoPrimeiro;
            }
            set
            {
                this._botaoPrimeiro = value;
            }
        }

        /// <summary>
        /// Habilita ou desabilita o botao de destino Ultimo no sistema.
        /// </summary>
        public bool botaoUltimo
        {
            get
            {
                return this._botaoUltimo;
            }
            set
            {
                this._botaoUltimo = value;
            }
        }

        /// <summary>
        /// Habilita ou desabilita o botao de destino Inserir no sistema.
        /// </summary>
        public bool botaoInclusao
        {
            get
            {
                return this._botaoInclusao;
            }
            set
            {
                this._botaoInclusao = value;
            }
        }

        /// <summary>
        /// Habilita ou desabilita o botao de destino Salvar no sistema.
        /// </summary>
        public bool botaoSalvar
        {
            get
            {
                return this._botaoSalvar;
            }
            set
            {
                this._botaoSalvar = value;
            }
        }

        /// <summary>
        /// Habilita ou desabilita o botao de destino Excluir no sistema.
        /// </summary>
        public bool botaoExcluir
        {
            get
            {
                return this._botaoExcluir;
            }
            set
            {
                this._botaoExcluir = value;
            }
        }

        /// <summary>
        /// Habilita ou desabilita o botao de destino Ignorar no sistema.
        /// </summary>
        public bool botaoIgnorar
        {
            get
            {
                return this._botaoIgnorar;
            }
            set
            {
                this._botaoIgnorar = value;
            }
        }

        /// <summary>
        /// Habilita ou desabilita o botao de destino Sair no sistema.
        /// </summary>
        public bool botaoSair
        {
            get
            {
                return this._botaoSair;
            }
            set
            {
                this._botaoSair = value;
            }
        }

        #endregion

        #region Método Construtor da Classe

        /// <summary>
        /// Construtor da classe EstadoBotoesNavegacao. 
        /// </summary>
        public EstadoBotoesNavegacao()
        {
        }

        #endregion
    }
}
