/*
 * Keeps one association between a balança and an imagem (table tbBalImagem, key BMG_CODIGO) in its
 * fields and passes them to the base class's Salva, Exclui and Executa through ObtemParametros.
 * The fields are filled from a DataSet row or a BalancaImagemTO by the two AtualizaDados
 * overloads, so callers must load them before saving or deleting, as AssociaBalanca does. The
 * other members bypass those fields: they send their own SqlParameters to named commands via
 * Seleciona or Executa. Rows that come back are mapped to BalancaImagemTO, mostly through MontaTO,
 * with the imagem code carried in CodEntidade.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using Alnolor.MGV7.Comuns.Enums;
using Alnolor.MGV7.Comuns.InterfaceNegocio;
using Alnolor.MGV7.Comuns.TOs;
using Alnolor.MGV7.Comuns.Utils;

namespace Alnolor.MGV7.Negocio.Persistencia
{
    public class BalancaImagemNegocio : AbstractNegocio, IBalancaImagemNegocio
    {
        private int                   FCodBalanca;
        private int                   FCodImagem;
        /// <summary>
        /// Starts at NADA, the same value LimpaCampos restores, so a fresh instance and a cleared
        /// one match.
        /// </summary>
        private EstadoBalancaEnum     FEstado = EstadoBalancaEnum.NADA;
        private bool                  FManual;

        public int CodBalanca {
            get
            {
                return FCodBalanca;
            }

            set
            {
                FCodBalanca = value;
            }
        }

        public int CodImagem {
            get
            {
                return FCodImagem;
            }

            set
            {
                FCodImagem = value;
            }
        }

        public EstadoBalancaEnum Estado {
            get
            {
                return FEstado;
            }

            set
            {
                FEstado = value;
            }
        }

        public bool Manual {
            get
            {
                return FManual;
            }

            set
            {
                FManual = value;
            }
        }

        /// <summary>
        /// Both constructors call this, so table and key names are set whichever base constructor
        /// runs.
        /// </summary>
        private void ConstroiClasse() {
            Tabela  = "tbBalImagem";
            Chave   = "BMG_CODIGO";
        }

        public BalancaImagemNegocio() {
            ConstroiClasse();
        }

        public BalancaImagemNegocio(int unidadeNegocio) : base(unidadeNegocio) {
            ConstroiClasse();
        }

        /// <summary>
        /// Reads only the first row of the first table; with no rows it clears the fields instead.
        /// The updated-data event fires in both cases, after the empty-record event from
        /// LimpaCampos when that path is taken.
        /// </summary>
        public override void AtualizaDados(DataSet dados) {
            if(dados.Tables[0].Rows.Count > 0) {
                DataRow dr   = dados.Tables[0].Rows[0];

                Codigo       = dr["BMG_CODIGO"].ToString();
                CodBalanca   = Convert.ToInt32(dr["BAL_CODIGO"]);
                CodImagem    = Convert.ToInt32(dr["IMG_CODIGO"]);
                Estado       = (EstadoBalancaEnum)Convert.ToInt32(dr["BMG_ESTADO"]);
                // Convert.ToBoolean accepts both a bit column and numeric values such as 0 or 1.
                Manual       = Convert.ToBoolean(dr["BMG_MANUAL"]);
            }
            else {
                LimpaCampos();
            }
            ChamaEventoDadoAtualizado();
        }

        /// <summary>
        /// Atualizar DadosdadosAssociacao preenchido do formulario associacao pelo Service
        /// </summary>
        /// <param name="balancaImagemTO"></param>
        public void AtualizaDados(BalancaImagemTO balancaImagemTO) {
            // A null TO leaves every field as it was and raises no event, unlike the DataSet
            // overload.
            if (balancaImagemTO != null) {

                Codigo      = balancaImagemTO.Codigo.ToString();
                CodBalanca  = balancaImagemTO.CodBalanca;
                // The TO's generic CodEntidade carries the imagem code.
                CodImagem   = balancaImagemTO.CodEntidade;
                Estado      = balancaImagemTO.Estado;
                Manual      = balancaImagemTO.Manual;

            }
        }

        /// <summary>
        /// Resets to the same defaults as the field initializers, then signals an empty record.
        /// </summary>
        public override void LimpaCampos() {
            Codigo       = string.Empty;
            CodBalanca   = 0;
            CodImagem    = 0;
            Estado       = EstadoBalancaEnum.NADA;
            Manual       = false;
            ChamaEventoCadastroVazio();
        }

        /// <summary>
        /// All five current field values go out on every call. Any command using these parameters,
        /// including the delete in ExcluiAssociacao(int, int), therefore also receives whatever
        /// Codigo, Estado and Manual were left from earlier use.
        /// </summary>
        protected override SqlParameter[] ObtemParametros() {
            return new SqlParameter[] {
                                        new SqlParameter("@BMG_CODIGO"   , Codigo),
                                        new SqlParameter("@BAL_CODIGO"   , CodBalanca),
                                        new SqlParameter("@IMG_CODIGO"   , CodImagem),
                                        new SqlParameter("@BMG_ESTADO"   , Estado),
                                        new SqlParameter("@BMG_MANUAL"   , Manual)
            };
        }

        public override void ValidaSalvar() {
        }

        /// <summary>
        /// Returns an empty list, not null, when the query yields no tables.
        /// </summary>
        public override List<AbstractTO> SelecionaTOs() {
            List<AbstractTO> lista = new List<AbstractTO>();
            DataSet dataSet = this.Seleciona("selecionarTodos");

            if(dataSet.Tables.Count > 0) {
                foreach(DataRow dr in dataSet.Tables[0].Rows) {
                    lista.Add(MontaTO(dr));
                }
            }
            return lista;
        }

        /// <summary>
        /// Lists imagens, not associations, from an ImagemNegocio built for the same unit number.
        /// </summary>
        public List<AbstractTO> SelecionaEntidadeTOs() {
            ImagemNegocio imagemNegocio = new ImagemNegocio(this.NumeroUnidadeNegocio);
            return imagemNegocio.SelecionaTOs();
        }

        /// <summary>
        /// Shared row-to-TO mapping; the row must contain all five tbBalImagem columns named here.
        /// </summary>
        private AbstractTO MontaTO(DataRow dr) {
            BalancaImagemTO balancaImagemTO = new BalancaImagemTO() {
                Codigo            = dr["BMG_CODIGO"].ToString(),
                CodBalanca        = Convert.ToInt32(dr["BAL_CODIGO"]),
                CodEntidade       = Convert.ToInt32(dr["IMG_CODIGO"]),
                Estado            = (EstadoBalancaEnum)Convert.ToInt32(dr["BMG_ESTADO"]),
                Manual            = Convert.ToBoolean(dr["BMG_MANUAL"]),
            };
            return balancaImagemTO;
        }

        /// <summary>
        /// Filters by balança and imagem, while the other overload filters by association key.
        /// </summary>
        public void AtualizaTipoAssociacao(bool tipoManual, int? codigoImagem, int codigoBalanca) {
            SqlParameter[] parametros = new SqlParameter[] {
                                                            new SqlParameter("@BAL_CODIGO"  , codigoBalanca),
                                                            new SqlParameter("@BMG_MANUAL"  , tipoManual),
                                                            new SqlParameter("@IMG_CODIGO"  , codigoImagem),
            };

            this.Executa("atualizarTipoAssociacao", parametros, false);
        }

        /// <summary>
        /// Método que exclui uma associação realizada entre uma balança e uma Imagem
        /// </summary>
        /// <param name="balancaImagemTO"></param>
        public void ExcluiAssociacao(BalancaImagemTO balancaImagemTO) {
            // Only the key is copied from the TO; Exclui then removes by Chave, and the other
            // fields keep their previous values.
            this.Codigo = balancaImagemTO.Codigo;
            this.Exclui();
        }

        /// <summary>
        /// Associa a imagem à balança informada, gravando um novo registro
        /// </summary>
        /// <param name="entidadeAssociavelTO"></param>
        public void AssociaBalanca(EntidadeAssociavelTO entidadeAssociavelTO) {

            // A new association always starts in state NADA. Only balança, imagem and the manual
            // flag come from the caller.
            BalancaImagemTO balancaTO = new BalancaImagemTO();
            balancaTO.CodBalanca      = entidadeAssociavelTO.CodBalanca;
            balancaTO.CodEntidade     = entidadeAssociavelTO.CodEntidade;
            balancaTO.Estado          = EstadoBalancaEnum.NADA;
            balancaTO.Manual          = entidadeAssociavelTO.Manual;

            // Set before AtualizaDados and Salva, so the base class stores the loaded fields as a
            // new record rather than updating one.
            NovoRegistro = true;
            this.AtualizaDados(balancaTO);
            this.Salva();
        }

        public bool VerificaCabecalhoJaAssociado(int codBalanca) {
            return VerificaCabecalhoRodaPeJaAssociado(codBalanca, PosicionamentoImagemEnum.CABECALHO);
        }

        public bool VerificaRodaPeJaAssociado(int codBalanca) {
            return VerificaCabecalhoRodaPeJaAssociado(codBalanca, PosicionamentoImagemEnum.RODAPE);
        }

        /// <summary>
        /// Gives true as soon as the query returns at least one row in its first table. The two
        /// public wrappers differ only in the position they pass.
        /// </summary>
        private bool VerificaCabecalhoRodaPeJaAssociado(int codBalanca, PosicionamentoImagemEnum posicionamento) {
            SqlParameter[] parametros = new SqlParameter[] {
                                        new SqlParameter("@BAL_CODIGO", codBalanca),
                                        new SqlParameter("@IMG_POSICIONAMENTO", posicionamento)
            };
            DataSet dataSet = this.Seleciona("verificaCabecalhoRodaPeJaAssociado", parametros);

            if (dataSet.Tables.Count > 0 && dataSet.Tables[0].Rows.Count > 0) {
                return true;
            }
            return false;
        }

        public List<AbstractTO> SelecionaImagemAssociada(PosicionamentoImagemEnum posicionamento) {
            SqlParameter[] parametros = new SqlParameter[] {
                                        new SqlParameter("@IMG_POSICIONAMENTO", (int)posicionamento)
            };
            DataSet dataSet = this.Seleciona("selecionaImagemAssociadaPorPosicionamento", parametros);
            List<AbstractTO> lista = new List<AbstractTO>();

            // Tables[0] is read without the table-count check used in SelecionaTOs.
            foreach(DataRow dr in dataSet.Tables[0].Rows) {
                lista.Add(MontaTO(dr));
            }
            return lista;
        }

        /// <summary>
        /// Método que verifica se a balança possui uma imagem
        /// associada no posicionamento informado (Cabeçalho / Rodapé)
        /// </summary>
        public bool VerificaAssociacaoImagemBalancaAtivaImpressao(int codBalanca, PosicionamentoImagemEnum posicionamento) {
            // The ImagemNegocio comes from TransactionFacade.Fabrica rather than a plain
            // constructor, unlike SelecionaEntidadeTOs.
            ImagemNegocio imagemNegocio = TransactionFacade.ObtemInstancia(this).Fabrica<ImagemNegocio>(this.NumeroUnidadeNegocio);
            List<BalancaImagemTO> associacoes = this.SelecionaBalancaImagemPorBalanca(codBalanca);

            // Loads each associated imagem by its code, one lookup per association, and returns at
            // the first whose Posicionamento matches. With no associations the result is false.
            foreach (BalancaImagemTO a in associacoes) {
                if( imagemNegocio.SelecionaPorCodigo(a.CodEntidade, false).Posicionamento == posicionamento) {
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Método para validar se o código da imagem é permitido
        /// para o tipo da balança
        /// </summary>
        public bool VerificaRestricaoCodigo(BalancaTO balanca, int codigoImagem){
            // Decides from the balança type whether an imagem code is allowed. For MGV, codes 22
            // through 234 are refused: 21 and 235 pass, 100 fails. The five listed types refuse
            // every code. Any other type accepts codes up to 21 and from 190 to 234: 200 passes,
            // while 150 and 240 fail.
            switch (balanca.CodTipoBalanca){
                case (int)TipoBalancaEnum.MGV:
                    if (codigoImagem > 21 && codigoImagem < 235) {
                            return false;
                    }
                    break;
                case (int)TipoBalancaEnum.MGV3000:
                case (int)TipoBalancaEnum.MGV5000:
                case (int)TipoBalancaEnum.PIX5:
                case (int)TipoBalancaEnum.PIXMGV:
                case (int)TipoBalancaEnum.PDX5:
                    return false;
                default:
                    if (codigoImagem > 21 && (codigoImagem < 190 || codigoImagem > 234)) {
                            return false;
                    }
                    break;
            }
            return true;
        }

        /// <summary>
        /// Unlike MontaTO, this fills Codigo from IMG_CODIGO, so on these TOs Codigo equals
        /// CodEntidade, not BMG_CODIGO.
        /// </summary>
        private List<BalancaImagemTO> SelecionaBalancaImagemPorBalanca(int codigoBalanca){
            List<BalancaImagemTO> lista = new List<BalancaImagemTO>();
            SqlParameter[] parametros = new SqlParameter[] {
                                        new SqlParameter("@BAL_CODIGO" , codigoBalanca),
            };

            DataSet dataSet = this.Seleciona("verificaAssociacaoPorBalanca", parametros);

            if(dataSet.Tables.Count > 0) {
                foreach (DataRow dr in dataSet.Tables[0].Rows) {
                    BalancaImagemTO balancaImagemTO = new BalancaImagemTO() {
                        Codigo = dr["IMG_CODIGO"].ToString(),
                        CodBalanca = Convert.ToInt32(dr["BAL_CODIGO"]),
                        CodEntidade = Convert.ToInt32(dr["IMG_CODIGO"]),
                        Estado = (EstadoBalancaEnum)Convert.ToInt32(dr["BMG_ESTADO"]),
                        Manual = (bool)dr["BMG_MANUAL"],
                    };
                    lista.Add(balancaImagemTO);
                }
            }
            return lista;
        }

        /// <summary>
        /// True when the balança has at least one row from verificaAssociacaoPorBalanca. The full
        /// list is built only to be counted.
        /// </summary>
        public bool ExisteImagemAssociada(int codigoBalanca) {
            if(this.SelecionaBalancaImagemPorBalanca(codigoBalanca).Count == 0) return false;
            return true;
        }

        /// <summary>
        /// Overwrites CodImagem and CodBalanca on this instance, and they stay set after the call.
        /// The command then gets all five parameters from ObtemParametros.
        /// </summary>
        public void ExcluiAssociacao(int codImagem, int codBalana) {
            this.CodImagem  = codImagem;
            this.CodBalanca = codBalana;
            this.Executa("excluiAssociacaoBalancaImagem", this.ObtemParametros(), false);
        }

        /// <summary>
        /// Returns null when no row matches, otherwise the first row mapped by MontaTO.
        /// </summary>
        public EntidadeAssociavelTO ConsultaPorCodEntidadeCodBalanca(int codigoImagem, int codigoBalanca) {
            SqlParameter[] parametros = new SqlParameter[] {
                                        new SqlParameter("@IMG_CODIGO" , codigoImagem),
                                        new SqlParameter("@BAL_CODIGO" , codigoBalanca)
            };

            DataSet dataSet = this.Seleciona("consultaPorCodEntidadeCodBalanca", parametros);

            BalancaImagemTO retorno = null;

            if (dataSet.Tables[0].Rows.Count > 0) {
                var item = dataSet.Tables[0].Rows[0];
                retorno = (BalancaImagemTO)MontaTO(item);
            }

            return retorno;
        }

        public TipoDadoEnum TipoDado() {
            return TipoDadoEnum.Imagem;
        }

        /// <summary>
        /// Targets one association by its key (BMG_CODIGO) rather than by balança and imagem.
        /// </summary>
        public void AtualizaTipoAssociacao(bool Manual, int codRelacionamento) {
            SqlParameter[] parametros = new SqlParameter[] {
                                                            new SqlParameter("@BMG_CODIGO"  , codRelacionamento),
                                                            new SqlParameter("@BMG_MANUAL"  , Manual),
            };

            this.Executa("atualizarTipoAssociacaoCodRelacionamento", parametros, false);
        }

        /// <summary>
        /// Atualizar no tb_balimagem o estado da balanca
        /// </summary>
        /// <param name="codEntidade"></param>
        /// <param name="estadoBalancaEnum"></param>
        public void AtualizaEstadoBalanca(int codEntidade, EstadoBalancaEnum estadoBalancaEnum) {
            // The imagem code is the only filter passed; no balança code goes to the command.
            SqlParameter[] parametros = new SqlParameter[] {
                                                            new SqlParameter("@IMG_CODIGO"  , codEntidade),
                                                            new SqlParameter("@BMG_ESTADO"  , (int)estadoBalancaEnum)
            };

            this.Executa("atualizaEstadoBalancaImagem", parametros, false);
        }

        public void DesassociacaoAutomatica(bool manterAssociacaoManual) {
            SqlParameter[] parametros = new SqlParameter[] {
                                        new SqlParameter("@BMG_MANUAL"  , manterAssociacaoManual)
            };
            this.Executa("desassociacaoAutomatica", parametros, false);
        }

        /// <summary>
        /// Cria uma string com os códigos passados na lista
        /// no formato de uma "clausula IN".
        /// </summary>
        /// <param name="codigos">Lista de códigos para formar a string</param>
        private string MontaClasulaIN(List<int> codigos) {
            // Joins the codes with ", " and drops the trailing separator. For example [3, 7, 12]
            // becomes "3, 7, 12", and an empty list gives an empty string, because the Remove runs
            // only when there is at least one code.
            string retorno = "";
            foreach(int codigo in codigos){
                retorno += codigo.ToString() + ", ";
            }
            if(codigos.Count > 0) retorno = retorno.Remove(retorno.Length - 2);
            return retorno;
        }

        /// <summary>
        /// Serviço responsável por fazer associção de um departamento com de imagem em todas
        /// as balanças selecionadas.
        /// </summary>
        /// <param name="codDepartamento"></param>
        /// <param name="codImagem"></param>
        public void AssociaImagemBalancaPorDepartamento(int codDepartamento, int codImagem) {
            // Both helpers are linked to this instance before use.
            BalancaNegocio balancaNegocio = new BalancaNegocio(this.NumeroUnidadeNegocio);
            balancaNegocio.Link(this);

            ImagemNegocio imagemNegocio = new ImagemNegocio(this.NumeroUnidadeNegocio);
            imagemNegocio.Link(this);

            ImagemTO imagemTO = imagemNegocio.SelecionaPorCodigo(codImagem, false);

            // AssociaDadosBalancas takes a list of AbstractTO, so the single imagem is wrapped in
            // one.
            List<AbstractTO> abstractImagens = new List<AbstractTO>();
            abstractImagens.Add(imagemTO);

            // Only balanças returned for the department by
            // ConsultaBalancasNaoMGVIIIPorCodDepartamento take part.
            List<BalancaTO> balancas = balancaNegocio.ConsultaBalancasNaoMGVIIIPorCodDepartamento(codDepartamento);

            // Passes an empty family list and AssociacaoAutomaticaEnum.Ativada.
            balancaNegocio.AssociaDadosBalancas(abstractImagens, TipoDadoEnum.Imagem, balancas, new List<FamiliaBalancaMGV3Enum>(), AssociacaoAutomaticaEnum.Ativada);
        }

        public int? ConsultaCodImagemExportacaoItem(int codDepartamento, PosicionamentoImagemEnum posicionamentoImagemEnum) {
            SqlParameter[] parametros = new SqlParameter[] {
                                                                new SqlParameter("@DPT_CODIGO"           , codDepartamento),
                                                                new SqlParameter("@IMG_POSICIONAMENTO"   , (int)posicionamentoImagemEnum)
            };

            DataSet dataSet = this.Seleciona("consultaCodImagemExportacaoItem", parametros);
            // Stays null when the query returns no row; otherwise the first row's IMG_CODIGO is
            // converted through its string form.
            int? codImagemExportacaoItem = null;

            if (dataSet.Tables[0].Rows.Count > 0) {
                string codImagemExportacao = dataSet.Tables[0].Rows[0]["IMG_CODIGO"].ToString();
                codImagemExportacaoItem = Convert.ToInt32(codImagemExportacao);
            }
            return codImagemExportacaoItem;
        }

        /// <summary>
        /// Removes the association for one balança at one position (cabeçalho or rodapé), sending
        /// the position as an int.
        /// </summary>
        public void DesassociaImagem(int codigoBalanca, PosicionamentoImagemEnum tipo) {
            SqlParameter[] parametros = new SqlParameter[] {
                                        new SqlParameter("@BAL_CODIGO", codigoBalanca),
                                        new SqlParameter("@IMG_POSICIONAMENTO", (int)tipo)

            };
            this.Executa("desassociarImagemBalanca", parametros, false);
        }
    }
}
