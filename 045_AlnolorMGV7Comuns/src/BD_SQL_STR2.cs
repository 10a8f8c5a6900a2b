/*
 * Holds the SQL text and column-name constants for several database tables, one nested class per
 * table, each deriving from TabelaBase and setting its table name and key column in its
 * constructor. Queries take either @-named parameters bound by the caller or composite-format
 * placeholders such as {0}, which must be filled in before the text runs. The scale association
 * tables for media and extra fields 3 and 4 follow one pattern: a MANUAL flag, an ESTADO set to 1
 * once rows up to a date are marked updated, and an exclusion table cleared at the same time.
 * Scale transactions are summed while unprocessed, then marked processed, then purged after ten
 * days.
 */
namespace Alnolor.MGV7.Comuns
{
    public partial class BD_SQL
    {
        public partial class Tabela
        {
            public partial class tbConfCampo : Alnolor.Componentes.TabelaBase
            {
                /// <summary>
                /// Column names of tbConfCampo, kept as constants so SQL text and row access use
                /// the same spelling.
                /// </summary>
                public struct CAMPOS
                {
                    public const string CFC_CODIGO = "CFC_CODIGO";
                    public const string CFC_INFO = "CFC_INFO";
                    public const string CFC_POSICAO_X = "CFC_POSICAO_X";
                    public const string CFC_POSICAO_Y = "CFC_POSICAO_Y";
                    public const string CFC_DENSIDADE = "CFC_DENSIDADE";
                    public const string CFC_TEXTO = "CFC_TEXTO";
                    public const string CFC_VARIAVEL_PRE_EMPAC = "CFC_VARIAVEL_PRE_EMPAC";
                    public const string CFC_TIPO_FORMATACAO = "CFC_TIPO_FORMATACAO";
                    public const string CFC_TIPO_CODIGO_BARRAS = "CFC_TIPO_CODIGO_BARRAS";
                    public const string CFC_ALTURA_CODIGO_BARRAS = "CFC_ALTURA_CODIGO_BARRAS";
                    public const string CFC_IMPRIME_ROTACIONADO_CODIGO_BARRAS = "CFC_IMPRIME_ROTACIONADO_CODIGO_BARRAS";
                    public const string TCP_CODIGO = "TCP_CODIGO";
                    public const string CFC_POSICAO_LINHA = "CFC_POSICAO_LINHA";
                    public const string CFC_ESPESSURA_LINHA = "CFC_ESPESSURA_LINHA";
                    public const string CFC_TAMANHO_LINHA = "CFC_TAMANHO_LINHA";
                    public const string CFC_TIPO_CARACTER = "CFC_TIPO_CARACTER";
                    public const string CFC_REVERSO = "CFC_REVERSO";
                    public const string ETQ_CODIGO = "";
                    public const string CFC_OPCAO_IMP_NUM_BAL = "";
                    public const string CFC_DATA = "";
                }
            }

            #region tbMidias...
            /// <summary>
            /// Media table: its column names, the queries that relate media to scales and keyboard
            /// layers, and the cleanup statements that go with them.
            /// </summary>
            public class tbMidias : Alnolor.Componentes.TabelaBase
            {
                /// <summary>
                /// Unlike the association tables below, this constructor sets ChaveIdentity to
                /// false and also names an XML file in XMLPesquisa.
                /// </summary>
                public tbMidias()
                {
                    Nome = "tbMidias";
                    Identity = "MID_CODIGO";
                    ChaveIdentity = false;
                    CampoCodigoTabela = "MID_CODIGO";
                    XMLPesquisa = "XMLMidia.XML";

                }

                /// <summary>
                /// Column names of tbMidias, used as field keys and as parameter names that match
                /// the @-parameters in the queries below.
                /// </summary>
                public struct CAMPOS
                {
                    public const string MID_CODIGO = "MID_CODIGO";
                    public const string MID_TIPO = "MID_TIPO";
                    public const string MID_DESCRICAO = "MID_DESCRICAO";
                    public const string MID_DIRETORIO = "MID_DIRETORIO";
                    public const string MID_ARQUIVO = "MID_ARQUIVO";
                    public const string MID_DATA = "MID_DATA";
                    public const string MID_REPRODUZIR = "MID_REPRODUZIR";
                    public const string MID_DT_INICIO = "MID_DT_INICIO";
                    public const string MID_DT_FIM = "MID_DT_FIM";
                    public const string MID_DIAS_SEMANA = "MID_DIAS_SEMANA";
                    public const string MID_COD_MIDIA_CROSSSELLING = "MID_COD_MIDIA_CROSSSELLING";

                }

                public const string selecionarMidiasAssociadasComBalanca = "SELECT MD.*,BALMIDIA.BMD_CODIGO " +
                                                                           " FROM TBMIDIAS MD JOIN " +
                                                                           "TBBALMIDIA BALMIDIA ON MD.MID_CODIGO = BALMIDIA.MID_CODIGO WHERE BALMIDIA.BAL_CODIGO = @BAL_CODIGO " +
                                                                           " ORDER BY MD.MID_CODIGO";

                /// <summary>
                /// Format text: {0} is the scale code and {1} is a comma-separated list of media
                /// types placed inside IN (...), such as the text RetornaTiposMidiaAssociaveis
                /// builds. Unlike the query above, rows come back in the association's BMD_ORDEM
                /// order.
                /// </summary>
                public const string selecionarMidiasAssociadasComBalancaPorTipoMidia = "SELECT MD.*,BALMIDIA.BMD_CODIGO " +
                                                                           " FROM TBMIDIAS MD JOIN " +
                                                                           "TBBALMIDIA BALMIDIA ON MD.MID_CODIGO = BALMIDIA.MID_CODIGO " +
                                                                           "WHERE BALMIDIA.BAL_CODIGO = {0} " +
                                                                           " and MID_TIPO IN ({1}) ORDER BY BALMIDIA.BMD_ORDEM";

                /// <summary>
                /// Format text with five slots: {0} is the scale code, used in both branches; {3}
                /// and {4} bound bmd_estado; media whose code falls in {1}..{2} are dropped. The
                /// first branch reads the scale's media links from the supervision tables. The
                /// second adds the media attached to layers of the scale's keyboard, with order 0
                /// and the altered flag set to 1. UNION and DISTINCT merge rows only when every
                /// column matches. A media reached both ways therefore stays twice unless its link
                /// also has order 0 and the flag set.
                /// </summary>
                public const string selecionarMidiasAssociadasItemEBalancaTX =
                    @"select distinct mid_codigo, mid_tipo, mid_descricao, mid_diretorio, mid_arquivo, mid_data, mid_dt_inicio, mid_dt_fim, mid_dias_semana,  BMD_ORDEM , mid_reproduzir, BMD_MIDIA_ALTERADA, MID_COD_MIDIA_CROSSSELLING
                    from
                    ( 
                      select tbSupervisaoMidias.mid_codigo, mid_tipo, mid_descricao, mid_diretorio, mid_arquivo, mid_data, mid_dt_inicio, mid_dt_fim, mid_dias_semana, BMD_ORDEM , mid_reproduzir, bmd_midia_alterada, MID_COD_MIDIA_CROSSSELLING
                      from tbSupervisaoBalMidia 
                      inner join tbSupervisaoMidias on tbSupervisaoBalMidia.mid_codigo = tbSupervisaoMidias.mid_codigo  
                      where bal_codigo = {0}  and bmd_estado between {3} and {4}
  
                      union  
  
                      select tbSupervisaoMidias.mid_codigo, mid_tipo, mid_descricao, mid_diretorio, mid_arquivo, mid_data, mid_dt_inicio, mid_dt_fim, mid_dias_semana, 0 , mid_reproduzir, 1, MID_COD_MIDIA_CROSSSELLING
                      from tbInfLayerTeclado 
                      inner join tbSupervisaoBalanca on tbSupervisaoBalanca.bal_codigo = {0} and
                      tbSupervisaoBalanca.tcl_codigo = tbInfLayerTeclado.tcl_codigo   
                      inner join tbSupervisaoMidias on tbInfLayerTeclado.mid_codigo = tbSupervisaoMidias.mid_codigo  
                      
                    ) as TabelaUnion
                    where mid_codigo not between {1} and {2} 
                    order by BMD_ORDEM ";

                /// <summary>
                /// A property rather than a constant because the type list is built at run time on
                /// each get. It returns media of an associable type that appear in no tbBalMidia
                /// row for any scale. The inner query lists every media code that has at least one
                /// link.
                /// </summary>
                public string selecionarMidiasNaoAssociadas
                {
                    get
                    {
                        return "SELECT * FROM TBMIDIAS MID WHERE MID.MID_CODIGO not IN " +
                                   "( SELECT MID.MID_CODIGO " +
                                   "          FROM TBMIDIAS MID, TBBALMIDIA BALMIDIA " +
                                   "          WHERE MID.MID_CODIGO = BALMIDIA.MID_CODIGO) and MID.MID_TIPO in (" + RetornaTiposMidiaAssociaveis() + ")";
                    }
                }

                /// <summary>
                /// Same type filter as above, but it keeps media whether or not they are already
                /// linked to a scale.
                /// </summary>
                public string selecionarMidiasDisponiveisAssociar
                {
                    get
                    {
                        return "SELECT * FROM TBMIDIAS MID WHERE MID.MID_TIPO in (" + RetornaTiposMidiaAssociaveis() + ")";
                    }
                }

                public const string SelecionarMidiasPorTipo = "SELECT * FROM TBMIDIAS WHERE MID_TIPO =  @MID_TIPO ORDER BY MID_CODIGO";

                /// <summary>
                /// Same filter and order as SelecionarMidiasPorTipo, but only the codes are read.
                /// </summary>
                public const string SelecionarCodigosMidiasPorTipo = "SELECT MID_CODIGO FROM TBMIDIAS WHERE MID_TIPO =  @MID_TIPO ORDER BY MID_CODIGO";
                /// <summary>
                /// Format text: {0} is a media code. It clears the cross-selling link on every
                /// media that points to that code, so none is left pointing at it.
                /// </summary>
                public const string RemoveAssociacaoMidiaCrossSelling = "update tbMidias set MID_COD_MIDIA_CROSSSELLING = null where MID_COD_MIDIA_CROSSSELLING = {0}";

                /// <summary>
                /// Joins the integer values of eight Cadastros.Midia.Tipo members with commas, in a
                /// fixed order and with no spaces, so the text drops straight into an SQL IN list.
                /// Both properties above call it on each get.
                /// </summary>
                private static string RetornaTiposMidiaAssociaveis()
                {
                    return ((int)Cadastros.Midia.Tipo.Imagem).ToString() + "," + ((int)Cadastros.Midia.Tipo.Video).ToString() + "," +
                           ((int)Cadastros.Midia.Tipo.Propaganda).ToString() + "," + ((int)Cadastros.Midia.Tipo.VideoOrigem).ToString() + "," +
                           ((int)Cadastros.Midia.Tipo.Link).ToString() + "," +((int)Cadastros.Midia.Tipo.Chatbot).ToString() + "," +
                           ((int)Cadastros.Midia.Tipo.Layer_IconeImagemDinamicaFundo).ToString() + "," +
                           ((int)Cadastros.Midia.Tipo.Layer_IconeImagemDinamicaGif).ToString();
                }
                /// <summary>
                /// Deletes every media whose code lies outside the range given by
                /// MC_GERAL.GereTabelaMidia's lower and upper limits, read at each get. BETWEEN
                /// includes both ends, so with limits 1 and 100, codes 1 and 100 stay while 0 and
                /// 101 are deleted.
                /// </summary>
                public static string SqlLimpaMidias
                {
                    get
                    {
                        return "delete tbmidias where mid_codigo not between " + MC_GERAL.GereTabelaMidia.LimiteInferiorMidiaTabela.ToString() + " and " + MC_GERAL.GereTabelaMidia.LimiteSuperiorMidiaTabela.ToString();
                    }
                }
            }
            #endregion

            #region tbBalCE3...

            /// <summary>
            /// Links between scales and extra field 3 entries, with the manual flag, send state and
            /// date used by the statements below.
            /// </summary>
            public class tbBalCE3 : Alnolor.Componentes.TabelaBase
            {
                /// <summary>
                /// The identity column BC3_CODIGO also serves as the table's code field.
                /// </summary>
                public tbBalCE3()
                {
                    Nome = "tbBalCE3";
                    Identity = "BC3_CODIGO";
                    ChaveIdentity = true;
                    CampoCodigoTabela = Identity;
                }

                /// <summary>
                /// Column names of tbBalCE3.
                /// </summary>
                public struct CAMPOS
                {
                    public const string BC3_CODIGO = "BC3_CODIGO";
                    public const string BAL_CODIGO = "BAL_CODIGO";
                    public const string CE3_CODIGO = "CE3_CODIGO";
                    public const string BC3_ESTADO = "BC3_ESTADO";
                    public const string BC3_MANUAL = "BC3_MANUAL";
                    public const string BC3_DATA = "BC3_DATA";
                }

                public const string desassociacaoAutomatica =
                "DELETE tbBalCE3 FROM tbBalCE3 balCE3 WHERE (balCE3.BC3_MANUAL = 1 AND 0 = @BC3_MANUAL) OR (balCE3.BC3_MANUAL = 0 AND not exists (SELECT 'x' " +
                "FROM tbItens ,tbItemBalanca where tbItens.CE3_CODIGO = balCE3.CE3_CODIGO " +
                "AND tbItemBalanca.BAL_CODIGO = balCE3.BAL_CODIGO AND tbItemBalanca.ITN_CODIGO = tbItens.ITN_CODIGO  ))";
                public const string atualizarTipoAssociacao = "UPDATE tbBalCE3 SET BC3_MANUAL = @BC3_MANUAL WHERE CE3_CODIGO = @CE3_CODIGO AND BAL_CODIGO = @BAL_CODIGO";
                /// <summary>
                /// Removes the single link given by the scale and entry pair.
                /// </summary>
                public const string excluiAssociacaoBalancaCampoExtra3 = "DELETE FROM tbBalCE3 WHERE BAL_CODIGO = @BAL_CODIGO AND CE3_CODIGO = @CE3_CODIGO";
                /// <summary>
                /// Looks up the link for one scale and entry pair, which lets a caller see whether
                /// it already exists.
                /// </summary>
                public const string consultaPorCodEntidadeCodBalanca = "SELECT * FROM tbBalCE3 WHERE CE3_CODIGO = @CE3_CODIGO AND BAL_CODIGO = @BAL_CODIGO";
                public const string selecionarCamposExtraExcluidosTX = "SELECT CE3_CODIGO FROM tbExclusaoBalCE3 WHERE (BAL_CODIGO = @BAL_CODIGO) ORDER BY CE3_CODIGO";
                public const string marcarCampoExtraAtualizado =
                                "UPDATE TBBALCE3 SET BC3_ESTADO = 1 WHERE BAL_CODIGO = @BAL_CODIGO AND BC3_DATA <= @DATA; " +
                                "UPDATE TBSUPERVISAOBALCE3 SET BC3_ESTADO = 1 WHERE BAL_CODIGO = @BAL_CODIGO AND BC3_DATA <= @DATA; " +
                                "DELETE tbExclusaoBalCE3 WHERE BAL_CODIGO = @BAL_CODIGO AND DATA <= @DATA";
                /// <summary>
                /// There is no scale filter here, so the new state goes onto the links of that
                /// entry on every scale.
                /// </summary>
                public const string atualizaEstadoBalancaCampoExtra3 = "UPDATE tbBalCE3 SET BC3_ESTADO = @BC3_ESTADO WHERE CE3_CODIGO = @CE3_CODIGO";
            }

            #endregion

            #region tbBalMidia...

            /// <summary>
            /// Links between scales and media; BMD_ORDEM sets their play order and
            /// BMD_MIDIA_ALTERADA flags a changed media.
            /// </summary>
            public class tbBalMidia : Alnolor.Componentes.TabelaBase
            {
                /// <summary>
                /// The identity column BMD_CODIGO also serves as the table's code field.
                /// </summary>
                public tbBalMidia()
                {
                    Nome = "tbBalMidia";
                    Identity = "BMD_CODIGO";
                    ChaveIdentity = true;
                    CampoCodigoTabela = Identity;
                }

                #region Campos

                /// <summary>
                /// Column names of tbBalMidia.
                /// </summary>
                public struct CAMPOS
                {
                    public const string BMD_CODIGO = "BMD_CODIGO";
                    public const string BAL_CODIGO = "BAL_CODIGO";
                    public const string MID_CODIGO = "MID_CODIGO";
                    public const string BMD_ESTADO = "BMD_ESTADO";
                    public const string BMD_MANUAL = "BMD_MANUAL";
                    public const string BMD_DATA = "BMD_DATA";
                    public const string BMD_ORDEM = "BMD_ORDEM";
                    public const string BMD_MIDIA_ALTERADA = "BMD_MIDIA_ALTERADA";
                }

                #endregion

                public string DesassociacaoAutomatica
                {
                    // After the collection, the second statement removes each link between a
                    // collected media's scale and the cross-selling media that media points to;
                    // ISNULL(...,0) > 0 skips media with no cross-selling link. The third removes
                    // the collected links themselves. The last removes every link of a scale whose
                    // scale type has no tbLimiteDados row for TPD_CODIGO 36, or whose limit there
                    // is zero or less. The left join and ISNULL make a missing row count as 0.
                    get
                    {
                        // Runs as one batch of five statements in this order. The first collects
                        // the type 0 media associations that are due for removal: manual ones when
                        // @BMD_MANUAL is 0, and automatic ones whose media no item on that scale
                        // still uses.
                        return @"
                            select tbBalMIDIA.BAL_CODIGO,tbBalMIDIA.MID_CODIGO into #tbMidiasItens FROM tbBalMIDIA
                            inner join tbMidias on tbMidias.MID_CODIGO = tbBalMIDIA.MID_CODIGO
                            WHERE 
                            (   (tbMidias.mid_tipo = 0) AND
	                            (
		                            ((tbBalMIDIA.BMD_MANUAL = 1) AND (0 = @BMD_MANUAL)) or 
		                            (
		                             (tbBalMIDIA.BMD_MANUAL = 0) AND 
		                              tbBalMIDIA.MID_CODIGO not in
			                             (
			                              SELECT tbItens.MID_CODIGO
			                              FROM tbItens ,tbItemBalanca 
			                              where tbItens.MID_CODIGO = tbBalMIDIA.MID_CODIGO AND 
					                            tbItemBalanca.BAL_CODIGO = tbBalMIDIA.BAL_CODIGO AND 
					                            tbItemBalanca.ITN_CODIGO = tbItens.ITN_CODIGO  
			                             )
		                             )
	                            )
                            );

                            delete from tbBalMidia 
                            where exists(
	                            select 'x' from #tbMidiasItens
	                            inner join tbmidias on #tbMidiasItens.MID_CODIGO = tbMidias.MID_CODIGO
	                            where isnull(tbMidias.MID_COD_MIDIA_CROSSSELLING,0) > 0 and 
	                                  tbBalMidia.Mid_codigo = tbMidias.MID_COD_MIDIA_CROSSSELLING and tbBalMidia.bal_codigo = #tbMidiasItens.BAL_CODIGO
                            );

                            delete from tbBalMidia 
                            where exists(
                                select 'x' from #tbMidiasItens
                                where tbBalMidia.MID_CODIGO = #tbMidiasItens.MID_CODIGO and tbBalMidia.BAL_CODIGO = #tbMidiasItens.BAL_CODIGO
                            );

                            drop table #tbMidiasItens;

                            --balanças que não suportam mídia
                            delete tbBalMidia
                            where tbBalMidia.BAL_CODIGO in
                            (
	                            select BAL_CODIGO  from tbBalanca
	                            left join tbLimiteDados  on tbBalanca.TPB_CODIGO = tbLimiteDados.TPB_CODIGO and tbLimiteDados.TPD_CODIGO = 36
	                            where ISNULL(LMD_LIMITE,0) <= 0
                            );
                            ";
                    }
                }

                /// <summary>
                /// Sets the manual flag of the link given by the media and scale pair.
                /// </summary>
                public const string atualizarTipoAssociacao = "UPDATE tbBalMIDIA SET BMD_MANUAL = @BMD_MANUAL WHERE MID_CODIGO = @MID_CODIGO AND BAL_CODIGO = @BAL_CODIGO";
                /// <summary>
                /// Same change as atualizarTipoAssociacao, but addressed by the link's own
                /// BMD_CODIGO, as returned by tbMidias.selecionarMidiasAssociadasComBalanca.
                /// </summary>
                public const string atualizarTipoAssociacaoCodRelacionamento = "UPDATE tbBalMIDIA SET BMD_MANUAL = @BMD_MANUAL WHERE BMD_CODIGO = @BMD_CODIGO";
                /// <summary>
                /// Removes one media from one scale.
                /// </summary>
                public const string excluiAssociacaoBalancaMidia = "DELETE FROM tbBalMidia WHERE BAL_CODIGO = @BAL_CODIGO AND MID_CODIGO = @MID_CODIGO";
                /// <summary>
                /// Removes a media from every scale it is linked to.
                /// </summary>
                public const string excluiTodasAssociacoesBalancaMidia = "DELETE FROM tbBalMidia WHERE MID_CODIGO = @MID_CODIGO";
                /// <summary>
                /// Looks up the link for one media and scale pair.
                /// </summary>
                public const string consultaPorCodEntidadeCodBalanca = "SELECT * FROM tbBalMidia WHERE MID_CODIGO = @MID_CODIGO AND BAL_CODIGO = @BAL_CODIGO";
                public const string MarcaMidiaAtualizada = "UPDATE tbBalMidia SET BMD_ESTADO = 1 WHERE BAL_CODIGO = @BAL_CODIGO AND BMD_DATA <= @DATA; "
                                                         + "UPDATE tbSupervisaoBalMidia SET BMD_ESTADO = 1 WHERE BAL_CODIGO = @BAL_CODIGO AND BMD_DATA <= @DATA; "
                                                         + "DELETE tbExclusaoBalMidia WHERE BAL_CODIGO = @BAL_CODIGO AND DATA <= @DATA;"
                                                         + "UPDATE tbBalMidia SET BMD_MIDIA_ALTERADA = 0 WHERE BAL_CODIGO = @BAL_CODIGO and BMD_DATA <= @DATA;";

                public const string selecionarMidiasExcluidasTX = "SELECT MID_CODIGO FROM tbExclusaoBalMidia WHERE (BAL_CODIGO = @BAL_CODIGO) ORDER BY MID_CODIGO";
                /// <summary>
                /// Static field rather than a constant. With no scale filter, it sets the state of
                /// that media's links on every scale.
                /// </summary>
                public static string SqlAlteraEstadoAssociacao = "UPDATE tbBalMidia SET BMD_ESTADO = @BMD_ESTADO WHERE MID_CODIGO = @MID_CODIGO";
                /// <summary>
                /// Sets BMD_MIDIA_ALTERADA on that media's links on every scale at once.
                /// </summary>
                public static string SqlInformaMidiaAlterada = "UPDATE tbBalMidia SET BMD_MIDIA_ALTERADA = @BMD_MIDIA_ALTERADA WHERE MID_CODIGO = @MID_CODIGO";
            }
            #endregion

            #region tbBalCE4...
            /// <summary>
            /// Mirrors tbBalCE3 for extra field 4: same columns with a BC4 prefix and the same set
            /// of statements.
            /// </summary>
            public class tbBalCE4 : Alnolor.Componentes.TabelaBase
            {
                public tbBalCE4()
                {
                    Nome = "tbBalCE4";
                    Identity = "BC4_CODIGO";
                    ChaveIdentity = true;
                    CampoCodigoTabela = Identity;
                }

                public struct CAMPOS
                {
                    public const string BC4_CODIGO = "BC4_CODIGO";
                    public const string BAL_CODIGO = "BAL_CODIGO";
                    public const string CE4_CODIGO = "CE4_CODIGO";
                    public const string BC4_ESTADO = "BC4_ESTADO";
                    public const string BC4_MANUAL = "BC4_MANUAL";
                    public const string BC4_DATA = "BC4_DATA";
                }

                public const string desassociacaoAutomatica =
                "DELETE tbBalCE4 FROM tbBalCE4 balCE4 WHERE (balCE4.BC4_MANUAL = 1 AND 0 = @BC4_MANUAL) OR (balCE4.BC4_MANUAL = 0 AND not exists (SELECT 'x' " +
                "FROM tbItens ,tbItemBalanca where tbItens.CE4_CODIGO = balCE4.CE4_CODIGO " +
                "AND tbItemBalanca.BAL_CODIGO = balCE4.BAL_CODIGO AND tbItemBalanca.ITN_CODIGO = tbItens.ITN_CODIGO  ))";
                public const string atualizarTipoAssociacao = "UPDATE tbBalCE4 SET BC4_MANUAL = @BC4_MANUAL WHERE CE4_CODIGO = @CE4_CODIGO AND BAL_CODIGO = @BAL_CODIGO";
                public const string excluiAssociacaoBalancaCampoExtra4 = "DELETE FROM tbBalCE4 WHERE BAL_CODIGO = @BAL_CODIGO AND CE4_CODIGO = @CE4_CODIGO";
                public const string consultaPorCodEntidadeCodBalanca = "SELECT * FROM tbBalCE4 WHERE CE4_CODIGO = @CE4_CODIGO AND BAL_CODIGO = @BAL_CODIGO";
                public const string selecionarCamposExtraExcluidosTX = "SELECT CE4_CODIGO FROM tbExclusaoBalCE4 WHERE (BAL_CODIGO = @BAL_CODIGO) ORDER BY CE4_CODIGO";
                public const string marcarCampoExtraAtualizado =
                                "UPDATE TBBALCE4 SET BC4_ESTADO = 1 WHERE BAL_CODIGO = @BAL_CODIGO AND BC4_DATA <= @DATA; " +
                                "UPDATE TBSUPERVISAOBALCE4 SET BC4_ESTADO = 1 WHERE BAL_CODIGO = @BAL_CODIGO AND BC4_DATA <= @DATA; " +
                                "DELETE tbExclusaoBalCE4 WHERE BAL_CODIGO = @BAL_CODIGO AND DATA <= @DATA";
                /// <summary>
                /// With no scale filter, this updates the state of that entry's links on every
                /// scale.
                /// </summary>
                public const string atualizaEstadoBalancaCampoExtra4 = "UPDATE tbBalCE4 SET BC4_ESTADO = @BC4_ESTADO WHERE CE4_CODIGO = @CE4_CODIGO";
            }
            #endregion

            #region tbInfLayerTeclado...
            /// <summary>
            /// One row per keyboard layer, holding its description, key count, best-seller flag and
            /// an optional media.
            /// </summary>
            public class tbInfLayerTeclado : Alnolor.Componentes.TabelaBase
            {
                #region Contrutor 

                /// <summary>
                /// The identity column LTC_SEQUENCIAL also serves as the table's code field.
                /// </summary>
                public tbInfLayerTeclado()
                {
                    Nome = "tbInfLayerTeclado";
                    Identity = "LTC_SEQUENCIAL";
                    ChaveIdentity = true;
                    CampoCodigoTabela = Identity;
                }

                #endregion

                #region Campos 
                public struct CAMPOS
                {
                    public const string LTC_SEQUENCIAL = "LTC_SEQUENCIAL";
                    public const string TCL_CODIGO = "TCL_CODIGO";
                    public const string TTC_LAYER_TECLADO = "TTC_LAYER_TECLADO";
                    public const string LTC_DESCRICAO = "LTC_DESCRICAO";
                    public const string LTC_MAIS_VENDIDOS = "LTC_MAIS_VENDIDOS";
                    public const string MID_CODIGO = "MID_CODIGO";
                    public const string LTC_QTDE_TECLAS = "LTC_QTDE_TECLAS";
                }
                #endregion

                public const string ConsultaMaisVendidosPorTeclado = "select * from tbInfLayerTeclado where ltc_mais_vendidos = 1 and TCL_CODIGO = @TCL_CODIGO";
                public const string ConsultaPorTeclado = "select * from tbInfLayerTeclado where TCL_CODIGO = @TCL_CODIGO";
                /// <summary>
                /// Narrows to one layer of one keyboard.
                /// </summary>
                public const string ConsultaPorTecladoELayer = "select * from tbInfLayerTeclado where TCL_CODIGO = @TCL_CODIGO and TTC_LAYER_TECLADO = @TTC_LAYER_TECLADO";
                public const string ConsultaLayerTeclaTeclado = "SELECT DISTINCT tecla.TCL_CODIGO, tecla.TTC_LAYER_TECLADO " +
                                                                " FROM tbTeclasTeclado tecla LEFT JOIN tbInfLayerTeclado layer ON tecla.TTC_LAYER_TECLADO = layer.TTC_LAYER_TECLADO " +
                                                                "AND tecla.TCL_CODIGO = layer.TCL_CODIGO " +
                                                                " WHERE layer.TCL_CODIGO IS NULL AND tecla.TCL_CODIGO = @TCL_CODIGO";
                public const string DesassociaMidiasTecladoLayerInformadoCodigo = "update tbInfLayerTeclado set MID_CODIGO = null where MID_CODIGO = @MID_CODIGO";
                /// <summary>
                /// With no WHERE clause, this removes the media from every layer of every keyboard.
                /// </summary>
                public const string DesassociaMidiasTecladoLayer = "update tbInfLayerTeclado set MID_CODIGO = null";

            }
            #endregion

            #region tbAMMessage...

            /// <summary>
            /// Queue of text messages with a type, a date and an exported flag.
            /// </summary>
            public class tbAMMessage : Alnolor.Componentes.TabelaBase
            {
                public tbAMMessage()
                {
                    Nome = "tbAMMessage";
                    Identity = "AMM_CODIGO";
                    ChaveIdentity = true;
                    CampoCodigoTabela = Identity;

                }

                #region Campos

                public struct CAMPOS
                {
                    public const string AMM_CODIGO = "AMM_CODIGO";
                    public const string AMM_MSG = "AMM_MSG";
                    public const string AMM_EXPORTADA = "AMM_EXPORTADA";
                    public const string AMM_DATA = "AMM_DATA";
                    public const string AMM_TIPO_MSG = "AMM_TIPO_MSG";

                }

                #endregion

                /// <summary>
                /// Format text: {0} goes inside quotes as a string literal for the message type.
                /// Since both the type and the exported flag are fixed by the filter, the order
                /// comes down to AMM_DATA.
                /// </summary>
                public const string Consulta_Nao_Exportadas = "select * from tbAMMessage where AMM_EXPORTADA = 0 and  AMM_TIPO_MSG = '{0}' order by AMM_TIPO_MSG, AMM_EXPORTADA, AMM_DATA ";
                /// <summary>
                /// Deletes messages of type {0} that are at least 20 days old, whether or not they
                /// were exported. DATEDIFF with day counts midnight crossings, so a message saved
                /// at 23:59 is already one day old at 00:01.
                /// </summary>
                public const string Apaga_Exportadas = " Delete tbAMMessage where AMM_TIPO_MSG = '{0}' and datediff(day, amm_data, getdate()) >= 20 ";
            }


            #endregion

            #region tbAppsMGV7

            /// <summary>
            /// Like tbMidias, this sets ChaveIdentity to false.
            /// </summary>
            public class tbAppsMGV7 : Alnolor.Componentes.TabelaBase
            {
                public tbAppsMGV7()
                {
                    Nome = "tbAppsMGV7";
                    Identity = "APP_CODIGO";
                    ChaveIdentity = false;
                    CampoCodigoTabela = Identity;

                }

                public struct CAMPOS
                {
                    public const string APP_CODIGO = "APP_CODIGO";
                    public const string APP_NOME = "APP_NOME";
                    public const string APP_TIPO = "APP_TIPO";
                    public const string APP_TIPO_INFORMATIVA = "APP_TIPO_INFORMATIVA";
                    public const string APP_COD_SOFTWARE = "APP_COD_SOFTWARE";
                }
            }

            #endregion tbAppsMGV7

            #region tbCfgBackup

            /// <summary>
            /// Backup settings table; like tbAppsMGV7, it sets ChaveIdentity to false.
            /// </summary>
            public class tbCfgBackup : Alnolor.Componentes.TabelaBase
            {
                public tbCfgBackup()
                {
                    Nome = "tbCfgBackup";
                    Identity = "BKP_CODIGO";
                    ChaveIdentity = false;
                    CampoCodigoTabela = Identity;

                }

                public struct CAMPOS
                {
                    public const string BKP_CODIGO = "BKP_CODIGO";
                    public const string BKP_PASTA_BKP = "BKP_PASTA_BKP";
                    public const string BKP_NIVEL_COMPACTACAO = "BKP_NIVEL_COMPACTACAO";
                    public const string BKP_HORARIO_BACKUP = "BKP_HORARIO_BACKUP";
                    public const string BKP_DATA_ULTIMO_BKP = "BKP_DATA_ULTIMO_BKP";
                    public const string BKP_ATIVO = "BKP_ATIVO";
                    public const string BKP_APAGAR_BKP = "BKP_APAGAR_BKP";
                    public const string BKP_DIAS_APAGAR_BKP = "BKP_DIAS_APAGAR_BKP";
                    public const string BKP_COMPUTADOR_RESPONSAVEL = "BKP_COMPUTADOR_RESPONSAVEL";

                }

                /// <summary>
                /// GO is a batch separator read by client tools, not by the server, so this text
                /// runs as written only through something that splits it at those lines. It creates
                /// dbTempMGV7 if missing and drops any old ArquivosTMP. It then copies the source
                /// database's arquivos table into it. That copy uses SELECT INTO, which needs the
                /// target table to be absent, so the drop must come first. {0} is the source
                /// database name and appears twice, inside brackets.
                /// </summary>
                public const string SQL_COPIA_TAB_ARQUIVOS_BCO_TEMP =
                    @"
                    use master; 
                    GO                   

                    IF DB_ID ('dbTempMGV7') IS NULL 
                    begin
                      create database dbTempMGV7;
                    end                    
                    GO

                    use dbTempMGV7;                    
                    GO

                    IF  EXISTS (SELECT * FROM sys.objects WHERE object_id = OBJECT_ID(N'[dbo].[ArquivosTMP]') AND type in (N'U'))
                    BEGIN
                      drop table dbTempMGV7.dbo.ArquivosTMP;
                    END                    
                    GO

                    use [{0}];  -- nome do Banco de Dados de Origem                    
                    GO

                    select * into dbTempMGV7.dbo.ArquivosTMP from [{0}].dbo.arquivos;                    
                    GO
                    ";

                /// <summary>
                /// Meant to run after SQL_COPIA_TAB_ARQUIVOS_BCO_TEMP has filled ArquivosTMP. The
                /// existence check and delete use the connection's current database, while the
                /// insert targets [{0}]. They touch the same table only when the connection is on
                /// that database. The insert moves back only these six columns.
                /// </summary>
                public const string SQL_COPIA_TAB_ARQUIVOS_BCO_OFICIAL =
                    @"
                        IF EXISTS (SELECT * FROM sys.objects WHERE object_id = OBJECT_ID(N'[dbo].[Arquivos]') AND type in (N'U')) 
                        BEGIN   
                           exec('delete dbo.Arquivos') 
                        END; 

                        insert into [{0}].dbo.Arquivos (arquivoOrigem, destino, conteudo, tipo, nomeServico,Tamanho)
                        select arquivoOrigem, destino, conteudo, tipo, nomeServico,Tamanho from dbTempMGV7.dbo.ArquivosTMP;";

            }
            #endregion

            #region tbTransacoesBalFTP..

            public partial class tbTransacoesBalFTP : Alnolor.Componentes.TabelaBase
            {
                /// <summary>
                /// TBF_ID is the identity column and also serves as the table's code field.
                /// </summary>
                public tbTransacoesBalFTP()
                {
                    Nome = "tbTransacoesBalFTP";
                    Identity = "TBF_ID";
                    ChaveIdentity = true;
                    CampoCodigoTabela = Identity;

                }

                public const string SQL_PESQUISA_TRANSACAO_BAL = " select count(TBF_ID) from tbTransacoesBalFTP where TRS_ID = @TRS_ID and TRS_BALANCA = @TRS_BALANCA and CONVERT(varchar(20) , TRS_DATA , 120)  = @DATA_TRANSACAO ";

                /// <summary>
                /// Parameter name of SQL_PESQUISA_TRANSACAO_BAL, kept as a constant so the binding
                /// matches the text.
                /// </summary>
                public const string DATA_TRANSACAO = "@DATA_TRANSACAO";

                /// <summary>
                /// Purges only rows already marked processed by SQL_MARCA_COMO_PROCESSADO that are
                /// at least 10 day boundaries old. Unprocessed rows stay however old they are.
                /// </summary>
                public const string SQL_DELETE_TRANSACAO_BAL = " delete tbTransacoesBalFTP where datediff(day, TRS_DATA, getdate()) >= 10 and TRS_ST_REC_DEMANDA = 1";

                /// <summary>
                /// {0} is the scale. For each item it sums that scale's unprocessed, non-reprint
                /// rows. Item types 1 and 5 go to SomaQtde and all others to SomaPeso. A row with a
                /// null type lands in neither sum but still counts in Quantidade. Only PrecoTotal
                /// is wrapped in ISNULL: an item with two type 1 rows of 3 and 2 gives SomaQtde 5
                /// and a null SomaPeso.
                /// </summary>
                public const string SQL_ACUMULADOS = "select \r\n" +
                                                     "                           ITN_CODIGO,\t                       \r\n" +
                                                     "                           Isnull(sum(trs_preco_total),0) as 'PrecoTotal', \r\n" +
                                                     "                           Count(trs_id) as 'Quantidade',\r\n" +
                                                     "                           SUM(case when trs_tipo_item <> 1 and trs_tipo_item <> 5 then trs_peso_quantidade end) as 'SomaPeso',\r\n" +
                                                     "                           SUM(case when  trs_tipo_item = 1 or trs_tipo_item = 5 then trs_peso_quantidade end) as 'SomaQtde'       \r\n" +
                                                     "                    from tbTransacoesBalFTP (NOLOCK)\r\n" +
                                                     "                    where\r\n" +
                                                     "                       TRS_ST_REC_DEMANDA = 0 and TRS_BALANCA = {0} and TRS_REIMPRESSAO = 0 \r\n   \r\n" +
                                                     "                    group by itn_codigo \r\n" +
                                                     "                    order by itn_codigo";

                /// <summary>
                /// Slots: {0} scale, {1} item, {2} quantity, {3} weight, {4} transaction count, {5}
                /// price. Numbers must be formatted with a dot as the decimal mark, because commas
                /// separate the values. Nothing happens if the item is not in tbItens. Otherwise
                /// today's row for the pair is found by day, month and year and added to; for
                /// example, a quantity of 4 plus {2}=3 becomes 7. If no row exists, one is inserted
                /// with entrada and saida at 0.
                /// </summary>
                public const string SQL_ATUALIZA_ACUMULADOS =
                    "if (exists(select itn_codigo from tbItens where itn_codigo = {1}))\r\n" +
                    "                    Begin\r\n" +
                    "                      if (not exists(select itn_codigo from tbacumulados where bal_codigo = {0} and itn_codigo = {1} " +
                    " and day(acm_data) = day(getDate()) and year(acm_data) = year(getDate()) and month(acm_data) =  month(getDate())  ))\r\n" +
                    "                      begin\r\n" +
                    "                        insert into tbacumulados (bal_codigo, itn_codigo, acm_quantidade, acm_peso, acm_transacoes, acm_preco, acm_data, acm_entrada, acm_Saida)\r\n" +
                    "                        values\r\n" +
                    "                        ({0}, {1}, {2}, {3}, {4}, {5}, getDate(),0,0)   \r\n" +
                    "                      end\r\n" +
                    "                      else\r\n" +
                    "                      begin\r\n" +
                    "                        update tbacumulados \r\n" +
                    "                        set acm_quantidade = acm_quantidade + {2}, \r\n" +
                    "                           acm_peso =  acm_peso + {3}, acm_transacoes = acm_transacoes + {4}, \r\n" +
                    "                           acm_preco =  acm_preco + {5}, acm_data = getDate() \r\n" +
                    "                        where bal_codigo = {0} and itn_codigo = {1} and day(acm_data) = day(getDate()) and year(acm_data) " +
                    "= year(getDate()) and month(acm_data) =  month(getDate()) \r\n" +
                    "                      end;\r\n" +
                    "                    End;";

                /// <summary>
                /// Flips every unprocessed row of scale {0} to processed. The reads above filter on
                /// the unprocessed state, so they must run before this statement.
                /// </summary>
                public const string SQL_MARCA_COMO_PROCESSADO = "update tbTransacoesBalFTP set TRS_ST_REC_DEMANDA = 1 Where TRS_ST_REC_DEMANDA = 0 and TRS_BALANCA = {0} ";

                /// <summary>
                /// DATEFORMAT dmy is set because CONVERT style 103 writes dd/mm/yyyy, and casting
                /// that text back to datetime must read the day first. The round trip drops the
                /// time, so all of a day's labels group under midnight. The query counts printed
                /// labels of scale {0} that are not yet processed, and reprints are not excluded.
                /// </summary>
                public const string SQL_TOTAL_ETQ_IMPRESSA = "set dateformat dmy; select Cast(CONVERT(nchar(20),TRS_DATA,103) as DateTime) as 'Data', count(*) as 'Qtde' \r\n" +
                                                             "                    from tbTransacoesBalFTP \r\n" +
                                                             "                    Where TRS_ST_REC_DEMANDA = 0 and TRS_BALANCA = {0}  and TRS_IMPRESSAO = 1 \r\n" +
                                                             "                    group by Cast(CONVERT(nchar(20),TRS_DATA,103) as DateTime)";

                /// <summary>
                /// Groups the unprocessed, non-reprint rows of scale {0} by day, with the time
                /// dropped through the same dmy round trip, and by hour 0 to 23. Each resulting row
                /// carries the values SQL_ATUALIZA_TRANSACOES takes.
                /// </summary>
                public const string SQL_TRANSACOES = " set dateformat dmy;\r\n" +
                                                     "                       select \r\n" +
                                                     "                           Cast( CONVERT(nchar(20),TRS_DATA,103) as DateTime) as 'Data', \r\n" +
                                                     "                           DatePart(hour, TRS_DATA) as 'Hora' , \r\n" +
                                                     "                           count(*) as 'Qtde'    \r\n" +
                                                     "                       from tbTransacoesBalFTP (NOLOCK)\r\n" +
                                                     "                       Where TRS_ST_REC_DEMANDA = 0 and TRS_BALANCA = {0} and  TRS_REIMPRESSAO = 0   \r\n" +
                                                     "                       group by Cast(CONVERT(nchar(20),TRS_DATA,103) as DateTime), DatePart(hour, TRS_DATA)";

                /// <summary>
                /// Slots: {0} scale, {1} date text, {2} hour, {3} count to add. The date text is
                /// read under DATEFORMAT dmy, so it must be day first. The statement adds {3} to
                /// the row for that scale, date and hour if one exists, and otherwise inserts it
                /// with {3} as its starting count.
                /// </summary>
                public const string SQL_ATUALIZA_TRANSACOES =
                    "set dateformat dmy;\r\n" +
                    "                        if (exists(select trn_codigo from tbTransacoes \r\n" +
                    "                                   where bal_codigo = {0} and trn_data = '{1}' and trn_hora = {2}))\r\n" +
                    "                        begin\r\n" +
                    "                          update tbTransacoes set trn_transacoes = trn_transacoes + {3} \r\n" +
                    "                          where bal_codigo = {0} and trn_data = '{1}' and trn_hora = {2}\r\n" +
                    "                        end\r\n" +
                    "                        else\r\n" +
                    "                        begin\r\n" +
                    "                          insert into tbTransacoes \r\n" +
                    "                          (bal_codigo, trn_data, trn_hora, trn_transacoes)\r\n" +
                    "                          values\r\n" +
                    "                          ({0}, '{1}', {2}, {3})\r\n" +
                    "                        end";

            }

            #endregion
        }
    }
}
