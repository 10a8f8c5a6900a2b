using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using Alnolor.Componentes;
using static Alnolor.MGV7.Comuns.BD_SQL.Tabela;
using Alnolor.MGV7.Comuns.Enums;
using Alnolor.MGV7.Comuns.Exceptions;
using Alnolor.MGV7.Comuns.TOs;
using Alnolor.MGV7.Comuns.Utils;

namespace Alnolor.MGV7.Negocio.Persistencia
{
    public class AcessoSistemaNegocio : AbstractNegocio
    {
        private string FLogin = string.Empty;
        private string FSenha = string.Empty;

        public string Login
        {
            get { return FLogin; }
            set { FLogin = value; }
        }

        public string Senha
        {
            get { return FSenha; }
            set { FSenha = value; }
        }

        /// <summary>
        /// CONSTROI CLASSE
        /// </summary>
        private void ConstroiClasse()
        {
            Tabela = "tbUsuario";
            this.Chave = "USR_SEQUENCIAL";

            this.UtilizaConexaoMatriz = InformacoesMGV.ModoCentral || InformacoesMGV.ModoCentralLoja;
        }

        /// <summary>
        ///  CONSTRUTOR DA CLASSE - SEM PARÂMETRO
        /// </summary>
        public AcessoSistemaNegocio()
        {
            ConstroiClasse();
        }

        /// <summary>
        ///  CONSTRUTOR DA CLASSE - COM PARÂMETRO
        /// </summary>
        public AcessoSistemaNegocio(Int32 unidadeNegocio)
            : base(unidadeNegocio)
        {
            ConstroiClasse();
        }

        public override void AtualizaDados(DataSet dados)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public override void LimpaCampos()
        {
            Login = string.Empty;
            Senha = string.Empty;

            ChamaEventoDadoAtualizado();
        }

        protected override SqlParameter[] ObtemParametros()
        {
            return null;
        }

        /// <summary>
        /// Responsável pelo acesso do usuário.
        /// </summary>
        public void AcessoSistema()
        {
            // Se algum campo obrigatório não foi preenchido
            if (!CamposObrigatoriosPreenchidos())
                throw new CampoObrigatorioException("998");
                // "Por favor, digite o login e a senha."

            // Selecionando o usuário
            var UsuarioNegocio = new UsuarioNegocio(NumeroUnidadeNegocio);
            var Usuario = UsuarioNegocio.ConsultaUsuarioPorLogin(Login);

            // Se não tem usuário
            if (Usuario == null)
                throw new NegocioException("40999");
                // "Login não existe."

            // Guarda o código do usuario
            this.Codigo = Usuario.Codigo;

            // Se o usuário estiver bloqueado
            if (Usuario.Estado == (int)StatusEnum.INATIVO)
                throw new NegocioException("40997");
                // "Usuário bloqueado. Por favor, entre em contato com o administrador."

            // Seleciona a política do usuario logado
            var PoliticaSeguranca = UsuarioNegocio.ConsultaPoliticasUsuarioLogado(Login);

            // Verifica a senha
            Boolean SenhaValida = VerificaSenha(Login, Senha, Usuario);

            // SE A SENHA NÃO FOR VALIDA
            if (!SenhaValida)
            {
                if (!(Login.Equals("ADMING")))
                {
                    // Atualiza contador de tentativas
                    UsuarioNegocio.AtualizaContadorTentativas(++Usuario.ContadorTentativas);

                    // Se o contador de tentativas do usuário chegou ao limite permitido, bloqueia o usuário
                    if (Usuario.ContadorTentativas >= PoliticaSeguranca.NumeroTentativas)
                        UsuarioNegocio.BloqueaUsuario(string.Empty);
                }

                // Lança a mesnagem
                throw new SenhaInvalidaException("40998");
                //"Por favor, verifique sua senha."
            }

            // Seta zero pois a senha foi informado com sucesso
            Usuario.ContadorTentativas = 0;
            UsuarioNegocio.AtualizaContadorTentativas(Usuario.ContadorTentativas);

            // Faz a leitura das ultimas senhas
            var Historico = new HistoricoSenhasUsuarioNegocio(NumeroUnidadeNegocio);
            List<HistoricoSenhasUsuarioTO> ListaHistorico = Historico.ConsultaHistorico(1, Login);

            // Se é o primeiro acesso e é para recadastrar a senha após o primeiro acesso
            if (Usuario.DataUltimoAcesso == null && PoliticaSeguranca.RecadastrarAposPrimeiroAcesso)
            {
                // Define os privilégios do usuário
                DefiniAcessoUsuario(Convert.ToInt32(Usuario.Codigo), Usuario.Login, false);

                // lança mensagem para poder cadastrar uma nova senha
                throw new PrimeiroAcessoException("40994");
                // Essa é a primeira vez que acessa o sistema. Por favor, cadastre uma nova senha.
            }

            // Valida a senha conforme a política de segurança
            using (var SenhaNegocio = new SenhaNegocio(NumeroUnidadeNegocio))
            {
                int msgRetorno = 0;
                Boolean senhaOK = SenhaNegocio.ValidaSenha(( Usuario.Senha), Usuario.Senha, Usuario.Login, Usuario.CodigoPoliticaSeguranca.GetValueOrDefault(), Usuario.Nome, out msgRetorno);

                // Se a senha não for valida
                if (!senhaOK)
                {
                    // Cadastro de nova senha
                    throw new SenhaExpiradaException(msgRetorno.ToString());
                }
            }

            // Se deve verificar a data de expiração da senha
            if (PoliticaSeguranca.ExpirarSenha)
            {
                DateTime dataTrocaSenha = Usuario.DataTrocaSenha;
                DateTime dataAtual = ObtemDataAtual();

                if (((DateTime)dataTrocaSenha.Date).AddDays(PoliticaSeguranca.DiasExpirar) <= dataAtual.Date)
                {
                    throw new SenhaExpiradaException("40996");
                    // A senha expirou, você deve trocá-la imediatamente.
                }

                DateTime dataExpiracaoDaSenha = ((DateTime)dataTrocaSenha.Date).AddDays(PoliticaSeguranca.DiasExpirar);
                TimeSpan diasExpiracaoSenha = dataExpiracaoDaSenha.Subtract(dataAtual.Date);

                // Verifica a quantidade de dias da senha para expirar,
                // se a quantidade de dias de antecedencia estiver dentro da quantidade
                // de dias para expirar a política de segurança então se permite
                // ajustar a senha para a nova senha antes da mesma expirar ou
                // encerrar o processo de autenticação com exceçao SenhaVaiExpirarException
                if (diasExpiracaoSenha.TotalDays <= PoliticaSeguranca.DiasAntecedencia
                    && PoliticaSeguranca.AvisaExpiracao)
                {
                    InformacoesMGV.UsuarioLogado = Usuario.Login;
                    InformacoesMGV.CodigoUsuarioCorrente = Convert.ToInt32(Usuario.Codigo);

                    // Define os privilégios do usuário
                    DefiniAcessoUsuario(Convert.ToInt32(Usuario.Codigo), Login);

                    // retorna mensagem e deixa a escolha do usuário processar ajuste
                    throw new SenhaVaiExpirarException("40995", new NegocioException(diasExpiracaoSenha.TotalDays.ToString()));
                }
            }

            // Define os privilégios do usuário
            DefiniAcessoUsuario(Convert.ToInt32(Usuario.Codigo), Usuario.Login);
        }

        /// <summary>
        /// Checks the login and password given for a web-service call the same way as the system login.
        /// </summary>
        public void VerificaUtilizacaoWebService()
        {
            AcessoSistema();
        }

        /// <summary>
        /// Responsável por definir as informações do usuário logado.
        /// </summary>
        /// <param name="codigoUsuario">Código do usuário</param>
        /// <param name="login">Nome de login</param>
        /// <remarks>
        /// Esta chamada irá carregar os privilégios dos usuários e definir a última data do login.
        /// </remarks>
        public void DefiniAcessoUsuario(int codigoUsuario, string login)
        {
            DefiniAcessoUsuario(codigoUsuario, login, true);
        }

        /// <summary>
        /// Faz o acesso do usuário em questão e define 
        /// suas permissões para acesso as funcionalidades do sistema.
        /// </summary>
        /// <param name="codigoUsuario">Código do usuário</param>
        /// <param name="login">Nome de login</param>
        /// <param name="preencheUltimoAcesso">Flag para informar se deve preencher o campo, último acesso realizado</param>
        public void DefiniAcessoUsuario(int codigoUsuario, string login, Boolean preencheUltimoAcesso)
        {
            InformacoesMGV.UsuarioLogado = login;
            InformacoesMGV.CodigoUsuarioCorrente = codigoUsuario;

            // Lista das opções do modulo que o usuário tem acesso
            var TipoAcessoNegocio = new TipoAcessoNegocio(NumeroUnidadeNegocio);
            List<TipoAcessoTO> ListaPermissoes = TipoAcessoNegocio.SelecionaPorCodigoUsuario(codigoUsuario);

            // Salva a lista de permissões do usuário
            InformacoesMGV.FuncionalidadesSistemaHabilitadas = new List<TipoAcessoEnum>(ListaPermissoes.Count);
            foreach (TipoAcessoTO TO in ListaPermissoes)
            {
                var TipoAcessoTO = (TipoAcessoEnum)Convert.ToInt16(TO.Codigo);
                InformacoesMGV.FuncionalidadesSistemaHabilitadas.Add(TipoAcessoTO);
            }

            // Atualiza a data do último acesso
            if (preencheUltimoAcesso)
                using (var UsNegocio = new UsuarioNegocio(NumeroUnidadeNegocio))
                {
                    UsNegocio.FUsuarioTO.Login = login;
                    UsNegocio.Codigo = codigoUsuario.ToString();
                    UsNegocio.AtualizaDataUltimoAcesso();
                }
        }


        public void DefiniAcessoUsuario(String login)
        {
            using (var usuarioNegocio = new UsuarioNegocio(NumeroUnidadeNegocio))
            {
                var UsuarioTO = usuarioNegocio.ConsultaUsuarioPorLogin(login);
                DefiniAcessoUsuario(Convert.ToInt32(UsuarioTO.Codigo), login);
            }
        }

        /// <summary>
        /// Verifica se a senha é válida.
        /// </summary>
        /// <param name="senha">senha digitada</param>
        /// <param name="usuario">usuário</param>
        /// <returns>true caso a senha esteja correta</returns>
        public Boolean VerificaSenha(String login, String senha, UsuarioTO usuario)
        {
            Boolean usuarioValido = false;

            using (var UsuarioNegocio = new UsuarioNegocio(NumeroUnidadeNegocio))
            {
                // Seleciona a política do usuario logado
                var PoliticaSeguranca = UsuarioNegocio.ConsultaPoliticasUsuarioLogado(login);

                // Verifica a senha
                if (PoliticaSeguranca.CaractereMaisculoMinusculo)
                    usuarioValido = usuario.Senha.Equals(senha);
                else
                    usuarioValido = (usuario.Senha.ToUpper().Equals(senha.ToUpper()));
            }

            return usuarioValido;
        }

        /// <summary>
        /// Verifica se os campos obrigatorios foram preenchidos
        /// </summary>
        /// <returns>True se todos os campos necessarios foram preenchidos</returns>
        private Boolean CamposObrigatoriosPreenchidos()
        {
            return (!(Login.Equals(string.Empty))
                   && !(Senha.Equals(string.Empty)));
        }

        /// <summary>
        /// Retorna o número de tentativas para acesso ao sistema.
        /// </summary>
        /// <returns></returns>
        private int SelecionaNumeroTentativas()
        {
            using (var UsuarioNegocio = new UsuarioNegocio(NumeroUnidadeNegocio))
            {
                // Seleciona a política do usuario logado
                var PoliticaSeguranca = UsuarioNegocio.ConsultaPoliticasUsuarioLogado(String.Empty);
                return PoliticaSeguranca.NumeroTentativas;
            }
        }

        public Boolean ControleAcessoDesativado()
        {
            using (var PoliticaSegurancaNegocio = new PoliticaSegurancaNegocio(NumeroUnidadeNegocio))
            {
                var PoliticaSegurancaTO = new PoliticaSegurancaTO();
                PoliticaSegurancaTO = PoliticaSegurancaNegocio.ConsultaPoliticaSeguranca();
                if (PoliticaSegurancaTO == null)
                throw new NegocioException("996");

                return (!PoliticaSegurancaTO.UtilizaControleAcesso);
            }
        }

        public static void RecarregaListaAcesso(string login)
        {
            if (string.IsNullOrEmpty(login))
            {
                InformacoesMGV.FuncionalidadesSistemaHabilitadas = null;
            }
            else
            {
                using (var Negocio = new UsuarioNegocio(InformacoesMGV.CodigoLojaOuMatriz()))
                {
                    var Usuario = Negocio.ConsultaUsuarioPorLogin(login.ToString());

                    int Codigo = 0;
                    if (Usuario != null)
                    {
                        Codigo = (Convert.ToInt32(Usuario.Codigo));
                    }

                    using (var Acesso = new AcessoSistemaNegocio(InformacoesMGV.CodigoLojaOuMatriz()))
                    {
                        Acesso.DefiniAcessoUsuario(Codigo, login.ToString());
                    }
                }
            }
        }

        /// <summary>
        /// Retorna data atual.
        /// </summary>
        /// <returns>Data e hora atual.</returns>
        private DateTime ObtemDataAtual()
        {
            DateTime data = Convert.ToDateTime(ExecutaEscalar("DataAtual", new SqlParameter[] { }, false, false));
            return data;
        }
    }
}
