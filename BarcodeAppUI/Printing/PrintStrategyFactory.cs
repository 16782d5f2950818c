using BusinessEntity.Enums;

namespace BarcodeAppUI.Printing
{
    internal static class PrintStrategyFactory
    {
        public static IPrintStrategy Create(PrintStrategyType strategyType)
        {
            return strategyType switch
            {
                PrintStrategyType.Tspl => new TsplPrintStrategy(),
                PrintStrategyType.Zpl => new ZplPrintStrategy(),
                _ => new PrintDocumentPrintStrategy()
            };
        }
    }
}
