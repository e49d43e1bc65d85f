/*
 * Builds units by crossing the requested family names with the stored compressor list, so results
 * come grouped by name, then in compressor order. Each unit is set up on one shared factory
 * through four calls (family, capacity, compressor data, options), and Create then returns it.
 * FamilyOptions narrows the stored option catalogue to the sub-options that family binds.
 */
namespace RUF.Builder
{
    using System.Collections.Generic;
    using System.Linq;
    using RUF.Compressor;
    using RUF.Factories;
    using RUF.UnitOption;

    /// <summary>
    /// Makes the units of named families from the catalogue the caller loaded: one unit for each
    /// compressor bound to a family of that name, with the option groups bound to that family.
    /// </summary>
    public class RefUnitBuilder : IRefUnitBuilder
    {
        private List<IIceMachine> _iceMachines;
        private List<IUnitOption> _unitOptions;
        private IRefUnitsFactory _refUnitsFactory = new RefUnitFactory();

        #region Конструктор по данным каталога
        public RefUnitBuilder(List<IIceMachine> _iceMachines, List<IUnitOption> _unitOptions)
        {
            this._iceMachines = _iceMachines;
            this._unitOptions = _unitOptions;
        }
        #endregion

        #region Собрать агрегаты выбранных семейств
        public List<IRefUnit> BuildRefUnit(string[] _familyUnitName)
        {
            List<IRefUnit> _refUnits = new List<IRefUnit>();

            foreach (string name in _familyUnitName)
            {
                foreach (IIceMachine comp in _iceMachines)
                {
                    // Only the first bound family with this name is used, and compressors without
                    // one are skipped. An empty or unmatched name array gives an empty list, and a
                    // repeated name builds its units again.
                    IFamilyOfUnit fam = comp.BindingFamilys.FirstOrDefault(f => f.Name == name);
                    if (fam == null) continue;

                    _refUnitsFactory.SetFamilyOfUnit(fam);
                    _refUnitsFactory.CapacityInfo(comp.MachineCapacity);
                    _refUnitsFactory.IncludeComprInfo(comp.ID, comp.FullName, comp.ShortName, comp.Manufacturer, comp.MaxCurrent, comp.Voltage, comp.VolumPerf, comp.WindingRatio);
                    _refUnitsFactory.IncludeOptions(FamilyOptions(fam));
                    _refUnits.Add(_refUnitsFactory.Create());
                }
            }

            return _refUnits;
        }
        #endregion

        #region Опции, привязанные к семейству
        private List<IUnitOption> FamilyOptions(IFamilyOfUnit fam)
        {
            List<IUnitOption> _famOptions = new List<IUnitOption>();

            foreach (IUnitOption opt in _unitOptions)
            {
                // An option is kept only if the family binds one of its sub-options. For example,
                // family sub-options with FamOptionID 3, 3 and 5 give option 3 two entries and
                // option 5 one.
                List<IUnitSubOption> _famSubOptions = fam.BindingSubOptions.Where(s => s.FamOptionID == opt.OptionID).ToList();
                if (_famSubOptions.Count == 0) continue;

                _famOptions.Add(new RefUnitOption(opt.OptionID, opt.OptionName, opt.OptionPositionNum, opt.OptionDescription, opt.IsEnable, _famSubOptions));
            }

            return _famOptions;
        }
        #endregion
    }
}
