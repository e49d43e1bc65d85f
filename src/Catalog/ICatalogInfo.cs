namespace RUF.Catalog
{
    /// <summary>
    /// Складские Параметры
    /// </summary>
    public interface ICatalogInfo
    {
        /// <summary>
        /// Вес
        /// </summary>
        decimal Weight { get; }
        /// <summary>
        /// Высота
        /// </summary>
        int Height { get; }
        /// <summary>
        /// Ширина
        /// </summary>
        int Width { get; }
        /// <summary>
        /// Длина
        /// </summary>
        int Length { get;  }
        /// <summary>
        /// Цена
        /// </summary>
        decimal Price { get; }
        /// <summary>
        /// Валюта
        /// </summary>
        ICurrency Currency { get;  }
        /// <summary>
        /// Установить валюту складских параметров
        /// </summary>
        /// <param name="currency"></param>
        void SetCurrency(ICurrency currency);
        /// <summary>
        /// Обновить складские параметры
        /// </summary>
        /// <param name="weight">Вес</param>
        /// <param name="height">Высота</param>
        /// <param name="width">Ширина</param>
        /// <param name="length">Длина</param>
        /// <param name="price">Цена</param>
        void RebuildParameters
            (
            decimal weight = 0
            , int height = 0
            , int width = 0
            , int length = 0
            , decimal price = 0
            );
    }
}
