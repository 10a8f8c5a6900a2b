/*
 * Opens the dialog that associates an item with one key and returns a TeclaTO holding what is
 * stored for that key once the dialog closes. AbreFrAssociarTeclaItem passes the key's identifiers
 * to the form. The FormClosed handler reads them back and queries the business layer, and
 * AtualizaTO turns the stored record into the TeclaTO kept in FTeclaTO. The opening method then
 * returns that TeclaTO.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Alnolor.MGV7.Comuns.TOs;
using Alnolor.MGV7.Negocio.Persistencia;
using Alnolor.MGV7.Comuns.Utils;

namespace Alnolor.MGV7.Formularios.Controles.Teclado
{
    public class MontaAssociarTeclaItem
    {
        /// <summary>
        /// Shared between the opening method and the close handler. It is reset to null on each
        /// call, so the caller can tell when the handler did not run.
        /// </summary>
        private TeclaTO FTeclaTO;

        public TeclaTO AbreFrAssociarTeclaItem(TeclaTO teclaTO, ModeloTecladoTO modeloTecladoTO)
        {
            FTeclaTO = null;
            frAssociarTeclaItem xForm = new frAssociarTeclaItem(new Dictionary<string, int?>{
                                                                    {"codTeclado", teclaTO.CodTeclado},
                                                                    {"LayerTeclado", teclaTO.LayerTeclado},
                                                                    {"tecla", teclaTO.Indice},
                                                                    {"ModeloTeclado", Convert.ToInt32(modeloTecladoTO.Codigo)}});
            // Removing the handler before adding it keeps exactly one subscription of it on this
            // form.
            xForm.FormClosed -= new FormClosedEventHandler(OnAtualizaTeclaAlterada);
            xForm.FormClosed += new FormClosedEventHandler(OnAtualizaTeclaAlterada);
            if (!xForm.IsDisposed)
            {
                xForm.ShowDialog();
            }
            xForm.Dispose();
            // FTeclaTO is still null when the close handler never ran, for example when the form
            // was already disposed and no dialog was shown. The caller then gets a TeclaTO that
            // holds only the identifiers.
            if (FTeclaTO == null)
            {
                FTeclaTO = new TeclaTO();
                FTeclaTO.CodTeclado = teclaTO.CodTeclado;
                FTeclaTO.Indice = teclaTO.Indice;
                FTeclaTO.LayerTeclado = teclaTO.LayerTeclado;
            }
            return FTeclaTO;
        }

        private void OnAtualizaTeclaAlterada(Object sender, FormClosedEventArgs e)
        {
            var objNeg = new TeclaTecladoNegocio(InformacoesMGV.LojaLogada.CodigoInt);
            TeclaTecladoTO xTeclaTO = new TeclaTecladoTO();
            frAssociarTeclaItem xForm = (frAssociarTeclaItem)sender;
            int codTeclado;
            int tecla;
            int layerTeclado;
            // The identifiers come back under the same keys used to open the form. Each must have
            // a value, because .Value on a null int? throws.
            codTeclado = xForm.Parametros["codTeclado"].Value;
            tecla = xForm.Parametros["tecla"].Value;
            layerTeclado = xForm.Parametros["LayerTeclado"].Value;
            // If no record is stored for this key and layer, the result carries only the
            // identifiers, with no description or image.
            xTeclaTO = objNeg.ConsultaPorTeclaTeclado(codTeclado, layerTeclado, tecla);
            if (xTeclaTO != null)
            {
                AtualizaTO(xTeclaTO);   
            }
            else
            {
                FTeclaTO = new TeclaTO();
                FTeclaTO.CodTeclado = codTeclado;
                FTeclaTO.Indice = tecla;
                FTeclaTO.LayerTeclado = layerTeclado;
            }
        }

        private TeclaTO AtualizaTO(TeclaTecladoTO teclaTecladoTO)
        {
            FTeclaTO = new TeclaTO();
            FTeclaTO.Indice = teclaTecladoTO.Tecla;
            FTeclaTO.CodTeclado = teclaTecladoTO.CodTeclado;
            FTeclaTO.LayerTeclado = teclaTecladoTO.LayerTeclado;
            if (teclaTecladoTO.Imagem != null)
            {
                FTeclaTO.Imagem = teclaTecladoTO.Imagem;
            }
            else
            {
                // When there is no image, the three texts are joined with CRLF. For example, "A",
                // "B" and "C" give "A\r\nB\r\nC", which the key draws as three lines.
                FTeclaTO.Descricao = String.Format("{0}\r\n{1}\r\n{2}", teclaTecladoTO.Texto1, teclaTecladoTO.Texto2, teclaTecladoTO.Texto3);
            }
            return FTeclaTO;
        }
    }
}
