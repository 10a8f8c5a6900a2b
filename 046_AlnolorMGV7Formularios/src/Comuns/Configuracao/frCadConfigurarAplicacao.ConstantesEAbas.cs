using System.Windows.Forms;
using Alnolor.MGV7.Comuns.Utils;
using Alnolor.Componentes.Exceptions;
using Alnolor.Componentes;
using Alnolor.MGV7.Comuns.Enums;
using Alnolor.MGV7.Comuns.TOs;
using Alnolor.MGV7.Negocio.Persistencia;
using Alnolor.MGV7.Formularios.Controles;
namespace Alnolor.MGV7.Formularios.Comuns.Configuracao
{
  public partial class frCadConfigurarAplicacao : Alnolor.MGV7.Formularios.Base.frManutencaoEspecifico
  {
    /// <summary>
    /// Members are const, so their values are compiled into every caller. Changing a number needs
    /// those callers rebuilt before it takes effect.
    /// </summary>
    public struct CONSTANTES
    {
      public const int MSG_APAGAR_OPERADORES = 1539;
      public const int TAG_APP = 1540;
      public const int TAG_POR_PESO = 1541;
      public const int TAG_POR_UNIDADE = 1542;
      public const int TAG_TOOLTIP_CAMP_IGNORAR = 117160;
      public const int TAG_TOOLTIP_CONFIG_SUGERIDA = 2002221;
    }

    /// <summary>
    /// Values are explicit, so reordering members keeps each stored number. Default is also what an
    /// unset AbasEnum field holds.
    /// </summary>
    public enum AbasEnum
    {
      Default = 0,
      Validade = 1,
      // The tab members follow the order of the pages once Load has removed pPlanoFundo, because
      // the selected page index is cast to this enum.
      Padrao = Default,
      ArquivoTexto = 0,
      CargaAutomatica = 1,
      Loja = 2,
      CargaRemota = 3,
      OpcoesCadastro = 4,
      ControleOperadores = 5,
      ControleValidade = 6,
      ComponentCodigoBarras = 8
    }
  }
}
