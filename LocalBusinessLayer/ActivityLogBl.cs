/*
 * Passes activity-log writes, date-range reads and age-based deletes straight through to the data
 * layer, then logs any failure under this class's context and rethrows it. Each method builds its
 * own ActivityLogDl, so calls share no data-layer state and need no particular order. The only
 * field is the logger.
 */
using System;
using System.Collections.Generic;
using BusinessEntity.Models.UI;
using LocalBusinessLayer.Interfaces;
using LocalDbLayer;
using LocalDbLayer.Interfaces;
using Serilog;
using Utility;

namespace LocalBusinessLayer
{
    public class ActivityLogBl : IActivityLogBl
    {
        private readonly Serilog.ILogger _logger;

        /// <summary>
        /// The logger is taken from the static Serilog logger when this object is built, so that
        /// logger should be configured first.
        /// </summary>
        public ActivityLogBl()
        {
            _logger = Log.ForContext<ActivityLogBl>();
        }

        public void AddActivityEntry(ActivityLogEntry entry)
        {
            try
            {
                IActivityLogDl activityLogDl = new ActivityLogDl();
                activityLogDl.AddActivityEntry(entry);
            }
            catch (System.Exception ex)
            {
                _logger.Error("Exception while adding generation activity entry. Exception: " + ExceptionUtility.GetExceptionDetail(ex));
                // A bare throw rethrows the same exception with its original stack trace, so
                // callers still see the failure after it is logged.
                throw;
            }
        }

        /// <summary>
        /// maxRows defaults to 1000 here and on the interface, and is passed on to the data layer
        /// unchanged.
        /// </summary>
        public List<ActivityLogEntry> GetActivity(DateTime fromDate, DateTime toDate, int maxRows = 1000)
        {
            try
            {
                IActivityLogDl activityLogDl = new ActivityLogDl();
                return activityLogDl.GetActivity(fromDate, toDate, maxRows);
            }
            catch (System.Exception ex)
            {
                _logger.Error("Exception while getting generation activity. Exception: " + ExceptionUtility.GetExceptionDetail(ex));
                throw;
            }
        }

        public int DeleteOlderThan(DateTime cutoffDate)
        {
            try
            {
                IActivityLogDl activityLogDl = new ActivityLogDl();
                return activityLogDl.DeleteOlderThan(cutoffDate);
            }
            catch (System.Exception ex)
            {
                _logger.Error("Exception while deleting old generation activity entries. Exception: " + ExceptionUtility.GetExceptionDetail(ex));
                throw;
            }
        }
    }
}
