/*
 * Declares the remote-callable contract for saving stretch records; every overload returns a
 * StretchRecordDto, whatever shape the input takes.
 */
using Zalvotia.Ics.Stretch.Records.Dtos;

using System.Threading.Tasks;

using Volo.Abp.Application.Services;

namespace Zalvotia.Ics.Stretch;

public interface IStretchDataUploadAppService
    : IApplicationService
{
    /// <summary>
    /// Takes a flat list of details, each carrying its own device and bridge numbers, yet returns a
    /// single record DTO.
    /// </summary>
    Task<StretchRecordDto> UpdateOrCreateListAsync(System.Collections.Generic.List<CreateStretchDetailDto> input);


    /// <summary>
    /// 新增张拉记录
    /// </summary>
    /// <param name="input"></param>
    /// <returns></returns>
    Task<StretchRecordDto> CreateAsync(CreateUpdateStretchRecordDto input);


    /// <summary>
    /// ！！！慎用！！！新增张拉记录，isReplace= true时，情况数据库数据,先level 全量后追加
    /// </summary>
    /// <param name="input"></param>
    /// <param name="isReplace">！！！慎用！！！</param>
    /// <returns></returns>
    Task<StretchRecordDto> CreateAsync(CreateUpdateStretchRecordDto input, bool isReplace);


    /// <summary>
    /// The argument's static type picks which CreateAsync runs.
    /// </summary>
    Task<StretchRecordDto> CreateAsync(CreateStretchDetailDto input);
    Task<StretchRecordDto> CreateAsync(StretchTemporaryDetailDto input);
}
