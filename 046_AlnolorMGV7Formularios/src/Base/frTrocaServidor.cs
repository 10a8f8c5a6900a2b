/*
 * Moves the store databases of this installation from one SQL Server to another. The user types
 * the origin and destination servers and picks an authentication mode; the radio handlers keep
 * tipoConexao and the login boxes in step, and the Leave handlers turn "." or "localhost" names
 * into the machine name so they compare with stored data sources. On click, the central database
 * and then every store database are test-opened on the destination with a one-second timeout. Only
 * if all of them open, and the central sits on the origin server, are the rewritten connection
 * strings saved and the services and the application restarted.
 */
using System;
using System.Data.SqlClient;
using System.Windows.Forms;
using Alnolor.Componentes;
using Alnolor.MGV7.Comuns;
using Alnolor.MGV7.Comuns.TOs;
using Alnolor.MGV7.Comuns.Utils;
using Alnolor.MGV7.Negocio.Persistencia;
using TipoConexaoEnum = Alnolor.Componentes.CheckBanco.TipoConexaoEnum;
using CategoriaLogAplicacao = Alnolor.Componentes.Logger.CategoriaLogAplicacao;

namespace Alnolor.MGV7.Formularios.Base
{
    public partial class frTrocaServidor : frBase
    {
        /// <summary>
        /// Result of the last test-open of the central database on the destination. Each click sets
        /// it before the store loop reads it.
        /// </summary>
        bool testeConexaoOk;
        /// <summary>
        /// Both server names are trimmed and upper-cased when the click handler sets them, so every
        /// comparison against them upper-cases the other side too.
        /// </summary>
        string servidorOrigem;
        string servidorDestino;
        /// <summary>
        /// Credentials for mode 2, copied trimmed from the text boxes by the click handler and read
        /// by AlteraString. They keep their last values across clicks.
        /// </summary>
        string user;
        string password;
        /// <summary>
        /// Login mode used by AlteraString: 0 is Windows integrated security, 1 is the fixed "sa"
        /// login and 2 is the login typed by the user. It starts at 1 to match rdbAlnolor, which
        /// the designer creates already checked.
        /// </summary>
        int tipoConexao = 1;

        public frTrocaServidor()
        {
            InitializeComponent();
            // Runs after InitializeComponent so the controls it receives through this already
            // exist.
            TraducaoAlnolor.ObtemInstancia().RealizaTraducao(this);
        }

        #region [Eventos]
        /// <summary>
        /// CheckedChanged fires on the button that loses the check as well as on the one that gains
        /// it. Each radio handler therefore acts only when its own button is now checked.
        /// </summary>
        private void rdbSql_CheckedChanged(object sender, EventArgs e)
        {
            if (rdbSql.Checked == true)
            {
                txtLogin.Enabled = true;
                txtSenha.Enabled = true;
                lbLogin.Enabled = true;
                lbSenha.Enabled = true;
                // Clearing removes the "sa" and mask text left by the Alnolor mode, so they cannot
                // be submitted as typed credentials.
                txtLogin.Text = "";
                txtSenha.Text = "";
                txtSenha.PasswordChar = '*';
                tipoConexao = 2;
            }
        }

        /// <summary>
        /// The boxes show a fixed login and a mask only. AlteraString in mode 1 ignores them and
        /// sets its own credentials.
        /// </summary>
        private void rdbAlnolor_CheckedChanged(object sender, EventArgs e)
        {
            if (rdbAlnolor.Checked == true)
            {
                txtLogin.Enabled = false;
                txtSenha.Enabled = false;
                lbLogin.Enabled = false;
                lbSenha.Enabled = false;
                txtLogin.Text = "sa";
                txtSenha.Text = "****************";
                txtSenha.PasswordChar = '*';
                tipoConexao = 1;
            }
        }

        private void rdbWindows_CheckedChanged(object sender, EventArgs e)
        {

            if (rdbWindows.Checked == true)
            {
                txtLogin.Enabled = false;
                txtSenha.Enabled = false;
                lbLogin.Enabled = false;
                lbSenha.Enabled = false;
                // Login and password are blanked because mode 0 strips both keys from the
                // connection string.
                txtLogin.Text = "";
                txtSenha.Text = "";
                tipoConexao = 0;
            }
        }

        private void frTrocaServidor_Load(object sender, EventArgs e)
        {
            // The central's stored connection string is parsed only to show its server. That is
            // the server the central must already be on for the swap to go ahead.
            SqlConnectionStringBuilder conexao = new SqlConnectionStringBuilder();
            conexao.ConnectionString = LojaNegocio.RetornaDadosCentral().StringConexaoSenhaDesmascarada;

            txtServidorCentral.Text = AlteraDominioConexao(conexao.DataSource);
            // The designer checks rdbAlnolor before attaching its CheckedChanged handler, so that
            // handler never runs at startup. The default login text has to be filled in here
            // instead.
            if (tipoConexao == 1)
            {
                txtLogin.Text = "sa";
                txtSenha.Text = "****************";
            }
        }

        /// <summary>
        /// Replaces a local alias at the start of a server name with Environment.MachineName and
        /// keeps any instance part.
        /// </summary>
        private string AlteraDominioConexao(string conexao)
        {
            string resultado;
            // A name that starts with '.' keeps everything from its first backslash: for
            // ".\SQLEXPRESS", IndexOf gives 1, Remove(0, 1) leaves "\SQLEXPRESS", and the result
            // is the machine name plus that. A bare "." has no backslash and becomes just the
            // machine name.
            if (conexao.IndexOf('.') == 0)
            {
                resultado = conexao.IndexOf('\\') >= 0 ? conexao.Remove(0, conexao.IndexOf('\\')) : string.Empty;
                resultado = Environment.MachineName + resultado;
            }
            else if (conexao.ToUpper().IndexOf("LOCALHOST") == 0)
            {
                // Same rewrite for a name that starts with localhost in any case: "localhost\INST"
                // becomes the machine name plus "\INST".
                resultado = conexao.IndexOf('\\') >= 0 ? conexao.Remove(0, conexao.IndexOf('\\')) : string.Empty;
                resultado = Environment.MachineName + resultado;
            }
            else
            {
                // Any other name, including an empty one, is returned as it came in.
                resultado = conexao.ToString();
            }

            return resultado;
        }

        /// <summary>
        /// Rewrites the builder it is given in place, pointing it at servidorDestino and setting
        /// the login for the given mode, then returns its text. Callers that still need the
        /// original string parse a fresh builder. The catalog and other keys are left alone, so a
        /// store keeps its own database name on the new server. A tipo other than 0 to 2 changes
        /// only the server.
        /// </summary>
        private string AlteraString(SqlConnectionStringBuilder conexao, int tipo)
        {
            conexao.DataSource = servidorDestino;
            if (tipo == 0)
            {
                conexao.IntegratedSecurity = true;
                conexao.PersistSecurityInfo = false;

                // With integrated security, any stored SQL login is removed so that the string
                // carries no user or password.
                if (conexao.ContainsKey("Password"))
                {
                    conexao.Remove("Password");
                }
                if (conexao.ContainsKey("User ID"))
                {
                    conexao.Remove("User ID");
                }
            }
            else if (tipo == 1)
            {
                // Mode 1 always logs in as sa with a fixed password, whatever the text boxes show.
                conexao.IntegratedSecurity = false;
                conexao.UserID = "sa";
                conexao.Password = "<SA_PASSWORD>";
            }
            else if (tipo == 2)
            {
                conexao.IntegratedSecurity = false;
                conexao.UserID = user;
                conexao.Password = password;
            }

            return conexao.ToString();
        }

        private void btnAlterarConexao_Click(object sender, EventArgs e)
        {
            // Drops the marks left by an earlier click before validating again.
            FerrorProvider.Clear();
            string titulo;
            bool validacao = false;

            // Messages are fetched by key through the translator once per click.
            string Erro = TraducaoAlnolor.ObtemInstancia().PegaTexto("28002", "Os campos não podem ser nulosXX");
            string ErroServidor = TraducaoAlnolor.ObtemInstancia().PegaTexto("28006", "Servidor InacessívelXX");
            string confirmaAlterarConexaoStr = TraducaoAlnolor.ObtemInstancia().PegaTexto("28009", "Servidor será alteradoXX");
            string ErroExisteCentral = TraducaoAlnolor.ObtemInstancia().PegaTexto("28010", "Banco Central não existe no servidor destinoXX");
            string ErroAlteraBancoDados = TraducaoAlnolor.ObtemInstancia().PegaTexto("28011", "Erro ao trocar o servidor!XX");
            string ErroAlteraServidorDestinoIgualOrigem = TraducaoAlnolor.ObtemInstancia().PegaTexto("28001", "Não foi possível efetuar a troca de servidor! O servidor do banco central não é o mesmo servidor origem.XX");


            // Both server names are required. The else branch at the end marks whichever is empty.
            if (txtNomeServidorDestino.Text != string.Empty && txtServidorOrigem.Text != string.Empty)
            {
                // Only mode 2 needs typed credentials. A missing one sets validacao, flags each
                // empty box and stops the swap.
                if (this.tipoConexao == 2)
                {
                    if (txtLogin.Text != string.Empty && txtSenha.Text != string.Empty)
                    {
                        user = txtLogin.Text.Trim();
                        password = txtSenha.Text.Trim();
                    }
                    else
                    {
                        validacao = true;
                        FerrorProvider.Clear();
                        if (txtSenha.Text == string.Empty)
                        {
                            FerrorProvider.SetError(txtSenha, Erro);
                        }
                        if (txtLogin.Text == string.Empty)
                        {
                            FerrorProvider.SetError(txtLogin, Erro);
                        }
                    }
                }

                if (!validacao)
                {
                    // The text has already been normalized by the Leave handlers and is
                    // upper-cased here.
                    servidorOrigem = txtServidorOrigem.Text.Trim().ToUpper();
                    servidorDestino = txtNomeServidorDestino.Text.Trim().ToUpper();

                    // listaLojas holds the stores to check. listaLojasComBD collects the ones to
                    // save, rewritten or not. listaLojasComProblema collects those whose database
                    // would not open on the destination.
                    System.Collections.Generic.List<LojaTO> listaLojas = LojaNegocio.RetornaListaSomenteLojas(true);
                    System.Collections.Generic.List<LojaTO> listaLojasComBD = new System.Collections.Generic.List<LojaTO>();
                    LojaTO lojaCentralTO = LojaNegocio.RetornaDadosCentral();
                    System.Collections.Generic.List<LojaTO> listaLojasComProblema = new System.Collections.Generic.List<LojaTO>();

                    SqlConnectionStringBuilder conectionCentral = new SqlConnectionStringBuilder();
                    conectionCentral.ConnectionString = lojaCentralTO.StringConexaoSenhaDesmascarada;
                    using (SqlConnection conexao = new SqlConnection())
                    {
                        try
                        {
                            // The one-second timeout makes an unreachable server fail fast, and it
                            // belongs only to this test string. conectionCentral is left pointing
                            // at the destination by this call and is reused when the central is
                            // saved.
                            conexao.ConnectionString = this.AlteraString(conectionCentral, this.tipoConexao) + ";Connection Timeout = 1";

                            conexao.Open();
                            conexao.Close();
                            testeConexaoOk = true;
                        }
                        catch (Exception ex)
                        {
                            testeConexaoOk = false;
                            // A failed test is logged with the servers and mode. The user is told
                            // below through ErroServidor.
                            LoggerApp.GeraLog($"Foi solicitado uma troca do servidor: {servidorOrigem} para o servidor: {servidorDestino} com o modo de autenticação {(TipoConexaoEnum)this.tipoConexao}" + $" mas não foi possível estabelecer conexão entre ambos pelo banco central " + "" + ex.ToString(), CategoriaLogAplicacao.TrocarServidorAlterarBase, null, null, InformacoesMGV.CodigoUsuarioCorrente, true, false);
                        }
                    }
                    // First pass: collects the databases of stores that are already on the
                    // destination server. Their catalogs are upper-cased. DataSource is compared
                    // upper-cased, raw and normalized, against the upper-cased destination name.
                    if (testeConexaoOk)
                    {
                        System.Collections.Generic.List<string> listaContemSenha = new System.Collections.Generic.List<string>();
                        foreach (LojaTO itemLoja in listaLojas)
                        {
                            SqlConnectionStringBuilder conectionLoja = new SqlConnectionStringBuilder();
                            conectionLoja.ConnectionString = itemLoja.StringConexaoSenhaDesmascarada;

                            if (servidorDestino == conectionLoja.DataSource.ToUpper() || servidorDestino == this.AlteraDominioConexao(conectionLoja.DataSource).ToUpper())
                            {
                                listaContemSenha.Add(conectionLoja.InitialCatalog.ToUpper());
                            }
                        }

                        // Second pass: every store, whatever server it is on now, must open its
                        // catalog on the destination. One failure puts it in listaLojasComProblema
                        // and blocks the whole swap.
                        foreach (LojaTO itemLoja in listaLojas)
                        {
                            SqlConnectionStringBuilder conectionLoja = new SqlConnectionStringBuilder();
                            conectionLoja.ConnectionString = itemLoja.StringConexaoSenhaDesmascarada;

                            using (SqlConnection conexao = new SqlConnection())
                            {
                                try
                                {
                                    SqlConnectionStringBuilder conectionlojaAlterado = new SqlConnectionStringBuilder();
                                    conectionlojaAlterado.ConnectionString = itemLoja.StringConexaoSenhaDesmascarada;
                                    conexao.ConnectionString = this.AlteraString(conectionlojaAlterado, this.tipoConexao) + ";Connection Timeout = 1";

                                    conexao.Open();
                                    conexao.Close();
                                    // Only stores currently on the origin server are moved. A
                                    // store whose catalog already belongs to a store on the
                                    // destination keeps its old string, so two entries do not
                                    // point at the same database.
                                    if (conectionLoja.DataSource.ToUpper() == this.servidorOrigem || (this.AlteraDominioConexao(conectionLoja.DataSource).ToUpper() == servidorOrigem))
                                    {
                                        if (!listaContemSenha.Contains(conectionlojaAlterado.InitialCatalog.ToUpper()))
                                        {
                                            // Mutates the LojaTO taken from listaLojas, so the
                                            // object that is saved carries the new string and
                                            // mode.
                                            itemLoja.StringConexaoSenhaDesmascarada = conectionlojaAlterado.ToString();
                                            itemLoja.TipoConexao = (TipoConexaoEnum)this.tipoConexao;
                                            listaLojasComBD.Add(itemLoja);
                                        }
                                        else
                                        {
                                            ///Adicionado para não ser removido caso a loja esteja duplicada, 
                                            ///pois tem a possibilidade do usuario não desejar trocar para 
                                            /// o mesmo servidor de uma loja que já exista.
                                            listaLojasComBD.Add(itemLoja);
                                            LoggerApp.GeraLog($"A loja (Nome: {itemLoja.DescricaoTO} Código: {itemLoja.Codigo}) não foi trocada pois já existia uma loja cadastrada para o mesmo banco no servidor destino ({this.servidorDestino})", CategoriaLogAplicacao.TrocarServidorAlterarBase, null, null, InformacoesMGV.CodigoUsuarioCorrente, true, false);
                                        }
                                    }
                                    else
                                    {
                                        // Stores on other servers are saved unchanged.
                                        listaLojasComBD.Add(itemLoja);
                                    }
                                }
                                catch (Exception ex)
                                {
                                    listaLojasComProblema.Add(itemLoja);
                                    LoggerApp.GeraLog($"Foi solicitado uma troca do servidor: {servidorOrigem} para o servidor: {servidorDestino} com o modo de autenticação {(TipoConexaoEnum)this.tipoConexao}" + $" mas a loja {itemLoja.Codigo} não existe no servidor destino. " + "" + ex.ToString(), CategoriaLogAplicacao.TrocarServidorAlterarBase, null, null, InformacoesMGV.CodigoUsuarioCorrente, true, false);
                                }
                            }
                        }
                    }
                    else
                    {
                        // When the central is unreachable the problem list stays empty, so the
                        // else branch below only closes the form.
                        MessageBox.Show(ErroServidor);
                    }

                    if (listaLojasComProblema.Count == 0 && testeConexaoOk)
                    {
                        try
                        {
                            SqlConnectionStringBuilder conectionCentral1 = new SqlConnectionStringBuilder();
                            conectionCentral1.ConnectionString = lojaCentralTO.StringConexaoSenhaDesmascarada;
                            // The central must sit on the origin server. Example: with origin
                            // typed as ".\SQLEXPRESS" on machine PC01, the Leave handler makes it
                            // "PC01\SQLEXPRESS", and a central stored as ".\SQLEXPRESS" normalizes
                            // and upper-cases to the same text.
                            if (conectionCentral1.DataSource.ToUpper() == this.servidorOrigem || (this.AlteraDominioConexao(conectionCentral1.DataSource).ToUpper() == servidorOrigem))
                            {

                                // conectionCentral already points at the destination from the
                                // test, so rewriting it gives the same string, this time without
                                // the timeout suffix.
                                lojaCentralTO.StringConexaoSenhaDesmascarada = this.AlteraString(conectionCentral, this.tipoConexao);
                                // A one-argument MessageBox offers only OK, so this informs the
                                // user and saving follows regardless.
                                MessageBox.Show(confirmaAlterarConexaoStr);
                                BarraProgresso.ExibeProgressoIndeterminado("28015");
                                // The central is saved first, then the store list, which is passed
                                // the central's new string.
                                LojaNegocio.SalvaLojaCentral(lojaCentralTO);
                                LojaNegocio.SalvaLojasNoBancoTrocaServidor(listaLojasComBD, lojaCentralTO.StringConexaoSenhaDesmascarada);
                                LoggerApp.GeraLog($"Foi realizado com sucesso uma troca do servidor: {servidorOrigem} para o servidor: {servidorDestino} com o modo de autenticação {(TipoConexaoEnum)this.tipoConexao}", CategoriaLogAplicacao.TrocarServidorAlterarBase, null, null, InformacoesMGV.CodigoUsuarioCorrente, true, false);

                                // All application services are stopped and LMPService is restarted
                                // before the application itself restarts on the new server.
                                Funcoes.ParaTodosServicosMGV7(true);
                                Funcoes.ParaServico("LMPService");
                                Funcoes.IniciaServico("LMPService");
                                BarraProgresso.FinalizaProgresso();
                                Funcoes.ReiniciaMGV7();
                            }
                            else
                            {
                                MessageBox.Show(ErroAlteraServidorDestinoIgualOrigem);
                            }
                        }
                        catch (Exception ex)
                        {
                            // The failure is logged and the user is told. Nothing
                            // here undoes a save that finished before the error.
                            LoggerApp.GeraLog($"Ocorreu um erro ao salvar as alterações de servidores Origem: {this.servidorOrigem} Destino: {this.servidorDestino} com o modo de autenticação {(TipoConexaoEnum)this.tipoConexao} " + "" + ex.ToString(), CategoriaLogAplicacao.TrocarServidorAlterarBase, null, null, InformacoesMGV.CodigoUsuarioCorrente, true, false);
                            // The progress display is closed here as well, because the exception
                            // may have come after it was shown.
                            BarraProgresso.FinalizaProgresso();
                            MessageBox.Show(ErroAlteraBancoDados);
                            return;
                        }
                    }
                    else
                    {
                        // titulo gathers one line per failing store, with its name and catalog.
                        titulo = "";
                        string msg = TraducaoAlnolor.ObtemInstancia().PegaTexto("28013", "Não foi possível trocar o servidor! \n {0}  não existe no servidor de destino. \n Tente novamente quando criar.");

                        if (listaLojasComProblema.Count != 0)
                        {
                            foreach (LojaTO item in listaLojasComProblema)
                            {
                                SqlConnectionStringBuilder conectionLojaComProblema = new SqlConnectionStringBuilder();
                                conectionLojaComProblema.ConnectionString = item.StringConexaoSenhaDesmascarada;
                                titulo = titulo + item.Nome + " " + "banco de dados: " + conectionLojaComProblema.InitialCatalog.ToString() + ", " + "\n";
                            }
                            MessageBox.Show(msg + "\n" + titulo, "Atenção!");
                        }

                        // The form closes in both failure cases, so the user has to reopen it to
                        // try again.
                        this.Close();
                        return;
                    }
                }
            }
            else
            {
                FerrorProvider.Clear();
                if (txtNomeServidorDestino.Text == string.Empty)
                {
                    FerrorProvider.SetError(txtNomeServidorDestino, Erro);
                }

                if (txtServidorOrigem.Text == string.Empty)
                {
                    FerrorProvider.SetError(txtServidorOrigem, Erro);
                }
            }
        }

        /// <summary>
        /// Normalizes a typed "." or localhost name as soon as the box loses focus, so the click
        /// handler compares machine names.
        /// </summary>
        private void txtServidorOrigem_Leave(object sender, EventArgs e)
        {
            txtServidorOrigem.Text = AlteraDominioConexao(txtServidorOrigem.Text);
        }

        private void txtNomeServidorDestino_Leave(object sender, EventArgs e)
        {
            txtNomeServidorDestino.Text = AlteraDominioConexao(txtNomeServidorDestino.Text);
        }

        #endregion
    }
}
