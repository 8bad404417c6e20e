using System.Collections.Generic;
using System.Linq;
using System.Text.Json;
using System.Threading.Tasks;
using Microsoft.EntityFrameworkCore;
using Volo.Abp.DependencyInjection;
using Zalvotia.Ics.Stretch.Records.Dtos;

namespace Zalvotia.Ics.Stretch;

/// <summary>
/// Stores tensioning records and their details through <see cref="StretchDbContext"/>.
/// </summary>
public class StretchDataUploadAppService : IStretchDataUploadAppService, ITransientDependency
{
    private readonly StretchDbContext _dbContext;

    public StretchDataUploadAppService(StretchDbContext dbContext)
    {
        _dbContext = dbContext;
    }

    public async Task<StretchRecordDto> UpdateOrCreateListAsync(List<CreateStretchDetailDto> input)
    {
        StretchRecordDto record = null;
        foreach (var detail in input)
            record = await AddDetailAsync(detail, true);
        return record;
    }

    public Task<StretchRecordDto> CreateAsync(CreateUpdateStretchRecordDto input) => CreateAsync(input, false);

    public async Task<StretchRecordDto> CreateAsync(CreateUpdateStretchRecordDto input, bool isReplace)
    {
        if (isReplace)
            await _dbContext.Records.Where(r => r.DeviceNo == input.DeviceNo).ExecuteDeleteAsync();

        // A copy of every field and detail of input, as the stored type.
        var record = JsonSerializer.Deserialize<StretchRecordDto>(JsonSerializer.Serialize(input));
        record.Details ??= new List<CreateStretchDetailDto>();
        _dbContext.Records.Add(record);
        await _dbContext.SaveChangesAsync();
        return record;
    }

    public Task<StretchRecordDto> CreateAsync(CreateStretchDetailDto input) => AddDetailAsync(input, false);

    public Task<StretchRecordDto> CreateAsync(StretchTemporaryDetailDto input) => AddDetailAsync(input, false);

    /// <summary>
    /// Adds the detail to the first stored record of its DeviceNo and BridgeNo, made where there is
    /// none; with replaceHole, a detail of the same Hole there is replaced instead.
    /// </summary>
    private async Task<StretchRecordDto> AddDetailAsync(CreateStretchDetailDto input, bool replaceHole)
    {
        var record = await _dbContext.Records
            .FirstOrDefaultAsync(r => r.DeviceNo == input.DeviceNo && r.BridgeNo == input.BridgeNo);
        if (record == null)
        {
            record = new StretchRecordDto
            {
                DeviceNo = input.DeviceNo,
                BridgeNo = input.BridgeNo,
                RecordTime = input.RecordTime,
                StretchMode = input.StretchMode,
                Details = new List<CreateStretchDetailDto>()
            };
            _dbContext.Records.Add(record);
        }

        var index = replaceHole ? record.Details.FindIndex(d => d.Hole == input.Hole) : -1;
        if (index >= 0)
            record.Details[index] = input;
        else
            record.Details.Add(input);

        await _dbContext.SaveChangesAsync();
        return record;
    }
}
