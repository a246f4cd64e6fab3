/*
 * A job id with its name and last modification time.
 */
using System;

namespace ValviNor.Core.HumanResources.Dtos
{
    public class JobDto
    {
        public int JobId { get; set; }
        public string Name { get; set; }
        public DateTime ModifiedDate { get; set; }
    }
}
