/*
 * Imports department-to-scale links from a text file. Importa reads the file line by line, and the
 * layout turns each line into one or more records. Each line's records then go as one batch to
 * ProcessaImportacao. That method drops codes repeated in the batch, may delete links of the
 * batch's scale that the batch no longer lists, skips links already stored and inserts the rest
 * through SalvaObjeto. Errors from every step go to one shared log and are raised by
 * LogErro.LancaErro when the run ends. Both business objects are created on first use with the
 * importer's unit number and connection.
 */
#region

using System;
using System.Data.SqlClient;
using System.IO;
using System.Collections.Generic;
using System.Linq;
using Alnolor.MGV7.Comuns.TOs;
using Alnolor.MGV7.Comuns.Utils;
using Alnolor.MGV7.Comuns.Exceptions;
using Alnolor.MGV7.Comuns.Enums;
using Alnolor.MGV7.Negocio.Persistencia;

#endregion

namespace Alnolor.MGV7.Negocio.Importacao
{
    internal class ImportacaoDeptoBal : ImportacaoTemplateAbstract
    {
        #region Atributos
        /// <summary>
        /// Cached translated entity name; an empty string means it has not been looked up yet (see
        /// DescricaoEntidade).
        /// </summary>
        string _descricaoEnticade = string.Empty;

        DeptosBalancaNegocio FNegocio;

        /// <summary>
        /// Created on first use, and the connection is assigned only at that moment, so the
        /// instance keeps whatever ConexaoBD held then.
        /// </summary>
        private DeptosBalancaNegocio Negocio
        {
            get
            {
                if (FNegocio == null)
                {
                    FNegocio = new DeptosBalancaNegocio(NumeroUnidadeNegocio);
                    FNegocio.Conexao = ConexaoBD;
                }
                return FNegocio;
            }
        }

        BalancaNegocio FBalancaNegocio;
        /// <summary>
        /// Same lazy pattern as Negocio; here it only reads the scale's own department before
        /// obsolete links are deleted.
        /// </summary>
        public BalancaNegocio BalancaNegocio
        {
            get
            {
                if (FBalancaNegocio == null)
                {
                    FBalancaNegocio = new BalancaNegocio(NumeroUnidadeNegocio);
                    FBalancaNegocio.Conexao = ConexaoBD;
                }
                return FBalancaNegocio;
            }
        }
        #endregion

        #region Constructor
        public ImportacaoDeptoBal(ILayoutArquivo layoutArquivo, int unidadeNegocio)
            : base(layoutArquivo, unidadeNegocio)
        {
            // Every error this importer logs goes to this file, tagged with the business unit.
            LogErro.NomeArquivoLogImportacao = "ErroImportacaoDeptosBalanca.log";
            LogErro.NumeroUnidadeNegocio = unidadeNegocio;
        }
        #endregion

        #region protected methods (reimplemented in sub classes)
        /// <summary>
        /// qtdeLinhas only sizes the import state. An empty stream is logged as error 110030, but
        /// reading still goes on and simply finds no lines.
        /// </summary>
        internal override void Importa(StreamReader stream, int qtdeLinhas)
        {
            try
            {
                string linha;
                List<AbstractTO> listaDados = new List<AbstractTO>();


                // Verifica se o arquivo possui dados
                if (stream.BaseStream.Length == 0)
                {
                    //Arquivo inválido
                    LogErro.GravaLogErro("110030");
                }


                //Atualiza a Barra de Progresso no inicio do processo de Importação
                if (BarraProgresso.incrementoProgresso > 0)
                {
                    BarraProgresso.AtualizaTextoProgreso("0054", DescricaoEntidade(), false);
                }

                // The text for tag 0054 is filled with the entity name and kept as the state
                // message for this file.
                string textoLogEstado = TraducaoAlnolor.ObtemInstancia().TraduzTag("0054");
                textoLogEstado = string.Format(textoLogEstado, DescricaoEntidade());

                EstadoImportNegocio.IniciaNovoArquivo(DescricaoEntidade(), qtdeLinhas, textoLogEstado);

                while ((linha = stream.ReadLine()) != null)
                {
                    BarraProgresso.IncrementaProgresso();
                    EstadoImportNegocio.IncrementaProcesso();
                    // One file line may hold several records. LeLinha takes the line by ref, and
                    // this loop ends only once LeLinha has left it empty. Null results are
                    // skipped.
                    while (linha.Length > 0)
                    {
                        // Le um registro de departamento x balança
                        AbstractTO abstractTO = (Layout as LayoutArquivoDeptoBal).LeLinha(ref linha, NumeroUnidadeNegocio);

                        if (abstractTO != null)
                        {
                            // Adiciona na lista de registros a serem incluídos/alterados
                            listaDados.Add(abstractTO);
                        }
                    }

                    // Each file line is processed as its own batch, so duplicate checks and the
                    // scale lookup only see that line's records. The list is cleared before the
                    // next line.
                    if (listaDados.Count > 0)
                    {
                        ProcessaImportacao(listaDados);
                    }

                    listaDados.Clear();
                }

                BarraProgresso.FinalizaProgresso();
            }
            catch (SqlException oExc)
            {
                // SQL and import errors are logged instead of rethrown and stop the reading of the
                // file. Any other exception passes on after the finally block.
                LogErro.GravaLogErroMensagem(oExc.Message);
            }
            catch (ImportarException oExc)
            {
                LogErro.GravaLogErro(oExc.Message, oExc.InfoAuxiliar);
            }
            finally
            {
                BarraProgresso.FinalizaProgresso();
                // Errors logged anywhere in the run, including per record in SalvaObjeto, are
                // raised here at the end.
                if (LogErro.ExisteErro)
                {
                    LogErro.LancaErro();
                }
            }
        }

        protected override void ProcessaImportacao(List<AbstractTO> lista)
        {
            Dictionary<string, AbstractTO> listaRegistroSemDuplicidade = new Dictionary<string, AbstractTO>();
            // Every record whose code occurs more than once is dropped, not just the extra copies.
            // The code is logged once as 110025, and listaCodigosJaAdicionados prevents repeat
            // messages.
            Dictionary<string, int> listaDuplicados = ListaCodigosDuplicados(lista);
            Dictionary<string, int> listaCodigosJaAdicionados = new Dictionary<string, int>();


            foreach (AbstractTO objeto in lista)
            {
                if (listaDuplicados.ContainsKey(objeto.Codigo))
                {
                    // Verificar se o código no qual está duplicado esta na lista que será apresentada no log.
                    // Se estiver não acrescentá-lo na lista, caso contrário acrescenta, e apresentar a mensagem no log.
                    if (!listaCodigosJaAdicionados.ContainsKey(objeto.Codigo))
                    {
                        listaCodigosJaAdicionados.Add(objeto.Codigo, 0);
                        //Apresenta a mensagem de Codigo duplicado no log.
                        LogErro.GravaLogErro("110025", objeto.Codigo);
                    }
                }
                else
                {
                    // Only codes that are not duplicated reach this point, so Add cannot meet an
                    // existing key.
                    listaRegistroSemDuplicidade.Add(objeto.Codigo, objeto);
                }
            }
            if (listaRegistroSemDuplicidade.Count == 0)
            {
                return;
            }
            // The first record's scale is used for the whole batch, so a line is treated as
            // carrying links of one scale only.
            DeptosBalancaTO oBalancaTo = listaRegistroSemDuplicidade.ElementAt(0).Value as DeptosBalancaTO;
            List<DeptosBalancaTO> listaBalancasBanco = Negocio.SelecionaPorBalanca(oBalancaTo.CodigoBalanca);

            //Valida se deve excluir os itens da Balança
            if (ConfiguracaoApp.FConfiguracaoAplicacaoTO.ListaManutencaoArquivo[TipoDadoEnum.Departamento] == ManutencaoArquivoEnum.TODOS)
            {
                //Seleciona os itens da Balança
                BalancaTO oBalanca = BalancaNegocio.SelecionaPorCodigo(oBalancaTo.CodigoBalanca, true);

                List<DeptosBalancaTO> listaDeletar = new List<DeptosBalancaTO>();

                foreach (var item in listaBalancasBanco)
                {
                    //Verifica se o depto dos departamentos que estão associados na balança é diferente do que esta vinculado nessa balança
                    //Pois não pode deletar os departamentos, itens e os associados a balança
                    if (item.CodigoDepto != oBalanca.CodDepartamento)
                    {
                        bool itemEncontrado = false;
                        //Percorre todos os itens que possui na Balança
                        for (int i = 0; i < listaRegistroSemDuplicidade.Count; i++)
                        {
                            //Verifica se o departamento do item é igual ao departamento que esta na Balança
                            if (item.CodigoDepto == (listaRegistroSemDuplicidade.ElementAt(i).Value as DeptosBalancaTO).CodigoDepto)
                            {
                                itemEncontrado = true;
                                break;
                            }
                        }
                        //Adicionar item da lista que será Deletada
                        if (!itemEncontrado)
                        {
                            listaDeletar.Add(item);
                        }
                    }
                }

                //Deleta os itens respectivos da Balança
                foreach (var itemDeletar in listaDeletar)
                {
                    // Exclui works on the TO set in FDeptosBalancaTO, so the TO is assigned before
                    // each call.
                    Negocio.FDeptosBalancaTO = itemDeletar;
                    Negocio.Exclui();
                }
            }


            //Remove os Departamentos/Balanças que ja existem no banco para serem incluidos/alterados na tabela
            List<string> listaCodigoRemover = new List<string>();
            // Links already stored for the scale are removed from the batch, so they are neither
            // inserted again nor updated. Keys are gathered first and removed afterwards, because
            // removing inside the loop would shift the ElementAt positions. In the example, B is
            // removed and only D reaches Salva.
            for (int i = 0; i < listaRegistroSemDuplicidade.Count; i++)
            {
                for (int j = 0; j < listaBalancasBanco.Count; j++)
                {
                    if (listaBalancasBanco[j].CodigoDepto == (listaRegistroSemDuplicidade.ElementAt(i).Value as DeptosBalancaTO).CodigoDepto)
                    {
                        //Adiciona o código para remover posteriormente do listaDeptos
                        listaCodigoRemover.Add(listaRegistroSemDuplicidade.ElementAt(i).Key);

                        break;
                    }
                }
            }
            for (int i = 0; i < listaCodigoRemover.Count; i++)
            {
                listaRegistroSemDuplicidade.Remove(listaCodigoRemover[i]);
            }
            //Salva no banco
            Salva(listaRegistroSemDuplicidade);
        }

        private void Salva(Dictionary<string, AbstractTO> listaRegistroSemDuplicidade)
        {
            // The foreach casts each value to DeptosBalancaTO.
            foreach (DeptosBalancaTO objeto in listaRegistroSemDuplicidade.Values)
            {
                SalvaObjeto(objeto);
            }
        }

        private void SalvaObjeto(DeptosBalancaTO objeto)
        {
            try
            {
                // NovoRegistro is set to true, so every remaining record is saved as an insertion.
                Negocio.NovoRegistro = true;
                Negocio.FDeptosBalancaTO = objeto;
                Negocio.Salva();
            }
            catch (ImportarException oExc)
            {
                LogErro.GravaLogErro(oExc.Message, oExc.InfoAuxiliar);
            }
            catch (Exception excpt)
            {
                LogErro.GravaLogErro(String.Format(TraducaoAlnolor.TraduzTagCache("110028"), objeto.Codigo) + " " + excpt.Message);
            }
        }

        protected override string DescricaoEntidade()
        {
            // If the translation itself is empty, it is looked up again on every call.
            if (_descricaoEnticade.Length == 0)
            {
                _descricaoEnticade = TraducaoAlnolor.TraduzTagCache("110022");
            }
            return _descricaoEnticade;
        }
        #endregion
    }
}
