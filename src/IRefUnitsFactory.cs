using RUF.Catalog;
using RUF.Compressor;
using RUF.UnitOption;
using System.Collections.Generic;

namespace RUF
{
    /// <summary>
    /// Contract for a factory that fills in one refrigeration unit piece by piece: operating mode,
    /// compressor data, number of compressors, options, catalog data and family. Create returns the
    /// unit. The contract does not say whether Create must come before or after the setters, so
    /// implementations define that order.
    /// </summary>
    public interface IRefUnitsFactory
    {
        /// <summary>
        /// Создать эксземпляр холодильного оборудования
        /// </summary>
        /// <returns></returns>
        IRefUnit Create();
        /// <summary>
        /// Режимы работы холодильного аппарата
        /// </summary>
        /// <param name="_capacityIceM"></param>
        /// <param name="_freonIceM"></param>
        /// <param name="_tBoilingIceM"></param>
        /// <param name="_tKondIceM"></param>
        /// <param name="_tOverHIceM"></param>
        /// <param name="_tSuperCIceM"></param>
        void CapacityInfo
            (
            decimal _capacityIceM
            , string _freonIceM
            , int _tBoilingIceM
            , int _tKondIceM
            , int _tOverHIceM
            , int _tSuperCIceM
            );
        /// <summary>
        /// Перегрузка CapacityInfo
        /// </summary>
        /// <param name="_cap"></param>
        void CapacityInfo(ICapacityCompressor _cap);
        /// <summary>
        /// Технические характеристики компрессора
        /// </summary>
        /// <param name="_id"></param>
        /// <param name="_fName"></param>
        /// <param name="_shName"></param>
        /// <param name="_manuf"></param>
        /// <param name="_maxCurr"></param>
        /// <param name="_voltage"></param>
        /// <param name="_volPerf"></param>
        /// <param name="_windRat"></param>
        void IncludeComprInfo
            (
            int _id
            , string _fName
            , string _shName
            , IManufacturer _manuf
            , decimal _maxCurr
            , int _voltage
            , decimal _volPerf
            , string _windRat
            );
        /// <summary>
        /// Список опций выбранных для установки
        /// </summary>
        /// <param name="_incOptionsList"></param>
        void IncludeOptions(List<IUnitOption> _incOptionsList);
        /// <summary>
        /// Количество устанавливаемых компрессоров
        /// </summary>
        /// <param name="_nOfComp"></param>
        void SetNumberOfCompessors(int _nOfComp);
        /// <summary>
        /// Размерно-массовые характеристики
        /// </summary>
        /// <param name="catalogInfo"></param>
        void SetCatalogInfo(ICatalogInfo catalogInfo);
        /// <summary>
        /// Имя конкретной фабрики
        /// </summary>
        string RefUnitFactoryName { get; }
        /// <summary>
        /// Установка семейства холодильного оборудования
        /// </summary>
        /// <param name="familyOfUnit"></param>
        void SetFamilyOfUnit(IFamilyOfUnit familyOfUnit);
    }
}
