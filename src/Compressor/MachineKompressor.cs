/*
 * Models a compressor. CapacityCompressor holds a rated capacity together with the refrigerant and
 * the four temperature parameters it was rated at, and CompressorManufacturer holds brand, country
 * and key. IceMachine combines a capacity, a manufacturer and electrical data into a bindable
 * object that raises PropertyChanged from its setters. It also watches its BindingFamilys
 * collection, so the derived NamesBindingFamilys text is re-announced whenever families are added
 * or removed. Its getters for BindingFamilys and Manufacturer create empty objects on first read
 * instead of returning null.
 */
namespace RUF.Compressor
{
    using System;
    using System.ComponentModel;
    using System.Text;
    using RUF.RefUnitsFamily;

    public class CapacityCompressor : ICapacityCompressor
    {
        #region Конструкторы
        public CapacityCompressor() { }
        /// <summary>
        /// Wraps the raw values into FreonGas, TBoiling, TKondensation, TOverheating and
        /// TSupercooling objects and chains to the next constructor; the ID of each wrapped object
        /// stays 0. For example, a boiling value of -10 becomes a TBoiling with TempValue -10.
        /// </summary>
        public CapacityCompressor(decimal _capacityIceM, string _freonIceM, int _tBoilingIceM, int _tKondIceM, int _tOverHIceM, int _tSuperCIceM)
            : this(_capacityIceM, new Gas.FreonGas { Type = _freonIceM }, new Temperatur.TBoiling { TempValue = _tBoilingIceM }, new Temperatur.TKondensation { TempValue = _tKondIceM },
                  new Temperatur.TOverheating { TempValue = _tOverHIceM }, new Temperatur.TSupercooling { TempValue = _tSuperCIceM }) {
        }
        /// <summary>
        /// Stores the given objects as they are, with no null checks.
        /// </summary>
        public CapacityCompressor(decimal _capacityIceM, Gas.IGas _freonIceM, Temperatur.ITemperatur _tBoilingIceM, Temperatur.ITemperatur _tKondIceM, Temperatur.ITemperatur _tOverHIceM, Temperatur.ITemperatur _tSuperCIceM) {
            CapacityValue = _capacityIceM;
            FreonIceM = _freonIceM;
            TBoilingIceM = _tBoilingIceM;
            TKondIceM = _tKondIceM;
            TOverheatingIceM = _tOverHIceM;
            TSupercoolingIceM = _tSuperCIceM;
        }
        #endregion

        #region Уникальный ключ из БД
        /// <summary>
        /// Set through object initialisers such as the one in UnitParam_Factory.CreateCapacity;
        /// both constructors leave it 0.
        /// </summary>
        private int _id;
        public int ID {
            get { return _id; }
            set { _id = value; }
        }
        #endregion

        #region Свойство и поле для Значения теплопроизводительности оборудования
        private decimal _capacityIceM;
        public decimal CapacityValue {
            get { return _capacityIceM; }
            set { _capacityIceM = value; }
        }
        #endregion

        #region Свойство и поле для Хладагента, для которого создан компрессор
        /// <summary>
        /// Backing field for FreonIceM, which is declared at the end of the class.
        /// </summary>
        private Gas.IGas _freonIceM;
        /// <summary>
        /// No constructor assigns this reference, so it stays null until a caller sets it.
        /// </summary>
        public IIceMachine Compressor {
            get { return _compressor; }
            set { _compressor = value; }
        }

        private IIceMachine _compressor;
        #endregion

        #region Свойство и поле для Температуры кипения
        private Temperatur.ITemperatur _tBoilingIceM;
        public Temperatur.ITemperatur TBoilingIceM {
            get { return _tBoilingIceM; }
            set { _tBoilingIceM = value; }
        }
        #endregion

        #region Свойство и поле для Температуры конденсации
        private Temperatur.ITemperatur _tKondIceM;
        public Temperatur.ITemperatur TKondIceM {
            get { return _tKondIceM; }
            set { _tKondIceM = value; }
        }
        #endregion

        #region Свойство и поле для Перегрева
        private Temperatur.ITemperatur _tOverHIceM;
        public Temperatur.ITemperatur TOverheatingIceM {
            get { return _tOverHIceM; }
            set { _tOverHIceM = value; }
        }
        #endregion

        #region Свойство и поле для Охлаждения жидкости хладагента
        private Temperatur.ITemperatur _tSuperCIceM;
        public Temperatur.ITemperatur TSupercoolingIceM {
            get { return _tSuperCIceM; }
            set { _tSuperCIceM = value; }
        }
        #endregion

        #region Свойство и поле для Хладагента, для работы с котрым создано оборудование
        public Gas.IGas FreonIceM {
            get { return _freonIceM; }
            set { _freonIceM = value; }
        }
        #endregion
    }

    /// <summary>
    /// Plain holder of brand, country and key. It raises no change notifications, so bindings to it
    /// do not see later edits.
    /// </summary>
    public class CompressorManufacturer : IManufacturer {
        #region Бренд производителя
        private string _brand;
        public string Brand {
            get { return _brand; }
            set { _brand = value; }
        }
        #endregion

        #region Страна производителя
        private string _county;
        public string County {
            get { return _county; }
            set { _county = value; }
        }
        #endregion

        #region Уникальный ключ из БД
        private int _id;
        public int ID {
            get { return _id; }
            set { _id = value; }
        }
        #endregion
    }

    /// <summary>
    /// Compressor model with cooling capacity, manufacturer, current, voltage, volumetric output
    /// and the series it is bound to, exposed for data binding through PropertyChanged.
    /// </summary>
    public class IceMachine : IIceMachine, INotifyPropertyChanged {
        #region КОНСТРУКТОРЫ

        #region Конструктор создания нового компрессора с известными параметрами
        /// <summary>
        /// Assigns through the properties, so each setter calls OnPropertyChanged, but no listener
        /// can be attached yet. MachineCapacity can only be set here. A machine built with the
        /// parameterless constructor therefore keeps a null capacity, which RefrigerationUnit's
        /// constructor cannot accept because it reads that capacity directly.
        /// </summary>
        public IceMachine(ICapacityCompressor _capacityIceM, int _id, string _fName, string _shName, IManufacturer _manuf, decimal _maxCurr, int _voltage, decimal _volPerf, string _windRat) {
            MachineCapacity = _capacityIceM;
            ID = _id;
            FullName = _fName;
            ShortName = _shName;
            Manufacturer = _manuf;
            MaxCurrent = _maxCurr;
            Voltage = _voltage;
            VolumPerf = _volPerf;
            WindingRatio = _windRat;
            BindingFamilys.CollectionChanged += CheckBindFamCollection;
        }
        #endregion

        #region Конструктор создания компрессора
        /// <summary>
        /// Reading BindingFamilys here creates the empty collection and hooks the handler, so
        /// families added later refresh NamesBindingFamilys.
        /// </summary>
        public IceMachine() {
            BindingFamilys.CollectionChanged += CheckBindFamCollection;
        }
        #endregion

        #endregion

        #region Привязка агрегата к выбранным сериям 
        /// <summary>
        /// Series this compressor is bound to; its contents drive NamesBindingFamilys.
        /// </summary>
        private System.Collections.ObjectModel.ObservableCollection<IFamilyOfUnit> _binFamily;
        public System.Collections.ObjectModel.ObservableCollection<IFamilyOfUnit> BindingFamilys {
            get {
                // After the property has been set to null, for example by
                // RefrigerationUnit.Dispose, this branch creates a new collection without
                // subscribing CheckBindFamCollection, so changes to it no longer re-announce
                // NamesBindingFamilys.
                if (_binFamily == null)
                    return _binFamily = new System.Collections.ObjectModel.ObservableCollection<IFamilyOfUnit>();
                return _binFamily;
            }
            // Replacing the collection moves the change handler to the new one.
            set {
                if (_binFamily != null) _binFamily.CollectionChanged -= CheckBindFamCollection;
                _binFamily = value;
                if (_binFamily != null) _binFamily.CollectionChanged += CheckBindFamCollection;
                // Both the collection and the derived name list are announced, because the text
                // depends on the new contents.
                OnPropertyChanged();
                OnPropertyChanged("NamesBindingFamilys");
            }
        }

        /// <summary>
        /// Any add, remove, replace, move or reset on the collection re-announces
        /// NamesBindingFamilys, so bound text is rebuilt from the current contents.
        /// </summary>
        private void CheckBindFamCollection(object sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e) {
            OnPropertyChanged("NamesBindingFamilys");
        }
        #endregion

        #region Уникальный ключ из БД
        private int _id;

        public int ID {
            get { return _id; }
            set { _id = value; }
        }
        #endregion

        #region Свойство и поле для Полное наименование
        private string _fullName;

        public string FullName {
            get { return _fullName; }
            set {
                _fullName = value;
                OnPropertyChanged("FullName");
            }
        }
        #endregion

        #region Свойство и поле для отображения маркировки
        private string _shortName;
        public string ShortName {
            get { return _shortName; }
            set {
                _shortName = value;
                OnPropertyChanged("ShortName");
            }
        }
        #endregion

        #region Свойство и поле для проихводительность по холоду
        private ICapacityCompressor _machineCapacity;

        public ICapacityCompressor MachineCapacity {
            get { return _machineCapacity; }
            // Private setter, so the capacity can only be supplied through the full constructor.
            private set {
                _machineCapacity = value;
                OnPropertyChanged("MachineCapacity");
            }
        }
        #endregion

        #region Свойство и поле для производителя
        private IManufacturer _manufacturer;

        public IManufacturer Manufacturer {
            get {
                // A machine with none set gets a blank manufacturer, kept so that edits to it stay.
                if (_manufacturer == null)
                    return _manufacturer = new CompressorManufacturer();
                return _manufacturer;
            }
            set {
                _manufacturer = value;
                OnPropertyChanged("Manufacturer");
            }
        }
        #endregion

        #region Свойство NamesBindingFamilys, возвр. названия серий, к которым привязан данный компрессор
        /// <summary>
        /// Built fresh on each read. With no families it returns "Нет привязок"; otherwise each
        /// family Name is followed by "; ", so families A and B give "A; B; " with the trailing
        /// separator kept.
        /// </summary>
        public string NamesBindingFamilys {
            get {
                if (BindingFamilys.Count == 0) return "Нет привязок";

                System.Text.StringBuilder names = new System.Text.StringBuilder();
                foreach (IFamilyOfUnit fam in this.BindingFamilys) {
                    names.Append(String.Format("{0}; ", fam.Name));
                }
                return names.ToString();
            }
        }
        #endregion

        #region Свойство и поле для свойства Максимальный потребляемый ток
        private decimal _maxCurrent;
        public decimal MaxCurrent {
            get { return _maxCurrent; }
            set {
                _maxCurrent = value;
                // OnPropertyChanged gets the name "MaxCurrent" from CallerMemberName; the later
                // setters that call it without an argument work the same way.
                OnPropertyChanged();
            }
        }
        #endregion

        #region Свойство и поле для свойства Напряжение питания
        private int _voltage;
        public int Voltage {
            get { return _voltage; }
            set {
                _voltage = value;
                OnPropertyChanged();
            }
        }
        #endregion

        #region Свойство и поле для свойства Объемная производительность
        private decimal _volumPerf;
        public decimal VolumPerf {
            get { return _volumPerf; }
            set {
                _volumPerf = value;
                OnPropertyChanged();
            }
        }
        #endregion

        #region Свойство и поле для свойства Заявленное передаточное отношение
        private string _windingRatio;
        public string WindingRatio {
            get { return _windingRatio; }
            set { 
                _windingRatio = value;
                OnPropertyChanged();
            }
        }
        #endregion

        #region
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Raises the event only when there are subscribers. The name defaults to the calling
        /// member, and explicit names are passed where a different property, such as
        /// NamesBindingFamilys, has to be announced.
        /// </summary>
        public void OnPropertyChanged([System.Runtime.CompilerServices.CallerMemberName]string _propName = null) {
            if (PropertyChanged != null)
                PropertyChanged(this, new PropertyChangedEventArgs(_propName));
        }
        #endregion
    }
}
