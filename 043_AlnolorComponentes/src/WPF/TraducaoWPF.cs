/*
 * Translates the text of a WPF window by walking its logical tree recursively. TextBlock, Label,
 * Button and ToggleButton elements with a Tag key, and ComboBox items with a Tag, get their text
 * replaced with what PegaTexto returns for that key and the current text. Other elements go to the
 * overridable TraduzObjetoDesconhecido hook. Idioma is read once at construction, outside design
 * mode.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.ComponentModel;
using Alnolor.Componentes.Properties;

namespace Alnolor.Componentes.WPF
{
    public class TraducaoWPF : TraducaoBase
    {
        private System.ComponentModel.IContainer components;

        public TraducaoWPF()
        {
            InitializeComponent();
            // Skipped in the designer so the data lookup does not run while the control is being
            // edited.
            if (!DesignMode)
            {
                setaIdiomaAtual();
            }
        }

        public TraducaoWPF(System.ComponentModel.IContainer container)
        {
            container.Add(this);
            InitializeComponent();
            if (!DesignMode)
            {
                setaIdiomaAtual();
            }
        }

        private void setaIdiomaAtual()
        {
            this.DataSetTextoIdioma = base.ListaRegistros("CIL_DECRYPTED_STRING_42", "", false);
            // Idioma is only set when the result has a table with at least one row; otherwise it
            // keeps its previous value.
            if ((this.DataSetTextoIdioma != null) && (this.DataSetTextoIdioma.Tables.Count > 0) && (this.DataSetTextoIdioma.Tables[0].Rows.Count > 0))
            {
                this.Idioma = Metodos.DBNullAsInt(this.DataSetTextoIdioma.Tables[0].Rows[0]["CIL_DECRYPTED_STRING_43"]);
            }
        }

        /// <summary>
        /// Empty hook for derived classes; it receives every element not matched below, including
        /// matched types whose Tag is null or empty.
        /// </summary>
        protected virtual void TraduzObjetoDesconhecido(object objeto)
        {

        }

        protected virtual void TraduzObjeto(object objeto)
        {
            // Any exception is swallowed, for example from a Label whose Content is not a string,
            // and this element's children are then not visited; siblings still are, since each
            // call has its own catch.
            try
            {
                if (objeto is TextBlock && (objeto as TextBlock).Tag != null && (objeto as TextBlock).Tag.ToString() != String.Empty)
                {
                    (objeto as TextBlock).Text = this.PegaTexto((objeto as TextBlock).Tag.ToString(), (objeto as TextBlock).Text);
                }
                else if (objeto is Label && (objeto as Label).Tag != null && (objeto as Label).Tag.ToString() != String.Empty)
                {
                    (objeto as Label).Content = this.PegaTexto((objeto as Label).Tag.ToString(), (string)(objeto as Label).Content);
                }
                else if (objeto is Button && (objeto as Button).Tag != null && (objeto as Button).Tag.ToString() != String.Empty)
                {
                    // Non-string content, such as a panel or TextBlock, is translated by recursing
                    // into it with the same rules.
                    if ((objeto as Button).Content is string)
                    {
                        (objeto as Button).Content = this.PegaTexto((objeto as Button).Tag.ToString(), ((string)(objeto as Button).Content));
                    }
                    else
                    {
                        TraduzObjeto((objeto as Button).Content);
                    }
                }
                else if (objeto is global::System.Windows.Controls.Primitives.ToggleButton && (objeto as global::System.Windows.Controls.Primitives.ToggleButton).Tag != null && (objeto as global::System.Windows.Controls.Primitives.ToggleButton).Tag.ToString() != String.Empty)
                {
                    if ( (objeto as global::System.Windows.Controls.Primitives.ToggleButton).Content is string)
                    {
                        (objeto as global::System.Windows.Controls.Primitives.ToggleButton).Content = this.PegaTexto((objeto as global::System.Windows.Controls.Primitives.ToggleButton).Tag.ToString(), ((string)(objeto as global::System.Windows.Controls.Primitives.ToggleButton).Content));
                    }
                    else
                    {
                        TraduzObjeto((objeto as global::System.Windows.Controls.Primitives.ToggleButton).Content);
                    }
                }
                else if (objeto is ComboBox)
                {
                    // The argument's static type is ComboBox, so this binds to the ComboBox
                    // overload below rather than recursing into this method.
                    TraduzObjeto(objeto as ComboBox);
                }
                else
                {
                    TraduzObjetoDesconhecido(objeto);
                }
                TraduzObjetoFilho(objeto);
            }
            catch
            { }
        }
        private void TraduzObjeto(ComboBox d)
        {
            // Only the first item's type is checked; a later item of another type makes the
            // foreach cast throw, which the caller's catch absorbs. Items with a null Tag are
            // skipped, but an empty Tag still reaches PegaTexto.
            if (d.Items.Count > 0 && d.Items[0] is ComboBoxItem)
            {
                foreach (ComboBoxItem item in d.Items)
                {
                    if (item.Tag != null)
                    {
                        item.Content = this.PegaTexto(item.Tag.ToString(), (string)item.Content);
                    }
                }
            }
        }

        public virtual void RealizaTraducao(Window janelaParaTraduzir)
        {
            // Only the window's children are passed in, so the Window object itself, such as its
            // Title, is not translated.
            foreach (var item in LogicalTreeHelper.GetChildren(janelaParaTraduzir))
            {
                TraduzObjeto(item);
            }
        }

        protected virtual void TraduzObjetoFilho(object objeto)
        {
            if (objeto is FrameworkElement)
            {
                System.Collections.IEnumerable childs = LogicalTreeHelper.GetChildren((FrameworkElement)objeto);
                foreach (var item in childs)
                {
                    TraduzObjeto(item);
                }
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
        }
    }
}
