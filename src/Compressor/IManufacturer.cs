namespace RUF.Compressor
{
    /// <summary>
    /// Интерфейс производителя компрессора
    /// </summary>
    public interface IManufacturer
    {
        /// <summary>
        /// ID
        /// </summary>
        int ID { get; set; }
        /// <summary>
        /// Название бренда
        /// </summary>
        string Brand { get; set; }
        /// <summary>
        /// Страна производства
        /// </summary>
        string County { get; set; }

    }
}
