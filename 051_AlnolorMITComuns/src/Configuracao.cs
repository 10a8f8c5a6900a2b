/*
 * Loads, clears and saves the single configuration row of tbConfiguracao through the
 * ConfiguracaoVO kept in Entidade, building on the connection and navigation members of
 * CadastroMIT. AtualizaDados receives a DataSet and hands its row to GetData, which copies every
 * column into Entidade and decrypts stored passwords; the OnDadoAtualizado, OnErroCadastro and
 * OnCadastroVazio events report the outcome. Salva opens the connection and runs SalvaRegistro,
 * which may store an image file, checks whether the password changed, then runs an INSERT or an
 * UPDATE of row 1 inside one transaction. SalvaGestaoSenha and SalvaEspelhamento update smaller
 * column sets of the same row. The static helpers build a temporary instance, call Primeiro and
 * read or change one setting.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.IO;
using System.Linq;
using System.Text;
using Alnolor.Componentes;
using Alnolor.Componentes.Logger;
using Alnolor.MIT.Comuns.VO;
using System.Reflection;
using Alnolor.MIT.Comuns.Enumerates;

namespace Alnolor.MIT.Comuns
{
    /// <summary>
    /// Works only on the row whose CFG_SEQUENCIAL is 1: every UPDATE here filters on that value,
    /// and the INSERT writes it as a literal.
    /// </summary>
    public class Configuracao : CadastroMIT
    {
        /// <summary>
        /// Password digit count used when CFG_SENHA_QTD_DIGITOS is DBNull (in GetData and MontaVO)
        /// and when LimpaCampos resets the form, so all three paths agree.
        /// </summary>
        private const int QTD_SENHA_DIGITOS = 4;
        /// <summary>
        /// Image chosen for upload. SalvaRegistro only uses it when it is non-empty and the file
        /// exists. Nothing in this class resets it, so a later save processes the same file again.
        /// </summary>
        public string CaminhoDeOrigemArquivoImagem { get; set; }
        /// <summary>
        /// Working copy of the configuration. GetData fills it, LimpaCampos resets part of it,
        /// SalvaRegistro and SalvaEspelhamento read it, and SalvaConfiguracoesSenha replaces it
        /// with the caller's object.
        /// </summary>
        public ConfiguracaoVO Entidade { get; set; }

        #region Construtores
        /// <summary>
        /// Tabela and Chave tell the inherited listing and navigation members which table and key
        /// column to read.
        /// </summary>
        public Configuracao()
        {
            this.Entidade = new ConfiguracaoVO();
            this.Tabela = "tbConfiguracao";
            this.Chave = "CFG_SEQUENCIAL";
        }
        #endregion


        #region "Private Methods"

        /// <summary>
        /// Copies one tbConfiguracao row into Entidade. Any exception, such as a cast on a DBNull
        /// column, is caught and returns false. Properties assigned before the failing column keep
        /// their new values, and the ones after it keep their old values. The control properties
        /// set at the end are touched only on success.
        /// </summary>
        private bool GetData(DataRow linha)
        {
            try
            {
                // Pega os dados da linha.
                this.Entidade.Sequencial = (int)linha["CFG_SEQUENCIAL"];
                // The column value is boxed, so it is unboxed to int before the enum conversion. A
                // DBNull here throws, and GetData returns false.
                this.Entidade.Integracao = (TipoIntegracao)(int)linha["CFG_TIPO_INTEGRACAO"];
                this.Entidade.PastaIntegracao = linha["CFG_PASTA_INTEGRACAO"].ToString();
                this.Entidade.Data = (DateTime)linha["CFG_DATA"];
                this.Entidade.UtilizaProxy = (bool)linha["CFG_PROXY"];
                // The proxy columns are read only when the proxy is enabled. Otherwise
                // ProxyServer, ProxyPort, ProxyUser and ProxyPassword keep whatever Entidade held
                // before, for example the LimpaCampos defaults.
                if(this.Entidade.UtilizaProxy)
                {
                    this.Entidade.ProxyServer = linha["CFG_PROXY_SERVER"].ToString();
                    this.Entidade.ProxyPort = (int)linha["CFG_PROXY_PORT"];
                    this.Entidade.ProxyUser = linha["CFG_PROXY_USER"].ToString();
                    // Stored passwords are encrypted. Decryption receives this instance's
                    // StringConexao as its second argument, so the same connection string must be
                    // in place when the row is read back.
                    this.Entidade.ProxyPassword = CriptografiaHelper.DescriptografaSenha(linha["CFG_PROXY_PASSWORD"].ToString(), this.StringConexao);
                }

                // An existing DataRow column never returns null, and DBNull.ToString() is an empty
                // string. So a NULL and an empty column both fall back to the same default file
                // name that LimpaCampos uses.
                if (linha["CFG_ARQUIVO_ITENS_SMART"] != null && linha["CFG_ARQUIVO_ITENS_SMART"].ToString() != string.Empty)
                    Entidade.ArqItensSmart = linha["CFG_ARQUIVO_ITENS_SMART"].ToString();
                else
                    Entidade.ArqItensSmart = "CADTXT.TXT";

                if (linha["CFG_ARQUIVO_SETORES_SMART"] != null && linha["CFG_ARQUIVO_SETORES_SMART"].ToString() != string.Empty)
                    Entidade.ArqSetoresSmart = linha["CFG_ARQUIVO_SETORES_SMART"].ToString();
                else
                    Entidade.ArqSetoresSmart = "SETORTXT.TXT";

                // A NULL delivery type becomes PorDepto, the same default as LimpaCampos. Any
                // other value is converted to int and cast to the enum without a range check.
                if (Metodos.DBNullAsNull(linha["CFG_TIPO_ENVIO_SENHA"]) == null)
                    Entidade.TipoEnvioSenha = TipoEnvioSenhaEnum.PorDepto;
                else
                    Entidade.TipoEnvioSenha = (TipoEnvioSenhaEnum)Convert.ToInt32(linha["CFG_TIPO_ENVIO_SENHA"]);

                // Convert.ToBoolean throws on DBNull, so this column must be non-null or the whole
                // load fails. The same holds for CFG_DESCRITIVO_PERSONALIZADO, CFG_HAB_LMP and the
                // Convert.ToInt32 on CFG_PROVEDOR_SENHA.
                Entidade.ControleAcessoAtivado = Convert.ToBoolean(linha["CFG_UTILIZA_CONTROLE_ACESSO"]);
                Entidade.ComputadorResponsavelComunicacao = Metodos.DBNullAsString(linha["CFG_COMPUTADOR_RESPONSAVEL"]);
                // QTD_SENHA_DIGITOS is passed as the second argument, the same value LimpaCampos
                // applies to a cleared form.
                Entidade.QtdDigitosSenha = Metodos.DBNullAsInt(linha["CFG_SENHA_QTD_DIGITOS"], Configuracao.QTD_SENHA_DIGITOS);

                // An empty stored password maps to the built-in default password. That is the same
                // value LimpaCampos and ObtemSenhaAtualDescriptografada use, so the three places
                // agree on what counts as no password.
                if (linha["CFG_SENHA_ATUAL"] != null && linha["CFG_SENHA_ATUAL"].ToString() != string.Empty)
                    Entidade.SenhaAtual = CriptografiaHelper.DescriptografaSenha(linha["CFG_SENHA_ATUAL"].ToString(), this.StringConexao);
                else
                    Entidade.SenhaAtual = "mit_tabela";

                if (linha["CFG_SENHA_ANTERIOR"] != null && linha["CFG_SENHA_ANTERIOR"].ToString() != string.Empty)
                    Entidade.SenhaAnterior = CriptografiaHelper.DescriptografaSenha(linha["CFG_SENHA_ANTERIOR"].ToString(), this.StringConexao);
                else
                    Entidade.SenhaAnterior = "mit_tabela";

                Entidade.UtilizaDescritivoPersonalizado = Convert.ToBoolean(linha["CFG_DESCRITIVO_PERSONALIZADO"]);
                // 6015 is passed here and also set by LimpaCampos, so a missing port behaves the
                // same as a cleared form.
                Entidade.PortaTCPWcfTCP = Metodos.DBNullAsInt(linha["CFG_PORTA_WCF_TCP"], 6015);
                Entidade.DelaySenha = Metodos.DBNullAsInt(linha["CFG_SENHA_DELAY"], 0);

                // LMP
                Entidade.HabilitaLMP = Convert.ToBoolean(linha["CFG_HAB_LMP"]);
                Entidade.IP_Servidor_LMP = Metodos.DBNullAsString(linha["CFG_IP_SERVER_LMP"]);
                Entidade.Porta_Servidor_LMP = Metodos.DBNullAsString(linha["CFG_PORTA_SERVER_LMP"]);
                
                Entidade.ProvedorSenha = (EnumProvedorSenha)Convert.ToInt32(linha["CFG_PROVEDOR_SENHA"]);
                Entidade.ProvedorSenhaAPI = Metodos.DBNullAsString(linha["CFG_API_PROVEDOR_SENHA"]);
                Entidade.ClientSecret = Metodos.DBNullAsString(linha["CFG_CLIENT_SECRET"]);
                Entidade.ClientID = Metodos.DBNullAsString(linha["CFG_CLIENT_ID"]);
                Entidade.IdArquivo = Metodos.DBNullAsInt(linha["CFG_IDARQUIVO"], 0);
                Entidade.LocalArquivo = Metodos.DBNullAsString(linha["CFG_LOCALARQUIVO"]);
                Entidade.Arquivo = Metodos.DBNullAsByteArray(linha["CFG_ARQUIVO"]);
                // DBNull turns into an empty string here, not the "N"/"P" codes LimpaCampos
                // assigns.
                Entidade.CodigoParaSenhaNormal = linha["CFG_COD_SENHA_NORMAL"].ToString();
                Entidade.CodigoParaSenhaPreferencial = linha["CFG_COD_SENHA_PREFERENCIAL"].ToString();
                Entidade.AtivaSenhaPreferencial = Metodos.DBNullAsBoolean(linha["CFG_ATIVA_SENHA_PREFERENCIAL"]);
                Entidade.UrlGerada = (EnumUrlGerada)Metodos.DBNullAsInt(linha["CFG_URL_GERADA"], 0);

                Entidade.LoginFenleLor = Metodos.DBNullAsString(linha["CFG_LOGIN_FENLELOR"]);
                // An empty stored value gives null rather than an empty string. SalvaRegistro and
                // SalvaEspelhamento write null back as an empty string, so a load-save round trip
                // keeps the column empty.
                if (linha["CFG_PASSWORD_FENLELOR"] != null && linha["CFG_PASSWORD_FENLELOR"].ToString() != string.Empty)
                    Entidade.PasswordFenleLor = CriptografiaHelper.DescriptografaSenha(linha["CFG_PASSWORD_FENLELOR"].ToString(), this.StringConexao);
                else
                    Entidade.PasswordFenleLor = null;

                // These calls pass no second argument, unlike the other DBNullAsInt calls, which
                // give an explicit fallback.
                Entidade.TempoEsperaPreferencial = Metodos.DBNullAsInt(linha["CFG_TEMPO_SENHA_PREFERENCIAL"]);
                Entidade.AtivaSenhaPreferencialMais = Metodos.DBNullAsBoolean(linha["CFG_ATIVA_SENHA_PREFERENCIAL_MAIS"]);
                Entidade.TempoEnvioFenleLor = Metodos.DBNullAsInt(linha["CFG_TEMPO_ENVIO_FENLELOR"]);

                // Same empty-to-null rule as the FenleLor password. The save paths write null back
                // as an empty string, and GetData turns that empty string into null again.
                if (linha["CFG_PALAVRA_CHAVE_TOTEM"] != null && linha["CFG_PALAVRA_CHAVE_TOTEM"].ToString() != string.Empty)
                    Entidade.PalavraChaveTotem = CriptografiaHelper.DescriptografaSenha(linha["CFG_PALAVRA_CHAVE_TOTEM"].ToString(), this.StringConexao);
                else
                    Entidade.PalavraChaveTotem = null;

                Entidade.MitCastAtivo = Metodos.DBNullAsBoolean(linha["CFG_MIT_CAST_ATIVO"]);
                Entidade.HabilitaAtrasarPreferencial = Metodos.DBNullAsBoolean(linha["CFG_HABILITA_ATRASAR"]);
                Entidade.HabilitaDesistirPreferencial = Metodos.DBNullAsBoolean(linha["CFG_HABILITA_DESISTIR"]);
                Entidade.OpcaoAtrasarPreferencial = (EnumOpcoesAtraso)Metodos.DBNullAsInt(linha["CFG_OPCAO_ATRASO"], 0);
                Entidade.LimiteSenhaAbaixo = Metodos.DBNullAsInt(linha["CFG_SENHA_LIMITE_ABAIXO"]);
                Entidade.LimiteSenhaAcima = Metodos.DBNullAsInt(linha["CFG_SENHA_LIMITE_ACIMA"]);
                Entidade.AbandonoRepeticoes = Metodos.DBNullAsInt(linha["CFG_SENHA_ABANDONO"]);

                Entidade.ModoPriorizacao = (EnumModoPriorizacao)Metodos.DBNullAsInt(linha["CFG_MODO_PRIORIDADE"], 0);
                Entidade.ZerarFilaAutomaticamente = Metodos.DBNullAsBoolean(linha["CFG_ZERAR_FILA_AUTOMATICAMENTE"]);
                Entidade.HorarioZerarFila = Metodos.DBNullAsDateTime(linha["CFG_HORARIO_ZERAR_FILA"]);
                


                // Seta as propriedades de controle.
                this.Codigo = this.Entidade.Sequencial.ToString();
                // The loaded record's key is copied into both navigation properties, so base-class
                // code sees this row as current.
                this.IndiceAtual = Codigo;
                // Marks the loaded row as existing, so the next Salva builds an UPDATE unless
                // SalvaRegistro finds no configuration row and switches to INSERT.
                this.NovoRegistro = false;

                return true;
            }
            catch { return false; }
        }

        #endregion "Private Methods"

        #region "Events"

        /// <summary>
        /// Evento para execução quando por algum motivo os dados do cadastro vierem vazios por exemplo na exclusão ou no filtro de pesquisa.
        /// </summary>
        public override event EventHandler OnCadastroVazio;
        /// <summary>
        /// Evento para execução quando os dados do cadastro forem atualizados por exemplo na inclusão, edição e navegação pelos registros.
        /// </summary>
        public override event EventHandler OnDadoAtualizado;

        /// <summary>
        /// Raised by AtualizaDados when GetData fails and by Salva when saving throws. In the Salva
        /// case, MensagemErroCadastro is set before the event fires.
        /// </summary>
        public override event EventHandler OnErroCadastro;

        #endregion

        #region Realiza o controle de inserção, atualização e exclusão dentro do Banco de dados.

        /// <summary>
        /// Accepts a result only when the first table has exactly one row. No tables, zero rows or
        /// several rows all go to LimpaCampos, which raises OnCadastroVazio. For example, a result
        /// with two rows clears the form instead of loading either row.
        /// </summary>
        public override void AtualizaDados(DataSet dados)
        {
            if (dados.Tables.Count > 0 && dados.Tables[0].Rows.Count == 1)
            {
                DataRow linha = dados.Tables[0].Rows[0];
                // When GetData fails, OnErroCadastro is raised and the form is not cleared, so
                // Entidade may hold a mix of old and new values.
                if (this.GetData(linha))
                {
                    if (this.OnDadoAtualizado != null)
                    {
                        this.OnDadoAtualizado(this, new EventArgs());
                    }
                }
                else
                {
                    if (this.OnErroCadastro != null)
                    {
                        this.OnErroCadastro(this, new EventArgs());
                    }
                }
            }
            else
            {
                this.LimpaCampos();
            }
        }

        #endregion Realiza o controle de inserção, atualização e exclusão dentro do Banco de dados.

        /// <summary>
        /// Resets Entidade to the defaults GetData uses for missing columns, then raises
        /// OnCadastroVazio. Sequencial, DelaySenha, the FenleLor fields, the provider fields, the
        /// file fields and the queue-management fields are not listed, so they keep their previous
        /// values.
        /// </summary>
        public override void LimpaCampos()
        {
            this.Codigo = string.Empty;
            this.IndiceAtual = string.Empty;
            this.Entidade.PastaIntegracao = string.Empty;
            this.Entidade.UtilizaProxy = false;
            this.Entidade.ProxyServer = string.Empty;
            // A cleared form gets 8080 as the proxy port, while GetData never reads the port
            // unless the proxy is enabled.
            this.Entidade.ProxyPort = 8080;
            this.Entidade.ProxyUser = string.Empty;
            this.Entidade.ProxyPassword = string.Empty;
            this.Entidade.Integracao = Enumerates.TipoIntegracao.SemIntegracao;
            this.Entidade.ArqItensSmart = "CADTXT.TXT";
            this.Entidade.ArqSetoresSmart = "SETORTXT.TXT";
            this.Entidade.TipoEnvioSenha = Enumerates.TipoEnvioSenhaEnum.PorDepto;
            this.Entidade.ControleAcessoAtivado = false;
            this.Entidade.ComputadorResponsavelComunicacao = string.Empty;
            this.Entidade.QtdDigitosSenha = Configuracao.QTD_SENHA_DIGITOS;
            this.Entidade.SenhaAtual = "mit_tabela";
            this.Entidade.SenhaAnterior = "mit_tabela";
            this.Entidade.UtilizaDescritivoPersonalizado = false;
            this.Entidade.PortaTCPWcfTCP = 6015;
            this.Entidade.HabilitaLMP = false;
            this.Entidade.IP_Servidor_LMP = string.Empty;
            this.Entidade.Porta_Servidor_LMP = string.Empty;
            this.Entidade.CodigoParaSenhaNormal = "N";
            this.Entidade.CodigoParaSenhaPreferencial = "P";
            this.Entidade.ModoPriorizacao = EnumModoPriorizacao.Tempo;
            this.Entidade.ZerarFilaAutomaticamente = false;
            // DateTime.Parse uses the current culture. The day and month in the string are equal,
            // so day-first and month-first cultures give the same value.
            this.Entidade.HorarioZerarFila = DateTime.Parse("01/01/2025 00:00:00");

            // Dispara o evento de cadastro vazio.
            if (this.OnCadastroVazio != null)
            {
                this.OnCadastroVazio(this, new EventArgs());
            }
        }

        /// <summary>
        /// Salva os dados no banco de dados. Tabela tbConfiguracao.
        ///     INSERT ou UPDATE.
        /// </summary>
        private bool SalvaRegistro()
        {
            // Reads the stored password before anything is written, so it can become
            // CFG_SENHA_ANTERIOR if the password changes. It queries through ListaRegistros on its
            // own, outside the transaction started below.
            string senhaAtual = this.ObtemSenhaAtualDescriptografada();
            // VerificaSeSenhaMudou opens and closes the connection itself. That is why the state
            // is checked, and the connection reopened, just before the transaction begins.
            bool senhaMudou = VerificaSeSenhaMudou(Entidade.SenhaAtual);

            if (Conexao.State == ConnectionState.Closed) Conexao.Open();
            // Every statement from here to Commit uses this transaction. The image record, the
            // configuration write and the rollback on failure are all tied to it.
            SqlTransaction transacao = Conexao.BeginTransaction();
            try
            {
                if (transacao == null) return false;
                // Without a usable file, IdArquivo, LocalArquivo and Arquivo keep their current
                // values and are written back unchanged by the statement below.
                if (!string.IsNullOrEmpty(CaminhoDeOrigemArquivoImagem) && File.Exists(CaminhoDeOrigemArquivoImagem))
                {
                    // Copies the source file into the configuration cache folder, passing the
                    // database name and the current Sequencial. The returned cache path is what
                    // gets stored and read back.
                    String caminhoImagemNoCache = FuncoesGerais.AtualizaCacheComNovoArquivo(Conexao.Database, CaminhoDeOrigemArquivoImagem, Entidade.Sequencial, FuncoesGerais.CaminhoPastaConfiguracao);

                    // The media row is created inside the same transaction. A returned id of 0
                    // rolls everything back and returns false, so Salva skips the player status
                    // refresh.
                    int idArquivoInserido = ArquivoMidia.CriarArquivoDeMidiaNoBanco(transacao, Conexao, caminhoImagemNoCache, Entidade.IdArquivo);

                    if (idArquivoInserido == 0)
                    {
                        transacao.Rollback();
                        return false;
                    }

                    // Reads the bytes from the cached copy, not the original path, so CFG_ARQUIVO
                    // matches the file at CFG_LOCALARQUIVO.
                    byte[] arquivoEmBytes = File.ReadAllBytes(caminhoImagemNoCache);
                    if (arquivoEmBytes == null) arquivoEmBytes = new byte[] { };

                    Entidade.IdArquivo = idArquivoInserido;
                    Entidade.LocalArquivo = caminhoImagemNoCache;
                    Entidade.Arquivo = arquivoEmBytes;
                }

                // Atenção, a tela de configuração sempre irá trazer o sequencial 1.
                // Se o sequencial da configuração for 0 é porque estamos inserindo um novo registro.
                if (FuncoesGerais.ObtemConfiguracao(Conexao.ConnectionString).Sequencial == 0)
                    NovoRegistro = true;

                // Runs after NovoRegistro is settled. GeraLogDeMudancaDeSenha skips logging for a
                // new record, so the first insert does not log a password change.
                if (senhaMudou)
                    GeraLogDeMudancaDeSenha(Entidade.SenhaAtual);

                //Não deve ser null
                Entidade.LoginFenleLor = Entidade.LoginFenleLor ?? "";

                // The builder is used only for the UPDATE. The INSERT text is a single
                // concatenated string assigned to strSQL.
                StringBuilder sql = new StringBuilder();
                string strSQL;

                // The INSERT writes CFG_SEQUENCIAL as the literal 1 and always includes both
                // password columns. The trailing counts pair each column group with its value
                // group, so a new column must be added to both lists and given a parameter below.
                if (this.NovoRegistro)
                {
                    // INSERT

                    strSQL = "INSERT INTO tbConfiguracao( " +
                        "CFG_SEQUENCIAL," +  //1
                        "CFG_PASTA_INTEGRACAO,CFG_DATA,CFG_PROXY,CFG_PROXY_SERVER, CFG_PROXY_PORT,CFG_PROXY_USER,CFG_PROXY_PASSWORD," + //7
                        "CFG_TIPO_INTEGRACAO,CFG_ARQUIVO_ITENS_SMART, CFG_ARQUIVO_SETORES_SMART," + //3
                        "CFG_TIPO_ENVIO_SENHA, CFG_UTILIZA_CONTROLE_ACESSO, CFG_COMPUTADOR_RESPONSAVEL,  " + //3
                        "CFG_SENHA_QTD_DIGITOS,  CFG_SENHA_ATUAL, CFG_SENHA_ANTERIOR," + //3
                        "CFG_DESCRITIVO_PERSONALIZADO, CFG_PORTA_WCF_TCP , CFG_SENHA_DELAY, CFG_HAB_LMP, CFG_IP_SERVER_LMP, " + //5
                        "CFG_PORTA_SERVER_LMP, CFG_PROVEDOR_SENHA, CFG_API_PROVEDOR_SENHA, CFG_CLIENT_SECRET, CFG_CLIENT_ID," + //5
                        "CFG_LOCALARQUIVO, CFG_IDARQUIVO, CFG_ARQUIVO," + //3
                        "CFG_COD_SENHA_NORMAL, CFG_COD_SENHA_PREFERENCIAL, CFG_ATIVA_SENHA_PREFERENCIAL, CFG_URL_GERADA, CFG_LOGIN_FENLELOR, " + //5
                        "CFG_PASSWORD_FENLELOR, CFG_TEMPO_SENHA_PREFERENCIAL, CFG_ATIVA_SENHA_PREFERENCIAL_MAIS, " + //3
                        "CFG_TEMPO_ENVIO_FENLELOR, CFG_PALAVRA_CHAVE_TOTEM, " + //2
                        "CFG_MODO_PRIORIDADE, CFG_ZERAR_FILA_AUTOMATICAMENTE, " + //2
                        "CFG_HORARIO_ZERAR_FILA " + //1
                        ") VALUES (" +
                        "1," + //1
                        "@CFG_PASTA_INTEGRACAO,@CFG_DATA, " + //2
                        "@CFG_PROXY,@CFG_PROXY_SERVER,@CFG_PROXY_PORT,@CFG_PROXY_USER,@CFG_PROXY_PASSWORD," + //5
                        "@CFG_TIPO_INTEGRACAO, @CFG_ARQUIVO_ITENS_SMART,@CFG_ARQUIVO_SETORES_SMART," + //3
                        "@CFG_TIPO_ENVIO_SENHA, @CFG_UTILIZA_CONTROLE_ACESSO, @CFG_COMPUTADOR_RESPONSAVEL, " + //3
                        "@CFG_SENHA_QTD_DIGITOS,  @CFG_SENHA_ATUAL, @CFG_SENHA_ANTERIOR, " + //3
                        "@CFG_DESCRITIVO_PERSONALIZADO, @CFG_PORTA_WCF_TCP, @CFG_SENHA_DELAY, @CFG_HAB_LMP, @CFG_IP_SERVER_LMP, " + //5
                        "@CFG_PORTA_SERVER_LMP, @CFG_PROVEDOR_SENHA, @CFG_API_PROVEDOR_SENHA, @CFG_CLIENT_SECRET, @CFG_CLIENT_ID," + //5
                        "@CFG_LOCALARQUIVO, @CFG_IDARQUIVO, @CFG_ARQUIVO," + //3
                        "@CFG_COD_SENHA_NORMAL, @CFG_COD_SENHA_PREFERENCIAL, @CFG_ATIVA_SENHA_PREFERENCIAL, @CFG_URL_GERADA, @CFG_LOGIN_FENLELOR, " + //5
                        "@CFG_PASSWORD_FENLELOR, @CFG_TEMPO_SENHA_PREFERENCIAL, @CFG_ATIVA_SENHA_PREFERENCIAL_MAIS, " + //3
                        "@CFG_TEMPO_ENVIO_FENLELOR, @CFG_PALAVRA_CHAVE_TOTEM, " + //2
                        "@CFG_MODO_PRIORIDADE, @CFG_ZERAR_FILA_AUTOMATICAMENTE, " + //2
                        "@CFG_HORARIO_ZERAR_FILA)"; // 1

                }
                else
                {
                    // The UPDATE always targets row 1 and leaves CFG_SEQUENCIAL and the
                    // queue-management columns written by SalvaGestaoSenha untouched.
                    sql.Append("UPDATE tbConfiguracao SET ");
                    sql.Append("CFG_PASTA_INTEGRACAO = @CFG_PASTA_INTEGRACAO ");
                    sql.Append(", CFG_DATA = @CFG_DATA");
                    sql.Append(", CFG_PROXY = @CFG_PROXY");
                    sql.Append(", CFG_PROXY_SERVER = @CFG_PROXY_SERVER ");
                    sql.Append(", CFG_PROXY_PORT = @CFG_PROXY_PORT ");
                    sql.Append(", CFG_PROXY_USER = @CFG_PROXY_USER");
                    sql.Append(", CFG_PROXY_PASSWORD = @CFG_PROXY_PASSWORD ");
                    sql.Append(", CFG_ARQUIVO_ITENS_SMART = @CFG_ARQUIVO_ITENS_SMART");
                    sql.Append(", CFG_ARQUIVO_SETORES_SMART = @CFG_ARQUIVO_SETORES_SMART");
                    sql.Append(", CFG_TIPO_INTEGRACAO=@CFG_TIPO_INTEGRACAO");
                    sql.Append(", CFG_TIPO_ENVIO_SENHA = @CFG_TIPO_ENVIO_SENHA");
                    sql.Append(", CFG_UTILIZA_CONTROLE_ACESSO = @CFG_UTILIZA_CONTROLE_ACESSO ");
                    sql.Append(", CFG_COMPUTADOR_RESPONSAVEL = @CFG_COMPUTADOR_RESPONSAVEL ");
                    sql.Append(", CFG_SENHA_QTD_DIGITOS = @CFG_SENHA_QTD_DIGITOS ");
                    sql.Append(", CFG_DESCRITIVO_PERSONALIZADO = @CFG_DESCRITIVO_PERSONALIZADO ");
                    sql.Append(", CFG_PORTA_WCF_TCP = @CFG_PORTA_WCF_TCP ");
                    sql.Append(", CFG_SENHA_DELAY = @CFG_SENHA_DELAY ");
                    sql.Append(", CFG_HAB_LMP = @CFG_HAB_LMP ");
                    sql.Append(", CFG_IP_SERVER_LMP = @CFG_IP_SERVER_LMP ");
                    sql.Append(", CFG_PORTA_SERVER_LMP = @CFG_PORTA_SERVER_LMP ");
                    sql.Append(", CFG_PROVEDOR_SENHA = @CFG_PROVEDOR_SENHA ");
                    sql.Append(", CFG_API_PROVEDOR_SENHA = @CFG_API_PROVEDOR_SENHA ");
                    sql.Append(", CFG_CLIENT_SECRET = @CFG_CLIENT_SECRET ");
                    sql.Append(", CFG_CLIENT_ID = @CFG_CLIENT_ID ");
                    sql.Append(", CFG_LOCALARQUIVO = @CFG_LOCALARQUIVO ");
                    sql.Append(", CFG_IDARQUIVO = @CFG_IDARQUIVO ");
                    sql.Append(", CFG_ARQUIVO = @CFG_ARQUIVO ");
                    sql.Append(", CFG_COD_SENHA_NORMAL = @CFG_COD_SENHA_NORMAL ");
                    sql.Append(", CFG_COD_SENHA_PREFERENCIAL = @CFG_COD_SENHA_PREFERENCIAL ");
                    sql.Append(", CFG_ATIVA_SENHA_PREFERENCIAL = @CFG_ATIVA_SENHA_PREFERENCIAL ");
                    sql.Append(", CFG_URL_GERADA = @CFG_URL_GERADA ");
                    sql.Append(", CFG_LOGIN_FENLELOR = @CFG_LOGIN_FENLELOR ");
                    sql.Append(", CFG_PASSWORD_FENLELOR = @CFG_PASSWORD_FENLELOR ");
                    sql.Append(", CFG_TEMPO_SENHA_PREFERENCIAL = @CFG_TEMPO_SENHA_PREFERENCIAL ");
                    sql.Append(", CFG_ATIVA_SENHA_PREFERENCIAL_MAIS = @CFG_ATIVA_SENHA_PREFERENCIAL_MAIS ");
                    sql.Append(", CFG_TEMPO_ENVIO_FENLELOR = @CFG_TEMPO_ENVIO_FENLELOR ");
                    sql.Append(", CFG_PALAVRA_CHAVE_TOTEM = @CFG_PALAVRA_CHAVE_TOTEM ");
                    sql.Append(", CFG_MODO_PRIORIDADE = @CFG_MODO_PRIORIDADE ");
                    sql.Append(", CFG_ZERAR_FILA_AUTOMATICAMENTE = @CFG_ZERAR_FILA_AUTOMATICAMENTE ");
                    sql.Append(", CFG_HORARIO_ZERAR_FILA = @CFG_HORARIO_ZERAR_FILA ");

                    // In this branch NovoRegistro is false, so only a changed password adds the
                    // two password columns. Otherwise the stored encrypted values stay as they
                    // are.
                    if (this.NovoRegistro || senhaMudou)
                    {
                        sql.Append(", CFG_SENHA_ATUAL = @CFG_SENHA_ATUAL ");
                        sql.Append(", CFG_SENHA_ANTERIOR = @CFG_SENHA_ANTERIOR ");
                    }
                    // Every fragment appended before this one ends with a space. Keep that when
                    // adding columns, or WHERE runs into the previous parameter name.
                    sql.Append("WHERE CFG_SEQUENCIAL = 1");

                    strSQL = sql.ToString();
                }

                // The timestamp is refreshed in Entidade just before binding, so both INSERT and
                // UPDATE store the moment of saving.
                this.Entidade.Data = DateTime.Now;
                SqlCommand cmd = new SqlCommand(strSQL, this.Conexao);
                cmd.CommandType = CommandType.Text;
                cmd.Transaction = transacao;
                cmd.Parameters.AddWithValue("CFG_PASTA_INTEGRACAO", Entidade.PastaIntegracao);
                cmd.Parameters.AddWithValue("CFG_DATA", Entidade.Data);
                cmd.Parameters.AddWithValue("CFG_PROXY", Entidade.UtilizaProxy);
                cmd.Parameters.AddWithValue("CFG_PROXY_SERVER", Entidade.ProxyServer);
                cmd.Parameters.AddWithValue("CFG_PROXY_PORT", Entidade.ProxyPort);
                cmd.Parameters.AddWithValue("CFG_PROXY_USER", Entidade.ProxyUser);
                // The proxy password is encrypted and written even when UtilizaProxy is false,
                // whereas GetData reads it back only when the proxy is enabled.
                cmd.Parameters.AddWithValue("CFG_PROXY_PASSWORD", CriptografiaHelper.CriptografaSenha(Entidade.ProxyPassword));
                cmd.Parameters.AddWithValue("CFG_TIPO_INTEGRACAO", (int)Entidade.Integracao);
                cmd.Parameters.AddWithValue("CFG_ARQUIVO_ITENS_SMART", Entidade.ArqItensSmart);
                cmd.Parameters.AddWithValue("CFG_ARQUIVO_SETORES_SMART", Entidade.ArqSetoresSmart);
                cmd.Parameters.AddWithValue("CFG_TIPO_ENVIO_SENHA", (int)Entidade.TipoEnvioSenha);
                cmd.Parameters.AddWithValue("CFG_UTILIZA_CONTROLE_ACESSO", Entidade.ControleAcessoAtivado);
                cmd.Parameters.AddWithValue("CFG_COMPUTADOR_RESPONSAVEL", Entidade.ComputadorResponsavelComunicacao);
                cmd.Parameters.AddWithValue("CFG_SENHA_QTD_DIGITOS", Entidade.QtdDigitosSenha);
                cmd.Parameters.AddWithValue("CFG_DESCRITIVO_PERSONALIZADO", Entidade.UtilizaDescritivoPersonalizado);
                cmd.Parameters.AddWithValue("CFG_PORTA_WCF_TCP", Entidade.PortaTCPWcfTCP);
                cmd.Parameters.AddWithValue("CFG_SENHA_DELAY", Entidade.DelaySenha);
                cmd.Parameters.AddWithValue("CFG_HAB_LMP", Entidade.HabilitaLMP);
                cmd.Parameters.AddWithValue("CFG_IP_SERVER_LMP", Entidade.IP_Servidor_LMP);
                cmd.Parameters.AddWithValue("CFG_PORTA_SERVER_LMP", Entidade.Porta_Servidor_LMP);
                cmd.Parameters.AddWithValue("CFG_PROVEDOR_SENHA", Entidade.ProvedorSenha);
                cmd.Parameters.AddWithValue("CFG_API_PROVEDOR_SENHA", Entidade.ProvedorSenhaAPI);
                cmd.Parameters.AddWithValue("CFG_CLIENT_SECRET", Entidade.ClientSecret);
                cmd.Parameters.AddWithValue("CFG_CLIENT_ID", Entidade.ClientID);
                // A null or empty path and a null byte array are written as an empty string and an
                // empty array, so these columns never receive a null parameter.
                cmd.Parameters.AddWithValue("CFG_LOCALARQUIVO", string.IsNullOrEmpty(Entidade.LocalArquivo) ? string.Empty : Entidade.LocalArquivo);
                cmd.Parameters.AddWithValue("CFG_IDARQUIVO", Entidade.IdArquivo);
                cmd.Parameters.AddWithValue("CFG_ARQUIVO", (Entidade.Arquivo != null ? Entidade.Arquivo : new byte[] { }));
                cmd.Parameters.AddWithValue("CFG_COD_SENHA_NORMAL", Entidade.CodigoParaSenhaNormal);
                cmd.Parameters.AddWithValue("CFG_COD_SENHA_PREFERENCIAL", Entidade.CodigoParaSenhaPreferencial);
                cmd.Parameters.AddWithValue("CFG_ATIVA_SENHA_PREFERENCIAL", Entidade.AtivaSenhaPreferencial);
                cmd.Parameters.AddWithValue("CFG_URL_GERADA", Entidade.UrlGerada);
                cmd.Parameters.AddWithValue("CFG_LOGIN_FENLELOR", Entidade.LoginFenleLor);
                // A null or empty FenleLor password is stored as an empty string, not encrypted.
                // GetData maps that empty string back to null.
                cmd.Parameters.AddWithValue("CFG_PASSWORD_FENLELOR", string.IsNullOrEmpty(this.Entidade.PasswordFenleLor) ? string.Empty : CriptografiaHelper.CriptografaSenha(this.Entidade.PasswordFenleLor));
                cmd.Parameters.AddWithValue("CFG_TEMPO_SENHA_PREFERENCIAL", Entidade.TempoEsperaPreferencial);
                cmd.Parameters.AddWithValue("CFG_ATIVA_SENHA_PREFERENCIAL_MAIS", Entidade.AtivaSenhaPreferencialMais);
                cmd.Parameters.AddWithValue("CFG_TEMPO_ENVIO_FENLELOR", Entidade.TempoEnvioFenleLor);
                // Only null becomes an empty string. A non-null empty keyword is still passed
                // through CriptografaSenha.
                cmd.Parameters.AddWithValue("CFG_PALAVRA_CHAVE_TOTEM", this.Entidade.PalavraChaveTotem != null ? CriptografiaHelper.CriptografaSenha(Entidade.PalavraChaveTotem) : string.Empty);

                cmd.Parameters.AddWithValue("CFG_MODO_PRIORIDADE", (int)Entidade.ModoPriorizacao);
                cmd.Parameters.AddWithValue("CFG_ZERAR_FILA_AUTOMATICAMENTE", Entidade.ZerarFilaAutomaticamente);
                cmd.Parameters.AddWithValue("CFG_HORARIO_ZERAR_FILA", Entidade.HorarioZerarFila);

                // The password parameters are bound under the same condition that puts the
                // password columns into the SQL. For the INSERT, NovoRegistro is true, so they are
                // always present.
                if (this.NovoRegistro || senhaMudou)
                {
                    // The new password is stored as current, and the value read from the database
                    // at the start of the method becomes the previous password.
                    cmd.Parameters.AddWithValue("CFG_SENHA_ATUAL", CriptografiaHelper.CriptografaSenha(Entidade.SenhaAtual));
                    cmd.Parameters.AddWithValue("CFG_SENHA_ANTERIOR", CriptografiaHelper.CriptografaSenha(senhaAtual));
                }

                cmd.ExecuteNonQuery();

                // After a successful insert, the in-memory key is aligned with the literal 1
                // written to CFG_SEQUENCIAL.
                if (this.NovoRegistro)
                    this.Entidade.Sequencial = 1;

                transacao.Commit();

                return true;
            }
            catch (Exception ex)
            {
                
                // Rolls back the image record and the configuration write together, then rethrows.
                // Salva turns the exception into a false result and raises OnErroCadastro.
                if (transacao != null) transacao.Rollback();
                throw ex;
            }
        }
        
        /// <summary>
        /// Writes only the six queue-management columns of row 1 in its own transaction and always
        /// closes the connection in finally. It returns true after commit and false only if
        /// BeginTransaction yields null. A missing configuration row throws, and the catch rolls
        /// back and rethrows, so the caller must handle exceptions.
        /// </summary>
        public bool SalvaGestaoSenha()
        {
            if (Conexao == null)
                this.AbreConexao();

            if (Conexao.State == ConnectionState.Closed)
                Conexao.Open();

            SqlTransaction transacao = Conexao.BeginTransaction();

            try
            {
                if (transacao == null) return false;

                // Atenção, a tela de configuração sempre irá trazer o sequencial 1.
                // Se o sequencial da configuração for 0 é porque estamos inserindo um novo registro.
                if (FuncoesGerais.ObtemConfiguracao(this.Conexao.ConnectionString).Sequencial == 0)
                {
                    // Queue settings can be saved only after the main configuration row exists, so
                    // a first-time setup must call Salva first.
                    throw new Exception("Salve as configurações antes de atualizar as configurações de gestão.");
                }
                else
                {
                    string strSQL = "UPDATE dbo.tbConfiguracao SET CFG_HABILITA_ATRASAR = @CFG_HABILITA_ATRASAR, CFG_HABILITA_DESISTIR = @CFG_HABILITA_DESISTIR, CFG_OPCAO_ATRASO = @CFG_OPCAO_ATRASO, CFG_SENHA_LIMITE_ABAIXO = @CFG_SENHA_LIMITE_ABAIXO, CFG_SENHA_LIMITE_ACIMA = @CFG_SENHA_LIMITE_ACIMA, CFG_SENHA_ABANDONO = @CFG_SENHA_ABANDONO WHERE CFG_SEQUENCIAL = 1";
                    this.Entidade.Data = DateTime.Now;
                    SqlCommand cmd = new SqlCommand(strSQL, this.Conexao);
                    cmd.CommandType = CommandType.Text;
                    cmd.Transaction = transacao;
                    cmd.Parameters.AddWithValue("CFG_HABILITA_ATRASAR", this.Entidade.HabilitaAtrasarPreferencial);
                    cmd.Parameters.AddWithValue("CFG_HABILITA_DESISTIR", this.Entidade.HabilitaDesistirPreferencial);
                    cmd.Parameters.AddWithValue("CFG_OPCAO_ATRASO", this.Entidade.OpcaoAtrasarPreferencial);

                    cmd.Parameters.AddWithValue("CFG_SENHA_LIMITE_ABAIXO", this.Entidade.LimiteSenhaAbaixo);
                    cmd.Parameters.AddWithValue("CFG_SENHA_LIMITE_ACIMA", this.Entidade.LimiteSenhaAcima);
                    cmd.Parameters.AddWithValue("CFG_SENHA_ABANDONO", this.Entidade.AbandonoRepeticoes);
                    cmd.ExecuteNonQuery();
                    transacao.Commit();
                    return true;
                }
            }
            catch (Exception ex)
            {
                if (transacao != null) transacao.Rollback();
                throw ex;
            }
            finally
            {
                // Runs on success, on the early false return and on exceptions, so the connection
                // is closed in every case.
                this.FechaConexao();
            }
        }

        /// <summary>
        /// Obtém a senha atual no banco de dados e descriptografa.
        /// </summary>
        private string ObtemSenhaAtualDescriptografada()
        {
            // Reads the first row returned by ListaRegistros and decrypts CFG_SENHA_ATUAL. No
            // result, no rows or an empty decrypted value all fall back to the default password,
            // the same fallback GetData uses.
            string senha = string.Empty;
            DataSet dataSetConfiguracao = base.ListaRegistros(false);
            
            if (dataSetConfiguracao != null && dataSetConfiguracao.Tables.Count > 0 && dataSetConfiguracao.Tables[0].Rows.Count > 0)
                senha = CriptografiaHelper.DescriptografaSenha(dataSetConfiguracao.Tables[0].Rows[0]["CFG_SENHA_ATUAL"].ToString(), this.StringConexao);

            if (string.IsNullOrEmpty(senha)) senha = "mit_tabela";

            return senha;
        }

        /// <summary>
        /// Realiza o controle de inserção, atualização e exclusão dentro do Banco de dados.
        /// </summary>
        /// <returns>Sucesso ou falha.</returns>
        public override bool Salva()
        {
            // Wraps SalvaRegistro with connection handling and error reporting. Exceptions are
            // never propagated: they become a false result, MensagemErroCadastro and
            // OnErroCadastro. The connection is closed in finally whether or not the save
            // succeeded.
            bool retorno = false;
            try
            {
                this.AbreConexao();

                retorno = this.SalvaRegistro();

                if(retorno)
                {
                    //quando executar este método todos os players serão forçados a reconectar no smartPOS
                    Lojas.AtualizaStatusTodosMitPlayers(false);
                }

                // Runs after every save that does not throw, including one where SalvaRegistro
                // returned false, so the next save decides insert or update again from the
                // database.
                this.NovoRegistro = false;
            }
            catch (Exception ex)
            {
                retorno = false;
                this.MensagemErroCadastro = ex.Message;
                if (this.OnErroCadastro != null) this.OnErroCadastro(this, new EventArgs());
            }
            finally
            {
                this.FechaConexao();
            }
            return retorno;
        }

        /// <summary>
        /// Exclui arquivo informado.
        /// </summary>
        public void ExcluirArquivo(int idArquivo)
        {
            // Opens the connection, starts a transaction, and passes the connection and
            // transaction to ArquivoMidia.ExcluiArquivoDoBanco with the given id before closing.
            this.AbreConexao();

            SqlTransaction transacao = this.Conexao.BeginTransaction();

            if (transacao == null) return;

            ArquivoMidia.ExcluiArquivoDoBanco(this.Conexao, transacao, idArquivo);

            this.FechaConexao();
        }

        /// <summary>
        /// Indica se o controle de acesso é mandatório.
        /// </summary>
        public static bool ControleAcessoAtivo(string stringConexao = null)
        {
            // The using block disposes the temporary instance. A connection string is applied only
            // when one is given; otherwise the instance keeps its own StringConexao.
            using (Configuracao configuracao = new Configuracao())
            {
                if (stringConexao != null) configuracao.StringConexao = stringConexao;

                // Primeiro loads the first record, and the returned flag is whatever Entidade
                // holds after that call.
                configuracao.Primeiro();
                return configuracao.Entidade.ControleAcessoAtivado;
            }
        }

        /// <summary>
        /// Obtém o tipo de envio de senha configurado.
        /// </summary>
        public static Enumerates.TipoEnvioSenhaEnum TipoEnvioSenha(string stringConexao = null)
        {
            using (Configuracao configuracao = new Configuracao())
            {
                if (stringConexao != null) configuracao.StringConexao = stringConexao;

                // Same pattern as ControleAcessoAtivo, returning the delivery type instead of the
                // access-control flag.
                configuracao.Primeiro();
                return configuracao.Entidade.TipoEnvioSenha;
            }
        }

        /// <summary>
        /// Desativa controle de acesso.
        /// </summary>
        public static void DesativaControleAcesso(string stringConexao = null)
        {
            // Loads the current row, clears one flag and runs the full Salva, so every column is
            // rewritten and the player status refresh runs on success. Salva reports errors only
            // through OnErroCadastro, which no handler subscribes to on this temporary instance.
            using (Configuracao configuracao = new Configuracao())
            {
                if (stringConexao != null) configuracao.StringConexao = stringConexao;

                configuracao.Primeiro();
                configuracao.Entidade.ControleAcessoAtivado = false;
                configuracao.Salva();
            }
        }

        /// <summary>
        /// Returns server;port;user;encryptedPassword when the proxy is enabled. For example,
        /// server "proxy", port 8080 and user "u" give "proxy;8080;u;" followed by the encrypted
        /// password. It returns an empty string when the proxy is off or when loading throws, in
        /// which case the error is only logged. The declared return type is object, but the value
        /// is always a string.
        /// </summary>
        public static object ObtemConfiguracaoProxy(SqlConnection sqlConnection)
        {
            StringBuilder text = new StringBuilder();
            try
            {
                using (Configuracao configuracao = new Configuracao())
                {
                    // Uses the caller's SqlConnection directly instead of a connection string.
                    configuracao.Conexao = sqlConnection;
                    configuracao.Primeiro();

                    if (configuracao.Entidade.UtilizaProxy)
                    {
                        text.AppendFormat("{0};", configuracao.Entidade.ProxyServer);
                        text.AppendFormat("{0};", configuracao.Entidade.ProxyPort);
                        text.AppendFormat("{0};", configuracao.Entidade.ProxyUser);
                        // The password was decrypted by GetData on load and is encrypted again
                        // here before leaving the method.
                        text.AppendFormat("{0}", CriptografiaHelper.CriptografaSenha(configuracao.Entidade.ProxyPassword));
                    }
                }
            }
            catch (Exception ex)
            {
                LoggerApp.GeraLogTXT(MethodBase.GetCurrentMethod().Name, ex.Message, CategoriaLogAplicacao.Error, "");
            }

            return text.ToString();
        }

        /// <summary>
        /// Restaura a senha default.
        /// </summary>
        /// <returns>Resultado</returns>
        public bool RestauraSenhaDefault()
        {
            // Reads the stored password before opening the connection, so it can be written as the
            // previous password. The UPDATE has no filter and sets both columns on every row. It
            // returns true when at least one row changed, and exceptions propagate after the
            // connection is closed.
            string senhaAtual = this.ObtemSenhaAtualDescriptografada();
            bool retorno = false;
            this.AbreConexao();
            try
            {
                using (SqlCommand cmd = new SqlCommand("UPDATE tbConfiguracao SET CFG_SENHA_ANTERIOR = @CFG_SENHA_ANTERIOR,CFG_SENHA_ATUAL = @CFG_SENHA_ATUAL", this.Conexao))
                {
                    cmd.CommandType = CommandType.Text;
                    cmd.Parameters.AddWithValue("CFG_SENHA_ATUAL", CriptografiaHelper.CriptografaSenha("mit_tabela"));
                    cmd.Parameters.AddWithValue("CFG_SENHA_ANTERIOR", CriptografiaHelper.CriptografaSenha(senhaAtual));
                    retorno = cmd.ExecuteNonQuery() > 0;
                }
            }
            finally
            {
                this.FechaConexao();
            }
            return retorno;
        }
        /// <summary>
        /// Returns true when the stored password decrypts to the default. An empty value or no row
        /// at all also returns true, because ObtemSenhaAtualDescriptografada maps those cases to
        /// the default.
        /// </summary>
        public bool VerificaSeSenhaDefaultESenhaAtual()
        {
            bool retorno = false;
            string senhaAtual = this.ObtemSenhaAtualDescriptografada();

            if (!string.IsNullOrEmpty(senhaAtual) && "mit_tabela".Equals(senhaAtual))
            {
                retorno = true;
            }
            return retorno;
        }

        /// <summary>
        /// Writes an Info entry to the text log only for an existing record. The password value
        /// itself is not included in the message.
        /// </summary>
        private void GeraLogDeMudancaDeSenha(string senhaAtual)
        {
            if (!NovoRegistro)
                LoggerApp.GeraLogTXT(MethodBase.GetCurrentMethod().Name, "Senha do FTP foi alterada", CategoriaLogAplicacao.Info, "");
        }

        /// <summary>
        /// Encrypts the candidate password and counts rows whose stored value matches it, treating
        /// a count of 0 as a change. For example, with an empty stored column GetData fills in the
        /// default password, so no row matches and the first save writes both password columns.
        /// </summary>
        private bool VerificaSeSenhaMudou(string senhaAtual)
        {
            bool senhaMudou = false;
            this.AbreConexao();
            try
            {
                string senhaCriptografada = CriptografiaHelper.CriptografaSenha(senhaAtual);

                using (SqlCommand cmd = new SqlCommand("SELECT COUNT(1) FROM tbConfiguracao WHERE CFG_SENHA_ATUAL = @CFG_SENHA_ATUAL", this.Conexao))
                {
                    cmd.CommandType = CommandType.Text;
                    cmd.Parameters.AddWithValue("CFG_SENHA_ATUAL", senhaCriptografada);
                    senhaMudou = Convert.ToInt32(cmd.ExecuteScalar()) == 0;
                }
            }
            finally
            {
                this.FechaConexao();
            }
            return senhaMudou;

        }
        #region Métodos FenleLor API

        #region tbConfiguracao FenleLor

        /// <summary>
        /// Runs lazily: Primeiro executes only when enumeration starts, and again on every new
        /// enumeration. It yields the current password, then the previous one, then the default.
        /// The same value can appear more than once, for example when both stored passwords are the
        /// default.
        /// </summary>
        internal IEnumerable<string> ObtemSenhas()
        {
            Primeiro();

            yield return Entidade.SenhaAtual;
            yield return Entidade.SenhaAnterior;
            yield return "mit_tabela";
        }

        /// <summary>
        /// Monta o VO
        /// </summary>
        private ConfiguracaoVO MontaVO(DataRow dr)
        {
            // Builds a fresh VO from a row without touching Entidade. DataRow.Field with a
            // non-nullable bool or int throws on DBNull, so those columns must be non-null.
            // Columns read through the Metodos helpers tolerate DBNull.
            ConfiguracaoVO VO = new ConfiguracaoVO();
            VO.CodigoParaSenhaPreferencial = dr.Field<string>("CFG_COD_SENHA_PREFERENCIAL");
            VO.AtivaSenhaPreferencial = dr.Field<bool>("CFG_ATIVA_SENHA_PREFERENCIAL");
            VO.TempoEsperaPreferencial = dr.Field<int>("CFG_TEMPO_SENHA_PREFERENCIAL");
            VO.AtivaSenhaPreferencialMais = dr.Field<bool>("CFG_ATIVA_SENHA_PREFERENCIAL_MAIS");
            VO.HabilitaAtrasarPreferencial = dr.Field<bool>("CFG_HABILITA_ATRASAR");
            VO.HabilitaDesistirPreferencial = dr.Field<bool>("CFG_HABILITA_DESISTIR");
            VO.OpcaoAtrasarPreferencial = (EnumOpcoesAtraso)Metodos.DBNullAsInt(dr["CFG_OPCAO_ATRASO"], 0);
            if (Metodos.DBNullAsNull(dr["CFG_TIPO_ENVIO_SENHA"]) == null)
                VO.TipoEnvioSenha = TipoEnvioSenhaEnum.PorDepto;
            else
                VO.TipoEnvioSenha = (TipoEnvioSenhaEnum)Convert.ToInt32(dr["CFG_TIPO_ENVIO_SENHA"]);
            VO.ControleAcessoAtivado = dr.Field<bool>("CFG_UTILIZA_CONTROLE_ACESSO");
            VO.QtdDigitosSenha = Metodos.DBNullAsInt(dr["CFG_SENHA_QTD_DIGITOS"], Configuracao.QTD_SENHA_DIGITOS);
            VO.DelaySenha = Metodos.DBNullAsInt(dr["CFG_SENHA_DELAY"], 0);
            VO.CodigoParaSenhaNormal = dr.Field<string>("CFG_COD_SENHA_NORMAL");
            VO.UrlGerada = (EnumUrlGerada)Metodos.DBNullAsInt(dr["CFG_URL_GERADA"], 0);
            VO.LoginFenleLor = Metodos.DBNullAsString(dr["CFG_LOGIN_FENLELOR"]);
            string passwordFenleLor = dr.Field<string>("CFG_PASSWORD_FENLELOR");
            // Uses the same empty-to-null and decryption rules as GetData, including StringConexao
            // as the decryption argument.
            VO.PasswordFenleLor = string.IsNullOrEmpty(passwordFenleLor) ? null : CriptografiaHelper.DescriptografaSenha(passwordFenleLor, this.StringConexao);
            VO.TempoEnvioFenleLor = Metodos.DBNullAsInt(dr["CFG_TEMPO_ENVIO_FENLELOR"]);
            string palavraChaveTotem = dr.Field<string>("CFG_PALAVRA_CHAVE_TOTEM");
            VO.PalavraChaveTotem = string.IsNullOrEmpty(palavraChaveTotem) ? null : CriptografiaHelper.DescriptografaSenha(palavraChaveTotem, this.StringConexao);
            VO.ModoPriorizacao = (EnumModoPriorizacao)Metodos.DBNullAsInt(dr["CFG_MODO_PRIORIDADE"], 0);
            VO.ZerarFilaAutomaticamente = Metodos.DBNullAsBoolean(dr["CFG_ZERAR_FILA_AUTOMATICAMENTE"]);
            VO.HorarioZerarFila = Metodos.DBNullAsDateTime(dr["CFG_HORARIO_ZERAR_FILA"]);

            return VO;
        }


        /// <summary>
        /// Consulta as configurações do Senha Customizada
        /// </summary>
        public List<ConfiguracaoVO> SelecionaTodasConfiguracoesSenha()
        {
            // Produces one VO per row returned by ListaRegistros, or an empty list when the
            // DataSet has no tables.
            List<ConfiguracaoVO> Lista = new List<ConfiguracaoVO>();
            DataSet dt = this.ListaRegistros("*", "tbConfiguracao", "", "CFG_SEQUENCIAL", false);

            if (dt.Tables.Count > 0)
            {
                foreach (DataRow dr in dt.Tables[0].Rows)
                {
                    Lista.Add(this.MontaVO(dr));
                }
            }

            return Lista;
        }

        /// <summary>
        /// Salva as configurações no banco de dados remoto
        /// </summary>
        public void SalvaConfiguracoesSenha(ConfiguracaoVO configuracaoSenha)
        {
            // Replaces Entidade with the caller's object and writes its password-related and
            // queue-management columns through SalvaEspelhamento. Failures, including a missing
            // configuration row, are logged and swallowed, so the caller cannot tell success from
            // failure.
            try
            {
                // Realiza a conexão com o banco de dados remoto
                this.AbreConexao();

                this.NovoRegistro = true;
                this.Entidade = configuracaoSenha;

                if (!SalvaEspelhamento())
                {
                    throw new Exception("Erro ao salvar registro.");
                }
                // Reached only on success; after an exception the catch below closes the connection.
                this.FechaConexao();
            }
            catch (Exception ex)
            {
                LoggerApp.GeraLogTXT(MethodBase.GetCurrentMethod().Name, ex.ToString(), CategoriaLogAplicacao.Error, "");
                this.FechaConexao();
            }
        }

        /// <summary>
        /// Salva os dados no banco de dados. Tabela tbConfiguracao.
        ///     UPDATE.
        /// </summary>

        private bool SalvaEspelhamento()
        {
            // Expects the caller to have opened the connection. It updates 23 columns of row 1 in
            // a transaction. Proxy, integration, file, LMP, provider and stored-password columns
            // are not written, so those values in Entidade are ignored here.
            SqlTransaction transacao = this.Conexao.BeginTransaction();

            try
            {
                if (transacao == null) return false;
                // With no configuration row the transaction is rolled back before returning.
                if (FuncoesGerais.ObtemConfiguracao(this.Conexao.ConnectionString).Sequencial == 0)
                {
                    transacao.Rollback();
                    return false;
                }

                //Não deve ser null
                Entidade.LoginFenleLor = Entidade.LoginFenleLor ?? "";

                StringBuilder sql = new StringBuilder();
                string strSQL;
                sql.Append("UPDATE tbConfiguracao SET ");
                sql.Append(" CFG_TIPO_ENVIO_SENHA = @CFG_TIPO_ENVIO_SENHA");
                sql.Append(", CFG_UTILIZA_CONTROLE_ACESSO = @CFG_UTILIZA_CONTROLE_ACESSO ");
                sql.Append(", CFG_SENHA_QTD_DIGITOS = @CFG_SENHA_QTD_DIGITOS ");
                sql.Append(", CFG_SENHA_DELAY = @CFG_SENHA_DELAY ");
                sql.Append(", CFG_COD_SENHA_NORMAL = @CFG_COD_SENHA_NORMAL ");
                sql.Append(", CFG_COD_SENHA_PREFERENCIAL = @CFG_COD_SENHA_PREFERENCIAL ");
                sql.Append(", CFG_ATIVA_SENHA_PREFERENCIAL = @CFG_ATIVA_SENHA_PREFERENCIAL ");
                sql.Append(", CFG_URL_GERADA = @CFG_URL_GERADA ");
                sql.Append(", CFG_LOGIN_FENLELOR = @CFG_LOGIN_FENLELOR ");
                sql.Append(", CFG_PASSWORD_FENLELOR = @CFG_PASSWORD_FENLELOR ");
                sql.Append(", CFG_TEMPO_SENHA_PREFERENCIAL = @CFG_TEMPO_SENHA_PREFERENCIAL ");
                sql.Append(", CFG_ATIVA_SENHA_PREFERENCIAL_MAIS = @CFG_ATIVA_SENHA_PREFERENCIAL_MAIS ");
                sql.Append(", CFG_TEMPO_ENVIO_FENLELOR = @CFG_TEMPO_ENVIO_FENLELOR ");
                sql.Append(", CFG_PALAVRA_CHAVE_TOTEM = @CFG_PALAVRA_CHAVE_TOTEM ");
                sql.Append(", CFG_MODO_PRIORIDADE = @CFG_MODO_PRIORIDADE ");
                sql.Append(", CFG_ZERAR_FILA_AUTOMATICAMENTE = @CFG_ZERAR_FILA_AUTOMATICAMENTE ");
                sql.Append(", CFG_HORARIO_ZERAR_FILA = @CFG_HORARIO_ZERAR_FILA ");

                sql.Append(", CFG_HABILITA_ATRASAR = @CFG_HABILITA_ATRASAR ");
                sql.Append(", CFG_HABILITA_DESISTIR = @CFG_HABILITA_DESISTIR ");
                sql.Append(", CFG_OPCAO_ATRASO = @CFG_OPCAO_ATRASO ");
                sql.Append(", CFG_SENHA_LIMITE_ABAIXO = @CFG_SENHA_LIMITE_ABAIXO ");
                sql.Append(", CFG_SENHA_LIMITE_ACIMA = @CFG_SENHA_LIMITE_ACIMA ");
                sql.Append(", CFG_SENHA_ABANDONO = @CFG_SENHA_ABANDONO ");
                sql.Append("WHERE CFG_SEQUENCIAL = 1");
                strSQL = sql.ToString();


                Entidade.Data = DateTime.Now;
                SqlCommand cmd = new SqlCommand(strSQL, this.Conexao);
                cmd.CommandType = CommandType.Text;
                cmd.Transaction = transacao;
                cmd.Parameters.AddWithValue("CFG_TIPO_ENVIO_SENHA", (int)Entidade.TipoEnvioSenha);
                cmd.Parameters.AddWithValue("CFG_UTILIZA_CONTROLE_ACESSO", Entidade.ControleAcessoAtivado);
                cmd.Parameters.AddWithValue("CFG_SENHA_QTD_DIGITOS", Entidade.QtdDigitosSenha);
                cmd.Parameters.AddWithValue("CFG_SENHA_DELAY", Entidade.DelaySenha);
                cmd.Parameters.AddWithValue("CFG_COD_SENHA_NORMAL", Entidade.CodigoParaSenhaNormal);
                cmd.Parameters.AddWithValue("CFG_COD_SENHA_PREFERENCIAL", Entidade.CodigoParaSenhaPreferencial);
                cmd.Parameters.AddWithValue("CFG_ATIVA_SENHA_PREFERENCIAL", Entidade.AtivaSenhaPreferencial);
                cmd.Parameters.AddWithValue("CFG_URL_GERADA", Entidade.UrlGerada);
                cmd.Parameters.AddWithValue("CFG_LOGIN_FENLELOR", Entidade.LoginFenleLor);
                // Same password rule as SalvaRegistro: null or empty is stored as an empty string,
                // and anything else is encrypted.
                cmd.Parameters.AddWithValue("CFG_PASSWORD_FENLELOR", string.IsNullOrEmpty(this.Entidade.PasswordFenleLor) ? string.Empty : CriptografiaHelper.CriptografaSenha(this.Entidade.PasswordFenleLor));
                cmd.Parameters.AddWithValue("CFG_TEMPO_SENHA_PREFERENCIAL", Entidade.TempoEsperaPreferencial);
                cmd.Parameters.AddWithValue("CFG_ATIVA_SENHA_PREFERENCIAL_MAIS", Entidade.AtivaSenhaPreferencialMais);
                cmd.Parameters.AddWithValue("CFG_TEMPO_ENVIO_FENLELOR", Entidade.TempoEnvioFenleLor);
                cmd.Parameters.AddWithValue("CFG_PALAVRA_CHAVE_TOTEM", this.Entidade.PalavraChaveTotem != null ? CriptografiaHelper.CriptografaSenha(Entidade.PalavraChaveTotem) : string.Empty);

                cmd.Parameters.AddWithValue("CFG_MODO_PRIORIDADE", (int)Entidade.ModoPriorizacao);
                cmd.Parameters.AddWithValue("CFG_ZERAR_FILA_AUTOMATICAMENTE", Entidade.ZerarFilaAutomaticamente);
                cmd.Parameters.AddWithValue("CFG_HORARIO_ZERAR_FILA", Entidade.HorarioZerarFila);

                cmd.Parameters.AddWithValue("CFG_HABILITA_ATRASAR", Entidade.HabilitaAtrasarPreferencial);
                cmd.Parameters.AddWithValue("CFG_HABILITA_DESISTIR", Entidade.HabilitaDesistirPreferencial);
                // The enum is cast to int before binding, like the delivery type and priority mode
                // above.
                cmd.Parameters.AddWithValue("CFG_OPCAO_ATRASO", (int)Entidade.OpcaoAtrasarPreferencial);

                cmd.Parameters.AddWithValue("CFG_SENHA_LIMITE_ABAIXO", Entidade.LimiteSenhaAbaixo);
                cmd.Parameters.AddWithValue("CFG_SENHA_LIMITE_ACIMA", Entidade.LimiteSenhaAcima);
                cmd.Parameters.AddWithValue("CFG_SENHA_ABANDONO", Entidade.AbandonoRepeticoes);
                // Commits only after the single UPDATE succeeds. Zero affected rows still counts
                // as success, because the result of ExecuteNonQuery is not checked.
                cmd.ExecuteNonQuery();
                transacao.Commit();

                return true;
            }
            catch (Exception ex)
            {

                // Rolls back and rethrows. SalvaConfiguracoesSenha catches the exception, logs it
                // and closes the connection.
                if (transacao != null) transacao.Rollback();
                throw ex;
            }
        }

        #endregion tbConfiguracao FenleLor

        #endregion Métodos FenleLor API

    }
}
