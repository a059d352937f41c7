/*
 * SQLite entity for one attribute option, with its price corrections, file references and active
 * flag. ImageEntity is attached at read time and is not stored.
 */
namespace Belvarel.DataAccess
{
    using System;
    using Galnolio.DataAccess;
    using Newtonsoft.Json;
    using SQLite;

    public class AttributeDetails : BaseEntity
    {
        [PrimaryKey]
        public int Id { get; set; }

        public string Name { get; set; }

        public int Position { get; set; }

        public string Description { get; set; }

        public string FileGuid { get; set; }

        public string FileName { get; set; }

        public string FileUrl { get; set; }

        public double PriceCorrectionCurrent { get; set; }

        public double PriceCorrectionPercent { get; set; }

        public long ModuleType { get; set; }

        public bool IsActive { get; set; }

        public DateTime? LastModification { get; set; }

        /// <summary>
        /// Because it is marked Ignore, SQLite neither writes nor reads it.
        /// AttributeDetailDbRepository.GetAttributeDetails fills it.
        /// </summary>
        [Ignore]
        public Image ImageEntity { get; set; }

        public override object PrimaryKey => this.Id;
    }
}
