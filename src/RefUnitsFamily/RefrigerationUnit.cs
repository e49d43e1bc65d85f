/*
 * Represents one refrigeration unit assembled from a family, a compressor model, a compressor
 * count, a set of options and catalog data. The constructor computes the base marking once, from
 * the compressor's boiling temperature, capacity and condensing temperature. It also subscribes to
 * every sub-option's EnabledChanged event, so the option marking, the enabled-option count and the
 * full marking are re-announced when a sub-option is switched. Capacity, current and electric
 * power are derived on each read as the per-compressor value times the count. Dispose removes the
 * subscriptions and clears the references.
 */
namespace RUF.RefUnitsFamily
{
    using System;
    using System.Collections.ObjectModel;
    using System.ComponentModel;
    using System.Linq;
    using System.Runtime.CompilerServices;
    using System.Text;
    using RUF.Catalog;
    using RUF.Compressor;
    using RUF.UnitOption;
    using System.Collections.Generic;

    class RefrigerationUnit : IRefUnit, INotifyPropertyChanged, IDisposable
    {
        IFamilyOfUnit familyOfUnit;

        private string _unitMarking;
        private IIceMachine _includeCompressor;
        private int _numberOfCompressors;
        private ObservableCollection<IUnitOption> _unitOptions;
        private ICatalogInfo _catalogInfo;

        /// <summary>
        /// includeCompressor, its MachineCapacity and the boiling and condensing temperatures must
        /// all be non-null, because the marking reads them directly; includeOptions must be
        /// non-null for the collection copy.
        /// </summary>
        public RefrigerationUnit(IFamilyOfUnit family, IIceMachine includeCompressor, List<IUnitOption> includeOptions, int zKompressoren = 1, ICatalogInfo catalogInfo = null)
        {
            familyOfUnit = family;
            IncludeCompressor = includeCompressor;
            NumberOfCompressors = zKompressoren;
            // The pattern is family name, ".N", the absolute boiling temperature, "-", capacity ×
            // count × 10 as four digits, "-", count "x" short name, "-K", condensing temperature,
            // with every comma turned into a dot. Example: family "AB", boiling -10, capacity
            // 12.5, 2 compressors, short name "C1" and condensing 45 give "AB.N10-0250-2xC1-K45".
            // Convert.ToInt16 rounds to the nearest integer and throws above 32767. The marking is
            // not rebuilt later.
            UnitMarking = $"{UnitFamily}.N{Math.Abs(IncludeCompressor.MachineCapacity.TBoilingIceM.TempValue)}-{Convert.ToInt16(IncludeCompressor.MachineCapacity.CapacityValue * NumberOfCompressors * 10):0000}-{NumberOfCompressors}x{IncludeCompressor.ShortName}-K{IncludeCompressor.MachineCapacity.TKondIceM.TempValue}".Replace(",", ".");

            UnitOptions = new ObservableCollection<IUnitOption>(includeOptions);

            // Subscribes to every sub-option so enabling or disabling one refreshes OptionMarking,
            // CountEnabledOptions and UnitFullMarking.
            foreach(IUnitOption opt in UnitOptions) {
                foreach(IUnitSubOption sopt in opt.SubOptionList) {
                    sopt.EnabledChanged += OnOptionEnabledChange;
                }
            }

            CatalogInfo = catalogInfo;
        }

        /// <summary>
        /// Only sub-options present at construction are subscribed, so sub-options added later do
        /// not trigger these notifications.
        /// </summary>
        private void OnOptionEnabledChange()
        {
            OnPropertyChanged("OptionMarking");
            OnPropertyChanged("CountEnabledOptions");
            OnPropertyChanged("UnitFullMarking");
        }

        public string UnitFamily
        {
            get
            {
                // A unit without a family reports "NA" as its family name.
                if (familyOfUnit == null) return "NA";
                return familyOfUnit.Name;
            }
        }
        public string UnitMarking
        {
            get
            {
                if (_unitMarking == null)
                    return _unitMarking = string.Empty;
                return _unitMarking;
            }
            set
            {
                _unitMarking = value;
                OnPropertyChanged();
            }
        }
        /// <summary>
        /// Built on each read as "OPT(" + names + ")". For each enabled option, the name of its
        /// single enabled sub-option is appended with no separator, and an option with none enabled
        /// adds nothing. SingleOrDefault throws InvalidOperationException if one option has two or
        /// more enabled sub-options. Example: options X (sub-option "A" on) and Y (sub-option "B"
        /// on), both enabled, give "OPT(AB)".
        /// </summary>
        public string OptionMarking
        {
            get
            {
                StringBuilder optMark = new StringBuilder("OPT(");

                if (UnitOptions.Count != 0)
                {
                    var enabledOps = from gropt in UnitOptions
                                     where gropt.IsEnable == true
                                     select gropt;

                    foreach (var ops in enabledOps)
                    {
                        var subOpt = ops.SubOptionList.SingleOrDefault(sopt => sopt.IsEnable == true);
                        if (subOpt != null)
                            optMark.Append(subOpt.SubOptionName);
                    }
                }

                optMark.Append(")");

                return optMark.ToString();
            }
        }
        /// <summary>
        /// Appends a space and OptionMarking only when at least one option is enabled, e.g.
        /// "AB.N10-0250-2xC1-K45 OPT(AB)"; with none enabled, only UnitMarking is returned.
        /// </summary>
        public string UnitFullMarking
        {
            get
            {
                var unitFullName = new StringBuilder(UnitMarking);
                if (UnitOptions.Count != 0)
                {
                    if (UnitOptions.FirstOrDefault(opten => opten.IsEnable == true) != null)
                    {
                        unitFullName.Append(" ");
                        unitFullName.Append(OptionMarking);
                    }
                }

                return unitFullName.ToString();
            }
        }
        public IIceMachine IncludeCompressor
        {
            get
            {
                return _includeCompressor;
            }
            set
            {
                _includeCompressor = value;
                OnPropertyChanged();
            }
        }
        public int NumberOfCompressors
        {
            get { return _numberOfCompressors; }
            private set
            {
                _numberOfCompressors = value;
                OnPropertyChanged();
            }
        }
        /// <summary>
        /// Per-compressor capacity times count, e.g. 12.5 × 2 = 25.0; 0 when there is no
        /// compressor.
        /// </summary>
        public decimal UnitCapacity
        {
            get
            {
                if (IncludeCompressor == null) return 0.0m;
                return (IncludeCompressor.MachineCapacity.CapacityValue * NumberOfCompressors);
            }
        }
        public decimal UnitCurrent
        {
            get
            {
                if (IncludeCompressor == null) return 0.0m;
                return (IncludeCompressor.MaxCurrent * NumberOfCompressors);
            }
        }
        public ObservableCollection<IUnitOption> UnitOptions
        {
            get
            {
                if (_unitOptions == null)
                    return _unitOptions = new ObservableCollection<IUnitOption>();
                return _unitOptions;
            }
            set
            {
                _unitOptions = value;
                OnPropertyChanged();
            }
        }
        public ICatalogInfo CatalogInfo
        {
            get
            {
                return _catalogInfo;
            }
            set
            {
                _catalogInfo = value;
                OnPropertyChanged();
            }
        }
        /// <summary>
        /// Counts options by their own IsEnable flag, whatever the state of their sub-options.
        /// </summary>
        public int CountEnabledOptions
        {
            get
            {
                if (UnitOptions.Count <= 0) return 0;
                return (from opten in UnitOptions where opten.IsEnable == true select opten).Count();
            }
        }

        /// <summary>
        /// Total current × 0.57, rounded to one decimal place with midpoints going to even, e.g. 10
        /// A × 2 compressors = 20 gives 11.4.
        /// </summary>
        public decimal UnitElectricPower
        {
            get
            {
                return Math.Round(UnitCurrent * 0.57m, 1);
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

        #region IDisposable Support
        private bool disposedValue = false; // Для определения избыточных вызовов

        /// <summary>
        /// Runs only once, because disposedValue blocks repeated cleanup. It unsubscribes from the
        /// sub-options before dropping the lists, then nulls each option's SubOptionList, the
        /// compressor's BindingFamilys and the unit's own references. The options and the
        /// compressor come from the caller and, through RefUnitFactory, can be the same objects in
        /// several units, so clearing them here affects those units too.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (!disposedValue)
            {
                if (disposing)
                {
                    foreach(IUnitOption op in UnitOptions) {
                        foreach(IUnitSubOption sop in op.SubOptionList) {
                            sop.EnabledChanged -= OnOptionEnabledChange;
                        }
                    }

                    foreach (IUnitOption op in UnitOptions)
                    {
                        op.SubOptionList = null;
                    }

                    UnitOptions = null;

                    IncludeCompressor.BindingFamilys = null;
                    IncludeCompressor = null;

                    CatalogInfo = null;

                    UnitMarking = null;

                    familyOfUnit = null;
                }

                disposedValue = true;
            }
        }

        public void Dispose()
        {
            Dispose(true);
        }
        #endregion
    }
}
