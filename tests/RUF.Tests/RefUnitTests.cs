/*
 * Pins the behaviour of the unit catalogue through its factories and builder: capacity and
 * catalogue records, family and compressor bindings, unit markings scaled by compressor count,
 * option markings and change notifications, and the builder's per-family assembly. The helpers
 * build every unit through RefUnitFactory in one fixed call order, so the tests differ only in
 * family, options or capacity source. Notification tests subscribe after setup, so only the events
 * raised by the action under test are recorded, in the order they are raised.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using RUF;
using RUF.Builder;
using RUF.Catalog;
using RUF.Compressor;
using RUF.Factories;
using RUF.UnitOption;
using Xunit;

public class RefUnitTests
{
    #region Данные каталога
    /// <summary>
    /// Every record gets ID 7 and the same freon and temperatures; only the capacity varies between
    /// calls.
    /// </summary>
    static ICapacityCompressor Capacity(decimal capacity)
    {
        IUnitParamFactory pf = new UnitParam_Factory();
        pf.SetCapacityParameters(pf.CreateFreon(1, "R404A"), pf.CreateTBoiling(1, -10), pf.CreateTKondensation(2, 45),
            pf.CreateOverheating(3, 10), pf.CreateTSupercooling(4, 5), 7, capacity);
        return pf.CreateCapacity();
    }

    /// <summary>
    /// Family ID is always 1 and the description empty; the sub-options become the family's bound
    /// list.
    /// </summary>
    static IFamilyOfUnit Family(string name, params IUnitSubOption[] subOptions) =>
        new FamilyUnitFactory().Create(1, name, "", subOptions.ToList());

    static IUnitSubOption Sub(int id, int groupId, string name) => new RefUnitSubOption(id, groupId, name, "", false);

    /// <summary>
    /// One enabled group holding two sub-options of the same group 1, which is what lets a test
    /// enable both and hit the one-per-group rule.
    /// </summary>
    static List<IUnitOption> Options() => new List<IUnitOption> {
        new RefUnitOption(1, "Group", 1, "", true, new List<IUnitSubOption> { Sub(10, 1, "A"), Sub(11, 1, "B") })
    };

    /// <summary>
    /// Default capacity is a 12.5 record, and the compressor count is 2, so unit values come out
    /// doubled; a test may pass capacityInfo to use the raw-value overload instead.
    /// </summary>
    static IRefUnit Unit(IFamilyOfUnit family, List<IUnitOption> options, Action<IRefUnitsFactory> capacityInfo = null)
    {
        IRefUnitsFactory f = new RefUnitFactory();
        f.SetFamilyOfUnit(family);
        (capacityInfo ?? (x => x.CapacityInfo(Capacity(12.5m))))(f);
        f.IncludeComprInfo(1, "Compressor X", "X", new CompressorManufacturer(), 10m, 400, 30m, "1:1");
        f.SetNumberOfCompessors(2);
        f.IncludeOptions(options);
        return f.Create();
    }

    /// <summary>
    /// The handler is attached here, so call this after setup; the list keeps every property name
    /// in raising order, duplicates included.
    /// </summary>
    static List<string> Changes(INotifyPropertyChanged source)
    {
        List<string> names = new List<string>();
        source.PropertyChanged += (s, e) => names.Add(e.PropertyName);
        return names;
    }
    #endregion

    #region Параметры работы и каталог
    [Fact]
    public void UnitParamFactory_CreateCapacity_CarriesTheParametersSet()
    {
        ICapacityCompressor cap = Capacity(12.5m);

        // ID 7 is the sixth SetCapacityParameters argument, not any of the per-parameter IDs.
        Assert.Equal((7, 12.5m, "R404A"), (cap.ID, cap.CapacityValue, cap.FreonIceM.Type));
        Assert.Equal(("Boiling", -10), (cap.TBoilingIceM.TempTypeName, cap.TBoilingIceM.TempValue));
        Assert.Equal(("Kondensation", 45), (cap.TKondIceM.TempTypeName, cap.TKondIceM.TempValue));
        Assert.Equal(("Overheating", 10), (cap.TOverheatingIceM.TempTypeName, cap.TOverheatingIceM.TempValue));
        Assert.Equal(("Supercooling", 5), (cap.TSupercoolingIceM.TempTypeName, cap.TSupercoolingIceM.TempValue));
    }

    [Fact]
    public void UnitParamFactory_SetCatalogInfo_KeepsPriceOnlyWithAWholeCurrency()
    {
        IUnitParamFactory pf = new UnitParam_Factory();
        pf.SetCatalogInfo(120.5m, 900, 600, 800, 1500m, 3, "EUR");
        ICatalogInfo whole = pf.CreateCatalogInfo();
        // Without a currency name the price is not kept: weight survives, price reads 0 and
        // Currency is null.
        pf.SetCatalogInfo(120.5m, 900, 600, 800, 1500m, 3);
        ICatalogInfo noName = pf.CreateCatalogInfo();

        Assert.Equal((1500m, 3, "EUR"), (whole.Price, whole.Currency.ID, whole.Currency.TypeName));
        Assert.Equal((120.5m, 0m), (noName.Weight, noName.Price));
        Assert.Null(noName.Currency);
    }

    [Fact]
    public void CatalogInfo_RebuildParameters_ZeroesWhatIsOmittedAndKeepsCurrency()
    {
        IUnitParamFactory pf = new UnitParam_Factory();
        pf.SetCatalogInfo(120.5m, 900, 600, 800, 1500m, 3, "EUR");
        ICatalogInfo info = pf.CreateCatalogInfo();

        // Named arguments left out reset their fields to 0, while the currency set earlier stays.
        info.RebuildParameters(weight: 99m, price: 1200m);

        Assert.Equal((99m, 0, 0, 0, 1200m, "EUR"), (info.Weight, info.Height, info.Width, info.Length, info.Price, info.Currency.TypeName));
    }
    #endregion

    #region Семейства и привязки компрессоров
    [Fact]
    public void FamilyUnitFactory_Create_NamesBoundSubOptionsAndNotifiesOnAdd()
    {
        // Names are joined with "; " including a trailing one; an empty list gives "Нет опций".
        Assert.Equal("A; B; ", Family("AB", Sub(10, 1, "A"), Sub(11, 1, "B")).NamesBindingSubOptions);
        IFamilyOfUnit family = Family("CD");
        Assert.Equal("Нет опций", family.NamesBindingSubOptions);
        List<string> changed = Changes((INotifyPropertyChanged)family);

        // Adding to the bound list raises exactly one notification and refreshes the joined names.
        family.BindingSubOptions.Add(Sub(12, 1, "C"));

        Assert.Equal(new[] { "NamesBindingSubOptions" }, changed);
        Assert.Equal("C; ", family.NamesBindingSubOptions);
    }

    [Fact]
    public void IceMachine_BindingFamilys_NamesAndNotifiesOnAdd()
    {
        // The parameterless constructor starts with no bindings, shown as "Нет привязок".
        IceMachine comp = new IceMachine();
        Assert.Equal("Нет привязок", comp.NamesBindingFamilys);
        List<string> changed = Changes(comp);

        comp.BindingFamilys.Add(Family("AB"));

        Assert.Equal(new[] { "NamesBindingFamilys" }, changed);
        Assert.Equal("AB; ", comp.NamesBindingFamilys);
    }
    #endregion

    #region Агрегат через RefUnitFactory
    [Fact]
    public void RefUnitFactory_FromCapacityRecord_MarksAndScalesByCount()
    {
        IRefUnit unit = Unit(Family("AB"), new List<IUnitOption>());

        // Capacity 12.5 × 2 compressors = 25.0, written as 0250 in the marking; current 10 × 2 =
        // 20; a null family gives the prefix NA.
        Assert.Equal("AB.N10-0250-2xX-K45", unit.UnitFullMarking);
        Assert.Equal((25.0m, 20m, 11.4m), (unit.UnitCapacity, unit.UnitCurrent, unit.UnitElectricPower));
        Assert.Equal("NA.N10-0250-2xX-K45", Unit(null, new List<IUnitOption>()).UnitMarking);
    }

    [Fact]
    public void RefUnitFactory_FromRawValues_MarksLikeACapacityRecord()
    {
        // Raw values equal to the default record must give the same marking and capacity.
        IRefUnit unit = Unit(Family("AB"), new List<IUnitOption>(), f => f.CapacityInfo(12.5m, "R404A", -10, 45, 10, 5));

        Assert.Equal("AB.N10-0250-2xX-K45", unit.UnitMarking);
        Assert.Equal(25.0m, unit.UnitCapacity);
    }
    #endregion

    #region Опции агрегата
    [Fact]
    public void EnablingASubOption_ChangesMarkingsAndNotifies()
    {
        IRefUnit unit = Unit(Family("AB"), Options());
        List<string> changed = Changes(unit);

        // One sub-option switch raises OptionMarking, CountEnabledOptions and UnitFullMarking in
        // that order, and the full marking appends the option marking after a space.
        unit.UnitOptions[0].SubOptionList[0].IsEnable = true;

        Assert.Equal("OPT(A)", unit.OptionMarking);
        Assert.Equal("AB.N10-0250-2xX-K45 OPT(A)", unit.UnitFullMarking);
        Assert.Equal(1, unit.CountEnabledOptions);
        Assert.Equal(new[] { "OptionMarking", "CountEnabledOptions", "UnitFullMarking" }, changed);
    }

    [Fact]
    public void IncludeOptions_GivesEachUnitItsOwnFlags()
    {
        List<IUnitOption> options = Options();
        // Both units receive the same list; each must copy it, so the source stays off and the
        // second unit shows an empty OPT().
        IRefUnit first = Unit(Family("AB"), options);
        IRefUnit second = Unit(Family("AB"), options);

        first.UnitOptions[0].SubOptionList[0].IsEnable = true;

        Assert.False(options[0].SubOptionList[0].IsEnable);
        Assert.Equal("OPT()", second.OptionMarking);
    }

    [Fact]
    public void OptionMarking_TwoEnabledSubOptionsInOneGroup_Throws()
    {
        IRefUnit unit = Unit(Family("AB"), Options());
        unit.UnitOptions[0].SubOptionList[0].IsEnable = true;
        unit.UnitOptions[0].SubOptionList[1].IsEnable = true;

        // The rule is checked when OptionMarking is read, not when the flag is set.
        Assert.Throws<InvalidOperationException>(() => unit.OptionMarking);
    }

    [Fact]
    public void Dispose_StopsSubOptionNotifications()
    {
        IRefUnit unit = Unit(Family("AB"), Options());
        IUnitSubOption sub = unit.UnitOptions[0].SubOptionList[0];
        // After Dispose the unit no longer relays sub-option changes, so the later subscription
        // sees nothing.
        unit.Dispose();
        List<string> changed = Changes(unit);

        sub.IsEnable = true;

        Assert.Empty(changed);
    }
    #endregion

    #region Сборка агрегатов семейств
    [Fact]
    public void BuildRefUnit_MakesUnitsInNameThenCompressorOrderWithTheirFamilysOptions()
    {
        IUnitSubOption a = Sub(10, 1, "A"), b = Sub(11, 1, "B"), v = Sub(20, 2, "V");
        IFamilyOfUnit ab = Family("AB", a, v), cd = Family("CD", b);
        List<IUnitOption> options = new List<IUnitOption> {
            new RefUnitOption(1, "Group 1", 1, "", true, new List<IUnitSubOption> { a, b }),
            new RefUnitOption(2, "Group 2", 2, "", false, new List<IUnitSubOption> { v })
        };
        IceMachine x = new IceMachine(Capacity(12.5m), 1, "Compressor X", "X", new CompressorManufacturer(), 10m, 400, 30m, "1:1");
        IceMachine y = new IceMachine(Capacity(5m), 2, "Compressor Y", "Y", new CompressorManufacturer(), 4m, 230, 12m, "1:1");
        x.BindingFamilys.Add(ab);
        x.BindingFamilys.Add(cd);
        y.BindingFamilys.Add(ab);

        // EF has no bound compressor and yields nothing; units follow the order of the names, then
        // the compressor order within each name, one compressor per unit, so 12.5 gives 0125 and 5
        // gives 0050.
        List<IRefUnit> units = new RefUnitBuilder(new List<IIceMachine> { x, y }, options).BuildRefUnit(new[] { "CD", "EF", "AB" });

        Assert.Equal(new[] { "CD.N10-0125-1xX-K45", "AB.N10-0125-1xX-K45", "AB.N10-0050-1xY-K45" }, units.Select(u => u.UnitMarking));
        // Each unit carries only the sub-options its family binds: CD gets B alone, AB gets A and
        // V.
        Assert.Equal(new[] { "B" }, units[0].UnitOptions.SelectMany(o => o.SubOptionList).Select(s => s.SubOptionName));
        Assert.Equal(new[] { "A", "V" }, units[1].UnitOptions.SelectMany(o => o.SubOptionList).Select(s => s.SubOptionName));
        // Units of the same family still get their own sub-option instances.
        Assert.NotSame(units[1].UnitOptions[0].SubOptionList[0], units[2].UnitOptions[0].SubOptionList[0]);
    }
    #endregion
}
