using System.IO;
using System.Threading.Tasks;

namespace Zalvotia.Ics.Stretch.Imports;

/// <summary>
/// 张拉数据导入服务
/// </summary>
public interface IStretchDefaultImportAppService : Volo.Abp.DependencyInjection.ITransientDependency
{
    /// <summary>
    /// 导入
    /// </summary>
    /// <param name="deviceNo"></param>
    /// <param name="stream"></param>
    /// <param name="isXlsx"></param>
    /// <param name="isReplace">慎用！！ 如果为true 则先删除 设置编号的数据 然后在导入 否则 就算有相同编号也是追加数据</param>
    /// <returns></returns>
    Task<string> ImportAsync(string deviceNo, Stream stream, bool isXlsx, bool isReplace);

    /// <summary>
    /// 导入
    /// </summary>
    /// <param name="deviceNo"></param>
    /// <param name="stream"></param>
    /// <param name="isXlsx"></param>
    /// <returns></returns>
    Task<string> ImportAsync(string deviceNo, Stream stream, bool isXlsx);
}
