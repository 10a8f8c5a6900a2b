using System;
using System.Collections.Generic;
using Microsoft.Win32;
using Alnolor.Componentes;
using Alnolor.MGV7.Comuns.Enums;
using Alnolor.MGV7.Comuns.TOs;
using priralix.iot.cloud.prix.core.Enums;

namespace Alnolor.MGV7.Comuns.Utils
{
    /// <summary>
    /// Contexto estático da sessão: modo de execução, loja e usuário logados e contadores
    /// compartilhados pelas threads dos serviços.
    /// Parâmetros lidos da linha de comando por DefineInformacoesMGV (sem distinção de caixa):
    /// CENTRAL, CENTRALLOJA, SETUP, PAINELCONTROLE, INSTALASQL, UNINSTALL, TESTEVERSAO=versão,
    /// AUTENTICADO, USER="login", SENHA=senha. Com SENHA vazio, a senha vem da variável de
    /// ambiente VariavelAmbienteSenha, se houver.
    /// </summary>
    public static class InformacoesMGV
    {
        public const string VERSAO_MGV = InfoVersao.VersaoAplicacao;

        /// <summary>Nome da chave de desinstalação do MGV 7 no registro, também exibido no título.</summary>
        public const string ChaveRegistroMGV = "MGV7";

        /// <summary>Variável de ambiente com a senha de quem abre o painel de controle já autenticado.</summary>
        public const string VariavelAmbienteSenha = "MGV7_SENHA";

        public static readonly int CodigoProdutoCloudMGV7 = (int)EnumProdutoTALNEVAN.MGV7;

        #region Modo de execução

        public static bool ModoCentral { get; set; }

        public static bool ModoCentralLoja { get; set; }

        public static bool ModoLoja
        {
            get { return !ModoCentral && !ModoCentralLoja; }
        }

        public static bool ModoSetup { get; set; }

        public static bool RodouWizard { get; set; }

        public static bool AbrePainelDeControle { get; set; }

        public static bool InstalaSQL { get; set; }

        public static bool ModoUninstall { get; set; }

        public static bool ModoTesteDeVersao { get; set; }

        public static string VersaoParaTestar { get; set; } = string.Empty;

        public static bool RestoreEmAndamento { get; set; }

        public static bool AmbienteAlnolorDoBrasil { get; set; }

        /// <summary>O splash põe os serviços do MGV para rodar (exceto no MGV Global cliente).</summary>
        public static bool CarregaWindowsServices { get; set; } = true;

        /// <summary>
        /// Dispensa as verificações de hardkey de Funcoes. Nenhum parâmetro nem configuração a liga.
        /// </summary>
        public static bool IgnoraHardkey { get; private set; }

        /// <summary>Equipamento configurado como cliente do MGV Global (cloud parcial).</summary>
        public static bool VersaoMGVGlobalClient
        {
            get { return MGVInstallationData.RecuperaDados() != null && Funcoes.DetectaVersaoMGVGlobalClient(); }
        }

        #endregion

        #region Loja e usuário

        private static LojaTO lojaLogada;

        /// <summary>Loja selecionada; CodigoLojaLogada passa a ser o seu código (0 sem loja).</summary>
        public static LojaTO LojaLogada
        {
            get { return lojaLogada; }
            set { lojaLogada = value; CodigoLojaLogada = value != null ? value.CodigoInt : 0; }
        }

        public static LojaTO LojaCentral { get; set; }

        private static int? codigoLojaLogada;

        /// <summary>
        /// Código da loja logada (0 sem loja), no valor LojaLogada da chave do MGV 7 no registro do
        /// usuário: o programa iniciado a seguir (CENTRALLOJA, o painel de controle) lê ali a loja marcada.
        /// </summary>
        public static int CodigoLojaLogada
        {
            get
            {
                if (codigoLojaLogada == null)
                    using (RegistryKey chave = Registry.CurrentUser.OpenSubKey(ChaveRegistroLojaLogada))
                        codigoLojaLogada = Convert.ToInt32(chave?.GetValue(ConstantesComuns.STR_CHAVE_LOJA_LOGADA) ?? 0);
                return codigoLojaLogada.Value;
            }
            set
            {
                if (codigoLojaLogada == value)
                    return;
                codigoLojaLogada = value;
                using (RegistryKey chave = Registry.CurrentUser.CreateSubKey(ChaveRegistroLojaLogada))
                    chave.SetValue(ConstantesComuns.STR_CHAVE_LOJA_LOGADA, value);
            }
        }

        private const string ChaveRegistroLojaLogada = ConstantesComuns.STR_CHAVE_DADOS_INSTALACAO_MGV + "\\" + ChaveRegistroMGV;

        public static int? CodigoUsuarioCorrente { get; set; }

        public static string UsuarioLogado { get; set; }

        public static bool AutenticacaoAutomatica { get; set; }

        public static string UsuarioLogin { get; set; } = string.Empty;

        public static string SenhaLogin { get; set; } = string.Empty;

        /// <summary>Iniciado como AUTENTICADO com usuário mas sem a senha.</summary>
        public static bool TentativaDePassarSenhaExpirada { get; private set; }

        public static List<TipoAcessoEnum> FuncionalidadesSistemaHabilitadas { get; set; }

        #endregion

        #region Licença e contadores

        /// <summary>Máximo de lojas da licença LMP (carregado por Licenciamento.ValidaLicenca).</summary>
        public static int MaxLojasLMP { get; set; }

        public static readonly object lockTotalCargaEmAndamento = new object();

        public static int TotalLojasComCargaEmAndamento { get; set; }

        public static readonly object lockTotalImportacoesEmAndamento = new object();

        public static int TotalImportacoesEmAndamento { get; set; }

        #endregion

        /// <summary>
        /// Lê os parâmetros da linha de comando do programa.
        /// </summary>
        public static void DefineInformacoesMGV(string[] args)
        {
            bool autenticado = false;
            string usuario = null;
            string senha = null;

            foreach (string arg in args ?? new string[0])
            {
                string nome = arg.Trim();
                string valor = string.Empty;
                int igual = nome.IndexOf('=');
                if (igual >= 0)
                {
                    valor = nome.Substring(igual + 1).Trim().Trim('"');
                    nome = nome.Substring(0, igual);
                }

                switch (nome.ToUpperInvariant())
                {
                    case "CENTRAL": ModoCentral = true; break;
                    case "CENTRALLOJA": ModoCentralLoja = true; break;
                    case "SETUP": ModoSetup = true; break;
                    case "PAINELCONTROLE": AbrePainelDeControle = true; break;
                    case "INSTALASQL": InstalaSQL = true; break;
                    case "UNINSTALL": ModoUninstall = true; break;
                    case "TESTEVERSAO": ModoTesteDeVersao = true; VersaoParaTestar = valor; break;
                    case "AUTENTICADO": autenticado = true; break;
                    case "USER": usuario = valor; break;
                    case "SENHA": senha = valor; break;
                }
            }

            if (autenticado)
            {
                if (senha == string.Empty)
                    senha = Environment.GetEnvironmentVariable(VariavelAmbienteSenha) ?? senha;
                AutenticacaoAutomatica = true;
                UsuarioLogin = usuario ?? string.Empty;
                SenhaLogin = senha ?? string.Empty;
                TentativaDePassarSenhaExpirada = usuario != null && senha == null;
            }
        }

        /// <summary>
        /// Sem modo pedido na linha de comando, liga o modo central quando o LOJAS.LST da área
        /// comum tem a entrada da central (LOJ_CODIGO -1).
        /// </summary>
        public static void VerificaSeEModoCentral()
        {
            string arquivo = System.IO.Path.Combine(InfoProduto.AreaSalvacaoDadosComum(), "LOJAS.LST");
            if (ModoCentral || ModoCentralLoja || !System.IO.File.Exists(arquivo))
                return;

            System.Data.DataSet dsLojas = new System.Data.DataSet();
            dsLojas.ReadXml(arquivo);
            ModoCentral = dsLojas.Tables.Count > 0 && dsLojas.Tables[0].Columns.Contains("LOJ_CODIGO")
                && dsLojas.Tables[0].Select("LOJ_CODIGO = '-1'").Length > 0;
        }

        /// <summary>
        /// Unidade da loja logada, ou a matriz nos modos central e central-loja (ou sem loja logada).
        /// </summary>
        public static int CodigoLojaOuMatriz()
        {
            if (ModoCentral || ModoCentralLoja || LojaLogada == null)
            {
                return ControleConexoesBancos.UN_MATRIZ;
            }
            return LojaLogada.CodigoInt;
        }

        /// <summary>
        /// Unidade das tabelas de gerenciamento (usuários, políticas, funcionalidades): a matriz
        /// quando há central configurada, senão a loja.
        /// </summary>
        public static int CodigoLojaTabelasGerenciamento()
        {
            return LojaCentral != null ? ControleConexoesBancos.UN_MATRIZ : CodigoLojaOuMatriz();
        }

        /// <summary>
        /// Programa ativo: há licença LMP com lojas carregada.
        /// </summary>
        public static bool ProgramaAtivo(string stringConexao = null)
        {
            return MaxLojasLMP > 0;
        }

        /// <summary>
        /// Texto a acrescentar ao título: o aviso dado quando o programa não está ativo.
        /// </summary>
        public static string TextoAtivacao(string textoNaoAtivado)
        {
            return ProgramaAtivo() ? string.Empty : " - " + textoNaoAtivado;
        }
    }
}
