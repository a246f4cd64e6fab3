using System;

namespace ValviNor.Core.HumanResources.Dtos
{
    /// <summary>
    /// An employee record.
    /// </summary>
    public class EmployeeDto
    {
        public int EmployeeId { get; set; }
        public string EmployeeNo { get; set; }
        public string Name { get; set; }
        public int? DepartmentId { get; set; }
        public string DepartmentName { get; set; }
        public int? JobId { get; set; }
        public string JobName { get; set; }
        public DateTime? ModifiedDate { get; set; }
    }

    /// <summary>
    /// The short form of an employee for lists.
    /// </summary>
    public class EmployeeCondenseDto
    {
        public int EmployeeId { get; set; }
        public string EmployeeNo { get; set; }
        public string Name { get; set; }
    }
}
