namespace Alnolor.MGV6.Formularios.Comuns.WizardConfigMgv
{
    partial class frWizardConfiguracao
    {
    }
}
