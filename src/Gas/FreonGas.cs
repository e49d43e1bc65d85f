/*
 * Describes a refrigerant of the freon family with a key, a fixed Name of "Freon" and a free-text
 * Type that starts as an empty string instead of null. CapacityCompressor uses the parameterless
 * constructor with an object initialiser to wrap a raw type string, which leaves ID at 0.
 */
namespace RUF.Gas
{
    using System.Runtime.CompilerServices;

    public class FreonGas : IGas {
        #region Конструкторы
        public FreonGas() { }

        public FreonGas(int _id, string _type) {
            ID = _id;
            Type = _type;
        }
        #endregion

        #region Ключ из базы
        private int _id;
        public int ID {
            get { return _id; }
            set { _id = value; }
        }
        #endregion

        #region Название газа
        public string Name => "Freon";
        #endregion

        #region Значение параметра типа газа
        private string _type = string.Empty;
        public string Type
        {
            get { return _type; }
            set { _type = value; }
        }
        #endregion
    }
}
