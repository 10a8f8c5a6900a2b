/*
 * Same layout as ConfPrix6Touch (4x5 keys, two navigation buttons, default scale 0.9); both
 * constructors only forward to it and add nothing.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using Alnolor.MGV7.Comuns.TOs;
using Alnolor.MGV7.Formularios.Controles.Enums;
using Alnolor.MGV7.Comuns.Utils;
using Alnolor.MGV7.Comuns.Enums;

namespace Alnolor.MGV7.Formularios.Controles.Teclado
{
    public class ConfPrix6Middle : ConfPrix6Touch
    {
        public ConfPrix6Middle(List<TeclaTO> teclas, float fator)
            : base(teclas, fator)
        {
        }

        public ConfPrix6Middle(List<TeclaTO> teclas)
            : base(teclas)
        {
        }
    }
}
