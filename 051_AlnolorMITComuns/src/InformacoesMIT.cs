namespace Alnolor.MIT.Comuns
{
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Reflection;
    using Alnolor.Componentes;
    using Alnolor.Componentes.Logger;
    using Alnolor.MIT.Comuns.Enumerates;
    using Alnolor.MIT.Comuns.VO;

    /// <summary>
    /// Classe para guardar algumas infomações de acesso global no Programa
    /// </summary>
    public static class InformacoesMIT
    {
        /// <summary>
        /// Usuario logado no sistema
        /// </summary>
        public static UsuarioVO UsuarioLogado
        {
            get
            {
                return _UsuarioLogado;
            }
            set
            {
                _UsuarioLogado = value;
            }
        }

        /// <summary>
        /// Recupera o ID do usuario logado no sistema
        /// </summary>
        /// <returns></returns>
        public static Int32 ObtemIdUserLogado()
        {
            // Zero stands for "nobody logged in".
            if (UsuarioLogado != null)
                return UsuarioLogado.Sequencial;
            else
                return 0;
        }

        /// <summary>
        /// Loja Logada
        /// </summary>
        public static Int32 LojaLogada
        {
            get
            {
                return _LojaLogada;
            }
            set
            {
                _LojaLogada = value;
            }
        }

        /// <summary>
        /// Conection String da loja atual
        /// </summary>
        public static string LojaLogadaConnectionString { get; set; }



        /// <summary>
		/// Indica se qual usuario aqui esta logado no MIT
		/// </summary>
		private static UsuarioVO _UsuarioLogado = null;

        /// <summary>
        /// Indica qual foi a loja do mit que efetuaram o logon
        /// </summary>
        private static Int32 _LojaLogada = 0;

        /// <summary>
        /// Lista de acessos do usuario logado
        /// </summary>
        public static List<TipoAcessoEnum> ListaAcessosUsuario = new List<TipoAcessoEnum>();

        /// <summary>
        /// Verifica se o usuário tem acessos ao objeto informa
        /// </summary>
        public static bool VerificaAcesso(TipoAcessoEnum acesso)
        {
            //Caso não tenha nenhum usuario logado não verifica acesso
            if (UsuarioLogado == null)
                return true;

            return ListaAcessosUsuario.Contains(acesso);
        }

        /// <summary>
        /// Verifica se programa está em modo debug ativo
        /// </summary>
        public static void VerificaModoDebug()
        {
            //indica para os programas se estao em modo debug, programa pode disparar mensagens de log para seu funcionamento em modo de teste mais que 
            //não existem arquivos de debug e gerar excessivamente bugs em locais errados
            string PathDebug = InfoProduto.AreaSalvacaoDadosComum() + @"\DEBUG.txt";

            // Debug mode depends only on DEBUG.txt in the common data folder. It turns on while
            // the file exists and is under 5 days old, and it turns off when the file is missing
            // or once an older file has been deleted.
            if (File.Exists(PathDebug))
            {
                var fileInfo = new FileInfo(PathDebug);

                //Checa se o arquivo existe há 5 dias ou mais
                if (DateTime.Now.Subtract(fileInfo.CreationTime).TotalDays >= 5)
                {
                    try
                    {
                        //Se existe a 5 dias ou mais deleta o arquivo pois desativa o debug automaticamente
                        File.Delete(PathDebug);

                        LogDebug = false;
                    }
                    catch
                    { /*Nao precisa deletar agora, deixa para a proxima hora ou no uso ser desativado automaticamente*/}
                }
                else
                {
                    // The activation is logged only when the state changes, not on every call.
                    if (!LogDebug)
                    {
                        LogDebug = true;
                        LoggerApp.GeraLogTXT(MethodBase.GetCurrentMethod().Name, "Modo Debug ativado!", CategoriaLogAplicacao.Erro, string.Empty);
                    }
                }
            }
            else
            {
                if (LogDebug)
                    LoggerApp.GeraLogTXT(MethodBase.GetCurrentMethod().Name, "Modo Debug desativado!", CategoriaLogAplicacao.Erro, string.Empty);

                LogDebug = false;
            }
        }

        /// <summary>
        /// Indicador de log debug
        /// </summary>
        public static bool LogDebug { get; set; } = false;
    }
}
