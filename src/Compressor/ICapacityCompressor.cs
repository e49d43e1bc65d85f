using RUF.Gas;
using RUF.Temperatur;

namespace RUF.Compressor
{
    /// <summary>
    /// Режимы работы компрессора
    /// </summary>
    public interface ICapacityCompressor
    {
        /// <summary>
        /// ID
        /// </summary>
        int ID { get; set; }
        /// <summary>
        /// Производительность (кВт)
        /// </summary>
        decimal CapacityValue { get; set; }
        /// <summary>
        /// Привязанный компрессор
        /// </summary>
        IIceMachine Compressor { get; set; }
        /// <summary>
        /// Температура конденсации
        /// </summary>
        ITemperatur TKondIceM { get; set; }
        /// <summary>
        /// Температура Кипения
        /// </summary>
        ITemperatur TBoilingIceM { get; set; }
        /// <summary>
        /// Температура Перегрева
        /// </summary>
        ITemperatur TOverheatingIceM { get; set; }
        /// <summary>
        /// Температура Переохлаждения
        /// </summary>
        ITemperatur TSupercoolingIceM { get; set; }
        /// <summary>
        /// Холодильный агент
        /// </summary>
        IGas FreonIceM { get; set; }
    }
}
