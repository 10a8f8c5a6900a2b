/*
 * Describes tbModeloTeclado for TabelaBase, keyed by MTC_CODIGO. Its two SQL texts reach keyboard
 * models through tbTipoBalanca, whose mtc_codigo column links each scale type to a model.
 */
using System.Linq;
using Alnolor.Componentes;

namespace Alnolor.MGV7.Comuns
{
    /// <summary>
    /// Classe que representa a tabela tbModeloTeclado
    /// </summary>
    /// <remarks>Tabela de tbModeloTeclado.</remarks>
    public partial class BD_SQL
    {
        public partial class Tabela
        {
            /// <summary>
            /// Tabela tbModeloTeclado
            /// </summary>
            public class tbModeloTeclado : TabelaBase
            {
                public const string QuerySelecionaSoAtivos = @"select 
                                distinct tbmodeloteclado.*  
                          from 
                                tbmodeloteclado
                                inner join tbTipoBalanca 
                                on tbTipoBalanca.mtc_codigo = tbmodeloteclado.mtc_codigo and tbTipoBalanca.tpb_ativa = 1
                          where exists
                            (
                                SELECT 1 
                                FROM 
                                    tbIdiomaTipoBalanca 
                                    WHERE tbIdiomaTipoBalanca.IDM_CODIGO = @IDM_CODIGO
                                    AND tbIdiomaTipoBalanca.TPB_CODIGO = tbTipoBalanca.TPB_CODIGO
                            )";

                public const string QuerySelecionaPorTipoBalanca = @"select tbmodeloteclado.*  
                        from tbmodeloteclado
                  inner join tbTipoBalanca on tbTipoBalanca.mtc_codigo = tbmodeloteclado.mtc_codigo 
                       where tbTipoBalanca.tpb_codigo = @tpb_codigo";
                public tbModeloTeclado()
                {
                    this.Nome = "tbModeloTeclado";
                    this.Identity = "MTC_CODIGO";
                    this.CampoCodigoTabela = this.Identity;
                    this.ChaveIdentity = false;
                    this.XMLPesquisa = "XMLModeloTeclado.xml";
                }
                public partial struct CAMPOS
                {
                    public const string MTC_CODIGO = "MTC_CODIGO";
                    public const string MTC_DESCRICAO = "MTC_DESCRICAO";
                    public const string MTC_DATA = "MTC_DATA";
                    public const string MTC_OBSERVACAO = "MTC_OBSERVACAO";
                }

            }
        }
    }
}
