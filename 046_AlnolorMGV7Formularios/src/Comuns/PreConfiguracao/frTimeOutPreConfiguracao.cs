using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Alnolor.MGV7.Comuns.TOs;
using Alnolor.MGV7.Comuns.Utils;
using Alnolor.MGV7.Negocio.Persistencia;

namespace Alnolor.MGV7.Formularios.Comuns.PreConfiguracao
{
    /// <summary>
    /// Tempos de comunicação do painel de controle da loja logada (aberto pela pré-configuração):
    /// lê a configuração atual e, no OK, grava os tempos alterados.
    /// </summary>
    public class frTimeOutPreConfiguracao : Form
    {
        private readonly CfgPainelControleNegocio negocio = new CfgPainelControleNegocio(InformacoesMGV.LojaLogada.CodigoInt);
        private readonly List<KeyValuePair<NumericUpDown, Action<CfgPainelControleNegocioTO, int>>> campos = new List<KeyValuePair<NumericUpDown, Action<CfgPainelControleNegocioTO, int>>>();

        public frTimeOutPreConfiguracao()
        {
            Text = "Timeouts";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            MinimizeBox = MaximizeBox = false;

            CfgPainelControleNegocioTO cfg = negocio.CarregaConfiguracaoAtual();
            Adiciona("Estado do transceptor", cfg.TimeoutEstadoTransceptor, (c, v) => c.TimeoutEstadoTransceptor = v);
            Adiciona("Número de carga do terminal", cfg.TimeoutNumCargaTerm, (c, v) => c.TimeoutNumCargaTerm = v);
            Adiciona("Número de carga (rede Fast)", cfg.TimeoutNumCargaTermRedFast, (c, v) => c.TimeoutNumCargaTermRedFast = v);
            Adiciona("Número de carga (rede Ethernet)", cfg.TimeoutNumCargaTermRedEth, (c, v) => c.TimeoutNumCargaTermRedEth = v);
            Adiciona("Comunicação com balança via transceptor", cfg.TimeoutComBalTransceptor, (c, v) => c.TimeoutComBalTransceptor = v);
            Adiciona("Abertura/fechamento da comunicação Ethernet", cfg.TimeoutAbertFechComBalEth, (c, v) => c.TimeoutAbertFechComBalEth = v);
            Adiciona("Comunicação com balança", cfg.TimeoutComBal, (c, v) => c.TimeoutComBal = v);
            Adiciona("Intervalo de atualização", cfg.IntervaloAtualizacao, (c, v) => c.IntervaloAtualizacao = v);

            Button btnOk = new Button { Text = "OK" };
            Button btnCancelar = new Button { Text = "Cancelar", DialogResult = DialogResult.Cancel };
            int topo = 10 + campos.Count * 28;
            btnOk.SetBounds(220, topo, 75, 25);
            btnCancelar.SetBounds(300, topo, 75, 25);
            btnOk.Click += btnOk_Click;
            Controls.Add(btnOk);
            Controls.Add(btnCancelar);
            AcceptButton = btnOk;
            CancelButton = btnCancelar;
            ClientSize = new System.Drawing.Size(385, topo + 35);
        }

        private void Adiciona(string texto, int valor, Action<CfgPainelControleNegocioTO, int> grava)
        {
            int topo = 10 + campos.Count * 28;
            Label rotulo = new Label { Text = texto, AutoSize = false };
            rotulo.SetBounds(10, topo + 3, 250, 20);
            NumericUpDown numero = new NumericUpDown { Maximum = int.MaxValue, Value = Math.Max(0, valor) };
            numero.SetBounds(265, topo, 110, 20);
            Controls.Add(rotulo);
            Controls.Add(numero);
            campos.Add(new KeyValuePair<NumericUpDown, Action<CfgPainelControleNegocioTO, int>>(numero, grava));
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            foreach (var campo in campos)
                campo.Value(negocio.cfgPainelControleNegocioTO, (int)campo.Key.Value);
            if (negocio.Salva())
                DialogResult = DialogResult.OK;
        }
    }
}
