/*
 * Activity-log business contract: add an entry, read a date range capped by maxRows, and delete by
 * cutoff, returning a count.
 */
using System;
using System.Collections.Generic;
using BusinessEntity.Models.UI;

namespace LocalBusinessLayer.Interfaces
{
    public interface IActivityLogBl
    {
        void AddActivityEntry(ActivityLogEntry entry);
        List<ActivityLogEntry> GetActivity(DateTime fromDate, DateTime toDate, int maxRows = 1000);
        int DeleteOlderThan(DateTime cutoffDate);
    }
}
