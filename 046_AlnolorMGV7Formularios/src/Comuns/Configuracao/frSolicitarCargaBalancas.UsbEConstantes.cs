/*
 * Adds to the form's partial class a nested holder for three USB device strings and a struct of
 * constants: two text file names, one description key string, and integer tags named for errors,
 * statuses, sent data, USB failure and SD card selection. It holds data only, with no methods.
 */
using DevExpress.Utils;
using DevExpress.XtraEditors;
using Alnolor.MGV7.Formularios.Base;
using System.Management;
using System.Windows.Forms;

namespace Alnolor.MGV7.Formularios.Comuns.Configuracao
{
  public partial class frSolicitarCargaBalancas : frManutencaoEspecifico
  {
    #region Usb
    /// <summary>
    /// Classe de retorno da busca de disposisivos
    /// </summary>
    public class USBDeviceInfo
    {
      /// <summary>
      /// All three are unvalidated auto-properties, so each stays null until a caller assigns it.
      /// </summary>
      public string Description { get; set; }
      public string DeviceID { get; set; }
      public string PNPDeviceID { get; set; }
    }
    #endregion
    #region CONSTANTES

    /// <summary>
    /// Holds only const members, so every value is fixed at compile time and is read through the
    /// type name without creating an instance.
    /// </summary>
    public struct CONSTANTES
    {
      /// <summary>
      /// The extension is mixed case, which matters only where the file system compares names by
      /// case.
      /// </summary>
      public const string ARQUIVO_BAL = "EnvioCarga_Bal.TxT";
      public const string ARQUIVO_DEPTO = "EnvioCarga_Depto.TxT";

      public const int TAG_TEXTOIMAGEM = 115266;
      public const string DESCRICAO_ITEM = "DescricaoParaComunicacao";

      public const int TAG_ERRO_ITENS_SELECIONADOS = 28099;
      public const int TAG_ERRO_ETIQUETA_SELECIONADA = 28038;
      public const int TAG_STATUS_INCOMPLETO = 28057;
      public const int TAG_STATUS_COMPLETO = 28058;
      public const int TAG_SEM_IMPRESSOR = 28059;
      public const int TAG_EXCESSO_IMPRESSOR = 28061;

      public const int TAG_DADOS_ENVIADOS = 28039;
      public const int TAG_SELECIONAR_VALORES = 28054;

      public const int TAG_DADOS_ETIQUETA_ENVIADA = 28047;
      public const int TAG_ETIQUETA_SELECIONADA = 28049;

      public const int TAG_FALHA_USB = 28062;

      public const int TAG_ETQ_NAO_EXISTE = 28115;
      public const int TAG_ERRO_ENVIO = 28116;

      public const int TAG_SELECIONAR_SDCARD = 2002447;
      public const int TAG_NENHUM_SDCARD = 2002448;
    }

    #endregion
  }
}
