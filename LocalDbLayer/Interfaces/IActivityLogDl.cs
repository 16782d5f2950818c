/*
 * Contract for appending, querying by date range and pruning the local activity log.
 */
using BusinessEntity.Models.UI;

namespace LocalDbLayer.Interfaces
{
    public interface IActivityLogDl
    {
        void AddActivityEntry(ActivityLogEntry entry);
        List<ActivityLogEntry> GetActivity(DateTime fromDate, DateTime toDate, int maxRows = 1000);
        int DeleteOlderThan(DateTime cutoffDate);
    }
}
