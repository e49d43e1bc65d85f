using RUF.Catalog;
using RUF.Compressor;
using RUF.Gas;
using RUF.Temperatur;

namespace RUF
{
    /// <summary>
    /// Builds the parameter objects a unit needs: four temperatures, a refrigerant, a currency and
    /// catalog data. The four Create* temperature methods share the same (id, value) signature, so
    /// the method called, not the arguments, decides which temperature kind is produced.
    /// SetCapacityParameters defaults id and capacity to 0, so a call without them leaves both at
    /// zero. SetCatalogInfo makes price, currency id and currency name optional, with a null
    /// currency name when omitted. CreateCapacity and CreateCatalogInfo return the objects filled
    /// by those setters.
    /// </summary>
    public interface IUnitParamFactory
    {
        /// <summary>
        /// Температура конденсации
        /// </summary>
        /// <param name="_id"></param>
        /// <param name="_tval"></param>
        /// <returns></returns>
        ITemperatur CreateTKondensation(int _id, int _tval);
        /// <summary>
        /// Температура кипения
        /// </summary>
        /// <param name="_id"></param>
        /// <param name="_tval"></param>
        /// <returns></returns>
        ITemperatur CreateTBoiling(int _id, int _tval);
        /// <summary>
        /// Температура перегрева
        /// </summary>
        /// <param name="_id"></param>
        /// <param name="_tval"></param>
        /// <returns></returns>
        ITemperatur CreateOverheating(int _id, int _tval);
        /// <summary>
        /// Температура переохлаждения
        /// </summary>
        /// <param name="_id"></param>
        /// <param name="_tval"></param>
        /// <returns></returns>
        ITemperatur CreateTSupercooling(int _id, int _tval);
        /// <summary>
        /// Создание холодильного агента
        /// </summary>
        /// <param name="_id"></param>
        /// <param name="_type"></param>
        /// <returns></returns>
        IGas CreateFreon(int _id, string _type);
        /// <summary>
        /// Установка режимов работы аппарата
        /// </summary>
        /// <param name="_gas"></param>
        /// <param name="_tBoiling"></param>
        /// <param name="_tKond"></param>
        /// <param name="_tOverH"></param>
        /// <param name="_tSuperC"></param>
        /// <param name="_id"></param>
        /// <param name="_capValue"></param>
        void SetCapacityParameters
            (
            IGas _gas
            , ITemperatur _tBoiling
            , ITemperatur _tKond
            , ITemperatur _tOverH
            , ITemperatur _tSuperC
            , int _id = 0
            , decimal _capValue = 0
            );
        /// <summary>
        /// Создать параметры производительности компрессора
        /// </summary>
        /// <returns></returns>
        ICapacityCompressor CreateCapacity();
        /// <summary>
        /// Установка в качестве Info - Currency
        /// </summary>
        /// <param name="id"></param>
        /// <param name="tName"></param>
        /// <returns></returns>
        ICurrency SetCatalogCurrency(int id, string tName);
        /// <summary>
        /// Установка в качестве Info - масса/габариты/цена
        /// </summary>
        /// <param name="weight"></param>
        /// <param name="height"></param>
        /// <param name="width"></param>
        /// <param name="length"></param>
        /// <param name="price"></param>
        /// <param name="id_currency"></param>
        /// <param name="typeCurrency"></param>
        void SetCatalogInfo
            (
            decimal weight
            , int height
            , int width
            , int length
            , decimal price = 0
            , int id_currency = 0
            , string typeCurrency = null
            );
        /// <summary>
        /// Создать интерфейс ICatalogInfo
        /// </summary>
        /// <returns></returns>
        ICatalogInfo CreateCatalogInfo();
    }
}
