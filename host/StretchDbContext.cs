using System.Collections.Generic;
using System.Text.Json;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.ChangeTracking;
using Zalvotia.Ics.Stretch.Records.Dtos;

namespace Zalvotia.Ics.Stretch;

/// <summary>
/// One table of tensioning records; each record's details are stored as one JSON column.
/// </summary>
public class StretchDbContext : DbContext
{
    public StretchDbContext(DbContextOptions<StretchDbContext> options)
        : base(options)
    {
    }

    public DbSet<StretchRecordDto> Records { get; set; }

    protected override void OnModelCreating(ModelBuilder modelBuilder)
    {
        // The comparer snapshots the list as JSON, so a detail added or replaced inside it is saved.
        modelBuilder.Entity<StretchRecordDto>().Property(r => r.Details).HasConversion(
            details => ToJson(details),
            json => FromJson(json),
            new ValueComparer<List<CreateStretchDetailDto>>(
                (a, b) => ToJson(a) == ToJson(b),
                details => ToJson(details).GetHashCode(),
                details => FromJson(ToJson(details))));
    }

    private static string ToJson(List<CreateStretchDetailDto> details) => JsonSerializer.Serialize(details);

    private static List<CreateStretchDetailDto> FromJson(string json) =>
        JsonSerializer.Deserialize<List<CreateStretchDetailDto>>(json);
}
