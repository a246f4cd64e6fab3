/*
 * Carries one activity record's id, code, name, description, optional active flag and
 * last-modified time as plain settable properties.
 */
namespace ValviNor.Core.BananaManagement.Dtos
{
    using System;

    public class ActivityDto
    {
        public int ActivityId { get; set; }

        public string Code { get; set; }

        public string Name { get; set; }

        public string Description { get; set; }

        public bool? IsActive { get; set; }
        public DateTime? ModifiedDate { get; set; }
    }
}
