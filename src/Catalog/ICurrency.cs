namespace RUF.Catalog
{
    /// <summary>
    /// Интерфейс валюты
    /// </summary>
    public interface ICurrency
    {
        /// <summary>
        /// ID 
        /// </summary>
        int ID { get; }
        /// <summary>
        /// Целевое значение в перевод со значения по умолчанию
        /// </summary>
        string TypeName { get; }
    }
}
