using System.Windows.Forms;
using Alnolor.MGV6.Componentes;
using Alnolor.MGV6.Comuns.BO;
using Alnolor.MGV6.Comuns.Enums;
using Alnolor.MGV6.Comuns.TOs;
using Alnolor.MGV6.Comuns.Utils;
using Alnolor.MGV6.Comuns.Wizard;
using Alnolor.MGV6.Formularios.Base;

namespace Alnolor.MGV6.Formularios.Comuns.WizardConfigMgv
{
    public partial class frWizardConfiguracao : frBase
    {
    }
}
