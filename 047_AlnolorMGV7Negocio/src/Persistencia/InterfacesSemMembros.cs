namespace Alnolor.MGV7.Negocio.Persistencia
{
    /// <summary>Contract named by CargaBalancaNegocio; its members come from IAbstractNegocio.</summary>
    public interface ICargaBalancaNegocio
    {
    }

    /// <summary>Contract named by PrecoPromocionalNegocio; its members come from IAbstractNegocio.</summary>
    public interface IPrecoPromocionalNegocio
    {
    }
}

namespace Alnolor.MGV7.Negocio.Exportacao
{
    /// <summary>Contract named by ExportacaoArquivo.</summary>
    public interface IExportarArquivo
    {
    }
}
