/*
 * Defines unit options and their sub-options as bindable objects. A RefUnitOption has an ID, a
 * name, a position, a description, an enabled flag and an observable list of sub-options. Each
 * RefUnitSubOption carries its own enabled flag and raises both PropertyChanged and a plain
 * EnabledChanged event every time IsEnable is set. RefrigerationUnit subscribes to EnabledChanged
 * to refresh its markings, and it builds the option string from each enabled option's single
 * enabled sub-option.
 */
namespace RUF.UnitOption
{
    using System;
    using System.Collections.Generic;
    using System.Collections.ObjectModel;
    using System.ComponentModel;
    using System.Runtime.CompilerServices;

    public class RefUnitOption : IUnitOption, INotifyPropertyChanged
    {
        private ObservableCollection<IUnitSubOption> _subOptionList;
        private bool _isEnable;
        private int _optID;
        private int _optionPosition;

        private string _optionName = string.Empty;
        private string _optDescr = string.Empty;

        /// <summary>
        /// The sub-option list is copied into a new collection; a null list throws in the
        /// ObservableCollection constructor.
        /// </summary>
        public RefUnitOption(int ID, string OPTNAME, int POSNUM, string OPTDESC, bool OPTEN, List<IUnitSubOption> SOPTLIST)
        {
            OptionID = ID;
            OptionName = OPTNAME;
            OptionPositionNum = POSNUM;
            OptionDescription = OPTDESC;
            IsEnable = OPTEN;
            SubOptionList = new ObservableCollection<IUnitSubOption>(SOPTLIST);
        }

        /// <summary>
        /// Leaves IsEnable false and the sub-option list null until the first read, when the getter
        /// creates an empty list.
        /// </summary>
        public RefUnitOption(int ID, string OPTNAME, int POSNUM, string OPTDESC)
        {
            OptionID = ID;
            OptionName = OPTNAME;
            OptionPositionNum = POSNUM;
            OptionDescription = OPTDESC;
        }

        public RefUnitOption(){}

        /// <summary>
        /// Set only by the constructors; the parameterless one leaves it at 0.
        /// </summary>
        public int OptionID
        {
            get { return _optID; }
            private set { _optID = value; }
        }

        public int OptionPositionNum
        {
            get { return _optionPosition; }
            set
            {
                _optionPosition = value;
                OnPropertyChanged();
            }
        }
        /// <summary>
        /// Reads the field instead of the property, so counting never creates the list; it returns
        /// 0 while the field is null.
        /// </summary>
        public int CountSubOptions
        {
            get
            {
                if (_subOptionList == null) return 0;
                return _subOptionList.Count;
            }
        }
        public bool IsEnable
        {
            get { return _isEnable; }
            set
            {
                _isEnable = value;
                OnPropertyChanged();
            }
        }
        public string OptionName
        {
            get { return _optionName; }
            set
            {
                _optionName = value;
                OnPropertyChanged();
            }
        }

        /// <summary>
        /// The getter creates an empty list on first read. The setter raises no PropertyChanged, so
        /// a replaced list is not announced to bindings. After it is set to null, as
        /// RefrigerationUnit.Dispose does, the next read returns a new empty list.
        /// </summary>
        public ObservableCollection<IUnitSubOption> SubOptionList
        {
            get
            {
                if (_subOptionList == null)
                    return _subOptionList = new ObservableCollection<IUnitSubOption>();
                return _subOptionList;
            }
            set { _subOptionList = value; }
        }
        public string OptionDescription
        {
            get { return _optDescr; }
            set
            {
                _optDescr = value;
                OnPropertyChanged();
            }
        }

        #region INotifyPropertyChanged
        public event PropertyChangedEventHandler PropertyChanged;
        public void OnPropertyChanged([CallerMemberName]string _propName = null)
        {
            if (PropertyChanged != null)
                PropertyChanged(this, new PropertyChangedEventArgs(_propName));
        }
        #endregion
    }

    public class RefUnitSubOption : IUnitSubOption, INotifyPropertyChanged
    {
        private bool _isEnable;
        private int _subOptID;
        private int _famOptionID;

        private string _subOptionName = string.Empty;
        private string _subOptDescr = string.Empty;

        /// <summary>
        /// Setting IsEnable here already goes through EnabledChanged, but no handler can be
        /// attached yet.
        /// </summary>
        public RefUnitSubOption(int ID, int FAMID, string SOPTNAME, string SOPTDESC, bool SOPTEN)
        {
            SubOptionID = ID;
            FamOptionID = FAMID;
            SubOptionName = SOPTNAME;
            SubOptionDescription = SOPTDESC;
            IsEnable = SOPTEN;
        }

        public int SubOptionID
        {
            get { return _subOptID; }
            private set { _subOptID = value; }
        }
        /// <summary>
        /// Stored as given; this class never compares it with any option's OptionID.
        /// </summary>
        public int FamOptionID
        {
            get { return _famOptionID; }
            private set { _famOptionID = value; }
        }

        public string SubOptionName
        {
            get { return _subOptionName; }
            set
            {
                _subOptionName = value;
                OnPropertyChanged();
            }
        }
        /// <summary>
        /// EnabledChanged fires on every assignment, including one that repeats the current value,
        /// and it fires before PropertyChanged. RefrigerationUnit therefore re-announces its
        /// markings even when nothing changed.
        /// </summary>
        public bool IsEnable
        {
            get { return _isEnable; }
            set
            {
                _isEnable = value;
                if (EnabledChanged != null) EnabledChanged();
                OnPropertyChanged();
            }
        }
        public string SubOptionDescription
        {
            get { return _subOptDescr; }
            set
            {
                _subOptDescr = value;
                OnPropertyChanged();
            }
        }

        #region IUnitSubOption Members

        /// <summary>
        /// Carries no arguments, so handlers must read the sub-options themselves to learn the new
        /// state.
        /// </summary>
        public event Action EnabledChanged;
        #endregion

        #region INotifyPropertyChanged
        public event PropertyChangedEventHandler PropertyChanged;
        public void OnPropertyChanged([CallerMemberName]string _propName = null)
        {
            if (PropertyChanged != null)
                PropertyChanged(this, new PropertyChangedEventArgs(_propName));
        }
        #endregion
    }
}
