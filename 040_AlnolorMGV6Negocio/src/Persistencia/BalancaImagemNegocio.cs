using System;
using System.Collections.Generic;
using System.Data;
using Alnolor.MGV6.Comuns.Enums;
using Alnolor.MGV6.Comuns.Exceptions;
using Alnolor.MGV6.Comuns.TOs;
using System.Data.SqlClient;

namespace Alnolor.MGV6.Negocio.Persistencia
{
    /// <summary>
    /// Data layer for one scale-to-label-image link row in tbBalImagem. It mirrors
    /// BalancaFracionadorNegocio, adding header and footer checks and image-code limits per scale
    /// model.
    /// </summary>
    public class BalancaImagemNegocio : AbstractNegocio, IAssociavelABalanca
    {
        #region Private

        private int FCodBalanca = NumerosConstantes.INT_0;
        private int FCodImagem = NumerosConstantes.INT_0;
        private EstadoBalancaEnum FEstado = EstadoBalancaEnum.Inativo;
        private bool FManual = NumerosConstantes.BOOL_FALSE;

        #endregion
        #region Publics

        public int CodBalanca
        {
            get
            {
                return FCodBalanca;
            }
            set
            {
                FCodBalanca = value;
            }
        }

        public int CodImagem
        {
            get
            {
                return FCodImagem;
            }
            set
            {
                FCodImagem = value;
            }
        }

        public EstadoBalancaEnum Estado
        {
            get
            {
                return FEstado;
            }
            set
            {
                FEstado = value;
            }
        }

        public bool Manual
        {
            get
            {
                return FManual;
            }
            set
            {
                FManual = value;
            }
        }

        #endregion

        #region Construtores

        public BalancaImagemNegocio()
            : base()
        {
            ConstroiClasse();
        }

        public BalancaImagemNegocio(int unidadeNegocio)
            : base(unidadeNegocio)
        {
            ConstroiClasse();
        }

        /// <summary>
        /// Constroi a classe de negocio setando seus principais campos
        /// </summary>
        private void ConstroiClasse()
        {
            Tabela = "tbBalImagem";
            Chave = "BMG_CODIGO";
        }

        #endregion

        #region Overrides

        public override void AtualizaDados(DataSet dados)
        {

            // An empty first table resets the fields through LimpaCampos. Tables[0] must exist or
            // this throws.
            if (dados.Tables[0].Rows.Count > NumerosConstantes.INT_0)
            {
                DataRow row = dados.Tables[0].Rows[0];
                Codigo = row["BMG_CODIGO"].ToString();
                CodBalanca = Convert.ToInt32(row["BAL_CODIGO"]);
                CodImagem = Convert.ToInt32(row["IMG_CODIGO"]);
                Estado = (EstadoBalancaEnum)Convert.ToInt32(row["BMG_ESTADO"]);
                Manual = Convert.ToBoolean(row["BMG_MANUAL"]);
            }
            else
            {
                LimpaCampos();
            }
            ChamaEventoDadoAtualizado();
        }

        /// <summary>
        /// Preenche os dados do campo atraves de um TO
        /// </summary>
        /// <param name="balancaImagemTO"></param>
        public void AtualizaDados(BalancaImagemTO balancaImagemTO)
        {
            if (balancaImagemTO != null)
            {
                // Unlike the portioning-device version, this copies Codigo. A TO with a null
                // Codigo throws here.
                Codigo = balancaImagemTO.Codigo.ToString();
                CodBalanca = balancaImagemTO.CodBalanca;
                CodImagem = balancaImagemTO.CodEntidade;
                Estado = balancaImagemTO.Estado;
                Manual = balancaImagemTO.Manual;
            }
        }

        /// <summary>
        /// Limpa campos do LinkedData
        /// </summary>
        public override void LimpaCampos()
        {
            Codigo = string.Empty ;
            CodBalanca = NumerosConstantes.INT_0;
            CodImagem = NumerosConstantes.INT_0;
            Estado = EstadoBalancaEnum.Inativo;
            Manual = NumerosConstantes.BOOL_FALSE;
            ChamaEventoCadastroVazio();
        }

        /// <summary>
        /// Retorna os parametros de uma operacao
        /// </summary>
        /// <returns></returns>
        protected override SqlParameter[] ObtemParametros()
        {
            SqlParameter[] parametros = {
                                            new SqlParameter("@BMG_CODIGO", Codigo),
                                            new SqlParameter("@BAL_CODIGO", CodBalanca),
                                            new SqlParameter("@IMG_CODIGO", CodImagem),
                                            new SqlParameter("@BMG_ESTADO", Estado),
                                            new SqlParameter("@BMG_MANUAL", Manual)
                                        };
            return parametros;
        }

        /// <summary>
        /// Valida os campos obrigatórios para que os dados sejam salvos corretamente na tabela
        /// </summary>
        public override void ValidaSalvar()
        {

        }

        /// <summary>
        /// Seleciona Todos os registros de BalancaImagem
        /// </summary>
        /// <returns></returns>
        public override List<AbstractTO> SelecionaTOs()
        {
            List<AbstractTO> listaBalImagem = new List<AbstractTO>();
            DataSet dsTabelas = Seleciona("selecionarTodos");
            // No tables or no rows both give an empty list.
            if (dsTabelas.Tables.Count > NumerosConstantes.INT_0)
            {
                foreach (DataRow drow in dsTabelas.Tables[0].Rows)
                {
                    listaBalImagem.Add(MontaTO(drow));
                }
            }
            return listaBalImagem;
        }

        /// <summary>
        ///  Seleciona uma lista com Entidades do tipo Imagem
        /// </summary>
        public List<AbstractTO> SelecionaEntidadeTOs()
        {
            // A new business object is built with this unit number, without Link or the
            // transaction facade.
            ImagemNegocio imagemNegocio = new ImagemNegocio(NumeroUnidadeNegocio);
            return imagemNegocio.SelecionaTOs();
        }
        #endregion
        /// <summary>
        /// Retorna um TO com os campos preenchidos de um DataRow
        /// </summary>
        /// <param name="dr">DataRow que deverá retornar os campos preenchidos da tabela</param>
        /// <returns></returns>
        private AbstractTO MontaTO(DataRow dr)
        {
            BalancaImagemTO balImagemTO = new BalancaImagemTO();
            balImagemTO.Codigo = dr["BMG_CODIGO"].ToString();
            balImagemTO.CodBalanca = Convert.ToInt32(dr["BAL_CODIGO"]);
            balImagemTO.CodEntidade = Convert.ToInt32(dr["IMG_CODIGO"]);
            balImagemTO.Estado = (EstadoBalancaEnum)Convert.ToInt32(dr["BMG_ESTADO"]);
            balImagemTO.Manual = Convert.ToBoolean(dr["BMG_MANUAL"]);
            return balImagemTO;
        }
        #region Desenvolvedor

        /// <summary>
        /// Atualiza os dados referente ao tipo de associacao
        /// </summary>
        /// <param name="tipoManual">true para manual e false para automatica.</param>
        /// <param name="codigoImagem">Código geral da imagem</param>
        /// <param name="codigoBalanca">id da balanca</param>
        public void AtualizaTipoAssociacao(bool tipoManual, int? codigoImagem, int codigoBalanca)
        {
                SqlParameter[] parametros = {
                                         new SqlParameter("@BAL_CODIGO",codigoBalanca),
                                         new SqlParameter("@BMG_MANUAL",tipoManual),
                                         new SqlParameter("@IMG_CODIGO",codigoImagem)
                                     };

                Executa("atualizarTipoAssociacao", parametros, NumerosConstantes.BOOL_FALSE);
        }

        /// <summary>
        /// Onde ser usado para cancelar uma associação para da imagem para balança
        /// </summary>
        /// <param name="balancaImagemTO">Associação da imagem com a balança</param>
        public void ExcluiAssociacao(BalancaImagemTO balancaImagemTO)
        {
                Codigo = balancaImagemTO.Codigo;
                // Deletes by Codigo alone. The other fields stay as they were.
                Exclui();
        }

        /// <summary>
        /// Associa a balanca como a imagem
        /// </summary>
        /// <param name="entidadeAssociavelTO">Entidade onde a balanca esta associada</param>
        public void AssociaBalanca(EntidadeAssociavelTO entidadeAssociavelTO)
        {
                BalancaImagemTO balancaImagemTO = new BalancaImagemTO();
                balancaImagemTO.CodBalanca = entidadeAssociavelTO.CodBalanca;
                balancaImagemTO.CodEntidade = entidadeAssociavelTO.CodEntidade;
                // New links always start Inactive. NovoRegistro below makes Salva insert rather
                // than update.
                balancaImagemTO.Estado = EstadoBalancaEnum.Inativo;
                balancaImagemTO.Manual = entidadeAssociavelTO.Manual;
                // Seleciona Novo registro para Insert        
                NovoRegistro = true;
                // Atualiza Dados
                AtualizaDados(balancaImagemTO);
                // Salva
                Salva();

        }

        /// <summary>
        /// Verifica se já foi associada um cabeçalho para esta balança ignorando a restrição do rodape
        /// </summary>
        /// <param name="codBalanca">Balança que quer saber se ela tem um cabecalho</param>
        /// <returns>True se já existe</returns>
        public bool VerificaCabecalhoJaAssociado(int codBalanca)
        {
            // Header and footer are checked separately, so a scale may have one of each.
            return VerificaCabecalhoRodaPeJaAssociado(codBalanca, PosicionamentoImagemEnum.Cabecalho);
        }

        /// <summary>
        /// Verifica se já foi associada um rodape para esta balança ignorando a restrição do cabeçalho
        /// </summary>
        /// <param name="codBalanca">Balança que quer saber se ela tem um rodape</param>
        /// <returns>True se já existe</returns>
        public bool VerificaRodaPeJaAssociado(int codBalanca)
        {
            return VerificaCabecalhoRodaPeJaAssociado(codBalanca, PosicionamentoImagemEnum.Rodape);
        }

        /// <summary>
        /// Verifica se já foi associada um cabeçalho ou rodape para esta balança
        /// </summary>
        /// <param name="codBalanca">Balança que quer saber se ela tem um cabecalho</param>
        /// <param name="posicionamento">Posicionamento de uma imagem</param>
        /// <returns>True se já existe</returns>
        private bool VerificaCabecalhoRodaPeJaAssociado(int codBalanca, PosicionamentoImagemEnum posicionamento)
        {
            SqlParameter[] parametros = {
                                            new SqlParameter("@BAL_CODIGO", codBalanca),
                                            new SqlParameter("@IMG_POSICIONAMENTO", posicionamento)
                                        };
            DataSet dsImagens = Seleciona("verificaCabecalhoRodaPeJaAssociado", parametros);
            // True as soon as the procedure returns any row; the row contents are not read.
            if (dsImagens.Tables.Count > NumerosConstantes.INT_0 && dsImagens.Tables[0].Rows.Count > NumerosConstantes.INT_0)
            {
                return true;
            }
            else
                return false;
        }

        /// <summary>
        /// Retorna uma lista de imagens que já estão associadas com alguma balança com o mesmo posicionamento
        /// </summary>
        /// <param name="posicionamento">Posicionamento da imagem</param>
        /// <returns></returns>
        public List<AbstractTO> SelecionaImagemAssociada(PosicionamentoImagemEnum posicionamento)
        {
            SqlParameter[] parametros = {
                                            new SqlParameter("@IMG_POSICIONAMENTO", (int)posicionamento)
                                        };
            DataSet dsBancaImagem = Seleciona("selecionaImagemAssociadaPorPosicionamento", parametros);
            List<AbstractTO> imagensTOS = new List<AbstractTO>();
            // Tables[0] is assumed to exist, unlike SelecionaTOs, which checks the table count.
            foreach (DataRow drow in dsBancaImagem.Tables[0].Rows)
            {
                imagensTOS.Add(MontaTO(drow));
            }
            return imagensTOS;
        }


        /// <summary>
        /// Loads each linked image one at a time to compare its position, so the cost is one query
        /// per link. It stops at the first match and returns false when the scale has no links.
        /// Link state is not looked at.
        /// </summary>
        public bool VerificaAssociacaoImagemBalancaAtivaImpressao(int codBalanca, PosicionamentoImagemEnum posicionamento)
        {
            // Taken from the transaction facade for this instance, so the image reads share its
            // context, unlike the plain new used elsewhere.
            ImagemNegocio imagemNegocio = TransactionFacade.ObtemInstancia(this).Fabrica<ImagemNegocio>(NumeroUnidadeNegocio);
            ImagemTO imagemTO = new ImagemTO();
            List<BalancaImagemTO> listaBalancaImagemTO = SelecionaBalancaImagemPorBalanca(codBalanca);
            foreach (BalancaImagemTO balancaImagemTO in listaBalancaImagemTO)
            {
                imagemTO = imagemNegocio.SelecionaPorCodigo(balancaImagemTO.CodEntidade, false);
                if (imagemTO.Posicionamento == posicionamento)
                {
                    return true;
                }
            }
            return false;
        }


        /// <summary>
        /// Verifica se o código da imagem está dentro da restrição para associar imagem na
        /// balança informada.
        /// </summary>
        /// <param name="balanca">Balança informada</param>
        /// <param name="codigoImagem">Código da imagem</param>
        /// <returns>True se o código estiver dentro da restrição.</returns>
        public bool VerificaRestricaoCodigo(BalancaTO balanca, int codigoImagem)
        {
            // Limits differ by scale model. Codes up to 21 are accepted on every model except TS3,
            // which rejects all codes.
            switch (balanca.CodTipoBalanca)
            {
                case (int)TipoBalancaEnum.MGV:
                    // For this model, 22 to 234 are rejected. For example, 21 and 235 pass, while
                    // 100 fails.
                    if (codigoImagem > NumerosConstantes.INT_21 && codigoImagem < NumerosConstantes.INT_235)
                        return false;
                    break;
                case (int)TipoBalancaEnum.MGV3000:
                case (int)TipoBalancaEnum.MGV5000:
                case (int)TipoBalancaEnum.PIX5:
                case (int)TipoBalancaEnum.PIXMGV:
                case (int)TipoBalancaEnum.PDX5:
                    // Every TS3 model rejects any code, so no image can be linked to these scales.
                    return false;
                default:
                    // For other models, codes above 21 pass only from 190 to 234. For example, 200
                    // passes, while 150 and 235 fail.
                    if ((codigoImagem > NumerosConstantes.INT_21 &&
                        (codigoImagem < NumerosConstantes.INT_190 ||
                        codigoImagem > NumerosConstantes.INT_234)))
                        return false;
                    break;
            }
            return true;
        }

        /// <summary>
        /// Verifica as imagens associadas na balança informada
        /// </summary>
        /// <param name="codigoBalanca"></param>
        /// <returns>Lista das imagens associadas na balança</returns>
        private List<BalancaImagemTO> SelecionaBalancaImagemPorBalanca(int codigoBalanca)
        {
            List<BalancaImagemTO> listaBalancaImagemTO = new List<BalancaImagemTO>();
            SqlParameter[] parametros = {
                                            new SqlParameter("@BAL_CODIGO", codigoBalanca)
                                        };
            DataSet dsBancaImagem = Seleciona("verificaAssociacaoPorBalanca", parametros);
            if (dsBancaImagem.Tables.Count > NumerosConstantes.INT_0)
            {
                BalancaImagemTO item;
                foreach (DataRow drow in dsBancaImagem.Tables[0].Rows)
                {
                    item = new BalancaImagemTO();
                    // Codigo holds the image code here, not the link key BMG_CODIGO, so these TOs
                    // cannot be passed to ExcluiAssociacao(BalancaImagemTO).
                    item.Codigo = drow["IMG_CODIGO"].ToString();
                    item.CodBalanca = Convert.ToInt32(drow["BAL_CODIGO"]);
                    item.CodEntidade = Convert.ToInt32(drow["IMG_CODIGO"]);
                    item.Estado = (EstadoBalancaEnum)Convert.ToInt32(drow["BMG_ESTADO"]);
                    // Direct cast: a DBNull in BMG_MANUAL throws InvalidCastException, where
                    // Convert.ToBoolean would have been used elsewhere.
                    item.Manual = ((bool)drow["BMG_MANUAL"]);
                    listaBalancaImagemTO.Add(item);
                }
            }
            return listaBalancaImagemTO;
        }

        /// <summary>
        /// Verifica se a balança informada possui alguma imagem associada na associação.
        /// </summary>
        /// <param name="codigoBalanca"></param>
        /// <returns>True se existir alguma imagem associada na balança.</returns>
        public bool ExisteImagemAssociada(int codigoBalanca)
        {
            // Runs the full list query just to test whether it is empty.
            if (SelecionaBalancaImagemPorBalanca(codigoBalanca).Count == 0)
                return false;
            return true;
        }

        /// <summary>
        /// Onde ser usado para cancelar uma associação de uma imagem com uma balança
        /// </summary>
        /// <param name="codImagem">Código da imagem</param>
        /// <param name="codBalana">Código da balança</param>
        public void ExcluiAssociacao(int codImagem, int codBalana)
        {
            CodImagem = codImagem;
            CodBalanca = codBalana;
            Executa("excluiAssociacaoBalancaImagem", ObtemParametros(), NumerosConstantes.BOOL_FALSE);
        }
        /// <summary>
        /// Através do código da imagem e da balanca retorna um TO com os dados
        /// do relacionamento
        /// </summary>
        /// <param name="codigoImagem">Código da imagem</param>
        /// <param name="codigoBalanca">Código da Balança</param>
        /// <returns></returns>
        public EntidadeAssociavelTO ConsultaPorCodEntidadeCodBalanca(int codigoImagem, int codigoBalanca)
        {
                SqlParameter[] parametros = {new SqlParameter("@IMG_CODIGO", codigoImagem),
                                         new SqlParameter("@BAL_CODIGO", codigoBalanca)};
                DataSet dsBalImag = Seleciona("consultaPorCodEntidadeCodBalanca", parametros);
                BalancaImagemTO balancaImagemTO = null;
                // Returns null when no link matches. Tables[0] is assumed to exist.
                if (dsBalImag.Tables[0].Rows.Count > 0)
                {
                    DataRow row = dsBalImag.Tables[0].Rows[0];
                    balancaImagemTO = (BalancaImagemTO)MontaTO(row);
                }
                return balancaImagemTO;
            
        }
        

        /// <summary>
        /// Indica o tipo dos dados que são armazenados na tabela.
        /// </summary>
        /// <returns>Enumerador que representa o tipo de dado</returns>
        public TipoDadoEnum TipoDado()
        {
            return TipoDadoEnum.Imagem;
        }


        /// <summary>
        ///  Atualiza a associação de Manual para Automática ou de Automática para Manual de uma balança com uma imagem.
        /// </summary>
        /// <param name="Manual">
        /// O booleano <paramref name="Manual"/> possuí o valor true se a associação da balança com a imagem é manual e false se ela for automatica.
        /// </param>
        /// <param name="codRelacionamento">
        /// O int <paramref name="codRelacionamento"/> indica o id do relacionamento na tabela tbBalImagem.
        /// </param>
        public void AtualizaTipoAssociacao(bool Manual, int codRelacionamento)
        {
                SqlParameter[] parametros = {
                                                new SqlParameter("@BMG_CODIGO",codRelacionamento),
                                                new SqlParameter("@BMG_MANUAL",Manual)
                                 };
                Executa("atualizarTipoAssociacaoCodRelacionamento", parametros, false);
        }

        /// <summary>
        /// Sets the state of the image's links on every scale, since no scale code is sent.
        /// </summary>
        public void AtualizaEstadoBalanca(int codEntidade, EstadoBalancaEnum estadoBalancaEnum)
        {
            SqlParameter[] parametros = {
                                            new SqlParameter("@IMG_CODIGO", codEntidade),
                                            new SqlParameter("@BMG_ESTADO", (int)estadoBalancaEnum)
                                        };
            Executa("atualizaEstadoBalancaImagem", parametros, false);
        }

        public void DesassociacaoAutomatica(bool manterAssociacaoManual)
        {
            SqlParameter[] parametros = {
                                            new SqlParameter("@BMG_MANUAL", manterAssociacaoManual)
                                        };
            Executa("desassociacaoAutomatica", parametros, NumerosConstantes.BOOL_FALSE);
        }

        /// <summary>
        /// Associa imagem para balança de acordo com departamento passado como parâmetro.
        /// </summary>
        /// <param name="codDepartamento">Código do departamento bo qual será associado a imagem aos itens</param>
        /// <param name="codImagem">Código da imagem que será associada ao cabeçalho de todos os itens</param>
        public void AssociaImagemBalancaPorDepartamento(int codDepartamento, int codImagem)
        {
            BalancaNegocio balancaNegocio = new BalancaNegocio(NumeroUnidadeNegocio);
            // Both helpers are linked to this instance before use. The association step then works
            // through these linked objects.
            balancaNegocio.Link(this);

            ImagemNegocio imagemNegocio = new ImagemNegocio(NumeroUnidadeNegocio);
            imagemNegocio.Link(this);
            // Only this single image is associated; it goes to every scale in the department.
            ImagemTO imagemeTO = imagemNegocio.SelecionaPorCodigo(codImagem, false);
            List<AbstractTO> listaEntidadeTO = new List<AbstractTO>();
            listaEntidadeTO.Add(imagemeTO);

            // Only scales returned by this query take part. The empty family list adds no MGV3
            // filter of its own.
            List<BalancaTO> listaBalancaTO = balancaNegocio.ConsultaBalancasNaoMGVIIIPorCodDepartamento(codDepartamento);

            balancaNegocio.AssociaDadosBalancas(listaEntidadeTO, TipoDadoEnum.Imagem,
                listaBalancaTO, new List<FamiliaBalancaMGV3Enum>(), AssociacaoAutomaticaEnum.Automatica_Departamentos);
        }

        /// <summary>
        /// Retorna o código da imagem de acordo com o departamento passado por parametro e o posicionamento da imagem.
        /// </summary>
        /// <param name="codDepartamento">Código do departamento.</param>
        /// <param name="posicionamentoImagemEnum">Posicionamento da imagem (cabeçalho ou rodapé).</param>
        /// <returns>Código da imagem de acordo com o departamento e posicionar passado por parâmetro</returns>
        public int? ConsultaCodImagemExportacaoItem(int codDepartamento, PosicionamentoImagemEnum posicionamentoImagemEnum)
        {
            SqlParameter[] parametros = {
                                            new SqlParameter("@DPT_CODIGO",codDepartamento),
                                            new SqlParameter("@IMG_POSICIONAMENTO",(int)posicionamentoImagemEnum),
                                        };
            DataSet dsImagem = Seleciona("consultaCodImagemExportacaoItem", parametros);
            int? codImagem = null;
            // Returns null when the department has no image for that position; only the first row
            // is used. A DBNull IMG_CODIGO turns into an empty string, and Convert.ToInt32 of that
            // throws a FormatException.
            if (dsImagem.Tables[0].Rows.Count > NumerosConstantes.INT_0)
            {
                DataRow row = dsImagem.Tables[0].Rows[0];
                string teste = row["IMG_CODIGO"].ToString();
                codImagem = Convert.ToInt32(teste);
            }
            return codImagem;
        }

        /// <summary>
        /// Removes this scale's links for one position only, so the other position stays.
        /// </summary>
        public void DesassociaImagem(int codigoBalanca, PosicionamentoImagemEnum tipo)
        {
            SqlParameter[] parametros = {
                                            new SqlParameter("@BAL_CODIGO", codigoBalanca),
                                            new SqlParameter("@IMG_POSICIONAMENTO",(int) tipo)
                                        };
            Executa("desassociarImagemBalanca", parametros, NumerosConstantes.BOOL_FALSE);
        }

        #endregion
    }
}
