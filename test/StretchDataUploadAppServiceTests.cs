/*
 * Runs the upload service against a real SQLite file started by HostTestBase. Each call runs in a
 * scope of its own, and reads come from a new context, so every assertion sees what was saved. The
 * tests cover whole-record appends, replacement limited to one device, details joining or making
 * the record for their device and bridge, and hole replacement in list uploads.
 */
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Xunit;
using Zalvotia.Ics.Stretch.Enums;
using Zalvotia.Ics.Stretch.Records.Dtos;

namespace Zalvotia.Ics.Stretch.Tests;

public class StretchDataUploadAppServiceTests : HostTestBase
{
    /// <summary>
    /// Fixes the service type so each test only writes the call.
    /// </summary>
    private Task<StretchRecordDto> UploadAsync(System.Func<IStretchDataUploadAppService, Task<StretchRecordDto>> call) =>
        WithServiceAsync(call);

    /// <summary>
    /// Project is set so the tests can check that fields beyond device and bridge survive the copy
    /// into the stored type.
    /// </summary>
    private static CreateUpdateStretchRecordDto Record(string deviceNo, string bridgeNo, params string[] holes) => new()
    {
        DeviceNo = deviceNo,
        BridgeNo = bridgeNo,
        Project = "P1",
        Details = holes.Select(hole => new CreateStretchDetailDto { Hole = hole }).ToList()
    };

    [Fact]
    public async Task CreateAsync_appends_records_of_the_same_device()
    {
        var first = await UploadAsync(s => s.CreateAsync(Record("D1", "B1", "N1")));
        await UploadAsync(s => s.CreateAsync(Record("D1", "B1", "N2")));

        var stored = StoredRecords();
        // Two records with the same device and bridge are stored separately, because the record
        // CreateAsync never merges.
        Assert.Equal(2, stored.Count);
        var storedFirst = stored.Single(r => r.Id == first.Id);
        Assert.Equal("P1", storedFirst.Project);
        Assert.Equal("N1", Assert.Single(storedFirst.Details).Hole);
    }

    [Fact]
    public async Task CreateAsync_with_isReplace_deletes_only_that_devices_records()
    {
        await UploadAsync(s => s.CreateAsync(Record("D1", "B1", "N1"), false));
        await UploadAsync(s => s.CreateAsync(Record("D2", "B1", "N1"), false));
        // Replacing for D1 deletes D1's earlier record but leaves D2's untouched.
        var replacement = await UploadAsync(s => s.CreateAsync(Record("D1", "B2", "N9"), true));

        var stored = StoredRecords();
        Assert.Equal(replacement.Id, Assert.Single(stored, r => r.DeviceNo == "D1").Id);
        Assert.Single(stored, r => r.DeviceNo == "D2");
    }

    [Fact]
    public async Task CreateAsync_detail_joins_the_record_of_its_device_and_bridge_or_makes_one()
    {
        var record = await UploadAsync(s => s.CreateAsync(Record("D1", "B1", "N1")));
        // The detail has a matching device and bridge, so it is appended to the existing record's
        // Details.
        await UploadAsync(s => s.CreateAsync(new CreateStretchDetailDto { DeviceNo = "D1", BridgeNo = "B1", Hole = "N2" }));
        // No record exists for B2, so one is made from the detail's own fields, including its
        // mode.
        await UploadAsync(s => s.CreateAsync(new CreateStretchDetailDto
        {
            DeviceNo = "D1", BridgeNo = "B2", Hole = "N3", StretchMode = StretchRecordMode.BothEnds
        }));

        var stored = StoredRecords();
        Assert.Equal(new[] { "N1", "N2" }, stored.Single(r => r.Id == record.Id).Details.Select(d => d.Hole));
        var made = stored.Single(r => r.BridgeNo == "B2");
        Assert.Equal(StretchRecordMode.BothEnds, made.StretchMode);
        Assert.Equal("N3", Assert.Single(made.Details).Hole);
    }

    [Fact]
    public async Task CreateAsync_temporary_detail_joins_the_record_of_its_device_and_bridge_or_makes_one()
    {
        // A temporary detail follows the same path as a plain one. The second upload joins the
        // record the first one made.
        await UploadAsync(s => s.CreateAsync(new StretchTemporaryDetailDto { DeviceNo = "D1", BridgeNo = "B1", Hole = "T1" }));
        await UploadAsync(s => s.CreateAsync(new StretchTemporaryDetailDto { DeviceNo = "D1", BridgeNo = "B1", Hole = "T2" }));

        var stored = Assert.Single(StoredRecords());
        Assert.Equal(new[] { "T1", "T2" }, stored.Details.Select(d => d.Hole));
    }

    [Fact]
    public async Task UpdateOrCreateListAsync_replaces_a_hole_already_there_and_adds_a_new_one()
    {
        // The record starts with holes N1 and N2. The list then replaces N2 and adds N3.
        await UploadAsync(s => s.CreateAsync(Record("D1", "B1", "N1", "N2")));
        var result = await UploadAsync(s => s.UpdateOrCreateListAsync(new List<CreateStretchDetailDto>
        {
            new() { DeviceNo = "D1", BridgeNo = "B1", Hole = "N2", ActualLoad = 99, Data1 = new() { new[] { 1.0, 2.0 } } },
            new() { DeviceNo = "D1", BridgeNo = "B1", Hole = "N3" }
        }));

        var stored = Assert.Single(StoredRecords());
        Assert.Equal(result.Id, stored.Id);
        // The replaced hole keeps its place at index 1, so the order stays N1, N2, N3.
        Assert.Equal(new[] { "N1", "N2", "N3" }, stored.Details.Select(d => d.Hole));
        Assert.Equal(99, stored.Details[1].ActualLoad);
        // The nested array in Data1 comes back intact, which shows that the JSON Details column
        // round-trips it.
        Assert.Equal(new[] { 1.0, 2.0 }, Assert.Single(stored.Details[1].Data1));
    }
}
