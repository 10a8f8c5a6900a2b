// Stand-in for DevExpress XtraTab: a TabControl whose pages can be hidden and shown again (PageVisible).
using System;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors.Controls;

namespace DevExpress.XtraTab
{
    public class TabPageChangedEventArgs : EventArgs
    {
        public TabPageChangedEventArgs(XtraTabPage anterior, XtraTabPage pagina) { PrevPage = anterior; Page = pagina; }
        public XtraTabPage PrevPage { get; }
        public XtraTabPage Page { get; }
    }
    public delegate void TabPageChangedEventHandler(object sender, TabPageChangedEventArgs e);

    public class XtraTabControl : TabControl, System.ComponentModel.ISupportInitialize
    {
        public void BeginInit() { }
        public void EndInit() { }
        private XtraTabPage anterior;

        public event TabPageChangedEventHandler SelectedPageChanged;
        public BorderStyles BorderStyle { get; set; }

        public XtraTabPage SelectedTabPage
        {
            get { return SelectedTab as XtraTabPage; }
            set { SelectedTab = value; }
        }

        public int SelectedTabPageIndex
        {
            get { return SelectedIndex; }
            set { SelectedIndex = value; }
        }

        protected override void OnSelectedIndexChanged(EventArgs e)
        {
            base.OnSelectedIndexChanged(e);
            var atual = SelectedTabPage;
            SelectedPageChanged?.Invoke(this, new TabPageChangedEventArgs(anterior, atual));
            anterior = atual;
        }
    }

    /// <summary>A TabPage; a hidden page leaves the control's pages and comes back at its place.</summary>
    public class XtraTabPage : TabPage
    {
        private bool visivel = true;
        private XtraTabControl dono;
        private int posicao;

        public bool PageVisible
        {
            get { return visivel; }
            set
            {
                if (value == visivel) return;
                if (!value)
                {
                    dono = Parent as XtraTabControl;
                    if (dono != null) { posicao = dono.TabPages.IndexOf(this); dono.TabPages.Remove(this); }
                }
                else if (dono != null)
                {
                    dono.TabPages.Insert(Math.Min(posicao, dono.TabPages.Count), this);
                }
                visivel = value;
            }
        }
    }
}
