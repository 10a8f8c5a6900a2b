using System.Windows.Forms;

using Alnolor.MGV7.Formularios.Base;

namespace MGV7Central
{
    public partial class frPrincipal : frBase
    {
    }
}
