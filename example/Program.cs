/*
 * Builds a small catalogue in memory and prints the units that RefUnitBuilder makes for the family
 * names given on the command line. Two capacity records, three sub-options in two option groups,
 * two families and two compressors are wired together first. The builder then pairs each requested
 * family with the compressors bound to it. Finally the first unit's first option group and its
 * first sub-option are switched on, and the enabled-option count is printed.
 */
using System;
using System.Collections.Generic;
using RUF;
using RUF.Builder;
using RUF.Compressor;
using RUF.Factories;
using RUF.UnitOption;

// A small catalogue made in code, then the units of the families named on the command line.
class Program
{
    static void Main(string[] args)
    {
        IUnitParamFactory pf = new UnitParam_Factory();
        // CreateCapacity takes the values from the SetCapacityParameters call just before it, so
        // each set must come before its create; the sixth argument becomes the record ID and the
        // last the capacity.
        pf.SetCapacityParameters(pf.CreateFreon(1, "R404A"), pf.CreateTBoiling(1, -10), pf.CreateTKondensation(2, 45),
            pf.CreateOverheating(3, 10), pf.CreateTSupercooling(4, 5), 1, 12.5m);
        ICapacityCompressor capX = pf.CreateCapacity();
        pf.SetCapacityParameters(pf.CreateFreon(1, "R404A"), pf.CreateTBoiling(5, -25), pf.CreateTKondensation(6, 40),
            pf.CreateOverheating(7, 10), pf.CreateTSupercooling(8, 5), 2, 6.8m);
        ICapacityCompressor capY = pf.CreateCapacity();

        IUnitSubOption heat = new RefUnitSubOption(10, 1, "H", "Подогрев картера", false);
        IUnitSubOption wire = new RefUnitSubOption(11, 1, "W", "Электрощит", false);
        IUnitSubOption valve = new RefUnitSubOption(20, 2, "V", "Запорный вентиль", false);
        List<IUnitOption> options = new List<IUnitOption> {
            new RefUnitOption(1, "Электрика", 1, "", false, new List<IUnitSubOption> { heat, wire }),
            new RefUnitOption(2, "Арматура", 2, "", false, new List<IUnitSubOption> { valve })
        };

        IFamilyUnitFactory ff = new FamilyUnitFactory();
        IFamilyOfUnit ab = ff.Create(1, "AB", "Агрегаты AB", new List<IUnitSubOption> { heat, valve });
        IFamilyOfUnit cd = ff.Create(2, "CD", "Агрегаты CD", new List<IUnitSubOption> { wire });

        IceMachine x = new IceMachine(capX, 1, "Compressor X", "X", new CompressorManufacturer { Brand = "Brand" }, 10m, 400, 30m, "1:1");
        IceMachine y = new IceMachine(capY, 2, "Compressor Y", "Y", new CompressorManufacturer { Brand = "Brand" }, 6m, 400, 18m, "1:1");
        x.BindingFamilys.Add(ab);
        x.BindingFamilys.Add(cd);
        y.BindingFamilys.Add(ab);

        // A name with no bound compressor yields no unit; Y is bound only to AB, so "CD" gives one
        // unit and "AB" gives two, one per compressor.
        List<IRefUnit> units = new RefUnitBuilder(new List<IIceMachine> { x, y }, options).BuildRefUnit(args);
        foreach (IRefUnit unit in units)
            Console.WriteLine($"{unit.UnitFullMarking}: {unit.UnitCapacity} kW, {unit.UnitCurrent} A, {unit.UnitElectricPower} kW");
        // Without arguments, or with only unknown names, the list is empty and the indexing below
        // would throw.
        if (units.Count == 0) return;

        IUnitOption group = units[0].UnitOptions[0];
        group.IsEnable = true;
        group.SubOptionList[0].IsEnable = true;
        Console.WriteLine($"{units[0].UnitFullMarking}: {units[0].CountEnabledOptions} option(s)");
    }
}
