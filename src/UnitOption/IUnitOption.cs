using System.Collections.ObjectModel;

namespace RUF.UnitOption
{
    /// <summary>
    /// Опции холодильного аппарата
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
    public interface IUnitOption
    {
        /// <summary>
        /// ID Опции
        /// </summary>
        int OptionID { get; }
        /// <summary>
        /// Название Опции
        /// </summary>
        string OptionName { get; }
        /// <summary>
        /// Позиция в нумерации Опции
        /// </summary>
        int OptionPositionNum { get; }
        /// <summary>
        /// Количество доступных подопций
        /// </summary>
        int CountSubOptions { get; }
        /// <summary>
        /// Доступна ли Опция для подключения
        /// </summary>
        bool IsEnable { get; set; }
        /// <summary>
        /// Описания опций
        /// </summary>
        string OptionDescription { get; set; }
        /// <summary>
        /// Список Подопций Opion
        /// </summary>
        ObservableCollection<IUnitSubOption> SubOptionList { get; set; }
    }
}
