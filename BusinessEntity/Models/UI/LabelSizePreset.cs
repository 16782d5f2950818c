/*
 * Plain data holder pairing a preset name with barcode width and height and one QR size; nothing
 * here validates the numbers or fixes their units.
 */
namespace BusinessEntity.Models.UI
{
    /// <summary>
    /// Предустановленные размеры этикетки
    /// </summary>
    public class LabelSizePreset
    {
        /// <summary>
        /// Starts empty, so a new preset never has a null name.
        /// </summary>
        public string Name { get; set; } = string.Empty;
        
        /// <summary>
        /// Ширина штрих-кода
        /// </summary>
        public int BarcodeWidth { get; set; }
        
        /// <summary>
        /// Высота штрих-кода
        /// </summary>
        public int BarcodeHeight { get; set; }
        
        /// <summary>
        /// Размер QR-кода
        /// </summary>
        public int QRCodeSize { get; set; }
    }
}
