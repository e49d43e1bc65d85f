/*
 * Builds RefrigerationUnit objects step by step. The setter methods store capacity, compressor,
 * compressor count, options, catalog data and family in private fields, and Create passes the
 * current field values to a new unit. CapacityInfo must be called before IncludeComprInfo, because
 * the compressor is built from whatever capacity is stored at that moment. The fields keep their
 * values between Create calls, so several units built in a row share the same compressor and
 * option objects unless these are set again.
 */
namespace RUF.Factories {
    using RUF.Compressor;
    using RUF.UnitOption;
    using RUF.RefUnitsFamily;
    using RUF.Temperatur;
    using System.Collections.Generic;
    using RUF.Gas;
    using RUF.Catalog;

    public class RefUnitFactory : IRefUnitsFactory {
        private ICapacityCompressor _capacityCompressor;
        private IIceMachine _includeCompressor;
        /// <summary>
        /// Defaults to one compressor when SetNumberOfCompessors is never called.
        /// </summary>
        private int _nOfComp = 1;
        private List<IUnitOption> _includeOptionList;
        private ICatalogInfo _catalogInfo;
        IFamilyOfUnit _familyOfUnit;

        #region Название фабрики
        public string RefUnitFactoryName => "Multi factory";
        #endregion

        #region Создать холодильный агрегат и вернуть его
        /// <summary>
        /// Uses the stored state as it is. The unit's constructor reads the compressor's capacity
        /// and temperatures, so IncludeComprInfo must have run first with a capacity already
        /// stored.
        /// </summary>
        public IRefUnit Create() {
            return new RefrigerationUnit(_familyOfUnit, _includeCompressor, _includeOptionList, _nOfComp, _catalogInfo);
        }
        #endregion

        #region Назначить к серии
        public void SetFamilyOfUnit(IFamilyOfUnit familyOfUnit) {
            _familyOfUnit = familyOfUnit;
        }
        #endregion

        #region Методы для работы
        public void CapacityInfo(decimal _capacityIceM, string _freonIceM, int _tBoilingIceM, int _tKondIceM, int _tOverHIceM, int _tSuperCIceM) {
            _capacityCompressor = new CapacityCompressor(_capacityIceM, _freonIceM, _tBoilingIceM, _tKondIceM, _tOverHIceM, _tSuperCIceM);
        }
        public void CapacityInfo(ICapacityCompressor _cap) {
            _capacityCompressor = _cap;
        }
        /// <summary>
        /// Captures the current _capacityCompressor; a later CapacityInfo call does not change a
        /// compressor that has already been built.
        /// </summary>
        public void IncludeComprInfo(int _id, string _fName, string _shName, IManufacturer _manuf, decimal _maxCurr, int _voltage, decimal _volPerf, string _windRat) {
            _includeCompressor = new IceMachine(_capacityCompressor, _id, _fName, _shName, _manuf, _maxCurr, _voltage, _volPerf, _windRat);
        }
        public void SetNumberOfCompessors(int _nOfComp) {
            this._nOfComp = _nOfComp;
        }

        /// <summary>
        /// Rebuilds each option and each sub-option as new RefUnitOption and RefUnitSubOption
        /// objects. Enabled flags and EnabledChanged subscriptions on the stored list therefore
        /// never reach the caller's source objects. The stored list is replaced, not appended to.
        /// </summary>
        public void IncludeOptions(List<IUnitOption> _incOptionsList) {
            _includeOptionList = new List<IUnitOption>();

            foreach(var o in _incOptionsList) {
                List<IUnitSubOption> _tempSopt = new List<IUnitSubOption>();
                foreach(var s in o.SubOptionList) {
                    _tempSopt.Add(new RefUnitSubOption(s.SubOptionID, s.FamOptionID, s.SubOptionName, s.SubOptionDescription, s.IsEnable));
                }

                _includeOptionList.Add(new RefUnitOption(o.OptionID, o.OptionName, o.OptionPositionNum, o.OptionDescription, o.IsEnable, _tempSopt));
            }
        }

        public void SetCatalogInfo(ICatalogInfo catalogInfo) {
            _catalogInfo = catalogInfo;
        }

        #endregion
    }
}
