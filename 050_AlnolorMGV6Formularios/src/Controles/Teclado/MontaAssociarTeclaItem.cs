/*
 * Opens the dialog that links one keyboard key to an item and returns a TeclaTO describing what
 * that key holds once the dialog closes. AbreFrAssociarTeclaItem packs the key's keyboard code,
 * layer, index and model code into a parameter dictionary and shows the form modally. When the
 * form closes, OnAtualizaTeclaAlterada reads those parameters back, queries the stored key and
 * fills the shared FTeclaTO field, through AtualizaTO when a record exists. If the handler never
 * sets the field, a bare TeclaTO holding only code, index and layer is returned.
 */
using System.Collections.Generic;
using Alnolor.MGV6.Comuns.TOs;
using Alnolor.MGV6.Comuns.Utils;
using Alnolor.MGV6.Negocio.Persistencia;

namespace Alnolor.MGV6.Formularios.Controles.Teclado
{
    public class MontaAssociarTeclaItem
    {
        private TeclaTO FTeclaTO;

        public TeclaTO AbreFrAssociarTeclaItem(TeclaTO teclaTO, ModeloTecladoTO modeloTecladoTO)
        {
            // Cleared first so a result left from an earlier call is never returned for this key.
            FTeclaTO = null;
            var parametrosForm = new Dictionary<string, int?>();
            parametrosForm["codTeclado"] = teclaTO.CodTeclado;
            parametrosForm["LayerTeclado"] = teclaTO.LayerTeclado;
            parametrosForm["tecla"] = teclaTO.Indice;
            parametrosForm["ModeloTeclado"] = System.Convert.ToInt32(modeloTecladoTO.Codigo);

            var frAssociarTecla = new frAssociarTeclaItem(parametrosForm);
            // Removing before adding keeps the handler attached exactly once to this form
            // instance.
            frAssociarTecla.FormClosed -= OnAtualizaTeclaAlterada;
            frAssociarTecla.FormClosed += OnAtualizaTeclaAlterada;

            // If the form is already disposed, the dialog is skipped and the fallback below builds
            // the result.
            if (!frAssociarTecla.IsDisposed)
            {
                frAssociarTecla.ShowDialog();
                frAssociarTecla.Dispose();
            }

            // Fallback when the close handler did not run, so the caller always gets a non-null
            // key with its identity kept.
            if (FTeclaTO == null)
            {
                FTeclaTO = new TeclaTO();
                FTeclaTO.CodTeclado = teclaTO.CodTeclado;
                FTeclaTO.Indice = teclaTO.Indice;
                FTeclaTO.LayerTeclado = teclaTO.LayerTeclado;
            }

            return FTeclaTO;
        }

        private void OnAtualizaTeclaAlterada(object sender, System.Windows.Forms.FormClosedEventArgs e)
        {
            var teclaTecladoNegocio = new TeclaTecladoNegocio(InformacoesMGV.LojaLogada.CodigoInt);
            var teclaTecladoTO = new TeclaTecladoTO();

            var frAssociarTecla = (frAssociarTeclaItem)sender;
            // The identity comes from the form's own parameters; calling .Value on any of them
            // throws if it is null.
            var codTeclado = frAssociarTecla.Parametros["codTeclado"];
            var tecla = frAssociarTecla.Parametros["tecla"];
            var layerTeclado = frAssociarTecla.Parametros["LayerTeclado"];

            teclaTecladoTO = teclaTecladoNegocio.ConsultaPorTeclaTeclado(codTeclado.Value, layerTeclado.Value, tecla.Value);

            if (teclaTecladoTO != null)
            {
                AtualizaTO(teclaTecladoTO);
            }
            else
            {
                FTeclaTO = new TeclaTO();
                FTeclaTO.CodTeclado = codTeclado.Value;
                FTeclaTO.Indice = tecla.Value;
                FTeclaTO.LayerTeclado = layerTeclado.Value;
            }
        }

        private TeclaTO AtualizaTO(TeclaTecladoTO teclaTecladoTO)
        {
            FTeclaTO = new TeclaTO();
            FTeclaTO.Indice = teclaTecladoTO.Tecla;
            FTeclaTO.CodTeclado = teclaTecladoTO.CodTeclado;
            FTeclaTO.LayerTeclado = teclaTecladoTO.LayerTeclado;

            // An image takes precedence and leaves Descricao unset. Otherwise the three texts are
            // joined with line breaks, e.g. Texto1 "A", Texto2 "B", Texto3 null gives
            // "A\r\nB\r\n".
            if (teclaTecladoTO.Imagem != null)
            {
                FTeclaTO.Imagem = teclaTecladoTO.Imagem;
            }
            else
            {
                FTeclaTO.Descricao = string.Format("{0}\r\n{1}\r\n{2}", teclaTecladoTO.Texto1, teclaTecladoTO.Texto2, teclaTecladoTO.Texto3);
            }

            return FTeclaTO;
        }
    }
}
