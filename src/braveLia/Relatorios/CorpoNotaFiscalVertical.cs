using DataDynamics.ActiveReports.Document;

namespace braveLia.Relatorios
{
    /// <summary>
    /// The items body of the portrait DANFE (NotaFiscalVertical): CorpoNotaFiscal's sections, bindings and handlers
    /// laid out on a portrait page.
    /// </summary>
    public class CorpoNotaFiscalVertical : CorpoNotaFiscal
    {
        public CorpoNotaFiscalVertical()
        {
            this.PageSettings.Orientation = PageOrientation.Portrait;
        }
    }
}
