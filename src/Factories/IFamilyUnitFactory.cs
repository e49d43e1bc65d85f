using RUF.UnitOption;
using System.Collections.Generic;

namespace RUF.Factories
{
    /// <summary>
    /// Creates equipment families, either empty or from stored id, name, description and bound
    /// sub-options. The list is passed as a List, while the family exposes an ObservableCollection.
    /// </summary>
    public interface IFamilyUnitFactory
    {
        /// <summary>
        /// Создать эксземпляр семейства холодильного оборудования
        /// </summary>
        /// <returns></returns>
        IFamilyOfUnit Create();
        /// <summary>
        /// Создать эксземпляр семейства холодильного оборудования
        ///     используя существующие данные
        /// </summary>
        /// <returns></returns>
        IFamilyOfUnit Create
            (
                int _id
                , string _name
                , string _descr
                , List<IUnitSubOption> _unitSubOptionsList
             );
    }
}
