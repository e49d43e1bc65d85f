namespace RUF.Temperatur
{
    /// <summary>
    /// Интерфейс Температуры
    /// </summary>
    public interface ITemperatur
    {
        /// <summary>
        /// ID
        /// </summary>
        int ID { get; set; }
        /// <summary>
        /// Тип попепатуры 
        /// !например: Конденсации...
        /// </summary>
        string TempTypeName { get; }
        /// <summary>
        /// Значение температуры
        /// </summary>
        int TempValue { get; }
        /// <summary>
        /// Единица измерения
        /// </summary>
        string Messeinheit { get; }
    }
}
