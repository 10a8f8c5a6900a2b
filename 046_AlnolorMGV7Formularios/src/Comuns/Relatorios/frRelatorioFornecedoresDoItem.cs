namespace Alnolor.MGV7.Formularios.Comuns.Relatorios
{
    /// <summary>
    /// Report of the suppliers associated with each item, shown by frEmitirRelatorios through
    /// ReportPrintTool; its data source is the collection FornecedorItemNegocio builds.
    /// </summary>
    public class frRelatorioFornecedoresDoItem : BaseCustomReport
    {
    }
}
