/*
 * Tests the column catalogue and the value-type registry. They cover building every column with
 * its units and relations, replacing entries by key, resolving velocity keys, choosing Y value
 * types, checking a column's availability for logs and log types, and ordering value types by
 * logs. The class belongs to the "unit catalogue" xUnit collection because the first test writes
 * into the static UnitCatalogue.BySymbol map. Tests in one collection are not run in parallel with
 * each other.
 */
using System.Collections.Generic;
using System.Linq;
using DRARENEX;
using Fennoro.Data.Services;
using Fennoro.Log.Data;
using FennoroCore.Extensions;
using Xunit;

[Collection("unit catalogue")]
public class ColumnCatalogueTests
{
	static IReadOnlyDictionary<ColumnType, ColumnValueType> Columns(LogValueTypeRegistry registry = null)
	{
		// Builds the whole catalogue with a lookup that gives null for every value type; columns
		// are registered into the given registry, or into a fresh one when none is given.
		return new ColumnCatalogue(vt => null, registry ?? new LogValueTypeRegistry()).GetColumns();
	}

	[Fact]
	public void CatalogueBuildsEveryColumnWithUnitsAndRegistersAllButConvUnits()
	{
		// The depth column's labels are the string table's ids 6230 and 6238.
		var foot = new TUnit { Type = (UnitType)1 };
		// Both units have UnitType 1, so the depth column takes type 1 from the units listed under
		// its labels.
		var metre = new TUnit { Type = (UnitType)1 };
		// BySymbol is static and shared, so these entries remain for any later test that builds
		// the catalogue.
		UnitCatalogue.BySymbol["6230"] = foot;
		UnitCatalogue.BySymbol["6238"] = metre;
		var registry = new LogValueTypeRegistry();
		var map = Columns(registry);

		// 140 columns are built and 129 are registered, so 11 are left out of the registry; the
		// assertion at the end shows that no registered column has the ConvUnits relation.
		Assert.Equal(140, map.Count);
		var depth = map[ColumnType.Depth];
		Assert.Equal("6216", depth.SortKey);
		Assert.Equal((UnitType)1, depth.UnitType);
		// Precision 2 for the unit under 6230 and 3 for the unit under 6238.
		Assert.Equal(new[] { 2, 3 }, new[] { foot, metre }.Select(u => depth.UnitParams[u].Precision));
		Assert.Same(foot, depth.GetDefaultUnit(UnitSystem.Metric));
		Assert.Equal(ColumnType.Depth, depth.RootColumn);
		Assert.Equal(ColumnTypeRel.None, depth.ParentRel);
		// Derived in array order: HptMinConv is made from HptMin, itself made from Hpt.
		Assert.Equal(ColumnType.Hpt, map[ColumnType.HptMinConv].RootColumn);
		Assert.Equal(ColumnTypeRel.ConvUnits, map[ColumnType.HptMinConv].ParentRel);
		// DepthConv shares the same UnitParams dictionary instance as Depth, so a change to one
		// shows in the other.
		Assert.Same(depth.UnitParams, map[ColumnType.DepthConv].UnitParams);
		Assert.IsType<ShearWaveColumnInfo>(map[ColumnType.ShearWaveAvg]);
		Assert.Equal(ColumnType.ShearWave, map[ColumnType.ShearWaveAvg].RootColumn);
		// Hidden labels that the unit catalogue does not list give no unit.
		Assert.Equal(UnitType.None, map[ColumnType.Temp].UnitType);
		Assert.Null(map[ColumnType.Temp].GetDefaultUnit(UnitSystem.Imperial));

		// The registry stores these entries as log value types, so the cast is needed to read
		// ParentRel.
		var registered = registry.GetLogValueTypes().Cast<ColumnValueType>().ToList();
		Assert.Equal(129, registered.Count);
		Assert.DoesNotContain(registered, c => c.ParentRel == ColumnTypeRel.ConvUnits);
		Assert.Same(depth, registry.GetValueTypeByKey("Depth"));
	}

	[Fact]
	public void RegistryReplacesAnEntryOfTheSameKeyAndKnowsNoNullOrUnknownKey()
	{
		var registry = new LogValueTypeRegistry();
		// Fetched before the adds and checked afterwards, so GetLogValueTypes must return a live
		// view that reflects the replacement.
		var live = registry.GetLogValueTypes();
		registry.Add(new TValueType { Key = "a" });
		var second = new TValueType { Key = "a" };
		registry.Add(second);

		Assert.Same(second, live.Single());
		Assert.Same(second, registry.GetValueTypeByKey("a"));
		// A null key gives null rather than throwing.
		Assert.Null(registry.GetValueTypeByKey(null));
		Assert.Null(registry.GetValueTypeByKey("b"));
	}

	[Fact]
	public void VelocityKeysResolveThroughTheAllAxleColumnByTheNumberInTheKey()
	{
		// The axle-speed column has only index 2 filled, so Velocity + "2" must be split into the
		// number 2 and routed to PerAxle[2]; the index column works the same way with index 1.
		var axles = new TVelocityColumn { Key = Violet.Strings.Columns.Axle_Speed, PerAxle = { null, null, new TValueType() } };
		var indexes = new TVelocityColumn { Key = Violet.Strings.Columns.Index_Velocity, PerAxle = { null, new TValueType() } };
		var registry = new LogValueTypeRegistry();
		registry.Add(axles);
		var indexRegistry = new LogValueTypeRegistry();
		indexRegistry.Add(indexes);

		Assert.Same(axles.PerAxle[2], registry.GetValueTypeByKey(Violet.Strings.Columns.Velocity + "2"));
		Assert.Same(indexes.PerAxle[1], indexRegistry.GetValueTypeByKey(Violet.Strings.Columns.Velocity_Index + "1"));
	}

	[Fact]
	public void YValueTypesOfALogComeFromItsSiblingTypesThroughItsFilterAndACoreLogAddsVelocities()
	{
		var registry = new LogValueTypeRegistry();
		var map = Columns(registry);
		var hidden = new TValueType { Key = "hidden", Shown = false };
		var perAxle = new TValueType { Key = "axle 0" };
		var velocities = new TVelocityColumn { Key = "velocities", Rel = ColumnTypeRel.None, PerAxle = { perAxle } };
		registry.Add(hidden);
		registry.Add(velocities);
		// Hpt is returned as itself, the hidden type is dropped by its FilterVisible, and the
		// velocity column is replaced by its per-axle types.
		var type = new TLogType { Columns = { [ColumnType.Hpt] = map[ColumnType.Hpt], [ColumnType.Red] = hidden, [ColumnType.IR] = velocities } };
		// The core log reaches these columns only through its sibling log types.
		var log = new TCoreLog { Siblings = new LogType[] { type } };

		Assert.Equal(new LogValueType[] { map[ColumnType.Hpt], perAxle }, registry.GetYValueTypes(log));
	}

	[Fact]
	public void YValueTypesOfLogTypesLeaveOutTheXAxisVelocitiesAndNeedALogType()
	{
		var registry = new LogValueTypeRegistry();
		var ofX = new TVelocity { Column = ColumnType.Depth };
		var ofHpt = new TVelocity { Column = ColumnType.Hpt };
		registry.Add(ofX);
		registry.Add(ofHpt);
		var type = new TLogType { G = { X = ColumnType.Depth }, Columns = { [ColumnType.Depth] = ofX, [ColumnType.Hpt] = ofHpt } };

		// An empty array of log types gives an empty result.
		Assert.Empty(registry.GetYValueTypes(new LogType[0]));
		// Both velocities are value types of the log type, but GetYValueTypes leaves out ofX
		// because its column is Depth, the X-axis column of the general type.
		Assert.Equal(new LogValueType[] { ofX, ofHpt }, registry.GetLogValueTypes(null, type));
		Assert.Equal(new LogValueType[] { ofHpt }, registry.GetYValueTypes(type));
	}

	[Fact]
	public void AColumnIsAvailableForALogWhenTheTypeOfTheLogOrOfAParentHasIt()
	{
		var depth = Columns()[ColumnType.Depth];
		// Only the parent's type holds depth, so the child has it through GetParent, and the
		// unrelated log has it through neither.
		var parent = new TLog { Type = new TLogType { Columns = { [ColumnType.Depth] = depth } } };
		var child = new TLog { Type = new TLogType(), Parent = parent };
		var other = new TLog { Type = new TLogType() };

		Assert.True(ValueTypeExtVtx.IsAvailableForLog(depth, child));
		Assert.False(ValueTypeExtVtx.IsAvailableForLog(depth, other));
		// A list counts each log's own type only.
		Assert.True(depth.IsAvailableForLog(new List<IAcquisitionLog> { other, parent }));
		// In a list, the child's own empty type is checked and its parent is not.
		Assert.False(depth.IsAvailableForLog(new List<IAcquisitionLog> { other, child }));
	}

	[Fact]
	public void AvailabilityForALogTypeRefusesItsGeneralColumnAndConvUnitsAndCountsTheParentType()
	{
		var map = Columns();
		// Depth is the X-axis column of the general type, which is why Depth is refused below even
		// though the type holds it.
		var type = new TLogType { G = { X = ColumnType.Depth } };
		foreach (var c in new[] { ColumnType.Depth, ColumnType.DepthConv, ColumnType.Hpt }) type.Columns[c] = map[c];
		var parentType = new TLogType { Columns = { [ColumnType.Flow] = map[ColumnType.Flow] } };
		var log = new TLog { Type = type, Parent = new TLog { Type = parentType } };

		Assert.False(map[ColumnType.Depth].IsAvailableForLogType(type));
		// DepthConv has the ConvUnits relation, so it is refused even though the type holds it.
		Assert.False(map[ColumnType.DepthConv].IsAvailableForLogType(type));
		Assert.True(map[ColumnType.Hpt].IsAvailableForLogType(type));
		// Flow exists only in the parent log's type, so it counts for the log but not for the type
		// on its own.
		Assert.True(map[ColumnType.Flow].IsAvailableForLogType(log));
		Assert.False(map[ColumnType.Flow].IsAvailableForLogType(type));
	}

	[Fact]
	public void OrderByLogsTakesTheFirstLogHavingEitherThenItsOrderThenColumnTypesThenSortKeys()
	{
		var map = Columns();
		// Note the crossed keys: a has key "z" and c has key "a", so only the sort key puts c
		// before b.
		MeasuredValueType a = new TMeasured { Key = "z" }, b = new TMeasured { Key = "b" }, c = new TMeasured { Key = "a" };
		var first = new TLogType { Columns = { [ColumnType.Flow] = map[ColumnType.Flow], [ColumnType.Depth] = map[ColumnType.Depth] }, Orders = { ColumnType.Flow, ColumnType.Depth } };
		var second = new TLogType { Columns = { [ColumnType.Temp] = map[ColumnType.Temp], [ColumnType.Red] = a } };
		var query = new MeasuredValueType[] { b, map[ColumnType.Line], map[ColumnType.Hpt], c, a, map[ColumnType.Temp], map[ColumnType.Depth], map[ColumnType.Flow] };

		// Flow then Depth follow first's column order. Temp and a come next because the second
		// type holds them, and the null log between the two is passed over. Hpt and Line are in no
		// log and follow by column type. c and b come last by sort keys "a" < "b".
		var expected = new MeasuredValueType[] { map[ColumnType.Flow], map[ColumnType.Depth], map[ColumnType.Temp], a, map[ColumnType.Hpt], map[ColumnType.Line], c, b };
		Assert.Equal(expected, query.OrderByLogs(first, null, second));
	}
}
