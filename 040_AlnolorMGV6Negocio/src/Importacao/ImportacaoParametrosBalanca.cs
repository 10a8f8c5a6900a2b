/*
 * Imports scale-parameter records. Rows whose code is flagged by ListaCodigosDuplicados are
 * dropped and logged once per code, and every other row is inserted or, when any compared field
 * differs, updated. ProcessaImportacao filters the list, and Salva runs a second progress phase
 * over the kept rows. SalvaParametrosBalanca decides between insert, update and skip by checking a
 * dictionary of stored parameters, read once per instance, with the imported code's leading zeros
 * removed. One lazily created ParametroBalancaNegocio is refilled from the TOs before each save,
 * and stored parameters missing from the file are left untouched.
 */
using System;
using System.Collections.Generic;
using Alnolor.MGV6.Comuns;
using Alnolor.MGV6.Comuns.Exceptions;
using Alnolor.MGV6.Comuns.TOs;
using Alnolor.MGV6.Comuns.Utils;
using Alnolor.MGV6.Negocio.Persistencia;


namespace Alnolor.MGV6.Negocio.Importacao
{
    /// <summary>
    /// Classe responsável pela importação de dados de parametros de balança.
    /// </summary>
    internal class ImportacaoParametrosBalanca : ImportacaoTemplateAbstract
    {
        /// <summary>
        /// Shared business object; SalvaParametrosBalanca resets NovoRegistro and the data copied
        /// by AtualizaDados for every record.
        /// </summary>
        private ParametroBalancaNegocio FParametrosBalanca = null;
        /// <summary>
        /// Lista de parametros de balança cadastrado.
        /// </summary>
        private IDictionary<string, AbstractTO> FListaParametrosBalancaCadastrados = null;

        /// <summary>
        /// Instancia do objeto de acesso ao TPC responsável pela Importação e Exportação de parametros de balança.
        /// </summary>
        public ParametroBalancaNegocio Negocio
        {
            get
            {
                // Created on first use and kept for the life of the importer, so every record is
                // saved through the same instance.
                if (FParametrosBalanca == null)
                    FParametrosBalanca = new ParametroBalancaNegocio(NumeroUnidadeNegocio);
                return FParametrosBalanca;
            }
        }

        /// <summary>
        /// Lista de parametros de balança cadastrado
        /// </summary>
        private IDictionary<string, AbstractTO> ListaParamentrosBalancaCadastrados
        {
            get
            {
                // Loaded once per importer and not refreshed after saves, so all comparisons are
                // against the state at the start of the import; lookups use codes with leading
                // zeros removed.
                if (FListaParametrosBalancaCadastrados == null)
                {
                    ParametroBalancaNegocio parametroBalancaNegocio = new ParametroBalancaNegocio(NumeroUnidadeNegocio);
                    FListaParametrosBalancaCadastrados = parametroBalancaNegocio.SelecionaDicionarioTOs();
                }
                return FListaParametrosBalancaCadastrados;
            }
        }

        /// <summary>
		/// Inicializa o objeto <see cref="ImportacaoParametrosBalanca"/>
		/// </summary>
		public ImportacaoParametrosBalanca(ILayoutArquivo layoutArquivo, int unidadeNegocio) : base(layoutArquivo, unidadeNegocio)
        {
            // Errors go to this importer's own log file, tagged with the business unit.
            LogErro.NomeArquivoLogImportacao = "ErroImportacaoParamentrosBalanca.log";
            LogErro.NumeroUnidadeNegocio = unidadeNegocio;
        }


        protected override void ProcessaImportacao(List<AbstractTO> lista)
        {
            // This first phase counts every row, duplicates included; no progress bar is shown
            // during the scan itself.
            EstadoImportNegocio.IniciaNovoArquivo(DescricaoEntidade(), lista.Count, "116601");
            BalancaNegocio balancaNegocio = new BalancaNegocio(NumeroUnidadeNegocio);
            ParametroBalancaNegocio parametroBalancaNegocio = Negocio;
            Dictionary<string, AbstractTO> listaParametroBalancaImportados = new Dictionary<string, AbstractTO>();
            // Any code in this dictionary is dropped for all of its rows: three rows with code 4
            // produce one log entry with tag 61501 and no save.
            Dictionary<string, int> dclstCodigosDuplicados = ListaCodigosDuplicados(lista);
            Dictionary<string, int> dclstCodigosDuplicadosLogados = new Dictionary<string, int>();

            foreach (AbstractTO parametroBalancaTO in lista)
            {
                EstadoImportNegocio.IncrementaProcesso();

                if (dclstCodigosDuplicados.ContainsKey(parametroBalancaTO.Codigo))
                {
                    // Logs each duplicate code only on its first occurrence.
                    if (!dclstCodigosDuplicadosLogados.ContainsKey(parametroBalancaTO.Codigo))
                    {
                        dclstCodigosDuplicadosLogados.Add(parametroBalancaTO.Codigo, 0);
                        LogErro.GravaLogErro("61501", new string[] { parametroBalancaTO.Codigo });
                    }
                }
                else
                {
                    // Kept rows are keyed by their code as read, before leading zeros are
                    // stripped, so "04" and "4" are separate keys here but map to the same stored
                    // key in SalvaParametrosBalanca.
                    listaParametroBalancaImportados.Add(parametroBalancaTO.Codigo, parametroBalancaTO);
                }
            }

            // Only unique codes are passed on to Salva.
            lista = new List<AbstractTO>(listaParametroBalancaImportados.Values);

            Salva(lista);

            // Closes the bar opened in Salva; if no row was kept, Salva opened no bar.
            BarraProgresso.FinalizaProgresso();
        }

        /// <summary>
        /// Método que salva o arquivo texto.
        /// </summary>
        /// <param name="lista">Lista de TOs de parametro de balança.</param>
        private void Salva(List<AbstractTO> lista)
        {
            // The second phase is sized to the rows actually saved and starts only if there are
            // any.
            if (lista.Count > 0)
            {
                EstadoImportNegocio.IniciaNovoArquivo(DescricaoEntidade(), lista.Count, "61500");
                BarraProgresso.ExibeProgresso("61500");
                BarraProgresso.CalculaIncremento(lista.Count);
            }

            foreach (AbstractTO paramentroBalanca in lista)
            {
                EstadoImportNegocio.IncrementaProcesso();
                BarraProgresso.IncrementaProgresso();
                SalvaParametrosBalanca(paramentroBalanca);
            }
        }

        /// <summary>
        /// Salva o codigo de parametro de balança.
        /// </summary>
        /// <param name="paramentroBalanca"></param>
        private void SalvaParametrosBalanca(AbstractTO paramentroBalanca)
        {
            ParametroBalancaTO parametroBalancaTO = null;

            try
            {
                // A failed cast falls into the generic catch and is logged with tag 61503.
                parametroBalancaTO = (ParametroBalancaTO)paramentroBalanca;
                ParametroBalancaTO parametroBalancaCadastrado = new ParametroBalancaTO();

                ParametroBalancaNegocio parametroBalancaNegocio = Negocio;

                // Stays true for new codes, so inserts always go ahead.
                bool parametroBalancaAlterado = true;

                // Leading zeros are stripped before lookup: the imported code "007" matches the
                // stored key "7".
                if (!ListaParamentrosBalancaCadastrados.ContainsKey(parametroBalancaTO.Codigo.TrimStart('0')))
                {
                    parametroBalancaNegocio.NovoRegistro = true;
                }
                else
                {
                    parametroBalancaCadastrado = (ParametroBalancaTO)ListaParamentrosBalancaCadastrados[parametroBalancaTO.Codigo.TrimStart('0')];
                    parametroBalancaNegocio.NovoRegistro = false;
                    parametroBalancaAlterado = ParametroBalancaAlterado(parametroBalancaCadastrado, parametroBalancaTO);
                    // The business object is first filled with the stored values and then overlaid
                    // with the imported ones below, so it starts from the stored record.
                    parametroBalancaNegocio.AtualizaDados(parametroBalancaCadastrado);
                }

                // Existing rows whose compared fields are all equal are skipped without any write.
                if (parametroBalancaAlterado)
                {
                    // For a new code this is the only AtualizaDados call, so the object holds
                    // imported values alone.
                    parametroBalancaNegocio.AtualizaDados(parametroBalancaTO); //atualiza os dados do objeto

                    // For a new code parametroBalancaCadastrado is a freshly constructed TO, so
                    // both current values are its defaults rather than stored data.
                    parametroBalancaNegocio.TipoDescritivoAtual = parametroBalancaCadastrado.TipoDescritivo; //Seta TipoDescritivoAtual para realizar a correção de dados devido a alteração da ordem dos campos
                    parametroBalancaNegocio.AtivaAcumuladosAtual = parametroBalancaCadastrado.AtivaAcumulados;
                    parametroBalancaNegocio.Salva();
                }
            }
            catch (DadosInvalidosException ex)
            {
                // Validation failures log the translated message without the record's code.
                InformacoesLog informacoesLog = new InformacoesLog();
                informacoesLog.TagOuMensagem = ex.MensagemTraduzida;
                LogErro.RegistraLog(informacoesLog);
            }
            catch (Exception)
            {
                // Any other failure logs tag 61503 with the code and is swallowed, so the
                // remaining rows are still saved.
                InformacoesLog informacoesLog = new InformacoesLog();
                informacoesLog.Codigo = paramentroBalanca.Codigo;
                informacoesLog.TagOuMensagem = "61503";
                informacoesLog.InfoAuxiliar = new string[] { paramentroBalanca.Codigo };

                LogErro.RegistraLog(informacoesLog);
            }
        }

        /// <summary>
        /// Verifica se algum dado do parametro de balança foi alterado.
        /// </summary>
        /// <param name="parametroBalancaCadastrado">Parametro de balança cadastrado.</param>
        /// <param name="parametroBalancaTO">Parametro de balança da importação.</param>
        /// <returns></returns>
        private bool ParametroBalancaAlterado(ParametroBalancaTO parametroBalancaCadastrado, ParametroBalancaTO parametroBalancaTO)
        {
            // True when any listed field differs or when Descricao differs, since Descricao sits
            // outside the negated conjunction. For example, all fields equal but a new Descricao
            // gives true, and only Senha changed also gives true. A field not listed here never
            // triggers an update on its own.
            return !(parametroBalancaCadastrado.AdiantaDataEmbalagem == parametroBalancaTO.AdiantaDataEmbalagem
                && parametroBalancaCadastrado.AtivaAcumulados == parametroBalancaTO.AtivaAcumulados
                && parametroBalancaCadastrado.AtivaApresentacaoRelogio == parametroBalancaTO.AtivaApresentacaoRelogio
                && parametroBalancaCadastrado.AtivaBeeper == parametroBalancaTO.AtivaBeeper
                && parametroBalancaCadastrado.AtivaComandoImpr == parametroBalancaTO.AtivaComandoImpr
                && parametroBalancaCadastrado.AtivaDataRetroativa == parametroBalancaTO.AtivaDataRetroativa
                && parametroBalancaCadastrado.AtivaImprDataEmbalagem == parametroBalancaTO.AtivaImprDataEmbalagem
                && parametroBalancaCadastrado.AtivaImprDataValidade == parametroBalancaTO.AtivaImprDataValidade
                && parametroBalancaCadastrado.AtivaImprHora == parametroBalancaTO.AtivaImprHora
                && parametroBalancaCadastrado.AtivaImprImagemCabecalho == parametroBalancaTO.AtivaImprImagemCabecalho
                && parametroBalancaCadastrado.AtivaImprImagemRodape == parametroBalancaTO.AtivaImprImagemRodape
                && parametroBalancaCadastrado.AtivaImprInformacaoExtra == parametroBalancaTO.AtivaImprInformacaoExtra
                && parametroBalancaCadastrado.AtivaImprInformacaoNutricional == parametroBalancaTO.AtivaImprInformacaoNutricional
                && parametroBalancaCadastrado.AtivaImprLote == parametroBalancaTO.AtivaImprLote
                && parametroBalancaCadastrado.AtivaImprPLU == parametroBalancaTO.AtivaImprPLU
                && parametroBalancaCadastrado.AtivaImprTara == parametroBalancaTO.AtivaImprTara
                && parametroBalancaCadastrado.AtivaImprTextoGenerico == parametroBalancaTO.AtivaImprTextoGenerico
                && parametroBalancaCadastrado.AtivaModoCodigo == parametroBalancaTO.AtivaModoCodigo
                && parametroBalancaCadastrado.AtivaReimpressao == parametroBalancaTO.AtivaReimpressao
                && parametroBalancaCadastrado.AtivaSupressao == parametroBalancaTO.AtivaSupressao
                && parametroBalancaCadastrado.AtivaTaraProgramada == parametroBalancaTO.AtivaTaraProgramada
                && parametroBalancaCadastrado.AtivaModoComunicaOpera == parametroBalancaTO.AtivaModoComunicaOpera
                && parametroBalancaCadastrado.AtivaTecla123 == parametroBalancaTO.AtivaTecla123
                && parametroBalancaCadastrado.AtivaTeclado == parametroBalancaTO.AtivaTeclado
                && parametroBalancaCadastrado.AtivaTeclaFixaPreco == parametroBalancaTO.AtivaTeclaFixaPreco
                && parametroBalancaCadastrado.AtivaTeclaLiga == parametroBalancaTO.AtivaTeclaLiga
                && parametroBalancaCadastrado.AtivaTeclaTara == parametroBalancaTO.AtivaTeclaTara
                && parametroBalancaCadastrado.AtivaUsoEtiqueta == parametroBalancaTO.AtivaUsoEtiqueta
                && parametroBalancaCadastrado.DigitacaoLote == parametroBalancaTO.DigitacaoLote
                && parametroBalancaCadastrado.InverteImprEtiqueta == parametroBalancaTO.InverteImprEtiqueta
                && parametroBalancaCadastrado.OtimizaImpr == parametroBalancaTO.OtimizaImpr
                && parametroBalancaCadastrado.Senha == parametroBalancaTO.Senha
                && parametroBalancaCadastrado.TempoVisualizacaoDescritivo == parametroBalancaTO.TempoVisualizacaoDescritivo
                && parametroBalancaCadastrado.TempoVisualizacaoPreco == parametroBalancaTO.TempoVisualizacaoPreco
                && parametroBalancaCadastrado.TipoDescritivo == parametroBalancaTO.TipoDescritivo
                && parametroBalancaCadastrado.TipoLote == parametroBalancaTO.TipoLote
                && parametroBalancaCadastrado.ContarDia == parametroBalancaTO.ContarDia
                && parametroBalancaCadastrado.ControleSupervisao == parametroBalancaTO.ControleSupervisao
                && parametroBalancaCadastrado.AvancaEtiqueta == parametroBalancaTO.AvancaEtiqueta
                && parametroBalancaCadastrado.PreTaraPermanentementeAtiva == parametroBalancaTO.PreTaraPermanentementeAtiva)
                || parametroBalancaCadastrado.Descricao != parametroBalancaTO.Descricao;
        }

        /// <summary>
        /// Descricao da entidade que está sendo importada.
        /// </summary>
        /// <returns></returns>
        protected override string DescricaoEntidade()
        {
            // Entity name passed to IniciaNovoArquivo, resolved through the translation singleton
            // by numeric tag.
            TraducaoAlnolor traducaoAlnolor = TraducaoAlnolor.ObtemInstancia();
            return traducaoAlnolor.TraduzTag(Convert.ToInt32("110012"));
        }
    }
}
