using System.Windows.Forms;
using Prix.Comuns.Services;
using Alnolor.MGV7.Comuns.Layouts;
using Alnolor.MGV7.Comuns.TOs;
using Alnolor.MGV7.Comuns.Utils;
using Alnolor.MGV7.Negocio.Persistencia;
using Alnolor.MGV7.Formularios.Base;
using Alnolor.DesenvolvimentoGrupo.Modulos.Comum.Extensions;
using CalendarNetwork.Lmp;
using Alnolor.MGV7.Comuns;
using Alnolor.MGV7.Formularios.Cargas;
using Alnolor.MGV7.Formularios.Comuns;
using Alnolor.MGV7.Formularios.Controles;
using Alnolor.MGV7.Comuns.Enums;

namespace MGV7Central
{
    public partial class frPrincipal : frBase
    {
    }
}
