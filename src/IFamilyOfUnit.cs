using RUF.UnitOption;
using System.Collections.ObjectModel;

namespace RUF
{
    /// <summary>
    /// Семейство к которому приналежит холодильный аппарат:
    /// Условное Обозначение Семейства: «Марка Бренда»+«-»+«Индекс внутри Семейства»
    /// Имя Семейства: «Марка Бренда»…
    /// Быстрая Сборка Семейства: Список «Быстрых сборок» строится по перечислению Опций 
    /// которые связаны с одним Семейством оборудования и выделются в отдельный подпункт опций, 
    /// помогает клиенту быстрее выбрать интересующий его вариант.
    /// </summary>
    public interface IFamilyOfUnit
    {
        /// <summary>
        /// ID Семейства
        /// </summary>
        int ID { get; set; }
        /// <summary>
        /// Условное Обозначение Семейства
        /// </summary>
        string Name { get; set; }
        /// <summary>
        /// Имя Семейства
        /// </summary>
        string Description { get; set; }
        /// <summary>
        /// Привязка Опций к данному Семейству
        /// </summary>
        ObservableCollection<IUnitSubOption> BindingSubOptions { get; set; }
        /// <summary>
        /// Строка имен всех привязанных к семейству опций
        /// </summary>
        string NamesBindingSubOptions { get; }
    }
}
