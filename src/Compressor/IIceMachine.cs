using RUF.Gas;
using System.Collections.ObjectModel;

namespace RUF.Compressor
{
    /// <summary>
    /// Технические параметры компрессора
    /// </summary>
    public interface IIceMachine
    {
        /// <summary>
        /// ID
        /// </summary>
        int ID { get; set; }
        /// <summary>
        /// Производитель
        /// </summary>
        IManufacturer Manufacturer { get; set; }
        /// <summary>
        /// Полное имя
        /// </summary>
        string FullName { get; set; }
        /// <summary>
        /// Условное Обозначение
        /// </summary>
        string ShortName { get; set; }
        /// <summary>
        /// Объемная производительность 
        /// </summary>
        decimal VolumPerf { get; set; }
        /// <summary>
        /// Максимальный ток (А)
        /// </summary>
        decimal MaxCurrent { get; set; }
        /// <summary>
        /// Номинальное напряжение
        /// </summary>
        int Voltage { get; set; }
        /// <summary>
        /// Соотношение обмоток
        /// </summary>
        string WindingRatio { get; set; }
        /// <summary>
        /// Производительность компрессора 
        /// </summary>
        ICapacityCompressor MachineCapacity { get; }
        /// <summary>
        /// Привязка Компрессора к Семействам
        /// </summary>
        ObservableCollection<IFamilyOfUnit> BindingFamilys { get; set; }
        /// <summary>
        /// Строка имен всех привязанных семейств
        /// </summary>
        string NamesBindingFamilys { get; }

    }
}
