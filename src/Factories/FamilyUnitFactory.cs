/*
 * Creates FamilyOfUnit instances behind IFamilyUnitFactory, either empty or filled with an ID, a
 * name, a description and a list of bound sub-options.
 */
namespace RUF.Factories
{
    using RUF.RefUnitsFamily;
    using System.Collections.Generic;
    using RUF.UnitOption;

    public class FamilyUnitFactory : IFamilyUnitFactory
    {
        #region Создать новый объект, соответствующий интерфейсу
        public IFamilyOfUnit Create()
        {
            return new FamilyOfUnit();
        }
        /// <summary>
        /// A null name becomes an empty string, while the description is kept as given. The list is
        /// copied by the FamilyOfUnit constructor, so a null list throws there.
        /// </summary>
        public IFamilyOfUnit Create(int _id, string _name, string _descr, List<IUnitSubOption> _unitSubOptionsList) {
            return new FamilyOfUnit(_unitSubOptionsList) {
                ID = _id,
                Name = _name ?? string.Empty,
                Description = _descr,
            };
        }
        #endregion
    }
}
