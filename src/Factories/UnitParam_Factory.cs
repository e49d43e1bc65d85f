/*
 * Creates refrigerant, temperature, capacity, currency and catalog objects. The gas and
 * temperature Create methods return new objects at once. Capacity and catalog data follow a
 * two-step pattern: SetCapacityParameters or SetCatalogInfo stores the values in fields, and
 * CreateCapacity or CreateCatalogInfo then turns them into the result.
 */
namespace RUF.Factories {
    using RUF.Compressor;
    using RUF.Gas;
    using RUF.Temperatur;
    using RUF.Catalog;

    public class UnitParam_Factory : IUnitParamFactory {
        private IGas _gas;
        private ITemperatur _tBoiling;
        private ITemperatur _tKond;
        private ITemperatur _tOverH;
        private ITemperatur _tSuperC;
        private decimal _capValue;
        private decimal _price;
        private decimal _weight;
        private int _id;
        private ICatalogInfo _catalogInfo;
        private ICurrency _currency;

        public IGas CreateFreon(int _id, string _type) {
            return new FreonGas(_id, _type);
        }
        public ITemperatur CreateOverheating(int _id, int _tval) {
            return new TOverheating(_id, _tval);
        }
        public ITemperatur CreateTBoiling(int _id, int _tval) {
            return new TBoiling(_id, _tval);
        }
        public ITemperatur CreateTKondensation(int _id, int _tval) {
            return new TKondensation(_id, _tval);
        }
        public ITemperatur CreateTSupercooling(int _id, int _tval) {
            return new TSupercooling(_id, _tval);
        }

        #region Установить все параметры для холодопроизводительности
        /// <summary>
        /// ID and capacity are optional and default to 0; the gas and temperature objects are
        /// stored without checks.
        /// </summary>
        public void SetCapacityParameters(IGas _gas, ITemperatur _tBoiling, ITemperatur _tKond, ITemperatur _tOverH, ITemperatur _tSuperC,
            int _id = 0, decimal _capValue = 0.0m) {
            this._id = _id;
            this._gas = _gas;
            this._capValue = _capValue;
            this._tBoiling = _tBoiling;
            this._tKond = _tKond;
            this._tOverH = _tOverH;
            this._tSuperC = _tSuperC;
        }
        #endregion

        #region Создать объект холодопроизводительности и вернуть его
        /// <summary>
        /// Each call returns a new CapacityCompressor built from the last stored parameters. Before
        /// the first SetCapacityParameters call, the gas and the temperatures are null and the
        /// value is 0.
        /// </summary>
        public ICapacityCompressor CreateCapacity() {
            return new CapacityCompressor(_capValue, _gas, _tBoiling, _tKond, _tOverH, _tSuperC) {
                ID = _id,
            };
        }
        #endregion

        #region Установить все параметры для Каталога
        public void SetCatalogInfo(decimal weight, int height, int width, int length, 
            decimal price = 0.0m, int id_currency = 0, string typeCurrency = null) {
            // Falls back to a catalog without a price if any of price, currency ID or currency
            // name is missing: a price of 0, an ID of 0 or a null name each leads here, leaving
            // Price at 0 and Currency null. For example, a price of 150m with ID 0 still drops the
            // price.
            if(price == decimal.Zero || id_currency == 0 || typeCurrency == null) {
                _catalogInfo = new CatalogInfo(weight, height, width, length);
                return;
            }

            _catalogInfo = new CatalogInfo(weight, height, width, length, price, 
                new Currency(id_currency, typeCurrency));
        }
        #endregion

        #region Создать валюту для каталога
        /// <summary>
        /// Returns a fresh Currency and does not touch the stored catalog.
        /// </summary>
        public ICurrency SetCatalogCurrency(int id, string tName) {
            return new Currency(id, tName);
        }
        #endregion

        #region Создать объект каталога и вернуть его
        /// <summary>
        /// Returns the same stored object on every call, not a copy, until SetCatalogInfo replaces
        /// it; it is null before the first SetCatalogInfo call.
        /// </summary>
        public ICatalogInfo CreateCatalogInfo() {
            return this._catalogInfo;
        }
        #endregion
    }
}
