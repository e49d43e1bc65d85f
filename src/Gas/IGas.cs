namespace RUF.Gas
{
    /// <summary>
    /// Интрефейс Холодильного нагента
    /// </summary>
    public interface IGas  
    {
        /// <summary>
        /// ID
        /// </summary>
        int ID { get; set; }
        /// <summary>
        /// Полное название агента
        /// </summary>
        string Name { get; }
        /// <summary>
        /// Тип хладагента
        /// </summary>
        string Type { get; }
    }
}
