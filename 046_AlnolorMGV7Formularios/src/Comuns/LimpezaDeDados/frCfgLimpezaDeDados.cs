/*
 * Lets the user switch automatic transaction cleanup on or off for the logged-in store and set how
 * many days records are kept. On load and on cancel, carregaDados reads the stored setting into
 * the check box and day counter. On save, the handler validates them and writes a single day count
 * back, using -1 to mean disabled. Each read or write opens its own TabelasParaLimpezaNegocio for
 * the store code and disposes it afterwards.
 */
namespace Alnolor.MGV7.Formularios.Comuns.LimpezaDeDados
{
   using Base;
   using Alnolor.MGV7.Comuns;
   using Alnolor.MGV7.Negocio.Persistencia;

   public partial class frCfgLimpezaDeDados : frManutencaoEspecifico
   {
      #region[constructor]

      public frCfgLimpezaDeDados() : base() { this.InitializeComponent(); }
      #endregion

      #region[Eventos]

      private void chkLimpezaAutomatica_CheckedChanged(object sender, System.EventArgs e)
      {
         // Setting Checked from carregaDados also fires this, so the counter's enabled state
         // follows the loaded value.
         this.txtQtdeDias.Enabled = this.chkLimpezaAutoTransacoes.Checked;
      }

      private void frCfgLimpezaDeDados_OnSalvar(object sender, System.EventArgs e)
      {
         // Only an enabled cleanup needs a positive day count; when the box is unchecked the
         // counter value is ignored.
         if ((this.chkLimpezaAutoTransacoes.Checked)
            && (System.Convert.ToInt32(this.txtQtdeDias.Value) <= 0))
         {
            Mensagem.Erro(this, 115042);
         }
         else
         {
            try
            {
               #region [ Salva na TabelasParaLimpeza ]
               using (TabelasParaLimpezaNegocio NTabelasParaLimpeza = new TabelasParaLimpezaNegocio(Alnolor.MGV7.Comuns.Utils.InformacoesMGV.LojaLogada.CodigoInt))
               {
                  // Disabled is stored as -1. For example, unchecked with 30 days on screen saves
                  // -1, which carregaDados reads back as unchecked with 0 days.
                  int DiasAntesDeApagar = this.chkLimpezaAutoTransacoes.Checked ? System.Convert.ToInt32(this.txtQtdeDias.Value) : -1;
                  NTabelasParaLimpeza.AtulizaLimpezaAutomaticaTransacoes(DiasAntesDeApagar);
                  this.Close();
               }

               #endregion
            }
            catch (System.Exception Excecao)
            {
               LoggerApp.GeraLog(Alnolor.Componentes.Logger.CategoriaLogAplicacao.ERRO_TRATADO, Excecao, this.GetType().ToString(), System.Reflection.MethodBase.GetCurrentMethod().Name, Alnolor.MGV7.Comuns.Utils.InformacoesMGV.CodigoUsuarioCorrente);
               this.MostraMensagem(Excecao.Message);
            }
         }
      }

      private void frCfgLimpezaDeDados_Load(object sender, System.EventArgs e)
      {
         this.carregaDados();
      }

      #endregion

      #region [ Metodos ]

      private void carregaDados()
      {
        try
         {
            using (
               TabelasParaLimpezaNegocio NTabelasParaLimpeza = new TabelasParaLimpezaNegocio(
                  Alnolor.MGV7.Comuns.Utils.InformacoesMGV.LojaLogada.CodigoInt))
            {
               string Codigo = 115356.ToString();

               // If no record matches, the controls keep their designer defaults, which are
               // checked with 1 day.
               if (NTabelasParaLimpeza.Localiza("TBL_TAG", Codigo, true))
               {
                  this.chkLimpezaAutoTransacoes.Checked = (NTabelasParaLimpeza.Entidade.DiasAntesDeApagar > 0);
                  if (this.chkLimpezaAutoTransacoes.Checked)
                  {
                     this.txtQtdeDias.Value = NTabelasParaLimpeza.Entidade.DiasAntesDeApagar;
                  }
                  else
                  {
                     this.txtQtdeDias.Value = 0;
                  }

               }
            } // using (TabelasParaLimpezaNegocio NTabelasParaLimpeza = ...
         }
         catch (System.Exception Excecao)
         {
            this.TrataException(Excecao);
         }
      }

      #endregion

      private void btnCancelar_Click(object sender, System.EventArgs e)
      {
         // Cancel discards edits by reloading the stored values.
         this.carregaDados();
      }
   }
}
