/*
 * Keeps the waiting tickets of a service line in memory, grouped into inner dictionaries keyed by
 * ticket hash, with one inner dictionary per department, per MitPlayerLight code or a single
 * shared one at key 0, depending on the configured send type. Queues are loaded from the database
 * through ListaSenha, then changed in place as tickets are created, served, delayed or abandoned.
 * Each entry carries a 1-based queue position, a status and a served flag. ConfiguraTipoSenha has
 * to run first, because the send type and prefixes it stores decide which queue
 * ObtemFilaConfigurada resolves and how ChecaOrdemDicionario classifies new tickets. ProximaSenha
 * returns the ticket at the lowest eligible position, reloading a queue when it is empty or when
 * its 60-second timer has run out. ChecaOrdemDicionario also reloads a queue when incoming ticket
 * numbers skip a value. The add, serve, delay, give-up and reload paths replace _idUnicoEnvio with
 * a new Guid.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Reflection;
using System.Transactions;
using Newtonsoft.Json;
using Alnolor.MIT.Comuns.Enumerates;
using Alnolor.MIT.Comuns.Helper;
using Alnolor.MIT.Comuns.TO;
using Alnolor.MIT.Comuns.VO;

namespace Alnolor.MIT.Comuns.Controller
{
    public class FilaAtendimentoController
    {
        /// <summary>
        /// Outer key is a department code, a MitPlayerLight code or 0, as chosen by
        /// ObtemFilaConfigurada from _tipoEnvioSenha. Inner key is the ticket hash. Entries are
        /// mutable objects, and position changes are applied to them in place.
        /// </summary>
        private ConcurrentDictionary<int, ConcurrentDictionary<string, FilaAtendimentoMITDadosTO>> _senhas = new ConcurrentDictionary<int, ConcurrentDictionary<string, FilaAtendimentoMITDadosTO>>();
        /// <summary>
        /// ObterUltimaPosicaoFila logs FILA_VAZIA when it gets an empty list.
        /// TEMPO_RECALCULA_DICIONARIO_MS is the interval after which MonitoraDicionarios reloads a
        /// queue.
        /// </summary>
        public struct CONSTANTES
        {
            public const string FILA_VAZIA = "A fila está vazia";
            public const int TEMPO_RECALCULA_DICIONARIO_MS = 60000;
        }
        /// <summary>
        /// Holds the enum's default value until ConfiguraTipoSenha runs. Every queue lookup depends
        /// on it.
        /// </summary>
        TipoEnvioSenhaEnum _tipoEnvioSenha;
        string _prefixoNormal, _prefixoPreferencial, _prefixoPreferencialMais;
        /// <summary>
        /// These last-seen ticket numbers are single fields for the whole controller, one per
        /// prefix class, so ChecaOrdemDicionario compares tickets from every queue against the same
        /// counters.
        /// </summary>
        int? _valorMaximoSenha, _ultimaSenhaNormal, _ultimaSenhaPreferencial, _ultimaSenhaPreferencialMais;
        /// <summary>
        /// Replaced by a new Guid after a queue change, so a holder of an earlier value can tell
        /// that the queues changed since then.
        /// </summary>
        public Guid _idUnicoEnvio = Guid.Empty;
        /// <summary>
        /// One stopwatch per associated number, created lazily by MonitoraDicionarios.
        /// </summary>
        ConcurrentDictionary<int, Stopwatch> _dicRecalculaDicionario = new ConcurrentDictionary<int, Stopwatch>();

        #region << PÚBLICO  >>

        /// <summary>
        /// Efetua o preenchimento do dicionario de tipos de senha.
        /// </summary>
        /// <returns></returns>
        public bool PreencheDicionarioSenhasPrimeiraVez(string conexao)
        {
            // Drops every queue first, so entries that are no longer in the database do not
            // survive the reload.
            LimpaSenhas();

            using (ListaSenha dao = new ListaSenha())
            {
                dao.StringConexao = conexao;

                List<ListaSenhaVO> lista = dao.GetListaTipoSenha();
                
                // A null list makes "i < lista?.Count" compare against null, which is false, so
                // the loop is skipped and the method returns false.
                for (int i = 0; i < lista?.Count; i++)
                {
                    var senhaDicionario = new FilaAtendimentoMITDadosTO();
                    MetodosShared.CopiaPropriedades(lista[i], senhaDicionario);

                    // Positions follow the order of the whole database list, not of each queue.
                    // For example, in PorDepto mode, rows 1 and 3 in one department and row 2 in
                    // another leave the first department with positions 1 and 3.
                    senhaDicionario.PosFila = i + 1;
                    senhaDicionario.Status = EnumFilaAtendimentoMITStatus.Incerto;
                    if (lista[i].DataAtendimentoMinima.HasValue)
                        senhaDicionario.DataAtendimentoMinima = lista[i].DataAtendimentoMinima.Value;

                    // CodigoDepartamento and CodigoMitPlayerLight must be non-null here. With a
                    // duplicate hash, TryAdd keeps the entry already stored.
                    TentaAdicionarSenha(senhaDicionario.Hash, senhaDicionario, lista[i].CodigoDepartamento.Value, lista[i].CodigoMitPlayerLight.Value);
                }

                // True only when the database returned at least one row.
                if (lista?.Count > 0)
                {
                    _idUnicoEnvio = Guid.NewGuid();
                    return true;
                }

                return false;
            }
        }

        /// <summary>
        /// Marks a ticket as served by replacing its entry with one at position 0, with Atendimento
        /// set and status AtualizacaoPosFila, after shifting the other positions.
        /// AtualizaSenhasEnviadasCloud later removes entries in that state.
        /// </summary>
        public bool AtendeElementoFilaSenhas(ListaSenhaVO senha)
        {
            // The replacement object starts from scratch, so DataAtendimentoMinima and any other
            // field not set below keep their default values.
            FilaAtendimentoMITDadosTO senhaDicionario = new FilaAtendimentoMITDadosTO();
            var filaSenhas = ObtemFilaConfigurada(senha.CodigoDepartamento.Value, senha.CodigoMitPlayerLight.Value);

            senhaDicionario.Senha = senha.Senha;
            senhaDicionario.Status = EnumFilaAtendimentoMITStatus.AtualizacaoPosFila;
            senhaDicionario.Atendimento = true;
            senhaDicionario.Hash = senha.Hash;
            senhaDicionario.PosFila = 0;

            if (filaSenhas.TryGetValue(senha.Hash, out FilaAtendimentoMITDadosTO fila))
            {
                // A non-Normal ticket can be served from any position, so only entries behind it
                // move up. A Normal ticket shifts every positive position down by one.
                if (!(senha.TipoAtendimento == EnumTipoAtendimento.Normal))
                    AtualizaPosicaoAtendimentoPreferencial(filaSenhas, fila);

                else
                    AtualizaPosicaoAtendimentoNormal(filaSenhas);

                // Swaps in the served entry only if the stored value still equals the one read
                // above. Otherwise the method falls through and returns false.
                if (filaSenhas.TryUpdate(senhaDicionario.Hash, senhaDicionario, fila))
                {
                    _idUnicoEnvio = Guid.NewGuid();
                    return true;
                }
            }
            else
            {
                // A hash unknown to the queue is still recorded as served, with status Incerto.
                // Both outcomes of the add report success.
                senhaDicionario.Status = EnumFilaAtendimentoMITStatus.Incerto;
                if (TentaAdicionarSenha(senhaDicionario.Hash, senhaDicionario, senha.CodigoDepartamento.Value, senha.CodigoMitPlayerLight.Value))
                {
                    _idUnicoEnvio = Guid.NewGuid();
                    return true;
                }
                else
                {
                    _idUnicoEnvio = Guid.NewGuid();
                    return true;
                }
            }

            // Reached only when the hash was found and TryUpdate failed.
            return false;
        }

        /// <summary>
        /// Verifica se tem senhas na lista.
        /// </summary>
        /// <returns></returns>
        public bool TemSenhas()
        {
            // True as soon as any queue exists, even an empty one. ObtemFilaConfigurada creates
            // empty queues on lookup, so this can be true with no tickets.
            return _senhas.Any();
        }

        /// <summary>
        /// Retorna a lista de valores.
        /// </summary>
        /// <returns></returns>
        public List<FilaAtendimentoMITDadosTO> ListaValores()
        {
            // Returns a new list, but its items are the same entry objects the queues hold.
            // Changing a position on an item changes the queue, and TrataAtrasoEDesistencia relies
            // on this.
            List<FilaAtendimentoMITDadosTO> lista = new List<FilaAtendimentoMITDadosTO>();
            foreach (ConcurrentDictionary<string, FilaAtendimentoMITDadosTO> fila in _senhas.Values)
            {
                foreach (KeyValuePair<string, FilaAtendimentoMITDadosTO> kvp in fila)
                {
                    lista.Add(kvp.Value);
                }
            }
            return lista;
        }

        /// <summary>
        /// Appends a newly created ticket at the end of its queue, after ChecaOrdemDicionario has
        /// had the chance to reload that queue.
        /// </summary>
        public void TentaAdicionarSenha(ListaSenhaVO senhaCriada, int loja, string strConexao)
        {
            // Runs before the position is computed, so a reload triggered by a numbering gap is
            // already reflected in the count below.
            ChecaOrdemDicionario(senhaCriada, loja, strConexao);

            FilaAtendimentoMITDadosTO senhaDicionario = new FilaAtendimentoMITDadosTO();
            var filaSenhas = ObtemFilaConfigurada(senhaCriada.CodigoDepartamento, senhaCriada.CodigoMitPlayerLight);
            bool adicionouSenha = false;

            senhaDicionario.Senha = senhaCriada.Senha;
            senhaDicionario.Hash = senhaCriada.Hash;
            senhaDicionario.Atendimento = false;
            senhaDicionario.Status = EnumFilaAtendimentoMITStatus.CriacaoSenha;
            // Served entries sit at position 0 and are not counted. Positions 1, 2 plus one served
            // entry give a count of 2, so the new ticket gets 3.
            senhaDicionario.PosFila = filaSenhas.Where(s => s.Value.PosFila > 0).Count() + 1;

            if (senhaCriada.DataAtendimentoMinima.HasValue) senhaDicionario.DataAtendimentoMinima = senhaCriada.DataAtendimentoMinima.Value;

            // A ticket whose hash is already queued is not added, and the entry already stored is
            // left as it is.
            adicionouSenha = filaSenhas.TryAdd(senhaCriada.Hash, senhaDicionario);

            if (adicionouSenha)
            {
                _idUnicoEnvio = Guid.NewGuid();
            }
        }

        /// <summary>
        /// Método para tentar adicionar a senha no dicionário
        /// </summary>
        /// <param name="hash">Hash da senha</param>
        /// <param name="senha">Objeto da senha a ser armazenada</param>
        /// <returns>Se a senha foi adicionada ou não</returns>
        public bool TentaAdicionarSenha(string hash, FilaAtendimentoMITDadosTO senha, int idDepartamento, int idMit)
        {
            var filaSenhas = ObtemFilaConfigurada(idDepartamento, idMit);

            // The Guid is renewed even when TryAdd fails because the hash already exists.
            _idUnicoEnvio = Guid.NewGuid();
            return filaSenhas.TryAdd(hash, senha);
        }

        /// <summary>
        /// Configura dados de tipo de senha e prefixo.
        /// </summary>
        public void ConfiguraTipoSenha(ConfiguracaoVO configuracao)
        {
            // Stores the settings used by the other members: the prefixes and maximum number for
            // ChecaOrdemDicionario, and the send type for queue selection. Existing queues are not
            // re-keyed when the send type changes.
            _prefixoNormal = configuracao.CodigoParaSenhaNormal;
            _prefixoPreferencial = configuracao.CodigoParaSenhaPreferencial;
            // The preferential-plus prefix is the preferential code followed by "+".
            _prefixoPreferencialMais = configuracao.CodigoParaSenhaPreferencial + "+";
            // CalculaProximaSenha wraps back to 1 when a number passes this value.
            _valorMaximoSenha = MetodosShared.ValorMaximoDaSenha(configuracao.QtdDigitosSenha);
            _tipoEnvioSenha = configuracao.TipoEnvioSenha;
        }

        /// <summary>
        /// Obtém o tipo de envio que foi configurado.
        /// </summary>
        /// <returns></returns>
        public TipoEnvioSenhaEnum ObtemTipoSenhaConfigurado()
        {
            return _tipoEnvioSenha;
        }

        /// <summary>
        /// Limpa a lista de senha.
        /// </summary>
        public void LimpaSenhas()
        {
            // Only the queues are cleared. The last-seen numbers and the reload stopwatches keep
            // their values.
            _senhas.Clear();
        }

        /// <summary>
        /// Limpa apenas as senhas associadas a um registro, seja ele, do loja, mitplayer ou mitplayerlight.
        /// </summary>
        /// <param name="codigo">Código do registro.</param>
        public void LimpaSenhaPorCodigo(int codigo)
        {
            // The meaning of codigo depends on the send type: a department code in PorDepto mode,
            // a MitPlayerLight code in PorMitPlayer mode, and 0 for the shared queue.
            _senhas.TryRemove(codigo, out _);
        }

        /// <summary>
        /// Limpa as senhas da fila por código.
        /// </summary>
        /// <param name="senha"></param>
        public void LimpaSenhaPorCodigo(ListaSenhaVO senha)
        {
            // Picks the same key that ObtemFilaConfigurada would use for this ticket. Any other
            // enum value removes nothing.
            switch (_tipoEnvioSenha)
            {
                case TipoEnvioSenhaEnum.PorDepto:
                    _senhas.TryRemove(senha.CodigoDepartamento.Value, out _);
                    break;
                case TipoEnvioSenhaEnum.PorMitPlayer:
                    _senhas.TryRemove(senha.CodigoMitPlayerLight.Value, out _);
                    break;
                case TipoEnvioSenhaEnum.Compartilhado:
                    _senhas.TryRemove(0, out _);
                    break;
            }           
        }

        /// <summary>
        /// Advances entries through two steps. The first call marks each entry AtualizacaoPosFila.
        /// A later call removes entries that are already AtualizacaoPosFila and served. A served
        /// ticket from AtendeElementoFilaSenhas already has that status, so it is removed on the
        /// next call.
        /// </summary>
        public void AtualizaSenhasEnviadasCloud()
        {
            switch (_tipoEnvioSenha)
            {
                case TipoEnvioSenhaEnum.PorDepto:
                case TipoEnvioSenhaEnum.PorMitPlayer:
                    {
                        var copiaSenhas = new ConcurrentDictionary<string, FilaAtendimentoMITDadosTO>();

                        // Per-department and per-MitPlayerLight modes walk every queue. A
                        // ConcurrentDictionary tolerates the updates and removals made while it is
                        // being enumerated.
                        foreach (ConcurrentDictionary<string, FilaAtendimentoMITDadosTO> senhasPorTipo in _senhas.Values)
                        {
                            foreach (KeyValuePair<string, FilaAtendimentoMITDadosTO> element in senhasPorTipo)
                            {
                                copiaSenhas.TryAdd(element.Key, element.Value);

                                if (element.Value.Status != EnumFilaAtendimentoMITStatus.AtualizacaoPosFila)
                                {
                                    var senhaDicionario = new FilaAtendimentoMITDadosTO();
                                    // The marked entry is a new copy, so a list from ListaValores
                                    // taken earlier no longer points at the stored object for this
                                    // hash.
                                    MetodosShared.CopiaPropriedades(element.Value, senhaDicionario);

                                    senhaDicionario.Status = EnumFilaAtendimentoMITStatus.AtualizacaoPosFila;
                                    senhasPorTipo.TryUpdate(element.Key, senhaDicionario, element.Value);
                                }
                                else if (element.Value.Atendimento == true)
                                {
                                    // Only served entries are dropped. Unserved entries stay in
                                    // the queue with status AtualizacaoPosFila.
                                    senhasPorTipo.TryRemove(element.Key, out FilaAtendimentoMITDadosTO senhaRemovida);
                                }
                            }
                        }
                        break;
                    }

                default:
                    // Shared mode and any other send type use only the queue at key 0, with the
                    // same two-step marking as above.
                    var filaAntiga = ObtemFilaConfigurada(0, 0);
                    foreach (var senhaAntiga in filaAntiga)
                    {
                        if (senhaAntiga.Value.Status != EnumFilaAtendimentoMITStatus.AtualizacaoPosFila)
                        {
                            var senhaDicionario = new FilaAtendimentoMITDadosTO();
                            MetodosShared.CopiaPropriedades(senhaAntiga.Value, senhaDicionario);

                            senhaDicionario.Status = EnumFilaAtendimentoMITStatus.AtualizacaoPosFila;
                            filaAntiga.TryUpdate(senhaAntiga.Key, senhaDicionario, senhaAntiga.Value);
                        }
                        else if (senhaAntiga.Value.Atendimento == true)
                        {
                            filaAntiga.TryRemove(senhaAntiga.Key, out FilaAtendimentoMITDadosTO senhaRemovida);
                        }
                    }
                    break;
            }
        }

        /// <summary>
        /// Consulta as senhas que falaram para atrasa ou desistir.
        /// </summary>
        /// <param name="dadosChegada">Serializados</param>
        public bool TrataAtrasoEDesistencia(List<string> dadosChegada, string cnx)
        {
            // Processes serialized delay or give-up messages. Each message is matched to a queued
            // ticket by hash. Delays either swap the ticket with its neighbour or send it to the
            // end, depending on the configured option. Giving up records history, closes the gap
            // and deletes the ticket from the database.
            bool algoAtualizado = false;
            foreach (string dado in dadosChegada)
            {
                // The snapshot is rebuilt for every message, so each one sees the positions left
                // by the previous message.
                var listaFila = ListaValores();
                var fbFilaAtendimentoMITTO = DeserializaDadosChegada(dado);
                // Searches all queues at once. Messages whose hash is not queued are skipped,
                // including the feedback cleanup below.
                var senhaHashDic = listaFila.Where(l => l.Hash == fbFilaAtendimentoMITTO.Hash).FirstOrDefault();
                if (senhaHashDic != null)
                {
                    var listaSenha = FuncoesGerais.ObtemInformacoesSenha(senhaHashDic.Hash, cnx);
                    // The ticket's queue is resolved from the database record, not from where the
                    // hash was found.
                    var filaSenhas = RetornaFilaConfig(listaSenha);

                    if (fbFilaAtendimentoMITTO != null)
                    {
                        if (fbFilaAtendimentoMITTO.Atrasar)
                        {
                            var opcaoAtrasarPreferencial = FuncoesGerais.ObtemConfiguracao(cnx).OpcaoAtrasarPreferencial;
                            // The delay flag is saved to the database before positions change,
                            // whichever option applies.
                            AtualizaAtrasarSenha(senhaHashDic.Hash, true, cnx);

                            switch (opcaoAtrasarPreferencial)
                            {
                                //Caso a opção 'atrasarO preferencial para a próxima posição.
                                case EnumOpcoesAtraso.ProximaPosicao:
                                    // Swaps the delayed ticket with the one right behind it, e.g.
                                    // positions 3 and 4 become 4 and 3. If there is no ticket
                                    // behind it, it still moves to position + 1. The lookup spans
                                    // only this ticket's queue.
                                    var posicaoAnteriorFilaPara = senhaHashDic.PosFila;
                                    var proximaPosicao = posicaoAnteriorFilaPara + 1;
                                    // The neighbour moved forward is marked Adiantado and the
                                    // delayed ticket is marked Atraso.
                                    var posicaoAnteriorFilaDe = filaSenhas.Values.Where(s => s.PosFila == proximaPosicao).FirstOrDefault();

                                    if (posicaoAnteriorFilaDe != null)
                                    {
                                        posicaoAnteriorFilaDe.PosFila = posicaoAnteriorFilaPara;
                                        posicaoAnteriorFilaDe.Status = EnumFilaAtendimentoMITStatus.Adiantado;
                                    }

                                    senhaHashDic.PosFila = proximaPosicao;
                                    senhaHashDic.Status = EnumFilaAtendimentoMITStatus.Atraso;

                                    _idUnicoEnvio = Guid.NewGuid();
                                    break;

                                case EnumOpcoesAtraso.UltimaPosicao:
                                    // First closes the gap: every entry behind the ticket moves up
                                    // one, while the ticket keeps its own number.
                                    AtualizaPosicaoAtendimentoPreferencial(filaSenhas, senhaHashDic);

                                    // listaFila holds the same objects, so the maximum already
                                    // reflects the shift, but it spans every queue. Example:
                                    // positions 1 to 4 with the ticket at 2 leave the others at 1,
                                    // 2, 3, so the maximum is 3 and the ticket becomes 4. A ticket
                                    // already at 4 stays at 4.
                                    int ultimaPosicao = ObterUltimaPosicaoFila(listaFila);
                                    senhaHashDic.Status = EnumFilaAtendimentoMITStatus.Atraso;

                                    if (senhaHashDic.PosFila != ultimaPosicao)
                                        senhaHashDic.PosFila = ultimaPosicao + 1;

                                    _idUnicoEnvio = Guid.NewGuid();
                                    break;
                            }
                        }
                        // A message may carry both flags. In that case the delay runs first and
                        // the give-up then overrides its position.
                        if (fbFilaAtendimentoMITTO.Desistir)
                        {
                            ArmazenaNoHistoricoSenhaAtendimento(senhaHashDic, fbFilaAtendimentoMITTO, listaSenha, cnx);
                            AtualizaPosicaoAtendimentoPreferencial(filaSenhas, senhaHashDic);
                            // The entry stays in the queue at position 0, marked served.
                            // AtualizaSenhasEnviadasCloud removes it on its second pass.
                            senhaHashDic.PosFila = 0;

                            senhaHashDic.Atendimento = true;
                            senhaHashDic.Status = EnumFilaAtendimentoMITStatus.Desistencia;
                            FuncoesGerais.DeletaSenha(senhaHashDic.Hash, cnx);

                            _idUnicoEnvio = Guid.NewGuid();
                        }

                        // Set for every matched message with a payload, even when neither flag was
                        // set.
                        algoAtualizado = true;
                    }

                    // Runs once per matched message, after that message's changes.
                    FuncoesGerais.ApagaRegistrosFeedbackAtrasarMIT(cnx);
                }
            }

            return algoAtualizado;
        }

        public FilaAtendimentoMITDadosTO TrataAtrasoEDesistencia(bool atrasar, bool desistir, string hash, string conexao)
        {
            // Unlike the message-based overload, this one works on the queue that holds the hash
            // and removes the ticket from it when giving up. Stored hashes are compared exactly,
            // against the trimmed argument.
            var listaFila = ObtemFilaPorHash(hash.Trim());
            var senhaHashDic = listaFila?.Where(l => l.Hash == hash.Trim()).FirstOrDefault();
            
            if (senhaHashDic != null)
            {
                var listaSenha = FuncoesGerais.ObtemInformacoesSenha(senhaHashDic.Hash, conexao);
                var filaSenhas = RetornaFilaConfig(listaSenha);

                // History is written and the gap is closed on every call with a known hash, even
                // when both flags are false.
                ArmazenaNoHistoricoSenhaAtendimento(senhaHashDic, atrasar, desistir, listaSenha, conexao);
                AtualizaPosicaoAtendimentoPreferencial(filaSenhas, senhaHashDic);

                if (atrasar)
                {
                    // The maximum is taken from this queue's list only. Example: positions 1, 2, 3
                    // with the ticket at 1 become 1, 2 for the others, so the ticket moves to 3.
                    int ultimaPosicao = ObterUltimaPosicaoFila(listaFila);

                    if (senhaHashDic.PosFila != ultimaPosicao)
                        senhaHashDic.PosFila = ObterUltimaPosicaoFila(listaFila) + 1;

                    _idUnicoEnvio = Guid.NewGuid();
                }

                if (desistir)
                {
                    // Removed here, so nothing is left for AtualizaSenhasEnviadasCloud to clean
                    // up.
                    filaSenhas.TryRemove(hash.Trim(), out _);
                    FuncoesGerais.DeletaSenha(senhaHashDic.Hash, conexao);
                    _idUnicoEnvio = Guid.NewGuid();
                }
            }
            // Null when no queue holds the hash. Otherwise it is the entry after the changes, even
            // if it was just removed from the queue.
            return senhaHashDic;
        }

        /// <summary>
        /// Both branches pass the department and player device codes to ObtemFilaConfigurada, so
        /// the configured send type selects the queue.
        /// </summary>
        public ConcurrentDictionary<string, FilaAtendimentoMITDadosTO> RetornaFilaConfig(ListaSenhaVO listaSenha)
        {
            // A positive department code takes precedence. The MitPlayerLight code is used only
            // when the department is null or not positive.
            int? departamento = listaSenha.CodigoDepartamento;
            int? mitPlayerLight = listaSenha.CodigoMitPlayerLight;

            if (departamento.HasValue && departamento > 0)
            {
                return ObtemFilaConfigurada(departamento.Value, mitPlayerLight ?? 0);
            }
            else if (mitPlayerLight.HasValue && mitPlayerLight > 0)
            {
                return ObtemFilaConfigurada(mitPlayerLight.Value, mitPlayerLight.Value);
            }
            else
            {
                // Both codes null or not positive resolve to the shared queue key 0 in every mode.
                return ObtemFilaConfigurada(0, 0);
            }
        }

        public FBFilaAtendimentoMITTO DeserializaDadosChegada(string dadoChegada)
        {
            // A null input yields an empty object whose flags are false and whose hash is unset.
            FBFilaAtendimentoMITTO fbFilaAtendimentoMITTO = new FBFilaAtendimentoMITTO();

            if (dadoChegada != null)
            {
                var dicRetorno = JsonConvert.DeserializeObject<Dictionary<string, string>>(dadoChegada);

                // The input must be a JSON object with a "conteudo" property whose value is a
                // string that itself holds the JSON of the feedback object. A missing key makes
                // the dictionary indexer throw KeyNotFoundException.
                string conteudo = dicRetorno["conteudo"];
                fbFilaAtendimentoMITTO = JsonConvert.DeserializeObject<FBFilaAtendimentoMITTO>(conteudo);
            }

            return fbFilaAtendimentoMITTO;
        }

        public int ObterUltimaPosicaoFila(List<FilaAtendimentoMITDadosTO> fila)
        {
            // -1 is the result for an empty list, after the exception below is logged.
            int ultimaPosicao = -1;

            try
            {
                // The exception is caught a few lines down, so it only routes the empty case to
                // the log.
                if (fila.Count == 0)
                {
                    throw new ArgumentException(CONSTANTES.FILA_VAZIA);
                }

                foreach (var filhaAtendimento in fila)
                {
                    if (filhaAtendimento.PosFila > ultimaPosicao)
                    {
                        ultimaPosicao = filhaAtendimento.PosFila;
                    }
                }
            }
            catch (ArgumentException ex)
            {
                // Only ArgumentException is caught, so a null list is not handled here and its
                // NullReferenceException reaches the caller.
                LoggerApp.GeraLogTXT(MethodBase.GetCurrentMethod().Name, ex.Message, Componentes.Logger.CategoriaLogAplicacao.Excecao, "");
            }

            return ultimaPosicao;
        }

        private ConcurrentDictionary<string, FilaAtendimentoMITDadosTO> FilaDoEnvio(TipoEnvioSenhaEnum tipoEnvio, int numeroAssociado)
        {
            // The key actually used is chosen inside ObtemFilaConfigurada from _tipoEnvioSenha.
            // tipoEnvio only decides whether numeroAssociado travels as the department or the
            // MitPlayerLight argument.
            if (tipoEnvio == TipoEnvioSenhaEnum.Compartilhado)
            {
                return ObtemFilaConfigurada(0, 0);
            }
            else if (tipoEnvio == TipoEnvioSenhaEnum.PorDepto)
                return ObtemFilaConfigurada(numeroAssociado, 0);
            else
            {
                int? idMitPlayer = (int?)numeroAssociado;
                return ObtemFilaConfigurada(0, idMitPlayer);
            }
        }

        public ListaSenhaVO ProximaSenha(TipoEnvioSenhaEnum tipoEnvio, bool atrasarAtivo, string conexao, int numeroAssociado = 0)
        {
            // Returns an empty ListaSenhaVO when no ticket is eligible. Otherwise it returns the
            // database record of the chosen ticket.
            ListaSenhaVO senha = new ListaSenhaVO();
            ConcurrentDictionary<string, FilaAtendimentoMITDadosTO> fila = new ConcurrentDictionary<string, FilaAtendimentoMITDadosTO>(); ;

            // The periodic reload is skipped while a delay is active, so delayed positions are not
            // overwritten by fresh database numbering.
            if (!atrasarAtivo)
                MonitoraDicionarios(numeroAssociado, tipoEnvio, conexao);

            fila = FilaDoEnvio(tipoEnvio, numeroAssociado);

            // The reload below replaces the queue stored under this code, so the variable is
            // pointed at the reloaded dictionary afterwards.
            if (!(fila.Keys.Count() > 0))
            {
                PreencheDicionarioEspecifico(numeroAssociado, tipoEnvio, conexao);
                fila = FilaDoEnvio(tipoEnvio, numeroAssociado);
            }

            // Eligible entries have a positive position and a minimum service time earlier than
            // now in UTC. An entry never given a minimum keeps default(DateTime), so it is always
            // eligible. Among positions 2 and 5, both eligible, position 2 wins.
            FilaAtendimentoMITDadosTO proximaSenha = fila != null ? fila?.Values
                .Where(f => f.PosFila > 0 && f.DataAtendimentoMinima.CompareTo(DateTime.UtcNow) < 0)
                .OrderBy(s => s.PosFila).FirstOrDefault() : null;

            if (proximaSenha != null)
                senha = FuncoesGerais.ObtemInformacoesSenha(proximaSenha.Hash, conexao);

            return senha;
        }

        /// <summary>
        /// Método para remover a senha da lista
        /// </summary>
        /// <param name="hash">Hash da senha a ser removida</param>
        public void DeletaSenhaLocal(string hash)
        {
            // Removes the hash from every queue that contains it. The Guid is not renewed here.
            foreach (var key in _senhas.Keys)
            {
                if (_senhas.TryGetValue(key, out var fila))
                {
                    if (fila.ContainsKey(hash))
                    {
                        fila.TryRemove(hash, out _);
                    }
                }
            }
        }

        public void DeletaTodasSenhas()
        {
            // Same effect as LimpaSenhas: only the queues are cleared.
            _senhas.Clear();
        }

        public void ArmazenaNoHistoricoSenhaAtendimento(FilaAtendimentoMITDadosTO senhaHash, FBFilaAtendimentoMITTO fbFilaAtendimento, ListaSenhaVO listaSenha, string conexao)
        {
            // This overload stamps local time including the time of day. Null codes are recorded
            // as 0.
            ListaSenhaVO listaSenhaVO = new ListaSenhaVO
            {
                Senha = senhaHash.Senha,
                Hash = senhaHash.Hash,
                Atrasar = fbFilaAtendimento.Atrasar,
                Desistir = fbFilaAtendimento.Desistir,
                Data = DateTime.Now,
                TipoAtendimento = listaSenha.TipoAtendimento,
                CodigoDepartamento = listaSenha.CodigoDepartamento.GetValueOrDefault(),
                CodigoMitPlayerLight = listaSenha.CodigoMitPlayerLight.GetValueOrDefault(),
                TempoEspera = listaSenha.TempoEspera
            };

            FuncoesGerais.ArmazenaNoHistoricoSenha(listaSenhaVO, conexao);
        }

        public void ArmazenaNoHistoricoSenhaAtendimento(FilaAtendimentoMITDadosTO senhaHash, bool atrasar, bool desistir, ListaSenhaVO listaSenha, string conexao)
        {
            // This overload stamps only the UTC date, with the time part set to midnight.
            ListaSenhaVO listaSenhaVO = new ListaSenhaVO
            {
                Senha = senhaHash.Senha,
                Hash = senhaHash.Hash,
                Atrasar = atrasar,
                Desistir = desistir,
                Data = DateTime.UtcNow.Date,
                TipoAtendimento = listaSenha.TipoAtendimento,
                CodigoDepartamento = listaSenha.CodigoDepartamento.GetValueOrDefault(),
                CodigoMitPlayerLight = listaSenha.CodigoMitPlayerLight.GetValueOrDefault(),
                TempoEspera = listaSenha.TempoEspera
            };

            FuncoesGerais.ArmazenaNoHistoricoSenha(listaSenhaVO, conexao);
        }

        public FilaAtendimentoMITDadosTO ObtemSenhaPorHash(string hash)
        {
            var lista = ListaValores();
            // The argument is trimmed but stored hashes are not. The first match across all queues
            // is returned, or null.
            return lista.Where(l => l.Hash == hash.Trim()).FirstOrDefault();
        }

        /// <summary>
        /// Retorna toda a fila de acordo com o hash.
        /// </summary>
        /// <param name="hash"></param>
        /// <returns></returns>
        public List<FilaAtendimentoMITDadosTO> ObtemFilaPorHash(string hash)
        {
            // Returns a copy of the values of the first queue holding the exact hash, or null. The
            // copy still references the live entries.
            foreach (var senhasTipoAtendimento in _senhas.Values)
            {
                foreach (var kvp in senhasTipoAtendimento)
                {
                    if (kvp.Value.Hash == hash) return senhasTipoAtendimento.Values.ToList();
                }
            }

            return null;
        }

        public ConcurrentDictionary<string, FilaAtendimentoMITDadosTO> ObtemFilaConfigurada(int? idDepartamento = 0, int? idMitPlayer = 0) 
        {
            ConcurrentDictionary<string, FilaAtendimentoMITDadosTO> fila;

            // The mode, not the arguments, decides the key: the department code, the
            // MitPlayerLight code, or 0 for any other send type. A missing queue is created empty.
            if (_tipoEnvioSenha == TipoEnvioSenhaEnum.PorDepto)
            {
                // The argument for the active mode must be non-null, because Value on a null
                // nullable throws InvalidOperationException.
                if (!_senhas.TryGetValue(idDepartamento.Value, out fila))
                {
                    fila = new ConcurrentDictionary<string, FilaAtendimentoMITDadosTO>();
                    // GetOrAdd returns whichever dictionary ends up stored, so concurrent callers
                    // share one queue instance.
                    fila = _senhas.GetOrAdd(idDepartamento.Value, fila);
                }
            }
            else if (_tipoEnvioSenha == TipoEnvioSenhaEnum.PorMitPlayer)
            {
                if (!_senhas.TryGetValue(idMitPlayer.Value, out fila))
                {
                    fila = new ConcurrentDictionary<string, FilaAtendimentoMITDadosTO>();
                    fila = _senhas.GetOrAdd(idMitPlayer.Value, fila);
                }
            }
            else
            {
                if (!_senhas.TryGetValue(0, out fila))
                {
                    fila = new ConcurrentDictionary<string, FilaAtendimentoMITDadosTO>();
                    fila = _senhas.GetOrAdd(0, fila);
                }
            }

            return fila;
        }

        #endregion

        #region << PRIVADO >>

        /// <summary>
        /// (ATRASAR) Atualiza a posição da fila caso a senha seja de atendimento normal
        /// </summary>
        /// <param name="filaSenhas"></param>
        private void AtualizaPosicaoAtendimentoNormal(ConcurrentDictionary<string, FilaAtendimentoMITDadosTO> filaSenhas)
        {
            // Every positive position moves down by one and served entries at 0 stay put. For
            // example, 1, 2, 3 become 0, 1, 2.
            foreach (KeyValuePair<string, FilaAtendimentoMITDadosTO> d in filaSenhas)
            {
                if (d.Value.PosFila > 0)
                    d.Value.PosFila = d.Value.PosFila - 1;
            }
        }

        /// <summary>
        /// (ATRASAR) Atualiza as posições da fila caso a senha seja de atendimento preferencial.
        /// </summary>
        private static void AtualizaPosicaoAtendimentoPreferencial(ConcurrentDictionary<string, FilaAtendimentoMITDadosTO> filaSenhas, FilaAtendimentoMITDadosTO fila)
        {
            // Only entries behind the given one move up, and the given entry keeps its number.
            // With positions 1 to 4 and the ticket at 2, the result is 1, 2 (ticket), 2, 3.
            foreach (KeyValuePair<string, FilaAtendimentoMITDadosTO> d in filaSenhas)
            {
                if (d.Value.PosFila > fila.PosFila)
                    d.Value.PosFila = d.Value.PosFila - 1;
            }
        }

        /// <summary>
        /// Método para atualizar o campo da tabela senha se deseja atrasar um servico
        /// </summary>
        /// <param name="hash"></param>
        /// <param name="atrasar"></param>
        private void AtualizaAtrasarSenha(string hash, bool atrasar, string conexao)
        {
            // Writes the delay flag for the ticket with this hash through the ListaSenha data
            // object.
            using (ListaSenha dao = new ListaSenha())
            {
                dao.StringConexao = conexao;
                dao.AtualizaAtrasarPorHash(hash.ToString(), atrasar);
            }
        }

        /// <summary>
        /// Efetua o preenchimento de senhas da fila de acordo com o tipo de associação informado.
        /// </summary>
        /// <param name="codigo">Número de identificação do departamento, mit ou mitplayerlight</param>
        /// <returns></returns>
        private bool PreencheDicionarioEspecifico(int codigo, TipoEnvioSenhaEnum tipoEnvio, string conexao)
        {
            // Replaces the queue stored under codigo with fresh database rows. Previous positions,
            // statuses and served flags are discarded.
            LimpaSenhaPorCodigo(codigo);

            using (ListaSenha dao = new ListaSenha())
            {
                dao.StringConexao = conexao;

                List<ListaSenhaVO> lista;
                // Shared mode loads every ticket, PorDepto mode loads one department, and any
                // other type loads one MitPlayerLight code.
                if (tipoEnvio == TipoEnvioSenhaEnum.Compartilhado)
                    lista = dao.GetListaTipoSenha();
                else if (tipoEnvio == TipoEnvioSenhaEnum.PorDepto)
                    lista = dao.GetListaTipoSenhaPorDepto(codigo);
                else
                    lista = dao.GetListaTipoSenhaPorMit(codigo);

                for (int i = 0; i < lista?.Count; i++)
                {
                    var senhaDicionario = new FilaAtendimentoMITDadosTO();
                    MetodosShared.CopiaPropriedades(lista[i], senhaDicionario);

                    // Numbering restarts at 1 in database order. Each row goes to the queue chosen
                    // by its own codes, which may differ from codigo.
                    senhaDicionario.PosFila = i + 1;
                    senhaDicionario.Status = EnumFilaAtendimentoMITStatus.Incerto;

                    TentaAdicionarSenha(senhaDicionario.Hash, senhaDicionario, lista[i].CodigoDepartamento.Value, lista[i].CodigoMitPlayerLight.Value);
                }

                if (lista?.Count > 0)
                {
                    _idUnicoEnvio = Guid.NewGuid();
                    return true;
                }

                return false;
            }
        }

        /// <summary>
        /// Recarrega a fila da senha informada, preservando status, posição e atendimento das senhas já existentes.
        /// </summary>
        /// <param name="listaSenhaVO"></param>
        /// <returns></returns>
        private bool PreencheDicionarioEspecifico(ListaSenhaVO listaSenhaVO, TipoEnvioSenhaEnum tipoEnvio, string conexao)
        {
            // Used by ChecaOrdemDicionario after a numbering gap. Reloads the ticket's queue but
            // keeps the state of tickets that were already queued. Looking the queue up creates it
            // if it is missing, which leaves the backup null.
            var copiaAntiga = ObtemFilaConfigurada(listaSenhaVO.CodigoDepartamento, listaSenhaVO.CodigoMitPlayerLight);

            Dictionary<string, FilaAtendimentoMITDadosTO> backupAntigo = null;
            if (copiaAntiga != null && copiaAntiga.Count > 0)
                backupAntigo = copiaAntiga.ToDictionary(e => e.Key, e => e.Value);


            // Removes the queue by the same key rule as ObtemFilaConfigurada, so the reload below
            // starts from an empty queue.
            LimpaSenhaPorCodigo(listaSenhaVO);

            using (ListaSenha dao = new ListaSenha())
            {
                dao.StringConexao = conexao;

                List<ListaSenhaVO> lista;
                if (tipoEnvio == TipoEnvioSenhaEnum.Compartilhado)
                    lista = dao.GetListaTipoSenha();
                else if (tipoEnvio == TipoEnvioSenhaEnum.PorDepto)
                    lista = dao.GetListaTipoSenhaPorDepto(listaSenhaVO.CodigoDepartamento.Value);
                else
                    lista = dao.GetListaTipoSenhaPorMit(listaSenhaVO.CodigoMitPlayerLight.Value);

                for (int i = 0; i < lista?.Count; i++)
                {
                    var senhaDicionario = new FilaAtendimentoMITDadosTO();
                    MetodosShared.CopiaPropriedades(lista[i], senhaDicionario);

                    senhaDicionario.PosFila = i + 1;
                    senhaDicionario.Status = EnumFilaAtendimentoMITStatus.Incerto;

                    TentaAdicionarSenha(senhaDicionario.Hash, senhaDicionario, lista[i].CodigoDepartamento.Value, lista[i].CodigoMitPlayerLight.Value);
                }

                // Tickets present before and after the reload get their old status, position and
                // served flag back. New tickets keep the fresh numbering, and tickets no longer in
                // the database are gone.
                if (backupAntigo != null)
                    AtualizaDicionarioComValoresAntigos(backupAntigo, listaSenhaVO.CodigoDepartamento, listaSenhaVO.CodigoMitPlayerLight);

                if (lista?.Count > 0)
                {
                    _idUnicoEnvio = Guid.NewGuid();
                    return true;
                }

                return false;
            }
        }
        /// <summary>
        /// Atualiza o FilaSenhas com o conteudo do Dictionary antigo, copiando status, posição e atendimento
        /// </summary>
        /// <param name="oldDicionario"></param>
        /// <param name="codigoDepartamento"></param>
        /// <param name="codigoMitPlayerLight"></param>
        private void AtualizaDicionarioComValoresAntigos(Dictionary<string, FilaAtendimentoMITDadosTO> oldDicionario, int? codigoDepartamento, int? codigoMitPlayerLight)
        {
            // Example: a ticket reloaded at position 1 that was at 3 with status Atraso returns to
            // 3 and Atraso.
            ConcurrentDictionary<string, FilaAtendimentoMITDadosTO> newQueue = ObtemFilaConfigurada(codigoDepartamento, codigoMitPlayerLight);

            // Matches on the Hash property of the values, not on dictionary keys, scanning the old
            // values once per new entry.
            List<KeyValuePair<string, FilaAtendimentoMITDadosTO>> commonItem = newQueue.Where(d => oldDicionario.Values.Any(o => o.Hash == d.Value.Hash)).ToList();

            foreach (KeyValuePair<string, FilaAtendimentoMITDadosTO> senha in commonItem)
            {
                FilaAtendimentoMITDadosTO oldItemDictionary = oldDicionario.Values.FirstOrDefault(o => o.Hash == senha.Value.Hash);
                if (oldItemDictionary != null)
                {
                    senha.Value.Status = oldItemDictionary.Status;
                    senha.Value.PosFila = oldItemDictionary.PosFila;
                    senha.Value.Atendimento = oldItemDictionary.Atendimento;
                }
            }
        }

        #region CONTROLA FILA LAN HOUSE

        /// <summary>
        /// Método que fara validação se o dicionario ainda é valido, verifica se as ultimas senhas são sequenciais.
        /// </summary>
        /// <param name="senhaNova"></param>
        private void ChecaOrdemDicionario(ListaSenhaVO senhaNova, int loja, string strConexao)
        {
            //Separa o prefixo(normal, preferencial, preferencial+) do numero da senha para ser tratado 
            MetodosShared.SeparaSenhaString(senhaNova.Senha, loja, strConexao,out string prefixo, out int numeroSenha);
            // Prefixes are compared by exact string equality with the configured ones, so
            // surrounding spaces would send a ticket to the wrong branch.
            prefixo = prefixo.Trim();
            //Trata se for do tipo normal
            if (prefixo == _prefixoNormal)
            {
                // The first ticket of each class only seeds the counter and never triggers a
                // reload.
                if (!_ultimaSenhaNormal.HasValue)
                {
                    _ultimaSenhaNormal = numeroSenha;
                }
                else
                {
                    // Example: a last normal number of 41 expects 42, so 43 triggers a reload.
                    // With a maximum of 999, a last number of 999 expects 1.
                    if (CalculaProximaSenha(_ultimaSenhaNormal.Value) != numeroSenha)
                    {
                        PreencheDicionarioEspecifico(senhaNova, this._tipoEnvioSenha, strConexao);
                    }

                    _ultimaSenhaNormal = numeroSenha;
                }
            }
            else if (prefixo == _prefixoPreferencial)
            {
                if (!_ultimaSenhaPreferencial.HasValue)
                {
                    _ultimaSenhaPreferencial = numeroSenha;
                }
                else
                {
                    if (CalculaProximaSenha(_ultimaSenhaPreferencial.Value) != numeroSenha)
                    {
                        PreencheDicionarioEspecifico(senhaNova, this._tipoEnvioSenha, strConexao);
                    }

                    _ultimaSenhaPreferencial = numeroSenha;
                }
            }
            else
            {
                // Any prefix that matches neither the normal nor the preferential code lands here,
                // not only the preferential-plus one.
                if (!_ultimaSenhaPreferencialMais.HasValue)
                {
                    _ultimaSenhaPreferencialMais = numeroSenha;
                }
                else
                {
                    if (CalculaProximaSenha(_ultimaSenhaPreferencialMais.Value) != numeroSenha)
                    {
                        PreencheDicionarioEspecifico(senhaNova, this._tipoEnvioSenha, strConexao);
                    }

                    _ultimaSenhaPreferencialMais = numeroSenha;
                }
            }
        }
        /// <summary>
        /// If _valorMaximoSenha is null, the lifted comparison is false, so the number grows
        /// without wrapping.
        /// </summary>
        private int CalculaProximaSenha(int ultimaSenha)
        {
            ultimaSenha++;
            if (ultimaSenha > _valorMaximoSenha)
                return 1;
            return ultimaSenha;
        }
        #endregion

        #region MÉTODOS PARA MANTER O DICIONARIO ATUALIZADO
        private void MonitoraDicionarios(int numeroAssociado, TipoEnvioSenhaEnum tipoEnvio, string conexao)
        {
            Stopwatch numeroTempo;
            // Each associated number has its own stopwatch. The first call creates and starts it
            // without reloading.
            _dicRecalculaDicionario.TryGetValue(numeroAssociado, out numeroTempo);

            if (numeroTempo == null)
            {
                numeroTempo = new Stopwatch();
                _dicRecalculaDicionario.TryAdd(numeroAssociado, numeroTempo);
                numeroTempo.Start();
            }

            // The check runs only when ProximaSenha calls in. With calls at 0 s, 30 s and 61 s,
            // only the last one reloads and restarts the timer.
            if (numeroTempo.ElapsedMilliseconds > CONSTANTES.TEMPO_RECALCULA_DICIONARIO_MS)
            {
                PreencheDicionarioEspecifico(numeroAssociado, tipoEnvio, conexao);
                numeroTempo.Restart();
            }
        }
        #endregion

        #endregion
    }
}
