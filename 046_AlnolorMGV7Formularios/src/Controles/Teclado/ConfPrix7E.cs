/*
 * Takes the full ConfPrix7E_v1 layout and key matrix from its base constructor, then switches to
 * black keys and keyboard, white text and numbering, a transparent numbering background, and a new
 * reserved-button font. Only the two-argument constructor exists, so a scale must always be given.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using Alnolor.MGV7.Comuns.TOs;
using System.Drawing;
using Alnolor.MGV7.Formularios.Controles.Enums;
using Alnolor.MGV7.Comuns.Utils;
using Alnolor.MGV7.Comuns.Enums;

namespace Alnolor.MGV7.Formularios.Controles.Teclado
{
    class ConfPrix7E : ConfPrix7E_v1
    {
        public ConfPrix7E(List<TeclaTO> teclas, float fator)
            : base(teclas, fator)
        {
            CorTecla = Color.Black;
            CorTeclado = Color.Black;
            CorFundoTexto = Color.White;
            CorNumeracao = Color.White;
            BackColorNumeracao = Color.Transparent;
            FonteBotaoReservado = new Font("Arial Narrow", 9f * FatorTamanho, FontStyle.Bold, GraphicsUnit.Pixel);
        }
    }
}
