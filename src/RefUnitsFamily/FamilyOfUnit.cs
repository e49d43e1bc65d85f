/*
 * Represents a series of units with an ID, a name, a description and an observable set of bound
 * sub-options, and raises PropertyChanged so a UI can bind to it. A handler on the sub-option
 * collection re-announces NamesBindingSubOptions when entries are added or removed. The
 * BindingSubOptions setter moves that handler when the collection is replaced. The collection is
 * created lazily, so reading it never yields null.
 */
namespace RUF.RefUnitsFamily
{
    using Factories;
    using RUF.Gas;
    using RUF.UnitOption;
    using System.Collections.Generic;
    using System.Collections.ObjectModel;
    using System.Collections.Specialized;
    using System.ComponentModel;
    using System.Runtime.CompilerServices;
    using System.Text;

    public class FamilyOfUnit : IFamilyOfUnit, INotifyPropertyChanged
    {
        private string _name;
        private ObservableCollection<IUnitSubOption> _bindingSubOptions;
        /// <summary>
        /// Description starts out empty, while Name stays null until it is set.
        /// </summary>
        private string _description = string.Empty;

        /// <summary>
        /// Reading BindingSubOptions creates the collection, and the handler is then attached to
        /// it.
        /// </summary>
        public FamilyOfUnit()
        {
            BindingSubOptions.CollectionChanged += OnChangeBindingOptionsList;
        }
        /// <summary>
        /// The list is copied into a new collection, so later changes to the caller's list are not
        /// seen; a null list makes the ObservableCollection constructor throw.
        /// </summary>
        public FamilyOfUnit(List<IUnitSubOption> _bindingSubOptions)
        {
            // The setter attaches the change handler.
            BindingSubOptions = new ObservableCollection<IUnitSubOption>(_bindingSubOptions);
        }
        private void OnChangeBindingOptionsList(object sender, NotifyCollectionChangedEventArgs e)
        {
            OnPropertyChanged("NamesBindingSubOptions");
        }

        public int ID { get; set; }
        public string Name
        {
            get { return _name; }
            set
            {
                _name = value;
                OnPropertyChanged();
            }
        }
        public string Description
        {
            get { return _description; }
            set
            {
                _description = value;
                OnPropertyChanged();
            }
        }
        public ObservableCollection<IUnitSubOption> BindingSubOptions
        {
            get
            {
                // Once BindingSubOptions has been set to null, the collection created here has no
                // change handler attached.
                if (_bindingSubOptions == null)
                    return _bindingSubOptions = new ObservableCollection<IUnitSubOption>();
                return _bindingSubOptions;
            }
            // Assigning a new collection moves the CollectionChanged handler to it.
            set
            {
                if (_bindingSubOptions != null) _bindingSubOptions.CollectionChanged -= OnChangeBindingOptionsList;
                _bindingSubOptions = value;
                if (_bindingSubOptions != null) _bindingSubOptions.CollectionChanged += OnChangeBindingOptionsList;
                OnPropertyChanged();
                OnPropertyChanged("NamesBindingSubOptions");
            }
        }
        /// <summary>
        /// Rebuilt on each read. An empty collection gives "Нет опций"; otherwise every sub-option
        /// name is followed by "; ", including a trailing one.
        /// </summary>
        public string NamesBindingSubOptions
        {
            get
            {
                if (BindingSubOptions.Count == 0) return "Нет опций";

                StringBuilder nameSubOp = new StringBuilder();
                foreach(IUnitSubOption sop in BindingSubOptions) {
                    nameSubOp.Append(sop.SubOptionName + "; ");
                }
                return nameSubOp.ToString();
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
}
