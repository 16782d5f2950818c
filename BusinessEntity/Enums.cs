namespace BusinessEntity.Enums
{
    /// <summary>
    /// General carries no domain-specific fields; the main window hides both field groups for it.
    /// </summary>
    public enum IndustryDomain
    {
        Pharma,
        FMCG,
        Textiles,
        General
    }

    public enum BarcodeType
    {
        StandardBarcode,
        QRCode,
        Both
    }

    public enum BarcodeSymbology
    {
        Code128,
        Code39,
        Code93,
        Ean13,
        Ean8,
        UpcA,
        UpcE,
        Itf,
        DataMatrix,
        Pdf417
    }

    /// <summary>
    /// The first member is the default image format the main window selects.
    /// </summary>
    public enum OutputImageFormat
    {
        PNG,
        JPEG,
        BMP
    }

    public enum QRCodeMode
    {
        SingleValue,
        MultiValue
    }

    public enum PrintStrategyType
    {
        PrintDocument,
        Tspl,
        Zpl
    }

    public enum PrintContentKind
    {
        Barcode,
        QRCode
    }

    public enum ActivityMode
    {
        Single,
        Batch
    }

    public enum ActivityAction
    {
        Generate,
        Print
    }
}
