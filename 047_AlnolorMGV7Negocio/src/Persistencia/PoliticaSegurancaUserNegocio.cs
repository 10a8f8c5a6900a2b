/*
 * Stores and reads user password security policies in table tbPoliticaSegurancaUser, keyed by
 * PSU_CODIGO. It keeps the policy currently being edited in FPoliticaSegurancaUserTO. Rows from
 * the database or from an import go through MontaTO into that TO. Salva writes the TO back by
 * logging the creation or the change, deleting the stored restricted names, running the base save
 * with ObtemParametros, and reinserting the TO's restricted names under the policy code.
 * ValidaPoliticaDeSeguranca sends a candidate password with its context to the database and
 * returns the integer it reads from an output parameter. The ICadastro and IAcessoBanco members at
 * the end only forward to the inherited base implementation.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Reflection;
using Alnolor.Componentes;
using Alnolor.MGV7.Comuns;
using Alnolor.MGV7.Comuns.Criptografia;
using Alnolor.MGV7.Comuns.InterfaceNegocio;
using Alnolor.MGV7.Comuns.TOs;
using Alnolor.MGV7.Comuns.Utils;

namespace Alnolor.MGV7.Negocio.Persistencia
{
    /// <summary>
    /// Codigo, NovoRegistro, Tabela, Chave and Transaction are not declared here. They come from
    /// AbstractNegocio and are the shared state that the overrides below read and set alongside
    /// FPoliticaSegurancaUserTO.
    /// </summary>
    public class PoliticaSegurancaUserNegocio : AbstractNegocio, IPoliticaSegurancaUserNegocio
    {
        #region Constantes
        /// <summary>
        /// Name of the TO property that the change detection skips, so a new timestamp on its own
        /// never produces a "policy changed" log entry.
        /// </summary>
        const string PROPRIEDADE_DATA_ALTERACAO_CADASTRO_POLITICA_SEGURANCA_USER = "Data";
        /// <summary>
        /// Name of the TO property that the reflection loop does not compare by value. Its list is
        /// compared by ComparaNomesRestritosAnterioresComAtuais.
        /// </summary>
        const string PROPRIEDADE_NOMES_RESTRITOS_CADASTRO_POLITICA_SEGURANCA_USER = "NomesRestritos";
        #endregion

        #region Propriedades
        /// <summary>
        /// The policy being edited. MontaTO replaces it when a row is loaded or imported, and
        /// ValorPadrao resets it in place. ObtemParametros, Salva, Exclui and the restricted-name
        /// helpers all read it, so it must hold the intended record before any of them runs.
        /// </summary>
        public PoliticaSegurancaUserTO FPoliticaSegurancaUserTO { get; set; }

        #endregion

        #region MétodosPrivados
        /// <summary>
        /// Shared by both constructors, so each instance has the same table, key and an empty TO.
        /// The matrix connection is turned on only when the application runs in ModoCentral or
        /// ModoCentralLoja.
        /// </summary>
        private void ConstroiClasse()
        {
            Tabela = "tbPoliticaSegurancaUser";
            Chave = "PSU_CODIGO";
            FPoliticaSegurancaUserTO = new PoliticaSegurancaUserTO();
            UtilizaConexaoMatriz = InformacoesMGV.ModoCentral || InformacoesMGV.ModoCentralLoja;
        }
        #endregion

        #region Construtores
        public PoliticaSegurancaUserNegocio() : base()
        {
            ConstroiClasse();
        }

        public PoliticaSegurancaUserNegocio(int unidadeNegocio) : base(unidadeNegocio)
        {
            ConstroiClasse();
        }

        #endregion

        #region INTERFACES
        /// <summary>
        /// Upserts one imported row and matches it on description, not on code. An existing policy
        /// with the same PSU_DESCRICAO is updated; otherwise a new record is inserted. The save
        /// happens at once inside the current Transaction. If several policies share the
        /// description, the first one when ordered by PSU_CODIGO is the one updated.
        /// </summary>
        public void ImportaDataRow(DataRow dados)
        {
            var descricao = dados["PSU_DESCRICAO"].ToString();
            // Single quotes are doubled before the description is placed in the filter, so a
            // description such as D'Agua becomes the literal 'D''Agua' and does not end the string
            // early.
            DataSet ds = this.ListaRegistros(Chave, Tabela, "PSU_DESCRICAO = " + string.Format("'{0}'", descricao.Replace("'", "''")), Chave, Transaction);
            if (ds.Tables.Count > 0 && ds.Tables[0].Rows.Count > 0)
            {
                NovoRegistro = false;
                Codigo = ds.Tables[0].Rows[0][Chave].ToString();
                // Writes the found code back into the row because MontaTO reads PSU_CODIGO from
                // the row. Without this step the TO would carry whatever code the import supplied
                // instead of the stored record's code.
                dados[Chave] = Codigo;
            }
            else
            {
                NovoRegistro = true;
                // For a new record the row's own PSU_CODIGO is left untouched. Insere later
                // replaces the TO code with the generated one.
                Codigo = string.Empty;
            }

            // MontaTO needs every mandatory PSU_ column to be present and non-null in the imported
            // row, otherwise it throws before anything is saved.
            FPoliticaSegurancaUserTO = this.MontaTO(dados);
            this.Salva();
        }

        /// <summary>
        /// Loads the first row of the first table into the TO. An empty table resets to defaults
        /// through LimpaCampos instead. In both cases ChamaEventoDadoAtualizado fires afterwards. A
        /// DataSet with no tables fails at Tables[0].
        /// </summary>
        public override void AtualizaDados(DataSet dados)
        {
            if (dados.Tables[0].Rows.Count > 0)
            {
                DataRow drAtual = dados.Tables[0].Rows[0];
                Codigo = drAtual["PSU_CODIGO"].ToString();
                FPoliticaSegurancaUserTO = MontaTO(drAtual);
            }
            else
                LimpaCampos();
            ChamaEventoDadoAtualizado();
        }
        #endregion

        #region MétodosPrivados
        /// <summary>
        /// Builds a new TO from one row. The fields up to PSU_NUMERO_TENTATIVAS are mandatory: an
        /// absent column makes the DataRow indexer throw. A DBNull in a Convert.ToBoolean call
        /// throws, and a DBNull int field becomes an empty string that Convert.ToInt32 cannot
        /// parse. The later fields are optional and guarded by Columns.Contains, so rows from
        /// tables or queries without them still load.
        /// </summary>
        private PoliticaSegurancaUserTO MontaTO(DataRow drAtual)
        {
            PoliticaSegurancaUserTO to = new PoliticaSegurancaUserTO();
            to.Codigo = drAtual["PSU_CODIGO"].ToString();
            to.Descricao = drAtual["PSU_DESCRICAO"].ToString();
            // The date goes through its string form, so Convert.ToDateTime parses it with the
            // current culture.
            to.Data = Convert.ToDateTime(drAtual["PSU_DATA"].ToString());
            to.ExpirarSenha = Convert.ToBoolean(drAtual["PSU_EXPIRAR_SENHA"]);
            to.DiasExpirar = Convert.ToInt32(drAtual["PSU_DIAS_EXPIRAR"].ToString());
            to.AvisaExpiracao = Convert.ToBoolean(drAtual["PSU_AVISA_EXPIRACAO"]);
            to.DiasAntecedencia = Convert.ToInt32(drAtual["PSU_DIAS_ANTECEDENCIA"].ToString());
            to.TamanhoMinimo = Convert.ToInt32(drAtual["PSU_TAMANHO_MINIMO"].ToString());
            // The TO name and the column name differ here. UtilizaHistoricoSenha is stored in
            // PSU_NAO_PERMITE_RECADASTRAR, and ObtemParametros uses the same pairing at index 05.
            to.UtilizaHistoricoSenha = Convert.ToBoolean(drAtual["PSU_NAO_PERMITE_RECADASTRAR"]);
            to.NumeroSenhas = Convert.ToInt32(drAtual["PSU_NUMERO_SENHAS"].ToString());
            to.NaoPermitirRecadastroDia = Convert.ToBoolean(drAtual["PSU_NAO_PERMITIR_RECADASTRO_DIA"]);
            to.CaractereMaisculoMinusculo = Convert.ToBoolean(drAtual["PSU_CARACTERE_MAISCULO_MINUSCULO"]);
            to.SenhaAlfa = Convert.ToBoolean(drAtual["PSU_SENHA_ALFA"]);
            to.RecadastrarAposPrimeiroAcesso = Convert.ToBoolean(drAtual["PSU_RECADASTRAR_APOS_PRIMEIRO_ACESSO"]);
            to.NumeroTentativas = Convert.ToInt32(drAtual["PSU_NUMERO_TENTATIVAS"].ToString());

            // When an optional boolean column is absent, the property keeps whatever value the new
            // TO was created with.
            if (drAtual.Table.Columns.Contains("PSU_ATIVA_CARACTERE_MAIUSCULO"))
                to.VerificaCaracterMaiusculo = Metodos.DBNullAsBoolean(drAtual["PSU_ATIVA_CARACTERE_MAIUSCULO"]);

            if (drAtual.Table.Columns.Contains("PSU_ATIVA_CARACTERE_MINUSCULO"))
                to.VerificaCaracterMinusculo = Metodos.DBNullAsBoolean(drAtual["PSU_ATIVA_CARACTERE_MINUSCULO"]);

            if (drAtual.Table.Columns.Contains("PSU_ATIVA_CARACTERE_NUMERICO"))
                to.VerificaCaracterNumerico = Metodos.DBNullAsBoolean(drAtual["PSU_ATIVA_CARACTERE_NUMERICO"]);

            if (drAtual.Table.Columns.Contains("PSU_ATIVA_CARACTERE_ESPECIAL"))
                to.VerificaCaracterEspecial = Metodos.DBNullAsBoolean(drAtual["PSU_ATIVA_CARACTERE_ESPECIAL"]);

            if (drAtual.Table.Columns.Contains("PSU_BLOQUEAR_LOGIN_NOME"))
                to.BloquearLoginENome = Metodos.DBNullAsBoolean(drAtual["PSU_BLOQUEAR_LOGIN_NOME"]);

            if (drAtual.Table.Columns.Contains("PSU_BLOQUEAR_NOMES_RESTRITOS"))
                to.BloquearNomeRestritos = Metodos.DBNullAsBoolean(drAtual["PSU_BLOQUEAR_NOMES_RESTRITOS"]);

            if (drAtual.Table.Columns.Contains("PSU_BLOQUEAR_SEQ_CARACTERE"))
                to.BloquearSequenciasDeCaracteres = Metodos.DBNullAsBoolean(drAtual["PSU_BLOQUEAR_SEQ_CARACTERE"]);

            // When the count columns are absent they fall back to 3, 3, 1 and 1. These match the
            // values ValorPadrao sets, so a row from an older schema and a cleared form agree.
            if (drAtual.Table.Columns.Contains("PSU_QTD_SEQ_BLOQUEADA"))
                to.QuantidadeDeSequenciaDeCaracteresBloqueada = Metodos.DBNullAsInt(drAtual["PSU_QTD_SEQ_BLOQUEADA"]);
            else
                to.QuantidadeDeSequenciaDeCaracteresBloqueada = 3;

            if (drAtual.Table.Columns.Contains("PSU_BLOQUEAR_VARIACAO_ULTIMA_SENHA"))
                to.BloquearVariacaoDeCaractereNaSenhaAnterior = Metodos.DBNullAsBoolean(drAtual["PSU_BLOQUEAR_VARIACAO_ULTIMA_SENHA"]);

            if (drAtual.Table.Columns.Contains("PSU_QTD_VARIACAO_ULTIMA_SENHA"))
                to.QuantidadeVariacaoDeCaractereNaSenhaAnterior = Metodos.DBNullAsInt(drAtual["PSU_QTD_VARIACAO_ULTIMA_SENHA"]);
            else
                to.QuantidadeVariacaoDeCaractereNaSenhaAnterior = 3;

            if (drAtual.Table.Columns.Contains("PSU_QTD_CARACTERE_NUMERICO"))
                to.QuantidadeDeCaractereNumerico = Metodos.DBNullAsInt(drAtual["PSU_QTD_CARACTERE_NUMERICO"]);
            else
                to.QuantidadeDeCaractereNumerico = 1;

            if (drAtual.Table.Columns.Contains("PSU_ATIVA_MAX_CARACTERE_REPETIDO"))
                to.AtivaMaximoCaracteresRepetidos = Metodos.DBNullAsBoolean(drAtual["PSU_ATIVA_MAX_CARACTERE_REPETIDO"]);

            if (drAtual.Table.Columns.Contains("PSU_QTD_MAX_REPETIDO"))
                to.QuantidadeMaximaDeCaracteresRepetidos = Metodos.DBNullAsInt(drAtual["PSU_QTD_MAX_REPETIDO"]);
            else
                to.QuantidadeMaximaDeCaracteresRepetidos = 1;

            return to;
        }

        /// <summary>
        /// Resets the existing FPoliticaSegurancaUserTO instance and returns that same object
        /// rather than a new one. Anyone still holding a reference to the TO sees the reset. Code
        /// and Descricao become empty, Data becomes the local current time, and NomesRestritos
        /// becomes a fresh empty list.
        /// </summary>
        public PoliticaSegurancaUserTO ValorPadrao()
        {
            FPoliticaSegurancaUserTO.ExpirarSenha = false;
            FPoliticaSegurancaUserTO.DiasExpirar = 0;
            FPoliticaSegurancaUserTO.AvisaExpiracao = false;
            FPoliticaSegurancaUserTO.DiasAntecedencia = 0;
            FPoliticaSegurancaUserTO.TamanhoMinimo = 4;
            FPoliticaSegurancaUserTO.UtilizaHistoricoSenha = false;
            FPoliticaSegurancaUserTO.NumeroSenhas = 0;
            FPoliticaSegurancaUserTO.NaoPermitirRecadastroDia = false;
            FPoliticaSegurancaUserTO.CaractereMaisculoMinusculo = true;
            FPoliticaSegurancaUserTO.SenhaAlfa = true;
            FPoliticaSegurancaUserTO.RecadastrarAposPrimeiroAcesso = true;
            FPoliticaSegurancaUserTO.NumeroTentativas = 1;
            FPoliticaSegurancaUserTO.Data = DateTime.Now;
            FPoliticaSegurancaUserTO.Descricao = string.Empty;
            FPoliticaSegurancaUserTO.Codigo = string.Empty;
            FPoliticaSegurancaUserTO.VerificaCaracterMaiusculo = false;
            FPoliticaSegurancaUserTO.VerificaCaracterMinusculo = false;
            FPoliticaSegurancaUserTO.VerificaCaracterNumerico = false;
            FPoliticaSegurancaUserTO.VerificaCaracterEspecial = false;
            FPoliticaSegurancaUserTO.BloquearLoginENome = false;
            FPoliticaSegurancaUserTO.BloquearNomeRestritos = false;
            FPoliticaSegurancaUserTO.BloquearSequenciasDeCaracteres = false;
            FPoliticaSegurancaUserTO.QuantidadeDeSequenciaDeCaracteresBloqueada = 3;
            FPoliticaSegurancaUserTO.BloquearVariacaoDeCaractereNaSenhaAnterior = false;
            FPoliticaSegurancaUserTO.QuantidadeVariacaoDeCaractereNaSenhaAnterior = 3;
            FPoliticaSegurancaUserTO.QuantidadeDeCaractereNumerico = 1;
            FPoliticaSegurancaUserTO.AtivaMaximoCaracteresRepetidos = false;
            FPoliticaSegurancaUserTO.QuantidadeMaximaDeCaracteresRepetidos = 1;
            FPoliticaSegurancaUserTO.NomesRestritos = new List<NomeRestritoTO>();

            return FPoliticaSegurancaUserTO;
        }

        /// <summary>
        /// Order matters. Change detection reads the stored version, so it must run before
        /// base.Salva overwrites it. Old names are deleted before the save, and new names are
        /// written after it because SalvaNomeRestrito tags them with this.Codigo, which Insere
        /// fills for a new record. Any exception is logged with the class and method name and then
        /// rethrown.
        /// </summary>
        public override bool Salva()
        {
            bool salvouComSucesso = false;
            try
            {
                if (this.NovoRegistro)
                {
                    // New record: writes the translated tag message, formatted with the current
                    // user code and the policy description, under the back-office registration
                    // category.
                    LoggerApp.GeraLog(string.Format(TraducaoAlnolor.ObtemInstancia().TraduzTag(123116), InformacoesMGV.CodigoUsuarioCorrente, FPoliticaSegurancaUserTO.Descricao), Alnolor.Componentes.Logger.CategoriaLogAplicacao.CadastroRetaguarda, null, null, InformacoesMGV.CodigoUsuarioCorrente);
                }
                else
                {
                    RealizaLogSePoliticaSegurancaFoiAlterada();
                }

                // ExcluiNomesRestritos returns true whenever it does not throw, so in practice the
                // && chain only skips a later step when base.Salva returns false. In that case the
                // new names are not written.
                salvouComSucesso = this.ExcluiNomesRestritos();
                salvouComSucesso = salvouComSucesso && base.Salva();
                salvouComSucesso = salvouComSucesso && this.SalvaNomeRestrito();
                // Fires whether the chain ended true or false; it is skipped only when an
                // exception escapes.
                InvocaDadoAtualizado();                
            }
            catch (Exception ex)
            {
                LoggerApp.GeraLog(Alnolor.Componentes.Logger.CategoriaLogAplicacao.Erro, ex, this.GetType().ToString(), MethodBase.GetCurrentMethod().Name, InformacoesMGV.CodigoUsuarioCorrente);
                throw ex;
            }

            return salvouComSucesso;
        }

        /// <summary>
        /// Uses reflection to compare every public TO property with a non-virtual getter, except
        /// Data, between the stored policy and the edited one. NomesRestritos is compared as a
        /// list. A single "changed" log entry is written if any difference is found, and nothing is
        /// written when the two are equal.
        /// </summary>
        private void RealizaLogSePoliticaSegurancaFoiAlterada()
        {
            var houveMudanca = false;
            var politicaSegurancaAnterior = this.RetornaPoliticaSegurancaAnterior();
            var listaPropriedadesPoliticaSeguranca = typeof(PoliticaSegurancaUserTO).GetProperties().Where(p => !p.GetGetMethod().IsVirtual && p.Name != PROPRIEDADE_DATA_ALTERACAO_CADASTRO_POLITICA_SEGURANCA_USER);

            foreach (var propriedade in listaPropriedadesPoliticaSeguranca)
            {
                if (propriedade.Name == PROPRIEDADE_NOMES_RESTRITOS_CADASTRO_POLITICA_SEGURANCA_USER)
                {
                    // The list comparison is evaluated first and then OR-ed, so a difference
                    // already found in an earlier property is kept.
                    houveMudanca = ComparaNomesRestritosAnterioresComAtuais(politicaSegurancaAnterior) || houveMudanca;
                    continue;
                }

                // Values are compared by the string form from DBNullAsString. For example,
                // DiasExpirar stored as 30 and edited to 45 gives "30" against "45" and marks a
                // change.
                if (propriedade.GetValue(politicaSegurancaAnterior).DBNullAsString() != propriedade.GetValue(FPoliticaSegurancaUserTO).DBNullAsString())
                {
                    houveMudanca = true;
                }
            }

            if (houveMudanca)
            {
                LoggerApp.GeraLog(string.Format(TraducaoAlnolor.ObtemInstancia().TraduzTag(123117), InformacoesMGV.CodigoUsuarioCorrente, FPoliticaSegurancaUserTO.Descricao), Alnolor.Componentes.Logger.CategoriaLogAplicacao.CadastroRetaguarda, null, null, InformacoesMGV.CodigoUsuarioCorrente);
            }
        }

        /// <summary>
        /// Reloads the stored policy by the TO's code through ConsultaPorCodigo. It then attaches
        /// the stored restricted names using a NomeRestritoNegocio for the same business unit, so
        /// both halves reflect the database before this save.
        /// </summary>
        private PoliticaSegurancaUserTO RetornaPoliticaSegurancaAnterior()
        {
            PoliticaSegurancaUserTO politica = this.ConsultaPorCodigo(FPoliticaSegurancaUserTO.Codigo.TryConvert<int>());

            using (var negocio = new NomeRestritoNegocio(NumeroUnidadeNegocio))
            {
                politica.NomesRestritos = negocio.SelecionaTOsPorPoliticaDeSegurancaDoUsuario(FPoliticaSegurancaUserTO.Codigo.TryConvert<int>());
            }
            return politica;
        }

        /// <summary>
        /// Sorts each side by Codigo, projects to DescricaoTO and joins with ", ". A null list
        /// counts as empty, so null against an empty list is no change. Stored "admin, root"
        /// against edited "admin" differs and returns true.
        /// </summary>
        private bool ComparaNomesRestritosAnterioresComAtuais(PoliticaSegurancaUserTO politicaSegurancaAnterior)
        {
            bool houveMudanca = false;

            var listaDeNomesRestritosAnteriores = new List<string>();

            if (politicaSegurancaAnterior.NomesRestritos != null)
            {
                listaDeNomesRestritosAnteriores = politicaSegurancaAnterior.NomesRestritos.OrderBy(n => n.Codigo).Select(n => n.DescricaoTO).ToList();
            }

            var listaDeNomesRestritosAtuais = new List<string>();

            if (FPoliticaSegurancaUserTO.NomesRestritos != null)
            {
                listaDeNomesRestritosAtuais = FPoliticaSegurancaUserTO.NomesRestritos.OrderBy(n => n.Codigo).Select(n => n.DescricaoTO).ToList();
            }

            if (String.Join(", ", listaDeNomesRestritosAnteriores) != String.Join(", ", listaDeNomesRestritosAtuais))
            {
                houveMudanca = true;
            }

            return houveMudanca;
        }

        /// <summary>
        /// Removes every restricted name stored under the current policy, one Exclui per item,
        /// through a single NomeRestritoNegocio. Returns true unless an exception escapes.
        /// </summary>
        private bool ExcluiNomesRestritos()
        {
            bool salvou = false;
            using (var negocio = new NomeRestritoNegocio(NumeroUnidadeNegocio))
            {
                int idPoliticaAtual;
                // A new policy has no names stored under it yet, so the deletion is skipped, also
                // when an imported row still carries a code from elsewhere.
                int.TryParse(FPoliticaSegurancaUserTO.Codigo, out idPoliticaAtual);

                // A code that is empty or not numeric leaves idPoliticaAtual at 0 after TryParse,
                // which also skips the deletion.
                if (idPoliticaAtual > 0 && !NovoRegistro)
                {
                    foreach (NomeRestritoTO nomeRestrito in negocio.SelecionaTOsPorPoliticaDeSegurancaDoUsuario(idPoliticaAtual))
                    {
                        // The loop reuses one business object, and each entity is assigned before
                        // Exclui because Exclui acts on Entidade.
                        negocio.Entidade = nomeRestrito;
                        negocio.Exclui();
                    }
                }

                salvou = true;
            }

            return salvou;
        }

        /// <summary>
        /// Inserts every name in the TO's list as a new row linked to this policy. A null or empty
        /// list is a no-op that still returns true. The TO items are changed in place: each gets
        /// this.Codigo as its policy code.
        /// </summary>
        private bool SalvaNomeRestrito()
        {
            bool salvou = true;

            if (this.FPoliticaSegurancaUserTO.NomesRestritos != null && this.FPoliticaSegurancaUserTO.NomesRestritos.Any())
            {
                using (var negocio = new NomeRestritoNegocio(NumeroUnidadeNegocio))
                {
                    foreach (NomeRestritoTO nomeRestrito in this.FPoliticaSegurancaUserTO.NomesRestritos)
                    {
                        // Novo runs before each item so the reused business object treats every
                        // name as a fresh insert instead of an update of the previous one.
                        negocio.Novo();
                        nomeRestrito.CodigoDaPoliticaDeSegurancaDoUsuario = this.Codigo;
                        negocio.Entidade = nomeRestrito;
                        negocio.Salva();
                    }
                }
                
                salvou = true;
            }

            return salvou;
        }

        /// <summary>
        /// Deletes through the base class and logs only when that reports success. The log reads
        /// the description from FPoliticaSegurancaUserTO, so the TO must still hold the deleted
        /// policy when this is called.
        /// </summary>
        public override bool Exclui()
        {
            bool deuCerto = base.Exclui();

            if (deuCerto)
            {
                LoggerApp.GeraLog(string.Format(TraducaoAlnolor.ObtemInstancia().TraduzTag(123118), InformacoesMGV.CodigoUsuarioCorrente, FPoliticaSegurancaUserTO.Descricao), Alnolor.Componentes.Logger.CategoriaLogAplicacao.CadastroRetaguarda, null, null, InformacoesMGV.CodigoUsuarioCorrente);

            }
            return deuCerto;
        }

        /// <summary>
        /// Used by AtualizaDados when no row exists. The key is emptied before the TO is reset, and
        /// the empty-register event is raised last so listeners see the cleared state.
        /// </summary>
        public override void LimpaCampos()
        {
            Codigo = string.Empty;
            FPoliticaSegurancaUserTO = ValorPadrao();
            ChamaEventoCadastroVazio();
        }

        /// <summary>
        /// After the auto-increment insert, copies the generated code into the TO. This keeps the
        /// TO and Codigo in step for SalvaNomeRestrito and the later logs.
        /// </summary>
        internal override void Insere()
        {
            InsereComAutoincremento();
            FPoliticaSegurancaUserTO.Codigo = Codigo;
        }

        protected override SqlParameter[] ObtemParametros()
        {
            SqlParameter[] sqlParameters = new SqlParameter[28];
            sqlParameters[00] = new SqlParameter("@PSU_EXPIRAR_SENHA", FPoliticaSegurancaUserTO.ExpirarSenha);
            sqlParameters[01] = new SqlParameter("@PSU_DIAS_EXPIRAR", FPoliticaSegurancaUserTO.DiasExpirar);
            sqlParameters[02] = new SqlParameter("@PSU_AVISA_EXPIRACAO", FPoliticaSegurancaUserTO.AvisaExpiracao);
            sqlParameters[03] = new SqlParameter("@PSU_DIAS_ANTECEDENCIA", FPoliticaSegurancaUserTO.DiasAntecedencia);
            sqlParameters[04] = new SqlParameter("@PSU_TAMANHO_MINIMO", FPoliticaSegurancaUserTO.TamanhoMinimo);
            sqlParameters[05] = new SqlParameter("@PSU_NAO_PERMITE_RECADASTRAR", FPoliticaSegurancaUserTO.UtilizaHistoricoSenha);
            sqlParameters[06] = new SqlParameter("@PSU_NUMERO_SENHAS", FPoliticaSegurancaUserTO.NumeroSenhas);
            sqlParameters[07] = new SqlParameter("@PSU_NAO_PERMITIR_RECADASTRO_DIA", FPoliticaSegurancaUserTO.NaoPermitirRecadastroDia);
            sqlParameters[08] = new SqlParameter("@PSU_CARACTERE_MAISCULO_MINUSCULO", FPoliticaSegurancaUserTO.CaractereMaisculoMinusculo);
            sqlParameters[09] = new SqlParameter("@PSU_SENHA_ALFA", FPoliticaSegurancaUserTO.SenhaAlfa);
            sqlParameters[10] = new SqlParameter("@PSU_RECADASTRAR_APOS_PRIMEIRO_ACESSO", FPoliticaSegurancaUserTO.RecadastrarAposPrimeiroAcesso);
            sqlParameters[11] = new SqlParameter("@PSU_NUMERO_TENTATIVAS", FPoliticaSegurancaUserTO.NumeroTentativas);
            sqlParameters[12] = new SqlParameter("@PSU_DATA", FPoliticaSegurancaUserTO.Data);
            sqlParameters[13] = new SqlParameter("@PSU_DESCRICAO", FPoliticaSegurancaUserTO.Descricao);
            sqlParameters[14] = new SqlParameter("@PSU_CODIGO", FPoliticaSegurancaUserTO.Codigo);
            sqlParameters[15] = new SqlParameter("@PSU_ATIVA_CARACTERE_MAIUSCULO", FPoliticaSegurancaUserTO.VerificaCaracterMaiusculo);
            sqlParameters[16] = new SqlParameter("@PSU_ATIVA_CARACTERE_MINUSCULO", FPoliticaSegurancaUserTO.VerificaCaracterMinusculo);
            sqlParameters[17] = new SqlParameter("@PSU_ATIVA_CARACTERE_NUMERICO", FPoliticaSegurancaUserTO.VerificaCaracterNumerico);
            sqlParameters[18] = new SqlParameter("@PSU_ATIVA_CARACTERE_ESPECIAL", FPoliticaSegurancaUserTO.VerificaCaracterEspecial);
            sqlParameters[19] = new SqlParameter("PSU_BLOQUEAR_LOGIN_NOME", FPoliticaSegurancaUserTO.BloquearLoginENome);
            sqlParameters[20] = new SqlParameter("PSU_BLOQUEAR_NOMES_RESTRITOS", FPoliticaSegurancaUserTO.BloquearNomeRestritos);
            sqlParameters[21] = new SqlParameter("PSU_BLOQUEAR_SEQ_CARACTERE", FPoliticaSegurancaUserTO.BloquearSequenciasDeCaracteres);
            sqlParameters[22] = new SqlParameter("PSU_QTD_SEQ_BLOQUEADA", FPoliticaSegurancaUserTO.QuantidadeDeSequenciaDeCaracteresBloqueada);
            sqlParameters[23] = new SqlParameter("PSU_BLOQUEAR_VARIACAO_ULTIMA_SENHA", FPoliticaSegurancaUserTO.BloquearVariacaoDeCaractereNaSenhaAnterior);
            sqlParameters[24] = new SqlParameter("PSU_QTD_VARIACAO_ULTIMA_SENHA", FPoliticaSegurancaUserTO.QuantidadeVariacaoDeCaractereNaSenhaAnterior);
            sqlParameters[25] = new SqlParameter("PSU_QTD_CARACTERE_NUMERICO", FPoliticaSegurancaUserTO.QuantidadeDeCaractereNumerico);
            sqlParameters[26] = new SqlParameter("PSU_ATIVA_MAX_CARACTERE_REPETIDO", FPoliticaSegurancaUserTO.AtivaMaximoCaracteresRepetidos);
            sqlParameters[27] = new SqlParameter("PSU_QTD_MAX_REPETIDO", FPoliticaSegurancaUserTO.QuantidadeMaximaDeCaracteresRepetidos);

            return sqlParameters;
        }

        /// <summary>
        /// Runs the "selecionarTodos" command and maps each row through MontaTO. A result with no
        /// tables gives an empty list. A row that MontaTO cannot convert throws and stops the whole
        /// listing.
        /// </summary>
        public override List<AbstractTO> SelecionaTOs()
        {
            List<AbstractTO> tos = new List<AbstractTO>();
            DataSet dados = this.Seleciona("selecionarTodos");

            if (dados.Tables.Count > 0)
            {
                foreach (DataRow dr in dados.Tables[0].Rows)
                    tos.Add(MontaTO(dr));
            }
            return tos;
        }

        /// <summary>
        /// Returns the first row for the code as a TO, or null when nothing matches.
        /// RetornaPoliticaSegurancaAnterior relies on this to read the stored version.
        /// </summary>
        public PoliticaSegurancaUserTO ConsultaPorCodigo(int codigoPolitica)
        {
            SqlParameter[] lstParametros = new SqlParameter[1];
            lstParametros[0] = new SqlParameter("@PSU_CODIGO", codigoPolitica);

            DataSet dados = this.Seleciona("selecionarPorCodigo", lstParametros);

            if (dados.Tables.Count > 0 && dados.Tables[0].Rows.Count > 0)
                return MontaTO(dados.Tables[0].Rows[0]);

            return null;
        }

        /// <summary>
        /// Same lookup as ConsultaPorCodigo, except that it passes the "selecionarPorCodigoNoLock"
        /// command name to Seleciona.
        /// </summary>
        public Alnolor.MGV7.Comuns.TOs.PoliticaSegurancaUserTO ConsultaPorCodigoNoLock(int codigoPolitica)
        {
            SqlParameter[] lstParametros = new SqlParameter[1];
            lstParametros[0] = new SqlParameter("@PSU_CODIGO", codigoPolitica);

            DataSet dados = this.Seleciona("selecionarPorCodigoNoLock", lstParametros);

            if (dados.Tables.Count > 0 && dados.Tables[0].Rows.Count > 0)
                return MontaTO(dados.Tables[0].Rows[0]);

            return null;
        }
        

        public int ValidaPoliticaDeSeguranca(string senha, int politicaDeSeguranca, string login, string nomeDoUsuario, string ultimaSenhas, string confirmarSenha)
        {
            SqlParameter[] lstParametros = new SqlParameter[8];
            lstParametros[0] = new SqlParameter("@USR_LOGIN", login);
            lstParametros[1] = new SqlParameter("@USR_NOME", nomeDoUsuario);
            lstParametros[2] = new SqlParameter("@USR_SENHA", senha);
            lstParametros[3] = new SqlParameter("@USR_SENHA_CONF", confirmarSenha);
            lstParametros[4] = new SqlParameter("@USR_ULTIMAS_SENHAS", ultimaSenhas);
            lstParametros[5] = new SqlParameter("@PSU_CODIGO", politicaDeSeguranca);

            // Both the plain password and its encrypted form go to the database as separate
            // parameters.
            var senhaCriptografada = CriptografiaMGV7.Criptografa(senha);
            lstParametros[6] = new SqlParameter("@USR_SENHA_CRIPTO", senhaCriptografada);
            // The parameter is created with the policy code, but its direction is set to Output,
            // so its value after execution is what gets read.
            SqlParameter outputParameter = new SqlParameter("@TID_NUM", politicaDeSeguranca);

            outputParameter.Direction = ParameterDirection.Output;
            lstParametros[7] = outputParameter;


            this.Seleciona("validaPoliticaDeSeguranca", lstParametros, false, true);
            Int32 outputParameterValue = 0;
            // If the output is DBNull or not numeric, the method returns 0. For example, an output
            // of "2" parses to 2, and DBNull leaves outputParameterValue at 0.
            var deuOBoa = outputParameter.SqlValue != DBNull.Value ? Int32.TryParse(outputParameter.SqlValue.ToString(), out outputParameterValue) : false;

            return outputParameterValue;
        }
        #endregion

        #region ICadastro
        /// <summary>
        /// Retorna o próximo valor para cadastro
        /// </summary>
        /// <param name="transaction"></param>
        /// <returns></returns>
        string ICadastro.ProximoCodigoParaCadastro(SqlTransaction transaction, bool campoInteiro)
        {
            // Each explicit ICadastro member from here on forwards to the inherited
            // implementation. Calls made through the interface and calls made on the class
            // therefore share the same state.
            return this.ProximoCodigoParaCadastro(transaction, campoInteiro);
        }

        /// <summary>
        /// Interface ICadastro.IndiceAtual
        /// </summary>
        string ICadastro.IndiceAtual
        {
            get { return base.IndiceAtual; }
            set { base.IndiceAtual = value; }
        }

        /// <summary>
        /// Interfaces.NovoRegistro
        /// </summary>
        bool ICadastro.NovoRegistro
        {
            get { return base.NovoRegistro; }
            set { base.NovoRegistro = value; }
        }

        /// <summary>
        /// Interfaces.Chave
        /// </summary>
        string ICadastro.Chave
        {
            get { return base.Chave; }
            set { base.Chave = value; }
        }

        /// <summary>
        /// Retornar verdadeiro se a chave existir
        /// </summary>
        /// <param name="Codigo"></param>
        /// <returns></returns>
        bool ICadastro.ValidaChave(int Codigo)
        {
            return this.ValidaChave(Codigo);
        }

        /// <summary>
        /// Lista Registros
        /// </summary>
        /// <param name="baixarNivelIsolamento">Seta a conexão para NOLOCK</param>
        /// <returns></returns>
        DataSet ICadastro.ListaRegistros(bool baixarNivelIsolamento = false)
        {
            // This is reachable only through an ICadastro reference, so the optional default a
            // caller gets is the one declared on the interface.
            return base.ListaRegistros(baixarNivelIsolamento);
        }

        /// <summary>
        /// dataset ICadastro.ListaRegistros(
        /// </summary>
        /// <param name="Campos"></param>
        /// <param name="Tabela"></param>
        /// <param name="Filtro"></param>
        /// <param name="baixarNivelIsolamento">Seta a conexão para NOLOCK</param>
        /// <returns></returns>
        DataSet ICadastro.ListaRegistros(string Campos, string Tabela, string Filtro, bool baixarNivelIsolamento = false)
        {
            return base.ListaRegistros(Campos, Tabela, Filtro, baixarNivelIsolamento);
        }

        DataSet ICadastro.ListaRegistros(SqlTransaction transacao, bool baixarNivelIsolamento = false)
        {
            // The transaction passed in is the caller's; this forwarding does not open or commit
            // it.
            return base.ListaRegistros(transacao, baixarNivelIsolamento);
        }

        void ICadastro.Anterior(SqlTransaction transacao = null)
        {
            base.Anterior(transacao);
        }

        void ICadastro.Primeiro(SqlTransaction transacao = null)
        {
            base.Primeiro(transacao);
        }
        void ICadastro.Proximo(SqlTransaction transacao = null)
        {
            base.Proximo(transacao);
        }
        int ICadastro.QuantidadeRegistros(SqlTransaction transacao = null)
        {
            return base.QuantidadeRegistros(transacao);
        }
        int ICadastro.RetornaChecksumTabela(SqlTransaction transacao = null)
        {
            return base.RetornaChecksumTabela(transacao);
        }
        void ICadastro.Ultimo(SqlTransaction transacao = null)
        {
            base.Ultimo(transacao);
        }

        /// <summary>
        /// Interface ICadastro.MensagemErroCadastro
        /// </summary>
        string ICadastro.MensagemErroCadastro
        {
            get { return base.MensagemErroCadastro; }
            set { base.MensagemErroCadastro = value; }
        }

        /// <summary>
        /// Ultima exceção apanhada no componente
        /// </summary>
        Exception ICadastro.UltimaExcecao
        {
            get { return base.UltimaExcecao; }
            set { base.UltimaExcecao = value; }
        }

        /// <summary>
        /// Interface ICadastro.Ordem
        /// </summary>
        string ICadastro.Ordem
        {
            get { return base.Ordem; }
            set { base.Ordem = value; }
        }

        /// <summary>
        /// Interface ICadastro.CamposCadastro
        /// </summary>
        string ICadastro.CamposCadastro
        {
            get { return base.CamposCadastro; }
            set { base.CamposCadastro = value; }
        }

        /// <summary>
        /// Interface ICadastro.Join
        /// </summary>
        string ICadastro.Join
        {
            get { return base.Join; }
            set { base.Join = value; }
        }

        /// <summary>
        /// Interface ICadastro.GroupBy
        /// </summary>
        string ICadastro.GroupBy
        {
            get { return base.GroupBy; }
            set { base.GroupBy = value; }
        }

        /// <summary>
        /// Interface ICadastro.UtilizaSP
        /// </summary>
        bool ICadastro.UtilizaSP
        {
            get { return base.UtilizaSP; }
            set { base.UtilizaSP = value; }
        }

        /// <summary>
        /// Interface ICadastro.RealizaAuditoria
        /// </summary>
        bool ICadastro.RealizaAuditoria
        {
            get { return base.RealizaAuditoria; }
            set { base.RealizaAuditoria = value; }
        }

        /// <summary>
        /// Interface ICadastro.NomeCampoSequencial
        /// </summary>
        string ICadastro.NomeCampoSequencial
        {
            get { return base.NomeCampoSequencial; }
            set { base.NomeCampoSequencial = value; }
        }
        /// <summary>
        /// Valor atual do campo sequencial
        /// </summary>
        int ICadastro.ValorCampoSequencial
        {
            get { return base.ValorCampoSequencial; }
            set { base.ValorCampoSequencial = value; }
        }
        #endregion

        #region IAcessoBanco
        /// <summary>
        /// IAcessoBanco.TrabalharDesconectado
        /// </summary>
        bool IAcessoBanco.TrabalharDesconectado
        {
            // The IAcessoBanco members below likewise only forward to the base class, so
            // connection and transaction settings changed through the interface apply to this
            // instance's own operations.
            get { return base.TrabalharDesconectado; }
            set { base.TrabalharDesconectado = value; }
        }

        /// <summary>
        /// IAcessoBanco.StringConexao
        /// </summary>
        string IAcessoBanco.StringConexao
        {
            get { return base.StringConexao; }
            set { base.StringConexao = value; }
        }

        /// <summary>
        /// IAcessoBanco.Conexao
        /// </summary>
        SqlConnection IAcessoBanco.Conexao
        {
            get { return base.Conexao; }
            set { base.Conexao = value; }
        }

        /// <summary>
        /// IAcessoBanco.CamposListaRegistro
        /// </summary>
        string IAcessoBanco.CamposListaRegistro { get { return base.CamposListaRegistro; } set { base.CamposListaRegistro = value; } }

        /// <summary>
        /// IAcessoBanco.ControleTransacionalViaSQLTransaction
        /// </summary>
        bool IAcessoBanco.ControleTransacionalViaSQLTransaction
        {
            get { return base.ControleTransacionalViaSQLTransaction; }
            set { base.ControleTransacionalViaSQLTransaction = value; }
        }

        /// <summary>
        /// IAcessoBanco.UtilizaConexaoMatriz
        /// </summary>
        bool IAcessoBanco.UtilizaConexaoMatriz
        {
            // ConstroiClasse sets this from the central modes. Setting it through the interface
            // afterwards overrides that choice for the instance.
            get { return base.UtilizaConexaoMatriz; }
            set { base.UtilizaConexaoMatriz = value; }
        }

        /// <summary>
        /// IAcessoBanco.NumeroUnidadeNegocio
        /// </summary>
        int IAcessoBanco.NumeroUnidadeNegocio
        {
            // Also passed to every NomeRestritoNegocio this class creates. Changing it redirects
            // the restricted-name reads, deletes and inserts as well as the policy table.
            get { return base.NumeroUnidadeNegocio; }
            set { base.NumeroUnidadeNegocio = value; }
        }

        /// <summary>
        /// IAcessoBanco.ExecutaComando(
        /// </summary>
        /// <param name="comandoSQL"></param>
        /// <param name="parametros"></param>
        /// <returns></returns>
        int IAcessoBanco.ExecutaComando(string comandoSQL, List<SqlParameter> parametros)
        {
            // The parameter list goes unchanged to the base command execution, which returns its
            // integer result.
            return base.ExecutaComando(comandoSQL, parametros);
        }

        /// <summary>
        /// IAcessoBanco.ListaRegistros(
        /// </summary>
        /// <param name="Query"></param>
        /// <param name="baixarNivelIsolamento">Seta a conexão para NOLOCK</param>
        /// <returns></returns>
        DataSet IAcessoBanco.ListaRegistros(string Query, bool baixarNivelIsolamento)
        {
            return base.ListaRegistros(Query, baixarNivelIsolamento);
        }

        /// <summary>
        /// IAcessoBanco.ListaRegistrosPaginacao(
        /// </summary>
        /// <param name="Tabela"></param>
        /// <param name="Campos"></param>
        /// <param name="Filtro"></param>
        /// <param name="Ordem"></param>
        /// <param name="IndiceInicial"></param>
        /// <param name="IndiceFinal"></param>
        /// <param name="baixarNivelIsolamento">Seta a conexão para NOLOCK</param>
        /// <returns></returns>
        DataSet IAcessoBanco.ListaRegistrosPaginacao(string Tabela, string Campos, string Filtro, string Ordem, int IndiceInicial, int IndiceFinal, bool baixarNivelIsolamento = false)
        {
            // Index bounds and filter are passed through without any validation here.
            return base.ListaRegistrosPaginacao(Tabela, Campos, Filtro, Ordem, IndiceInicial, IndiceFinal, baixarNivelIsolamento);
        }

        /// <summary>
        /// IAcessoBanco.ListaRegistrosGroupBy(
        /// </summary>
        /// <param name="Tabela"></param>
        /// <param name="Join"></param>
        /// <param name="Campos"></param>
        /// <param name="Filtro"></param>
        /// <param name="GroupBy"></param>
        /// <param name="Ordem"></param>
        /// <param name="baixarNivelIsolamento">Seta a conexão para NOLOCK</param>
        /// <returns></returns>
        DataSet IAcessoBanco.ListaRegistrosGroupBy(string Tabela, string Join, string Campos, string Filtro, string GroupBy, string Ordem, bool baixarNivelIsolamento = false)
        {
            return base.ListaRegistrosGroupBy(Tabela, Join, Campos, Filtro, GroupBy, Ordem, baixarNivelIsolamento);
        }

        /// <summary>
        /// IAcessoBanco.ListaRegistros(
        /// </summary>
        /// <param name="Campos"></param>
        /// <param name="Tabela"></param>
        /// <param name="Filtro"></param>
        /// <param name="Ordem"></param>
        /// <param name="Transacao"></param>
        /// <param name="baixarNivelIsolamento">Seta a conexão para NOLOCK</param>
        /// <returns></returns>
        DataSet IAcessoBanco.ListaRegistros(string Campos, string Tabela, string Filtro, string Ordem, SqlTransaction Transacao, bool baixarNivelIsolamento = false)
        {
            return base.ListaRegistros(Campos, Tabela, Filtro, Ordem, Transacao, baixarNivelIsolamento);
        }

        /// <summary>
        /// IAcessoBanco.ListaRegistros(
        /// </summary>
        /// <param name="Campos"></param>
        /// <param name="Tabela"></param>
        /// <param name="Filtro"></param>
        /// <param name="Ordem"></param>
        /// <param name="baixarNivelIsolamento">Seta a conexão para NOLOCK</param>
        /// <returns></returns>
        DataSet IAcessoBanco.ListaRegistros(string Campos, string Tabela, string Filtro, string Ordem, bool baixarNivelIsolamento = false)
        {
            return base.ListaRegistros(Campos, Tabela, Filtro, Ordem, baixarNivelIsolamento);
        }


        /// <summary>
        /// IAcessoBanco.ListaRegistros(
        /// </summary>
        /// <param name="nomeProcedure"></param>
        /// <param name="parametros"></param>
        /// <param name="baixarNivelIsolamento">Seta a conexão para NOLOCK</param>
        /// <returns></returns>
        DataSet IAcessoBanco.ListaRegistros(string nomeProcedure, string parametros, bool baixarNivelIsolamento = false)
        {
            return base.ListaRegistros(nomeProcedure, parametros, baixarNivelIsolamento);
        }

        /// <summary>
        /// IAcessoBanco.ListaRegistros(
        /// </summary>
        /// <param name="nomeProcedure"></param>
        /// <param name="parametros"></param>
        /// <param name="utilizaSP"></param>
        /// <param name="baixarNivelIsolamento">Seta a conexão para NOLOCK</param>
        /// <returns></returns>
        DataSet IAcessoBanco.ListaRegistros(string nomeProcedure, SqlParameter[] parametros, bool utilizaSP, bool baixarNivelIsolamento = false)
        {
            // The overload with SqlParameter[] and utilizaSP forwards as is. The command-based
            // helpers in this class go through Seleciona instead.
            return base.ListaRegistros(nomeProcedure, parametros, utilizaSP, baixarNivelIsolamento);
        }

        /// <summary>
        /// IAcessoBanco.ExecutaQueryScalar(
        /// </summary>
        /// <param name="Query"></param>
        /// <param name="baixarNivelIsolamento">Seta a conexão para NOLOCK</param>
        /// <returns></returns>
        object IAcessoBanco.ExecutaQueryScalar(string Query, bool baixarNivelIsolamento)
        {
            return base.ExecutaQueryScalar(Query, baixarNivelIsolamento);
        }

        /// <summary>
        /// IAcessoBanco.DataEHoraServidor
        /// </summary>
        /// <returns></returns>
        DateTime IAcessoBanco.DataEHoraServidor()
        {
            return base.DataEHoraServidor();
        }

        /// <summary>
        /// IAcessoBanco.AbreConexao
        /// </summary>
        void IAcessoBanco.AbreConexao()
        {
            base.AbreConexao();
        }

        /// <summary>
        /// IAcessoBanco.CarregaCamposListaRegistro
        /// </summary>
        /// <param name="dsTraduzido"></param>
        void IAcessoBanco.CarregaCamposListaRegistro(DataSet dsTraduzido)
        {
            base.CarregaCamposListaRegistro(dsTraduzido);
        }

        /// <summary>
        /// IAcessoBanco.RetornaStringConexaoAtual
        /// </summary>
        /// <returns></returns>
        string IAcessoBanco.RetornaStringConexaoAtual()
        {
            // Returns whatever connection string the base currently resolves, which may be the
            // matrix one when UtilizaConexaoMatriz is set.
            return base.RetornaStringConexaoAtual();
        }

        #endregion
    }
}
