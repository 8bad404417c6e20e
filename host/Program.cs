/*
 * Starts the ABP module and exposes the upload service and the default import as minimal-API POST
 * endpoints. Each handler resolves its service per request and passes the call straight through.
 * When isReplace is omitted, the overload without the flag is used.
 */
using System.Collections.Generic;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Http;
using Microsoft.Extensions.DependencyInjection;
using Zalvotia.Ics.Stretch;
using Zalvotia.Ics.Stretch.Imports;
using Zalvotia.Ics.Stretch.Records.Dtos;

var builder = WebApplication.CreateBuilder(args);
// The modules must be registered before Build, and initialized before the app runs. Initialization
// is where the host module creates the database.
builder.Services.ReplaceConfiguration(builder.Configuration);
var abpApplication = await builder.Services.AddApplicationAsync<StretchHttpApiHostModule>();
var app = builder.Build();
await abpApplication.InitializeAsync(app.Services);

const string upload = "/api/app/stretch-data-upload";
// An absent isReplace query value calls the overload that does not delete the device's records.
app.MapPost(upload, (IStretchDataUploadAppService service, CreateUpdateStretchRecordDto input, bool? isReplace) =>
    isReplace == null ? service.CreateAsync(input) : service.CreateAsync(input, isReplace.Value));
app.MapPost(upload + "/detail", (IStretchDataUploadAppService service, CreateStretchDetailDto input) =>
    service.CreateAsync(input));
app.MapPost(upload + "/temporary-detail", (IStretchDataUploadAppService service, StretchTemporaryDetailDto input) =>
    service.CreateAsync(input));
app.MapPost(upload + "/update-or-create-list", (IStretchDataUploadAppService service, List<CreateStretchDetailDto> input) =>
    service.UpdateOrCreateListAsync(input));
// The workbook arrives as a form file, and deviceNo and isXlsx come from the query string.
app.MapPost("/api/app/stretch-default-import",
    async (IStretchDefaultImportAppService service, IFormFile file, string deviceNo, bool isXlsx, bool? isReplace) =>
    {
        // The await sits inside the using, so the stream stays open until the import has read it.
        using var stream = file.OpenReadStream();
        return isReplace == null
            ? await service.ImportAsync(deviceNo, stream, isXlsx)
            : await service.ImportAsync(deviceNo, stream, isXlsx, isReplace.Value);
    }).DisableAntiforgery();

await app.RunAsync();
