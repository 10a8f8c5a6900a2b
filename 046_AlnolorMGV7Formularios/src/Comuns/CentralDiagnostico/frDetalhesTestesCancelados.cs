/*
 * Shows a dialog listing the translated description of each distinct test type found among the
 * given cancelled tests, one per line, in a disabled rich text box.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using cloud.zalvivik.MGV.Shared.Enum;
using Alnolor.MGV7.Comuns.TOs;
using Alnolor.MGV7.Comuns.Utils;
using Alnolor.MGV7.Formularios.Controles.VOs;

namespace Alnolor.MGV7.Formularios.Comuns.CentralDiagnostico
{
    public partial class frDetalhesTestesCancelados : Form
    {
        public frDetalhesTestesCancelados(List<TesteDiagnosticoTO> testesCancelados)
        {
            InitializeComponent();
            TraducaoAlnolor.ObtemInstancia().RealizaTraducao(this);

            //pegar todo dicionario, para mapear o enum com a descrição
            Dictionary<int, string> dictionary = PopulaComboBox.MontaListaTraduzidaCloud(typeof(EnumTesteDiagnostico))
                .ToDictionary(c => Convert.ToInt32(c.Valor), c => c.Texto.ToString());

            // Distinct keeps a type that appears in several cancelled tests from being listed
            // twice; a type with no entry in the translated enum list is skipped silently.
            foreach (var tipoTeste in testesCancelados.Select(t => t.TipoTeste).Distinct())
            {
                if (dictionary.ContainsKey((int)tipoTeste))
                {
                    var descricaoTipoTeste = dictionary[(int)tipoTeste];
                    rtbTestesCancelados.Text += descricaoTipoTeste + Environment.NewLine;
                }
            }
        }
    }
}
