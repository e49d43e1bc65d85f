using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using RUF.Catalog;
using RUF.Compressor;
using RUF.UnitOption;

namespace RUF
{
    /// <summary>
    /// Интерфейс модели холодильного оборудования
    /// </summary>
    public interface IRefUnit : INotifyPropertyChanged, IDisposable
    {
        /// <summary>
        /// Семейство к которому приналежит холодильный аппарат:
        /// Условное Обозначение Семейства: «Марка Бренда»+«-»+«Индекс внутри Семейства»
        /// Быстрая Сборка Семейства: Список «Быстрых сборок» строится по перечислению Опций 
        /// которые связаны с одним Семейством оборудования и выделются в отдельный подпункт опций, 
        /// помогает клиенту быстрее выбрать интересующий его вариант.
        /// </summary>
        string UnitFamily { get; }
        /// <summary>
        /// Обозначение аппарата (без опций) «Условное Обозначение Семейства»+«Мощность Холода»+«Мощность Электрическая»
        /// </summary>
        string UnitMarking { get; }
        /// <summary>
        /// Обозначение аппарата с опциями
        /// </summary>
        string OptionMarking { get; }
        /// <summary>
        /// Обозначение аппарата (без опций) + Обозначение аппарата с опциями
        /// </summary>
        string UnitFullMarking { get; }
        /// <summary>
        /// Модели устанавливаемых компрессоров
        /// </summary>
        IIceMachine IncludeCompressor { get; set; }
        /// <summary>
        /// Количество устанавливаемых компрессоров
        /// </summary>
        int NumberOfCompressors { get; }
        /// <summary>
        /// Производительность выбранного аппарата, кВт, evt
        /// </summary>
        decimal UnitCapacity { get; }
        /// <summary>
        /// Рабочий ток аппарата, А
        /// </summary>
        decimal UnitCurrent { get; }
        /// <summary>
        /// Потребляемая мощность, кВт
        /// </summary>
        decimal UnitElectricPower { get; }
        /// <summary>
        /// Список доступных Опций с подпунктами
        /// </summary>
        ObservableCollection<IUnitOption> UnitOptions { get; set; }
        /// <summary>
        /// Складские Параметры аппарата
        /// </summary>
        ICatalogInfo CatalogInfo { get; set; }
        /// <summary>
        /// Выбранное количество Опций с подпунктами
        /// </summary>
        int CountEnabledOptions { get; }
    }
}
