using System;

namespace ValviNor.Core.HumanResources.Dtos
{
    /// <summary>
    /// A department of the company.
    /// </summary>
    public class DepartmentDto
    {
        public int DepartmentId { get; set; }
        public string Code { get; set; }
        public string Name { get; set; }
        public DateTime? ModifiedDate { get; set; }
    }
}
