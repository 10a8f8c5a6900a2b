/*
 * Finds the import files for a business unit, reads them into transfer objects and hands items and
 * per-store prices to ImportacaoGarveDex. ExisteArquivosParaImportar must run first: it fills
 * ArquivosImportacao, the entity-to-path map that every later step reads, and returns true only
 * when all three files exist. All readers and processors share one EstadoImportacaoNegocio,
 * created on first use. Each file is renamed to .BAK once it has been read. Afterwards the
 * recorded files can be zipped into a history archive and the imported data associated in the
 * database. The ICadastro and IAcessoBanco members only forward to AbstractNegocio.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using Alnolor.Componentes;
using Alnolor.Componentes.Enum;
using Alnolor.Componentes.Logger;
using Alnolor.MGV7.Comuns;
using Alnolor.MGV7.Comuns.Enums;
using Alnolor.MGV7.Comuns.InterfaceNegocio;
using Alnolor.MGV7.Comuns.TOs;
using Alnolor.MGV7.Comuns.Utils;
using Alnolor.MGV7.Negocio.Importacao;

namespace Alnolor.MGV7.Negocio.Persistencia
{
    public class IntegracaoQuaneRexNegocio : AbstractNegocio, IIntegracaoQuaneRexNegocio
    {
        /// <summary>
        /// Backing field for EstadoImportNegocio; stays null until the getter or
        /// InicializaImportacao assigns it.
        /// </summary>
        private EstadoImportacaoNegocio _FEstadoImportNegocio;
        /// <summary>
        /// Maps each import entity to the full path of a file found on disk. Only
        /// ExisteArquivosParaImportar adds entries, and its Count decides whether history,
        /// association and state initialisation have files to work with.
        /// </summary>
        private Dictionary<EntidadeImportacaoEnum, string> ArquivosImportacao = new Dictionary<EntidadeImportacaoEnum, string>();

        /// <summary>
        /// The unit is passed to the base and also set on NumeroUnidadeNegocio. That value is later
        /// used as the store code when filtering tariffs, and it is given to every
        /// ImportacaoGarveDex created here.
        /// </summary>
        public IntegracaoQuaneRexNegocio(int unidadeNegocio) : base(unidadeNegocio)
        {
            NumeroUnidadeNegocio = unidadeNegocio;
        }

        private ImportacaoGarveDex ImportacaoDia { get; set; }
        /// <summary>
        /// Lazy accessor. The first read calls InicializaImportacao, which assigns through the
        /// setter, so the second null check sees a value and does not recurse.
        /// </summary>
        private EstadoImportacaoNegocio EstadoImportNegocio
        {
            get
            {
                if (this._FEstadoImportNegocio == null)
                {
                    InicializaImportacao();
                }
                return this._FEstadoImportNegocio;
            }
            set
            {
                this._FEstadoImportNegocio = value;
            }
        }
        /// <summary>
        /// Returns true only if the items, tariffs and tariff-validity files are all present. Files
        /// that are found are still recorded even when the result is false.
        /// </summary>
        public bool ExisteArquivosParaImportar()
        {
            string pastaLocalImportacao = string.Empty;
            // The search folder is the LocalChaveCriptografia value of the current security
            // policy. The policy object is disposed as soon as that string is read.
            using (PoliticaSegurancaNegocio politicaNegocio = new PoliticaSegurancaNegocio())
            {
                PoliticaSegurancaTO politicaTO = politicaNegocio.CarregaPoliticaSegurancaAtual();
                pastaLocalImportacao = politicaTO.LocalChaveCriptografia;
            }

            VerificaArquivo(ArquivosImportacao, EntidadeImportacaoEnum.ImportItensGarveDex, pastaLocalImportacao);
            VerificaArquivo(ArquivosImportacao, EntidadeImportacaoEnum.ImportTarifasGarveDex, pastaLocalImportacao);
            VerificaArquivo(ArquivosImportacao, EntidadeImportacaoEnum.ImportTarifasVigenciaGarveDex, pastaLocalImportacao);

            if (ArquivosImportacao.ContainsKey(EntidadeImportacaoEnum.ImportItensGarveDex) && ArquivosImportacao.ContainsKey(EntidadeImportacaoEnum.ImportTarifasGarveDex) && ArquivosImportacao.ContainsKey(EntidadeImportacaoEnum.ImportTarifasVigenciaGarveDex))
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Builds the path from the folder plus the entity's enum description as the file name, and
        /// records it only when the file exists. Dictionary.Add throws ArgumentException if the
        /// same entity was already recorded by an earlier call on this instance.
        /// </summary>
        private void VerificaArquivo(Dictionary<EntidadeImportacaoEnum, string> nomeArquivos, EntidadeImportacaoEnum entidadeImportacaoEnum, string pasta)
        {
            string strArquivo = System.IO.Path.Combine(pasta, Enumerador.RecuperaDescricao(entidadeImportacaoEnum));
            System.IO.FileInfo arquivo = new System.IO.FileInfo(strArquivo);
            if (arquivo.Exists)
            {
                nomeArquivos.Add(entidadeImportacaoEnum, strArquivo);
            }
        }

        /// <summary>
        /// The indexer throws KeyNotFoundException when the entity's file was not found, so this
        /// depends on a prior successful ExisteArquivosParaImportar. The entity passed to LeArquivo
        /// is the argument, while the EntidadeImportacao property is always set to the tariffs
        /// value.
        /// </summary>
        public List<AbstractTO> ObtemDadosImportacao(EntidadeImportacaoEnum entidadeImportacao)
        {
            string strArquivo = ArquivosImportacao[entidadeImportacao];
            try
            {
                return new ImportacaoGarveDex(NumeroUnidadeNegocio) {
                    EntidadeImportacao = EntidadeImportacaoEnum.ImportTarifasGarveDex, 
                    EstadoImportNegocio = this.EstadoImportNegocio
                }.LeArquivo(strArquivo, entidadeImportacao);
            }
            finally
            {
                // Runs in finally, so the file is renamed to .BAK even when LeArquivo throws. The
                // path stays in ArquivosImportacao, but no file exists there any more.
                GeraArquivoBAK(strArquivo);
            }
        }

        /// <summary>
        /// Replaces any existing state object and marks the start with the number of recorded files
        /// plus one. With all three files found it passes 4; if it runs before any file is
        /// recorded, it passes 1.
        /// </summary>
        public void InicializaImportacao()
        {
            EstadoImportNegocio = new EstadoImportacaoNegocio(NumeroUnidadeNegocio);
            EstadoImportNegocio.MarcaInicioImportacao(ArquivosImportacao.Count + 1);
        }

        /// <summary>
        /// Every element must be an ItemTO, or ConvertAll throws InvalidCastException before any
        /// processing starts.
        /// </summary>
        public void ImportaItens(List<AbstractTO> lista)
        {
            List<ItemTO> lstItens = lista.ConvertAll<ItemTO>(obj => { return (ItemTO)obj; });
            new ImportacaoGarveDex(NumeroUnidadeNegocio) { EntidadeImportacao = EntidadeImportacaoEnum.ImportTarifasGarveDex, EstadoImportNegocio = EstadoImportNegocio }.ProcessImportacaoItens(lstItens);
        }

        /// <summary>
        /// Both lists must hold only PrecoFuturoTO. They are narrowed to this unit's store by
        /// ObtemTarifasPorLoja before being handed to ProcessImportacaoTarifas with the shared
        /// import state.
        /// </summary>
        public void ImportaTarifas(List<AbstractTO> lstTarifasGerais, List<AbstractTO> lstTarifaVigencia)
        {
            List<PrecoFuturoTO> lstTarifas = lstTarifasGerais.ConvertAll<PrecoFuturoTO>(obj => { return (PrecoFuturoTO)obj; });
            List<PrecoFuturoTO> lstVigencias = lstTarifaVigencia.ConvertAll<PrecoFuturoTO>(obj => { return (PrecoFuturoTO)obj; });
            List<PrecoFuturoTO> lstTarifaUnidade = ObtemTarifasPorLoja(lstTarifas, lstVigencias, NumeroUnidadeNegocio);

            new ImportacaoGarveDex(NumeroUnidadeNegocio) { EntidadeImportacao = EntidadeImportacaoEnum.ImportTarifasGarveDex, EstadoImportNegocio = EstadoImportNegocio }.ProcessImportacaoTarifas(lstTarifaUnidade);
        }

        /// <summary>
        /// Builds the store's price list from two sources. First come rows with tariff code 0 for
        /// this store, dated today. Then, for each validity row of this store, every general row
        /// (store 0) with the same tariff code is added, dated with that validity date. A general
        /// row is skipped when the validity date is today or earlier and a store row exists for the
        /// same item. Example for store 5: A{tariff 0, store 5, item 10}, B{tariff 7, store 0, item
        /// 10}, C{tariff 7, store 0, item 11}, validity V{tariff 7, store 5, yesterday}. The result
        /// is A and a clone of C; with V dated tomorrow, the result is A plus clones of B and C.
        /// </summary>
        private List<PrecoFuturoTO> ObtemTarifasPorLoja(List<PrecoFuturoTO> lstTarifas, List<PrecoFuturoTO> lstTarifasVigencia, int CodigoLoja)
        {
            List<PrecoFuturoTO> precos = new List<PrecoFuturoTO>();
            List<PrecoFuturoTO> tarifasSemLoja = lstTarifas.Where(o => o.CodigoTarifa == 0 && o.CodigoLoja == CodigoLoja).ToList();
            foreach (PrecoFuturoTO tarifa in tarifasSemLoja)
            {
                // Sets the date on the caller's own object, not on a clone, so the input list sees
                // the change too.
                tarifa.DataVigencia = DateTime.Today; // redefine pois vem data 01/01/1900
                precos.Add(tarifa); //adiciona a tarifa quando a loja é NULL
            }

            PrecoFuturoTO preco;
            bool adiciona;
            List<PrecoFuturoTO> tarifas = lstTarifasVigencia.Where(o => o.CodigoLoja == CodigoLoja).ToList();
            // Each validity row adds its own clones, so repeated validity rows for the same tariff
            // give repeated prices.
            foreach (PrecoFuturoTO vigencia in tarifas)
            {
                List<PrecoFuturoTO> precosTarifa = new List<PrecoFuturoTO>();
                foreach (PrecoFuturoTO item in lstTarifas.Where(o => o.CodigoTarifa == vigencia.CodigoTarifa && o.CodigoLoja == 0).ToList()) //percorro o geral recuperando a tarifa correspondente ao item selecionado em cosnv_vigencianova
                {
                    preco = item;
                    adiciona = true;
                    // Only current or past validities yield to a store-specific row; a
                    // future-dated validity is always added, even when the store has its own price
                    // for the item.
                    if (vigencia.DataVigencia.Date <= DateTime.Today && tarifasSemLoja.Any(o => o.CodigoItem == preco.CodigoItem))
                    {
                        adiciona = false;
                    }

                    if (adiciona)
                    {
                        // adiciona a tarifa quando não existe outra para o item com a loja igual
                        PrecoFuturoTO precoVigente = (PrecoFuturoTO)preco.Clone();
                        precoVigente.DataVigencia = vigencia.DataVigencia;
                        precos.Add(precoVigente);
                    }
                }
            }
            return precos;
        }

        /// <summary>
        /// Does nothing when no file was recorded. The folder name carries a minute-resolution
        /// timestamp, so two runs in the same minute share one folder and archive name.
        /// </summary>
        public void GeraHistoricoImportacao()
        {
            if (ArquivosImportacao.Count > 0)
            {
                string[] arquivos = new string[ArquivosImportacao.Values.Count];
                ArquivosImportacao.Values.CopyTo(arquivos, 0);
                string pasta = "IMP_EVLANIA_" + DateTime.Now.ToString("ddMMyyyy_HHmm");
                SalvaArqHist(arquivos, pasta);
            }
        }

        /// <summary>
        /// Copies the files into ARQHIST under the application path, zips that folder into a
        /// sibling .zip file and then deletes the folder. Copy overwrites existing files. Paths
        /// that no longer exist, such as files already renamed to .BAK by ObtemDadosImportacao, are
        /// skipped silently.
        /// </summary>
        private void SalvaArqHist(string[] arquivos, string pasta)
        {
            string destinationDirectory = Funcoes.GetAppPath() + "ARQHIST\\" + pasta;
            if (!System.IO.Directory.Exists(destinationDirectory))
            {
                System.IO.Directory.CreateDirectory(destinationDirectory);
            }

            foreach (string strArquivo in arquivos)
            {
                if (System.IO.File.Exists(strArquivo))
                {
                    System.IO.File.Copy(strArquivo, System.IO.Path.Combine(destinationDirectory, System.IO.Path.GetFileName(strArquivo)), true);
                }
            }

            string file = destinationDirectory;
            // Strips one trailing backslash, so the archive is named folder.zip rather than being
            // placed inside the folder.
            if (file.EndsWith("\\"))
            {
                file = file.Remove(file.Length - 1, 1);
            }
            file = file + ".zip";
            
            ZipUtil.ZipFiles(destinationDirectory, file, string.Empty, true, CompactacaoEnum.ZIPMaxima, false, false);
            // Deletes the folder recursively, and only after ZipFiles has returned.
            System.IO.Directory.Delete(destinationDirectory, true);
        }
        public void GeraArquivoBAK()
        {
            if (ArquivosImportacao.Count > 0)
            {
                string[] arquivos = new string[ArquivosImportacao.Values.Count];
                ArquivosImportacao.Values.CopyTo(arquivos, 0);
                string pasta = "IMP_EVLANIA_" + DateTime.Now.ToString("ddMMyyyy_HHmm");
            }
        }

        /// <summary>
        /// Swaps the extension for .BAK by cutting the full path at the last occurrence of the
        /// extension. For example, C:\imp\ITENS.TXT becomes C:\imp\ITENS.BAK.
        /// </summary>
        private void GeraArquivoBAK(string strArquivo)
        {
            System.IO.FileInfo nomeArquivo = new System.IO.FileInfo(strArquivo);
            string novoNomeArq = nomeArquivo.FullName.Substring(0, nomeArquivo.FullName.LastIndexOf(nomeArquivo.Extension)) + ".BAK";
            try
            {
                // An older .BAK is removed first because FileInfo.MoveTo throws when the
                // destination already exists.
                if (System.IO.File.Exists(novoNomeArq))
                {
                    System.IO.File.Delete(novoNomeArq);
                }
                nomeArquivo.MoveTo(novoNomeArq);
            }
            catch (Exception ex)
            {
                LoggerApp.GeraLog("Erro ao mover arquivo para .BAK: " + nomeArquivo.FullName + Environment.NewLine + "Erro: " + ex.Message + Environment.NewLine + "Detalhes: " + Environment.NewLine + ex.InnerException.NullAsString() + Environment.NewLine + ex.StackTrace.NullAsString() + Environment.NewLine + ex.StackTrace.NullAsString(), CategoriaLogAplicacao.Erro, true, true);
            }
        }
        /// <summary>
        /// Runs the database association only when files were recorded. Reading EstadoImportNegocio
        /// here creates and starts the import state if nothing created it earlier.
        /// </summary>
        public void AssociaDadosImportados()
        {
            if (ArquivosImportacao.Count > 0)
            {
                MetodosBD.AssociaDadosImportados(EstadoImportNegocio, NumeroUnidadeNegocio);
            }
        }
        /// <summary>
        /// Returns null, so this class supplies no parameters to the base data-access routines.
        /// </summary>
        protected override SqlParameter[] ObtemParametros()
        {
            return null;
        }

        #region Interface implementation

        /// <summary>
        /// The explicit interface members below only forward to the base, so callers using
        /// ICadastro or IAcessoBanco read and write the same state as the inherited members.
        /// </summary>
        int ICadastro.ValorCampoSequencial
        {
            get
            {
                return base.ValorCampoSequencial;
            }

            set
            {
                base.ValorCampoSequencial = value;
            }
        }

        string ICadastro.IndiceAtual
        {
            get
            {
                return base.IndiceAtual;
            }

            set
            {
                base.IndiceAtual = value;
            }
        }

        bool ICadastro.NovoRegistro
        {
            get
            {
                return base.NovoRegistro;
            }

            set
            {
                base.NovoRegistro = value;
            }
        }

        string ICadastro.Chave
        {
            get
            {
                return base.Chave;
            }

            set
            {
                base.Chave = value;
            }
        }

        string ICadastro.MensagemErroCadastro
        {
            get
            {
                return base.MensagemErroCadastro;
            }

            set
            {
                base.MensagemErroCadastro = value;
            }
        }

        Exception ICadastro.UltimaExcecao
        {
            get
            {
                return base.UltimaExcecao;
            }

            set
            {
                base.UltimaExcecao = value;
            }
        }

        string ICadastro.Ordem
        {
            get
            {
                return base.Ordem;
            }

            set
            {
                base.Ordem = value;
            }
        }

        string ICadastro.CamposCadastro
        {
            get
            {
                return base.CamposCadastro;
            }

            set
            {
                base.CamposCadastro = value;
            }
        }

        string ICadastro.Join
        {
            get
            {
                return base.Join;
            }

            set
            {
                base.Join = value;
            }
        }

        string ICadastro.GroupBy
        {
            get
            {
                return base.GroupBy;
            }

            set
            {
                base.GroupBy = value;
            }
        }

        bool ICadastro.UtilizaSP
        {
            get
            {
                return base.UtilizaSP;
            }

            set
            {
                base.UtilizaSP = value;
            }
        }

        bool ICadastro.RealizaAuditoria
        {
            get
            {
                return base.RealizaAuditoria;
            }

            set
            {
                base.RealizaAuditoria = value;
            }
        }

        string ICadastro.NomeCampoSequencial
        {
            get
            {
                return base.NomeCampoSequencial;
            }

            set
            {
                base.NomeCampoSequencial = value;
            }
        }

        /// <summary>
        /// Record navigation (Anterior, Primeiro, Proximo, Ultimo) runs in the caller's transaction
        /// through the base.
        /// </summary>
        void ICadastro.Anterior(SqlTransaction transacao)
        {
            base.Anterior(transacao);
        }

        DataSet ICadastro.ListaRegistros(bool baixarNivelIsolamento)
        {
            return base.ListaRegistros(baixarNivelIsolamento);
        }

        DataSet ICadastro.ListaRegistros(SqlTransaction transacao, bool baixarNivelIsolamento)
        {
            return base.ListaRegistros(transacao, baixarNivelIsolamento);
        }

        DataSet ICadastro.ListaRegistros(string Campos, string Tabela, string Filtro, bool baixarNivelIsolamento)
        {
            return base.ListaRegistros(Campos, Tabela, Filtro, baixarNivelIsolamento);
        }

        void ICadastro.Primeiro(SqlTransaction transacao)
        {
            base.Primeiro(transacao);
        }

        void ICadastro.Proximo(SqlTransaction transacao)
        {
            base.Proximo(transacao);
        }

        string ICadastro.ProximoCodigoParaCadastro(SqlTransaction transaction, bool campoInteiro)
        {
            return base.ProximoCodigoParaCadastro(transaction, campoInteiro);
        }

        int ICadastro.QuantidadeRegistros(SqlTransaction transacao)
        {
            return base.QuantidadeRegistros(transacao);
        }

        int ICadastro.RetornaChecksumTabela(SqlTransaction transacao)
        {
            return base.RetornaChecksumTabela(transacao);
        }

        void ICadastro.Ultimo(SqlTransaction transacao)
        {
            base.Ultimo(transacao);
        }

        bool ICadastro.ValidaChave(int Codigo)
        {
            return base.ValidaChave(Codigo);
        }

        /// <summary>
        /// From here the IAcessoBanco members forward connection settings and query helpers in the
        /// same way.
        /// </summary>
        bool IAcessoBanco.TrabalharDesconectado
        {
            get
            {
                return base.TrabalharDesconectado;
            }

            set
            {
                base.TrabalharDesconectado = value;
            }
        }

        string IAcessoBanco.StringConexao
        {
            get
            {
                return base.StringConexao;
            }

            set
            {
                base.StringConexao = value;
            }
        }

        SqlConnection IAcessoBanco.Conexao
        {
            get
            {
                return base.Conexao;
            }

            set
            {
                base.Conexao = value;
            }
        }

        string IAcessoBanco.CamposListaRegistro
        {
            get
            {
                return base.CamposListaRegistro;
            }

            set
            {
                base.CamposListaRegistro = value;
            }
        }

        bool IAcessoBanco.ControleTransacionalViaSQLTransaction
        {
            get
            {
                return base.ControleTransacionalViaSQLTransaction;
            }

            set
            {
                base.ControleTransacionalViaSQLTransaction = value;
            }
        }

        bool IAcessoBanco.UtilizaConexaoMatriz
        {
            get
            {
                return base.UtilizaConexaoMatriz;
            }

            set
            {
                base.UtilizaConexaoMatriz = value;
            }
        }

        /// <summary>
        /// Writing through this interface changes the unit used for later store filtering and for
        /// each ImportacaoGarveDex created afterwards.
        /// </summary>
        int IAcessoBanco.NumeroUnidadeNegocio
        {
            get
            {
                return base.NumeroUnidadeNegocio;
            }

            set
            {
                base.NumeroUnidadeNegocio = value;
            }
        }

        void IAcessoBanco.AbreConexao()
        {
            base.AbreConexao();
        }

        void IAcessoBanco.CarregaCamposListaRegistro(System.Data.DataSet dsTraduzido)
        {
            base.CarregaCamposListaRegistro(dsTraduzido);
        }

        DateTime IAcessoBanco.DataEHoraServidor()
        {
            return base.DataEHoraServidor();
        }

        /// <summary>
        /// The statement text and parameters go to the base unchanged; its return value is passed
        /// back to the caller as is.
        /// </summary>
        int IAcessoBanco.ExecutaComando(string comandoSQL, List<SqlParameter> parametros)
        {
            return base.ExecutaComando(comandoSQL, parametros);
        }

        object IAcessoBanco.ExecutaQueryScalar(string Query, bool baixarNivelIsolamento)
        {
            return base.ExecutaQueryScalar(Query, baixarNivelIsolamento); ;
        }

        DataSet IAcessoBanco.ListaRegistros(string nomeProcedure, SqlParameter[] parametros, bool utilizaSP, bool baixarNivelIsolamento)
        {
            return base.ListaRegistros(nomeProcedure, parametros, utilizaSP, baixarNivelIsolamento);
        }

        DataSet IAcessoBanco.ListaRegistros(string nomeProcedure, string parametros, bool baixarNivelIsolamento)
        {
            return base.ListaRegistros(nomeProcedure, parametros, baixarNivelIsolamento);
        }

        DataSet IAcessoBanco.ListaRegistros(string Query, bool baixarNivelIsolamento)
        {
            return base.ListaRegistros(Query, baixarNivelIsolamento);
        }

        DataSet IAcessoBanco.ListaRegistros(string Campos, string Tabela, string Filtro, string Ordem, bool baixarNivelIsolamento)
        {
            return base.ListaRegistros(Campos, Tabela, Filtro, Ordem, baixarNivelIsolamento);
        }

        DataSet IAcessoBanco.ListaRegistros(string Campos, string Tabela, string Filtro, string Ordem, SqlTransaction Transacao, bool baixarNivelIsolamento)
        {
            return base.ListaRegistros(Campos, Tabela, Filtro, Ordem, Transacao, baixarNivelIsolamento);
        }

        DataSet IAcessoBanco.ListaRegistrosGroupBy(string Tabela, string Join, string Campos, string Filtro, string GroupBy, string Ordem, bool baixarNivelIsolamento)
        {
            return base.ListaRegistrosGroupBy(Tabela, Join, Campos, Filtro, GroupBy, Ordem, baixarNivelIsolamento);
        }

        /// <summary>
        /// IndiceInicial and IndiceFinal go to the base unchanged; the base decides how the page
        /// range is applied.
        /// </summary>
        DataSet IAcessoBanco.ListaRegistrosPaginacao(string Tabela, string Campos, string Filtro, string Ordem, int IndiceInicial, int IndiceFinal, bool baixarNivelIsolamento)
        {
            return base.ListaRegistrosPaginacao(Tabela, Campos, Filtro, Ordem, IndiceInicial, IndiceFinal, baixarNivelIsolamento);
        }

        string IAcessoBanco.RetornaStringConexaoAtual()
        {
            return base.RetornaStringConexaoAtual();
        }

        #endregion


    }
}
