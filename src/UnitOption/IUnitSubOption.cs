namespace RUF.UnitOption
{
    /// <summary>
    /// Подопция холодильного аппарата
    ///     IceMachine:
    ///         1) Хладагент (Gas)
    ///         2) Производительность (Temperatur x 4)
    ///     RefrigiratinUnit:
    ///         1) Основные характеристики
    ///             a) Условное обозначение
    ///             b) Мощность холода
    ///             c) Мощность Электрическая
    ///         2) Опции
    ///         3) Габаритно-массогабаритные характеристики
    ///     Stock:
    ///         1) Габаритно-массогабаритные характеристики
    ///     Sales:
    ///         1) Складские параметры
    /// </summary>
    public interface IUnitSubOption
    {
        /// <summary>
        /// ID подопции
        /// </summary>
        int SubOptionID { get; }
        /// <summary>
        /// ID основной опции
        /// </summary>
        int FamOptionID { get; }
        /// <summary>
        /// Название подопции
        /// </summary>
        string SubOptionName { get; }
        /// <summary>
        /// Доступна ли для выбора
        /// </summary>
        bool IsEnable { get; set; }
        /// <summary>
        /// Описание подопции
        /// </summary>
        string SubOptionDescription { get; set; }
        /// <summary>
        /// Событие изменения состояния
        /// </summary>
        event System.Action EnabledChanged;
    }
}
