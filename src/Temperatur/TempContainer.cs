/*
 * Defines the four temperature parameters held by CapacityCompressor: supercooling, overheating,
 * condensing and boiling. Each type implements ITemperatur in the same way, with a key, a fixed
 * TempTypeName, an integer TempValue and the unit string "K". Only TempTypeName differs, so a
 * consumer tells them apart by that name or by their runtime type. The parameterless constructors
 * leave ID and TempValue at 0 and are used together with object initialisers.
 */
namespace RUF.Temperatur {
    using System.Runtime.CompilerServices;

    /// <summary>
    /// Supercooling of the liquid refrigerant, stored as a whole number of kelvin.
    /// </summary>
    public class TSupercooling : ITemperatur {
        #region Конструкторы
        public TSupercooling() { }

        public TSupercooling(int _id, int _tVal) {
            ID = _id;
            TempValue = _tVal;
        }
        #endregion

        #region Ключ из базы
        private int _id;
        public int ID {
            get { return _id; }
            set { _id = value; }
        }
        #endregion

        #region Имя температурного параметра
        public string TempTypeName => "Supercooling";
        #endregion

        #region Значение температурного параметра
        private int _tempValue;
        public int TempValue {
            get { return _tempValue; }
            set { _tempValue = value; }
        }
        #endregion

        #region Единица измерения
        public string Messeinheit => "K";
        #endregion
    }
    /// <summary>
    /// Overheating parameter; RefrigerationUnit's marking does not include it, using only the
    /// boiling and condensing values.
    /// </summary>
    public class TOverheating : ITemperatur {
        #region Конструкторы
        public TOverheating() { }

        public TOverheating(int _id, int _tVal) {
            ID = _id;
            TempValue = _tVal;
        }
        #endregion

        #region Ключ из базы
        private int _id;
        public int ID {
            get { return _id; }
            set { _id = value; }
        }
        #endregion

        #region Имя температурного параметра
        public string TempTypeName => "Overheating";
        #endregion

        #region Значение температурного параметра
        private int _tempValue;
        public int TempValue {
            get { return _tempValue; }
            set { _tempValue = value; }
        }
        #endregion

        #region Единица измерения
        public string Messeinheit => "K";
        #endregion
    }
    /// <summary>
    /// Condensing temperature; RefrigerationUnit's marking puts its signed value after "K", so 45
    /// gives "K45".
    /// </summary>
    public class TKondensation : ITemperatur {
        #region Конструкторы
        public TKondensation() { }

        public TKondensation(int _id, int _tVal) {
            ID = _id;
            TempValue = _tVal;
        }
        #endregion

        #region Ключ из базы
        private int _id;
        public int ID {
            get { return _id; }
            set { _id = value; }
        }
        #endregion

        #region Имя температурного параметра
        public string TempTypeName => "Kondensation";
        #endregion

        #region Значение температурного параметра
        private int _tempValue;
        public int TempValue {
            get { return _tempValue; }
            set { _tempValue = value; }
        }
        #endregion

        #region Единица измерения
        public string Messeinheit => "K";
        #endregion
    }
    /// <summary>
    /// Boiling temperature; RefrigerationUnit's marking uses its absolute value after "N", so -10
    /// and 10 both give "N10".
    /// </summary>
    public class TBoiling : ITemperatur {
        #region Конструкторы
        public TBoiling() { }

        public TBoiling(int _id, int _tVal) {
            ID = _id;
            TempValue = _tVal;
        }
        #endregion

        #region Ключ из базы
        private int _id;
        public int ID {
            get { return _id; }
            set { _id = value; }
        }
        #endregion

        #region Имя температурного параметра
        public string TempTypeName => "Boiling";
        #endregion

        #region Значение температурного параметра
        /// <summary>
        /// Signed integer, so negative values are kept as they are; only the marking removes the
        /// sign.
        /// </summary>
        private int _tempValue;
        public int TempValue {
            get { return _tempValue; }
            set { _tempValue = value; }
        }
        #endregion

        #region Единица измерения
        public string Messeinheit => "K";
        #endregion
    }
}
