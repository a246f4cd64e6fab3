/*
 * One personnel request report row, flattened for display. It holds the request header, a single
 * SequenceId and Qualification pair, and a name, position and sign date for each of six signing
 * roles. Every number and date is nullable, so a row may leave any column empty.
 */
using System;

namespace ValviNor.Core.HumanResources.PersonnelRequest.Dtos
{
    public class PersonnelRequestReportDto
    {
        public int? ReferenceNo { get; set; }
        public DateTime? Date { get; set; }
        public string Company { get; set; }
        public string Branch { get; set; }
        public int? Personnel { get; set; }
        public string Position { get; set; }
        public string Gender { get; set; }
        /// <summary>
        /// AgeLimit is a single string, unlike the separate MinAge and MaxAge ints of the request
        /// types, so any age bounds appear here only as text.
        /// </summary>
        public string AgeLimit { get; set; }
        public string Justification { get; set; }
        public int? SequenceId { get; set; }
        public string Qualification { get; set; }
        public string RequestType { get; set; }
        public string EmploymentType { get; set; }
        public decimal? Rate { get; set; }
        public string PayType { get; set; }
        public string RateRemark { get; set; }
        public string EmployeeReplaced { get; set; }
        public string Replacement { get; set; }
        public string Requisitioner { get; set; }
        public string RequisitionerPosition { get; set; }
        /// <summary>
        /// Each signing role repeats the same three columns: a name, a position and a nullable sign
        /// date.
        /// </summary>
        public DateTime? RequisitionerSignDate { get; set; }
        public string Reviewer { get; set; }
        public string ReviewerPosition { get; set; }
        public DateTime? ReviewerSignDate { get; set; }
        public string Endorser { get; set; }
        public string EndorserPosition { get; set; }
        public DateTime? EndorserSignDate { get; set; }
        public string Validator { get; set; }
        public string ValidatorPosition { get; set; }
        public DateTime? ValidatorSignDate { get; set; }
        /// <summary>
        /// The two approver levels are fixed columns, so a third level would need new properties.
        /// </summary>
        public string ApproverLevel1 { get; set; }
        public string ApproverLevel1Position { get; set; }
        public DateTime? ApproverLevel1SignDate { get; set; }
        public string ApproverLevel2 { get; set; }
        public string ApproverLevel2Position { get; set; }
        public DateTime? ApproverLevel2SignDate { get; set; }
        public string Remarks { get; set; }
        public DateTime? DateNeeded { get; set; }
        /// <summary>
        /// Status is free text, and nothing in this type limits its values.
        /// </summary>
        public string Status { get; set; }
        public string UserId { get; set; }
    }
}
