/*
 * Progress callbacks. Because bancoAtual and totalBancos are ints, 2 / 5 gives 0, so cast before
 * dividing.
 */
namespace Alnolor.MGV7.Comuns.InterfaceNegocio
{
    public delegate void BackupDelegate(string banco, int bancoAtual, int totalBancos);
    public delegate void AtualizaProgressBarDelegate(string tabela);
}
