/*
 * Adds to the partial form class frCadItem a public nested struct that only holds this form's
 * integer constants, which outside code reaches as frCadItem.CONSTANTES.
 */
using System.Windows.Forms;

using DevExpress.XtraEditors.Controls;

using Alnolor.MGV6.Componentes.Controles;
using Alnolor.MGV6.Formularios.Base;
using Alnolor.MGV6.Formularios.Comuns;
using Alnolor.MGV6.Negocio.Caixa;
using Alnolor.MGV6.Negocio.Cat52;
using Alnolor.MGV6.Negocio.CatFiscal169;
using Alnolor.MGV6.Negocio.CatIpi33;
using Alnolor.MGV6.Negocio.CatST;
using Alnolor.MGV6.Negocio.Comuns;
using Alnolor.MGV6.Negocio.Comuns.Balanco;
using Alnolor.MGV6.Negocio.Comuns.Primitivos;
using Alnolor.MGV6.Negocio.Comuns.Principais;
using Alnolor.MGV6.Negocio.Comuns.PrincipaisDeSupervisor;
using Alnolor.MGV6.Negocio.Comuns.ProdutoParaDataBinding;
using Alnolor.MGV6.Negocio.Comuns.RelatorioContainer;
using Alnolor.MGV6.Negocio.Configuracao.AdmMSistema;
using Alnolor.MGV6.Negocio.Configuracao.CadastroParametros;
using Alnolor.MGV6.Negocio.Integracoes;
using Alnolor.MGV6.Negocio.Movimento;
using Alnolor.MGV6.Negocio.Service;
using Alnolor.MGV6.WebService.Cliente;
using Alnolor.PRIRALIX;

namespace Alnolor.MGV6.Formularios.Comuns.Configuracao
{
  public partial class frCadItem : Alnolor.MGV6.Formularios.Base.frManutencao
  {
    #region Constantes
    /// <summary>
    /// Constantes particulares desse form.
    /// </summary>
    public struct CONSTANTES
    {
      /// <summary>
      /// Because these values are const, each compiled caller gets its own copy of the number, so
      /// code in other assemblies keeps the old value until it is rebuilt.
      /// </summary>
      public const int TAG_TELA_DEPTOS_ITEM     = 115147;
      public const int TAG_DESCRICAO_LABEL = 115148;

      /// <summary>
      /// Continues the run of consecutive values, 115147 to 115149, begun by the two tag constants
      /// above.
      /// </summary>
      public const int ERRO_RELACIONE_DEPTOS    = 115149;

    }
    #endregion

  }
}
