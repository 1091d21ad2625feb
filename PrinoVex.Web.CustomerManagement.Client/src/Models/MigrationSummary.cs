/*
 * Groups migration statistics by category. MigrationSummary holds one CategorySummary each for
 * email, calendar, contact and document. Each CategorySummary records read, processed and failed
 * counts, processed size, a From/To range, and start and completion times.
 */
using System;

namespace PrinoVex.Web.CustomerManagement.Client.Models
{
    public class MigrationSummary
    {
        public CategorySummary Email;
        public CategorySummary Calendar;
        public CategorySummary Contact;
        public CategorySummary Document;
        /// <summary>
        /// Creates all four entries tagged with their CategoryType, so callers can set values such
        /// as Email.ReadCount without null checks.
        /// </summary>
        public MigrationSummary() {
            Email = new CategorySummary() { CategoryType = Enums.CategoryType.Email };
            Calendar = new CategorySummary() { CategoryType = Enums.CategoryType.Calendar };
            Contact = new CategorySummary() { CategoryType = Enums.CategoryType.Contact };
            Document = new CategorySummary() { CategoryType = Enums.CategoryType.Document };
        }
    }
    public class CategorySummary
    {
        public Enums.CategoryType CategoryType { get; set; }
        public long ReadCount { get; set; }

        public long ProcessedCount { get; set; }

        public long FailedCount { get; set; }

        public long TotalItemsProcessedSize { get; set; }

        public DateTime From { get; set; }
        public DateTime To { get; set; }

        public DateTime ProcessStartedOn { get; set; }

        public DateTime ProcessCompletedOn { get; set; }

    }
}
