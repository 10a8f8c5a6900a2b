#region Usings

using Alnolor.MGV7.Formularios.Base;

#endregion

namespace Alnolor.MGV7.Formularios.Comuns.WizardConfigMgv
{
    public partial class frWizardConfiguracao : frBase
    {
    }
}
