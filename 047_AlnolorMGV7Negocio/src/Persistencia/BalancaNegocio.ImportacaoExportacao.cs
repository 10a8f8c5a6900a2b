/*
 * Handles validation before save, text-file import and export, reporting and status updates for
 * scale records of one business unit. ValidaSalvar runs its checks in a fixed order and throws on
 * the first one that fails, then stamps Data and passes on to the base validation. ImportaBalanca
 * peeks at the first line of the file to pick a layout, rewinds the stream and runs the importer
 * on this object's open connection. The export methods first fill in label numbers on each scale
 * TO and then hand the list to ExportaEntidade. ObtemModeloPelaVersao maps a firmware version
 * prefix, or a type reported through DMP, to a scale model.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.IO;
using System.Text.RegularExpressions;
using Alnolor.MGV7.Comuns;
using Alnolor.MGV7.Comuns.Enums;
using Alnolor.MGV7.Comuns.Exceptions;
using Alnolor.MGV7.Comuns.InterfaceNegocio;
using Alnolor.MGV7.Comuns.TOs;
using Alnolor.MGV7.Comuns.Utils;
using Alnolor.MGV7.Negocio.Exportacao;
using Alnolor.MGV7.Negocio.Importacao;
using System.Linq;
using Alnolor.MGV7.Comuns.EntidadesImportacao;
using Alnolor.Componentes.Logger;
using System.Collections.Concurrent;
using Alnolor.Componentes;
using Newtonsoft.Json.Linq;

namespace Alnolor.MGV7.Negocio.Persistencia
{
    public partial class BalancaNegocio : AbstractNegocio, IBalancaNegocio
    {
        #region Métodos

        /// <summary>
        /// Valida os dados informados no cadastro. 
        /// </summary>
        public override void ValidaSalvar()
        {
            // Starts as an empty TO, so the new-record duplicate check below only fires when a
            // stored record with this code was actually loaded.
            BalancaTO balancaTO = new BalancaTO();

            if (Codigo != null && Codigo.Length != 0)
            {
                // Loads any stored record that has the same code. It is used only by the duplicate
                // check for new records.
                balancaTO = SelecionaPorCodigo(Convert.ToInt32(Codigo), true);
            }
            // The checks in this chain are exclusive: the first failing rule throws and the later
            // rules never run. A scale code that equals a transceiver code is checked first.
            if (ExisteTransceptorComMesmoCodigoBalanca())
            {
                throw new DadosInvalidosException("18503", Codigo);
            }
            else if (!Validador.TamanhoMaximoPermitido(Observacao, 0, 100))
            {
                // The observation text is checked against the 0 to 100 bounds passed to Validador.
                throw new DadosInvalidosException("18504", Codigo);
            }
            else if (NovoRegistro && !string.IsNullOrEmpty(balancaTO.Codigo))
            {
                // A new record is rejected when a stored scale with the same code already exists.
                throw new DadosInvalidosException("18505", Codigo);
            }

            // Store copies skip the IP format, IP uniqueness and TLS port checks entirely.
            if (!CopiaDeLoja)
            {
                //só verifica se preencheu o campo IP
                if (!string.IsNullOrEmpty(EnderecoIP))
                {
                    //Valida o formato do IP
                    if (!Regex.Match(EnderecoIP, @"^(\b(25[0-5]|2[0-4][0-9]|[01]?[0-9][0-9]?)\.(25[0-5]|2[0-4][0-9]|[01]?[0-9][0-9]?)\.(25[0-5]|2[0-4][0-9]|[01]?[0-9][0-9]?)\.(25[0-5]|2[0-4][0-9]|[01]?[0-9][0-9]?)\b)$").Success)
                    {
                        throw new DadosInvalidosException("115024", Codigo);
                    }
                    else if (ExisteBalancaComMesmoIP(EnderecoIP) && !string.IsNullOrEmpty(EnderecoIP))
                    {
                        // The exception carries the code of the other scale that already holds
                        // this IP, not the code of the record being saved.
                        int codigoBalanca = SelecionaPorEnderecoIP(EnderecoIP);
                        throw new DadosInvalidosException("18507", codigoBalanca);
                    }
                }

                // Port rules apply only when the security policy's integration type is TLSBalanca.
                if (PoliticaSegurancaNegocio.ObtemTipoIntegracao() == TipoCriptografiaEnum.TLSBalanca)
                {
                    // The accepted range is 1024 to 65000 inclusive. For example, 1023 or 65001
                    // throws, and 8080 goes on to the uniqueness check.
                    if (PortaComunicacao < 1024 || PortaComunicacao > 65000)
                    {
                        throw new DadosInvalidosException("115683", Codigo);
                    }
                    else if (ExisteBalancaComMesmaPorta(PortaComunicacao))
                    {
                        throw new DadosInvalidosException("18139", Codigo);
                    }
                }
            }

            // Required-field failures raise CampoObrigatorioException rather than
            // DadosInvalidosException.
            if (!CamposObrigatoriosPreenchidos())
            {
                throw new CampoObrigatorioException("998");
            }

            // The code is checked against the bounds 1 and 64 passed to ValidaCodigo.
            if (!ValidaCodigo(1, 64))
            {
                throw new DadosInvalidosException("123030", Codigo);
            }

            // Data is stamped only after every check above has passed, just before the base
            // validation runs.
            Data = DateTime.Now;

            base.ValidaSalvar();
        }

        private bool ExisteBalancaComMesmoIP(string ip)
        {
            // A result of -1 means no scale uses the IP. A match on this record's own code does
            // not count, so re-saving an existing scale with its own IP passes.
            int codigoBalanca = SelecionaPorEnderecoIP(ip);
            if (codigoBalanca != -1 && codigoBalanca != Convert.ToInt32(Codigo))
                return true;
            else
                return false;
        }

        private bool ExisteBalancaComMesmaPorta(int portaComunicacao)
        {
            // Same rule as the IP check: -1 means the port is free, and a match on this record's
            // own code is not a conflict.
            int codigoBalanca = SelecionaPorPortaComunicao(portaComunicacao);
            if (codigoBalanca != -1 && codigoBalanca != Convert.ToInt32(Codigo))
                return true;
            else
                return false;
        }

        private bool ExisteTransceptorComMesmoCodigoBalanca()
        {
            // Loads every transceiver of this business unit and scans them linearly, comparing
            // codes as strings. Any exact match counts as a collision.
            TransceptoresNegocio transceptoresNegocio = TransactionFacade.ObtemInstancia(this).Fabrica<TransceptoresNegocio>(NumeroUnidadeNegocio);
            var lTransceptoresTo = transceptoresNegocio.SelecionaTOs();

            foreach (var item in lTransceptoresTo)
            {
                if (this.Codigo == item.Codigo)
                    return true;
            }
            return false;
        }

        private bool CamposObrigatoriosPreenchidos()
        {
            // Codigo must be non-empty, and the department, label and parameter codes must all be
            // positive. MeioComunicacao may be zero or above.
            return (!this.Codigo.Equals(String.Empty) && this.CodDepartamento > 0 && !(this.CodEtiqueta <= 0) && this.CodParametro > 0 && this.MeioComunicacao >= 0);
        }

        /// <summary>
        /// Kiểm tra Serie
        /// </summary>
        /// <param name="balanca"></param>
        /// <returns></returns>
        public Boolean VerificaMGVIII(BalancaTO balanca)
        {
            // True when the type belongs to either of the two families tested below.
            if (VerificaMGVIIIPrix(balanca) || VerificaMGVIII9091(balanca))
                return true;
            else
                return false;
        }

        /// <summary>
        /// Kiểm tra Serie
        /// </summary>
        /// <param name="balanca"></param>
        /// <returns></returns>
        public bool VerificaMGVIIIPrix(BalancaTO balanca)
        {
            // Only the two Prix type values count as this family.
            if (balanca.CodTipoBalanca != (int)TipoBalancaEnum.Mga_VIII_Prix && balanca.CodTipoBalanca != (int)TipoBalancaEnum.Mga_VIII_Sempre_Prix)
                return false;
            else
                return true;
        }

        /// <summary>
        /// Kiểm tra Serie
        /// </summary>
        /// <param name="balanca"></param>
        /// <returns></returns>
        public bool VerificaMGVIII9091(BalancaTO balanca)
        {
            // Only these three type values count as this family.
            if (balanca.CodTipoBalanca != (int)TipoBalancaEnum.Mga_VIII_9091 
                && balanca.CodTipoBalanca != (int)TipoBalancaEnum.Mga_Vlv_9091 
                && balanca.CodTipoBalanca != (int)TipoBalancaEnum.Mga_VIII_910)
                return false;
            else
                return true;
        }

        /// <summary>
        /// Maps Codigo to TO for every row of the "selecionarTodos" query. Dictionary.Add throws if
        /// two rows share a code. When the query returns no table, the dictionary comes back empty.
        /// </summary>
        public IDictionary<string, AbstractTO> SelecionaDicionarioTOs()
        {
            IDictionary<string, AbstractTO> dicRetorno = new Dictionary<string, AbstractTO>();
            AbstractTO to;

            DataSet dtsRetorno = Seleciona("selecionarTodos");

            if (dtsRetorno.Tables.Count > 0)
            {
                foreach (DataRow row in dtsRetorno.Tables[0].Rows)
                {
                    to = this.MontaTO(row, true, null);
                    dicRetorno.Add(to.Codigo, to);
                }
            }
            return dicRetorno;
        }

        /// <summary>
        /// Phân biệt loại để xử lý
        /// </summary>
        public void ImportaBalanca(StreamReader stream, Int32 qtdeLinhas, IEstadoImportacaoNegocio estadoImportacaoNegocio)
        {
            // The import works connected: the connection is opened and disconnected mode is turned
            // off. The finally block restores disconnected mode and closes the connection even
            // when the import throws.
            try
            {
                this.AbreConexao();
                this.TrabalharDesconectado = false;
                // The using block disposes the caller's reader, so the caller must not read from
                // it afterwards.
                using (stream)
                {
                    String line;
                    // An empty file, with no first line, leaves the import without doing anything.
                    if ((line = stream.ReadLine()) != null)
                    {
                        //volta o reader para o início
                        stream.BaseStream.Seek(0, SeekOrigin.Begin);
                        // After Seek, the reader's buffer still holds text read by ReadLine.
                        // Discarding it makes the importer start again from the first line instead
                        // of skipping data.
                        stream.DiscardBufferedData();

                        ImportacaoBalanca importacaobalanca;
                        // The layout is chosen from the first line's length: 148 characters or
                        // fewer selects the MGV5 layout, anything longer selects MGV7. For
                        // example, a 150-character line is read as MGV7.
                        if (line.Length <= 148) //Isso é uma gambia
                        {
                            importacaobalanca = new ImportacaoBalanca(new LayoutArquivoBalancaMGV5(NumeroUnidadeNegocio), NumeroUnidadeNegocio);
                        }
                        else
                        {
                            importacaobalanca = new ImportacaoBalanca(new LayoutArquivoBalancaMGV7(NumeroUnidadeNegocio), NumeroUnidadeNegocio);
                        }

                        importacaobalanca.EstadoImportNegocio = estadoImportacaoNegocio;
                        // The importer writes through this object's open connection, so it must be
                        // set before Importa is called.
                        importacaobalanca.ConexaoBD = this.Conexao;
                        //Chama import passando o arquivo texto
                        importacaobalanca.Importa(stream, qtdeLinhas);
                    }
                }
            }
            finally
            {
                this.TrabalharDesconectado = true;
                this.FinalizaConexao();
            }
        }

        public void ExportaBalanca(ExportaArquivoTO exportaArquivoTO, EnumTipoExportacao tipoExportacao)
        {
            // Every scale is loaded. Each store-label code is resolved in two steps, from store
            // label to label and then to its printed Numero, which the export layout writes out.
            List<AbstractTO> itensParaExportar = this.SelecionaTOs(true);
            using (EtiquetaLojaNegocio etiquetaLojaNegocio = new EtiquetaLojaNegocio(this.NumeroUnidadeNegocio))
            using (EtiquetaNegocio etiquetaNegocio = new EtiquetaNegocio(this.NumeroUnidadeNegocio))
            {
                foreach (BalancaTO balanca in itensParaExportar)
                {
                    // A null nullable code compares false against 0, so scales without a first
                    // store label are skipped here.
                    if (balanca.CodEtiquetLoja > 0)
                    {
                        var etiLoja = etiquetaLojaNegocio.SelecionaEtiquetaLojaPorCodigo((int)balanca.CodEtiquetLoja);
                        var etiqueta = etiquetaNegocio.SelecionaPorCodigo(etiLoja.CodigoEtiqueta, true);
                        balanca.NumeroEtiqueta = etiqueta.Numero;
                    }

                    // The second and third labels are resolved only when a value is present and
                    // positive. Otherwise NumeroEtiqueta2 and NumeroEtiqueta3 keep whatever the TO
                    // already held.
                    if (balanca.CodEtiqueta2.HasValue)
                    {
                        if (balanca.CodEtiqueta2 > 0)
                        {
                            var etiLoja2 = etiquetaLojaNegocio.SelecionaEtiquetaLojaPorCodigo((int)balanca.CodEtiqueta2);
                            var etiqueta2 = etiquetaNegocio.SelecionaPorCodigo(etiLoja2.CodigoEtiqueta, true);
                            balanca.NumeroEtiqueta2 = etiqueta2.Numero;
                        }
                    }

                    if (balanca.CodEtiqueta3.HasValue)
                    {
                        if (balanca.CodEtiqueta3 > 0)
                        {
                            var etiLoja3 = etiquetaLojaNegocio.SelecionaEtiquetaLojaPorCodigo((int)balanca.CodEtiqueta3);
                            var etiqueta3 = etiquetaNegocio.SelecionaPorCodigo(etiLoja3.CodigoEtiqueta, true);
                            balanca.NumeroEtiqueta3 = etiqueta3.Numero;
                        }
                    }
                }
            }

            // Passes the enriched list to the overload that does the actual file export.
            this.ExportaBalanca(itensParaExportar, exportaArquivoTO, tipoExportacao);
        }

        public void ExportaBalanca(List<AbstractTO> itensParaExportar, ExportaArquivoTO exportaArquivoTO, EnumTipoExportacao tipoExportacao)
        {
            // Export always uses the MGV7 layout, whichever layout an import of the same data
            // would have picked.
            ExportarBalanca exporta = new ExportarBalanca(exportaArquivoTO, new LayoutArquivoBalancaMGV7(NumeroUnidadeNegocio), NumeroUnidadeNegocio);
            this.ExportaEntidade<BalancaTO>(tipoExportacao, exporta, itensParaExportar);
        }

        public void ExportaDeptosBalanca(ExportaArquivoTO exportaArquivoTO, EnumTipoExportacao tipoExportacao)
        {

            // Department export skips the label enrichment and sends the raw scale list.
            List<AbstractTO> itensParaExportar = this.SelecionaTOs(true);
            this.ExportaDeptosBalanca(itensParaExportar, exportaArquivoTO, tipoExportacao);
        }

        public void ExportaDeptosBalanca(List<AbstractTO> itensParaExportar, ExportaArquivoTO exportaArquivoTO, EnumTipoExportacao tipoExportacao)
        {
            // Uses the department layout, so the same scale list produces a department-per-scale
            // file instead of scale records.
            ExportaDeptosBalanca exporta = new ExportaDeptosBalanca(exportaArquivoTO, new LayoutArquivoDeptoBal(), NumeroUnidadeNegocio);
            this.ExportaEntidade<BalancaTO>(tipoExportacao, exporta, itensParaExportar);
        }


        /// <summary>
        /// Método para busca da consulta.
        /// </summary>
        /// <param name="filtroRelatorioTO"></param>
        /// <returns></returns>
        public DataTable RealizaConsulta(FiltroRelatorioTO filtroRelatorioTO)
        {
            // Returns the first table of "realizaConsulta", or an empty table if there is none. On
            // any error it logs and returns null, unless the exception is thrown again.
            try
            {
                DataSet ds = this.Seleciona("realizaConsulta");

                if (ds.Tables.Count > 0)
                {
                    return ds.Tables[0];
                }

                return new DataTable();
            }
            catch (SqlException ex)
            {
                LoggerApp.GeraLog(CategoriaLogAplicacao.Erro, ex, GetType().ToString(), System.Reflection.MethodBase.GetCurrentMethod().Name, InformacoesMGV.CodigoUsuarioCorrente);
                // For SQL errors, TrataErro handles reporting, and the method returns null when
                // TrataErro returns normally.
                this.TrataErro(ex);
                return null;
            }
            catch (Exception ex)
            {
                LoggerApp.GeraLog(CategoriaLogAplicacao.Erro, ex, GetType().ToString(), System.Reflection.MethodBase.GetCurrentMethod().Name, InformacoesMGV.CodigoUsuarioCorrente);
                this.MensagemErroCadastro = ex.Message;
                // For other errors, the message is stored in MensagemErroCadastro. The exception
                // propagates only when ChamaErroEvento returns false; otherwise the method returns
                // null.
                if (!ChamaErroEvento())
                {
                    throw ex;
                }
                return null;
            }
        }
        /// <summary>
        /// Adiciona dados em lojas que no banco eh null
        /// </summary>
        /// <param name="balancas"></param>
        /// <returns>Balanca com alguns dados adicionados quando loja.</returns>
        private List<BalancaTO> AjustaListaBalancas(List<BalancaTO> balancas)
        {
            // AjustaBalanca changes each TO in place, and the same list instance is returned.
            foreach (BalancaTO balanca in balancas)
            {
                this.AjustaBalanca(balanca);
            }

            return balancas;
        }

        public void ImportaDataRow(DataRow dados, DataTable tbDeptosAssociados)
        {
            Codigo = dados["BAL_CODIGO"].ToString();
            // The key value is placed straight into the filter text as an integer. The converted
            // code is then used to look up whether the row already exists, which sets NovoRegistro
            // before saving.
            int codigoBalanca = Convert.ToInt32(Codigo);
            // Verifica os dados recebidos e preenche a flag NovoRegistro
            DataSet dsExiste = this.ListaRegistros(this.Chave, Tabela, ("BAL_CODIGO = " + codigoBalanca), this.Chave, this.Transaction, false);

            // Caso a consulta do registro retorne algo coloca o flag de Novo Registro para Falso
            if ((dsExiste.Tables.Count > 0) && (dsExiste.Tables[0].Rows.Count > 0))
            {
                // An existing row means the save will update it; no row means it will insert.
                NovoRegistro = false;
            }
            else
            {
                NovoRegistro = true;
            }

            using (EtiquetaNegocio etiquetaNegocio = new EtiquetaNegocio(this.NumeroUnidadeNegocio))
            {
                etiquetaNegocio.Link(this);
                // The label number in ETQ_NUMERO is resolved to a label and then to its store
                // label. The store-label code is written back into the incoming row's ETL_CODIGO
                // before MontaTO reads it.
                EtiquetaTO etiquetaTO = etiquetaNegocio.SelecionaEtqPorNumero(Convert.ToInt32(dados["ETQ_NUMERO"]), false);

                using (EtiquetaLojaNegocio etiquetaLojaNegocio = new EtiquetaLojaNegocio(this.NumeroUnidadeNegocio))
                {
                    etiquetaLojaNegocio.Link(this);
                    EtiquetaLojaTO etiquetaLojaTO = etiquetaLojaNegocio.SelecionaEtiquetaLojaPorEtiqueta(Convert.ToInt32(etiquetaTO.Codigo));
                    dados["ETL_CODIGO"] = etiquetaLojaTO.Codigo;
                }
            }

            // Builds the TO from the modified row together with its associated departments, then
            // loads it through AtualizaDados so that Salva works on the imported values.
            BalancaTO balancaTO = MontaTO(dados, true, tbDeptosAssociados);
            AtualizaDados(balancaTO);

            this.Data = DateTime.Now;
            // A text code of null or 0 is left alone. A nonzero code that points to a missing text
            // entity is cleared on both the TO and this object.
            if (balancaTO.CodTexto != null && balancaTO.CodTexto != 0)
            {
                using (TextoGenericoNegocio textoGenerico = new TextoGenericoNegocio(this.NumeroUnidadeNegocio))
                {
                    textoGenerico.Link(this);
                    textoGenerico.Codigo = balancaTO.CodTexto.ToString();

                    if (!textoGenerico.EntidadeExiste())
                    {
                        balancaTO.CodTexto = null;
                        this.CodTexto = null;
                    }
                }
            }

            // A failed save turns MensagemErroCadastro into an exception, which stops the import
            // of this row.
            if (!this.Salva())
            {
                throw new Exception(this.MensagemErroCadastro);
            }
        }

        public void ExportaDadosWizard(DataSet dsDestino, int loja)
        {
            int numeroEtiquetaLoja;
            int etiqueta;

            // Copies the store's tbBalanca rows into dsDestino. The extra ETQ_NUMERO column is
            // added only when that table is present under this entity's table name.
            MetodosBD.ExportaNegocio<BalancaNegocio>("tbBalanca", dsDestino, string.Empty, loja);

            if (dsDestino.Tables.Contains(Tabela))
            {
                DataTable dtBalanca = dsDestino.Tables[Tabela];

                DataColumn colETQ_NUMERO = new DataColumn("ETQ_NUMERO", typeof(Int32));
                dtBalanca.Columns.Add(colETQ_NUMERO);

                using (EtiquetaNegocio etiquetaNegocio = new EtiquetaNegocio(this.NumeroUnidadeNegocio))
                {
                    etiquetaNegocio.Link(this);
                    foreach (DataRow row in dtBalanca.Rows)
                    {
                        int etiquetaLoja;

                        // Looks up each row's label number by its scale code; the store-label
                        // outputs are discarded.
                        etiqueta = etiquetaNegocio.SelecionaEtiquetaBalanca(Convert.ToInt32(row["BAL_CODIGO"]), out etiquetaLoja, out numeroEtiquetaLoja);
                        row["ETQ_NUMERO"] = etiqueta;
                    }
                }
            }
        }

        /// <summary>
        /// Gera Log se a balança foi excluída.
        /// </summary>
        /// <returns></returns>
        public override bool Exclui()
        {
            // The code is kept in a local variable for the deletion log message.
            string codigoBalanca = Codigo;
            bool excluiu = base.Exclui();
            if (excluiu)
            {
                // The log, the AutoManager terminal removal and the onRegistroExcluido event all
                // happen only after a successful delete. A failed delete just returns false.
                LoggerApp.GeraLog(
                    string.Format("Balança apagadada. Balança: {0} - Loja: {1}", codigoBalanca, NumeroUnidadeNegocio),
                    CategoriaLogAplicacao.Cadastro,
                    null,
                    InformacoesMGV.LojaLogada?.ToString(),
                    InformacoesMGV.CodigoUsuarioCorrente, true, true);

                AutoManagerMessageNegocio autoManagerMessageNegocio = new AutoManagerMessageNegocio(this.NumeroUnidadeNegocio);
                autoManagerMessageNegocio.Link(this);
                autoManagerMessageNegocio.RegistraExclusaoTerminal(Convert.ToInt32(Codigo), this.NumeroUnidadeNegocio);

                onRegistroExcluido?.Invoke(this, new EventArgs());
            }
            return excluiu;
        }

        public void MarcaNumeroCargaBalanca(int balanca, int numeroCargaBalanca)
        {
            // Updates only the current load number of the given scale, through the named query
            // "atualizaNumeroCargaBalanca".
            SqlParameter[] parametros = new SqlParameter[2];
            parametros[0] = new SqlParameter("@BAL_CODIGO", balanca);
            parametros[1] = new SqlParameter("@BAL_NUMERO_CARGA_ATUAL", numeroCargaBalanca);

            this.Executa("atualizaNumeroCargaBalanca", parametros, false);
        }

        public void MarcaSituacaoLoginBalanca(int balanca, int situacao)
        {
            // Updates only the login situation of the given scale, through the named query
            // "atualizaSituacaoLoginBalanca".
            SqlParameter[] parametros = new SqlParameter[2];
            parametros[0] = new SqlParameter("@BAL_CODIGO", balanca);
            parametros[1] = new SqlParameter("@BAL_SITUACAO_LOGIN", situacao);

            this.Executa("atualizaSituacaoLoginBalanca", parametros, false);
        }

        /// <summary>
        /// Atualiza os dados da balança no AutoManager
        /// </summary>
        public void AtualizaDadosAutoManager()
        {
            // Sends one hardware status message per scale. The last-communication state is mapped
            // to an informative value.
            List<BalancaTO> balancas = this.SelecionaTOs(true).ConvertAll<BalancaTO>(e => (BalancaTO)e);
            foreach (BalancaTO balanca in balancas)
            {
                EstadoBalancaControleEnum estadoAtual = balanca.EstadoUltimaCom;
                // States not listed in the switch fall back to this default, so they are reported
                // as an undetected scale.
                InformativaEnum estado = InformativaEnum.BalanalcaNaoDetectada;
                switch (estadoAtual)
                {
                    case EstadoBalancaControleEnum.BalancaNaoDesligada:
                        estado = InformativaEnum.NaoDesligada;
                        break;
                    case EstadoBalancaControleEnum.QueimaDeEtiquetaVarejo:
                        estado = InformativaEnum.QueimaEtiqueta;
                        break;
                    case EstadoBalancaControleEnum.QueimaDeEtiquetaInicioCarga:
                        estado = InformativaEnum.QueimaEtiquetaInicioCarga;
                        break;
                    case EstadoBalancaControleEnum.BalancaNaoDetectada:
                        estado = InformativaEnum.BalanalcaNaoDetectada;
                        break;
                    case EstadoBalancaControleEnum.LojaDesligadaComOperacao:
                        estado = InformativaEnum.DesligadaComEtiquetas;
                        break;
                }

                // A new message object is created for each scale and is not linked to this
                // instance.
                AutoManagerMessageNegocio autoManagerMessageNegocio = new AutoManagerMessageNegocio(NumeroUnidadeNegocio);

                autoManagerMessageNegocio.RegistraInformativaHardware(estado, Convert.ToInt32(balanca.Codigo), NumeroUnidadeNegocio, string.Empty);
            }
        }

        /// <summary>
        /// Obtém o modelo da balança lendo o campo VersaoBalanca para a balança informada
        /// </summary>
        /// <param name="codigoBalanca"></param>
        /// <returns></returns>
        public TipoBalancaEnum ObtemModeloPelaVersao(Int32 codigoBalanca)
        {
            // Localiza loads the record, which fills VersaoBalanca. An unknown scale code throws
            // the same exception as an unrecognised version.
            if (this.Localiza(codigoBalanca, null))
            {
                return this.ObtemModeloPelaVersao(VersaoBalanca);
            }
            throw new NegocioException("18522");
        }

        /// <summary>
        /// Obtém o modelo da balança através da versão informada
        /// </summary>
        /// <param name="versaoBalanca"></param>
        /// <returns></returns>
        public TipoBalancaEnum ObtemModeloPelaVersao(String versaoBalanca)
        {
            // VMG #1438. Como ainda não temos uma tabela de mapeamento de versão com tipo de balança,
            // como forma de contornar essa necessidade, temos que, quando a balança fizer DMP, a 
            // própria balança deve informar o código do tipo de balança para a loja, e então salvar
            // no banco o tipo de balança referente a essa balança.
            if (PossuiDadosDMP && InformacoesDMP?.TipoBalanca != null)
            {
                // A type reported through DMP takes priority over parsing the version text.
                return (TipoBalancaEnum)InformacoesDMP.TipoBalanca;
            }
            else
            {
                // Versions shorter than two characters are logged and rejected before any parsing.
                if (versaoBalanca.Length < 2)
                {
                    LoggerApp.GeraLog("Versão detectada da balança: " + versaoBalanca, CategoriaLogAplicacao.Erro, true, true);
                    throw new NegocioException("18522");
                }

                // Trims the version, removes the dots and keeps the first two characters in upper
                // case. For example, "7.8.1" becomes "781", then "78", which gives
                // MGA_MGIV_PRIX715, and "l1.0" becomes "L1".
                string versaoCompara = versaoBalanca.Trim().Replace(".", "").Substring(0, 2).ToUpper();

                switch (versaoCompara)
                {
                    case "78":
                        return TipoBalancaEnum.MGA_MGIV_PRIX715;
                    case "75":
                    case "76":
                        return TipoBalancaEnum.MGA_MGII_1515;
                    case "73":
                        return TipoBalancaEnum.MGA_MGIII_SEMPRE;
                    case "70":
                        // Prefix "70" depends on the default language: Lithuanian gives the 3S5040
                        // Prix type, and every other language gives MGIII 34.
                        if (TraducaoAlnolor.ObtemInstancia().IdiomaPadrao == Idioma.LITUANO)
                        {
                            return TipoBalancaEnum._3S5040_3S500_Prix;
                        }
                        return TipoBalancaEnum.MGA_MGIII_34;
                    case "82":
                        return TipoBalancaEnum.MGA_MGII_1500_FRENTE;
                    case "85":
                    case "86":
                        return TipoBalancaEnum.MGA_MGIV_PRIX7835;
                    case "87":
                        return TipoBalancaEnum.MGA_MGIV_PRIX7845;
                    case "89":
                        return TipoBalancaEnum.MGA_MGIV_PRIX7865;
                    case "21":
                        return TipoBalancaEnum.MGA_MGIII_MICROWASH;
                    case "30":
                        return TipoBalancaEnum.MGA_MGIII_PM1000_31;
                    case "64":
                        return TipoBalancaEnum.MGA_910_LOJA;
                    case "L1"://Balanças 9091
                        return TipoBalancaEnum.MGA_910_LOJA;
                    // Any prefix not listed is logged with the full version and rejected with the
                    // same exception as a too-short version.
                    default:
                        LoggerApp.GeraLog("Versão detectada da balança: " + versaoBalanca, CategoriaLogAplicacao.Erro, true, true);
                        throw new NegocioException("18522");
                }
            }
        }

        public IEnumerable<ERetornoDadosBalanca> ObtemDetalheDasBalancas()
        {
            // Returns null, not an empty list, when there are no scales.
            List<ERetornoDadosBalanca> retorno = null;
            IEnumerable<AbstractTO> Balancas = SelecionaTOs(true);
            if (Balancas != null && Balancas.Any())
            {
                retorno = new List<ERetornoDadosBalanca>();
                foreach (BalancaTO bal in Balancas.Cast<BalancaTO>())
                {
                    var balanca = new ERetornoDadosBalanca
                    {
                        Ativa = bal.Ativa,
                        Codigo = Metodos.DBNullAsInt(bal.Codigo),
                        DeptoCodigo = bal.CodDepartamento,
                        EnderecoIP = bal.EnderecoIP,
                        EstadoAtual = (int)bal.EstadoUltimaCom,
                        EtiquetasImpressas = bal.NumeroEtiquetaImpressa.GetValueOrDefault(),
                        MeioComunicacao = bal.MeioComunicacao,
                        Modelo = ObtemModelo(bal.CodTipoBalanca),
                        NumeroCargaBalanca = bal.NumeroCargaBalanca,
                        NumeroCargaPrograma = bal.NumeroCargaPrograma,
                        Observacao = bal.Observacao,
                        VersaoFirmware = bal.VersaoBalanca
                    };
                    if (bal.ListaDeptosAssociados != null && bal.ListaDeptosAssociados.Any())
                    {
                        // Associated departments are copied only when the list has items;
                        // otherwise the default of ERetornoDadosBalanca is left in place.
                        balanca.DeptosAssociados = bal.ListaDeptosAssociados.Select(p => p.CodigoDepto).ToList();
                    }
                    // The label is reported as the store-label code in text form, and only when
                    // that code is positive.
                    if (bal.CodEtiquetLoja > 0)
                    {
                        balanca.Etiqueta = bal.CodEtiquetLoja.Value.ToString();
                    }
                    retorno.Add(balanca);

                }
            }
            return retorno;
        }

        private string ObtemModelo(int tipoDeBalanca)
        {
            // Returns an empty string when the type code is not found.
            string retorno = string.Empty;

            // Localiza on the shared TipoBalanca object loads FTipoBalancaTO, and its Nome is read
            // from there.
            if (TipoBalanca.Localiza(tipoDeBalanca, null))
            {
                retorno = TipoBalanca.FTipoBalancaTO.Nome;
            }

            return retorno;
        }

        public bool SelecionaDadosDeptoBalanca(int codBalanca, out int codDepto, out string nomeDepto)
        {
            codDepto = 0;
            nomeDepto = string.Empty;
            // The scale code is formatted into the query template. The result counts only when
            // there is exactly one table with exactly one row; otherwise the outputs stay 0 and
            // empty and the method returns false.
            var command = LeitorQuery.ObtemInstancia().ObtemQuery("selecionaDadosDepartamento", GetType());
            command = string.Format(command, codBalanca);
            DataSet ds = this.Seleciona(command, null, true, false);
            if (ds.Tables.Count == 1 && ds.Tables[0].Rows.Count == 1)
            {
                codDepto = Convert.ToInt32(ds.Tables[0].Rows[0]["DPT_CODIGO"]);
                nomeDepto = ds.Tables[0].Rows[0]["DPT_NOME"].ToString();

                return true;
            }
            return false;
        }


        public void TrocaParaTipoDeBalancaCompativel(int codigoDoIdioma)
        {
            // For each scale, VerificaSeTemTipoCompativel decides whether the given language has a
            // compatible type. Only scales with a match are updated, and the rest keep their type.
            var lTodasBalancas = this.SelecionaTOs(true);

            if (lTodasBalancas != null && lTodasBalancas.Any())
            {
                foreach (var balancaDaVez in lTodasBalancas)
                {
                    Int32 codTipoBalANovo = 0;
                    if (VerificaSeTemTipoCompativel((BalancaTO)balancaDaVez, codigoDoIdioma, out codTipoBalANovo))
                    {
                        AtualizaTipoDeBalanca((BalancaTO)balancaDaVez, codTipoBalANovo);
                    }
                }
            }
        }

        #endregion

    }
}
