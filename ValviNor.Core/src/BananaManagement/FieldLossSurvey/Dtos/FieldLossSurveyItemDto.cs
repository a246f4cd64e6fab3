/*
 * One line of a field loss survey, carrying the survey id, plantation id and a sequence number,
 * and tying a banana entity to plant counts and to case counts grouped under three optional
 * document ids.
 */
namespace ValviNor.Core.BananaManagement.FieldLossSurvey.Dtos
{
    using System;

    public  class FieldLossSurveyItemDto
    {
        public int FieldLossSurveyId { get; set; }

        public int PlantationId { get; set; }

        public int SequenceId { get; set; }

        public int BananaEntityId { get; set; }

        public string BananaEntityName { get; set; }

        /// <summary>
        /// The document ids are nullable, but every count is a plain int, so a count that is never
        /// set reads as 0 rather than null, whether or not its document id is present.
        /// </summary>
        public int? BunchyTopDocumentId { get; set; }

        public int EstablishedQty { get; set; }

        public int BearingQty { get; set; }

        public int ReplantQty { get; set; }

        public int WaterSuckerQty { get; set; }

        public int RegrowthQty { get; set; }

        public int? MokoDocumentId { get; set; }

        public int LessThanSixCase { get; set; }

        public int BetweenSixToTwelveCase { get; set; }

        public int MoreThanTwelveCase { get; set; }

        public int RepeatCase { get; set; }

        public int? PanamaDocumentId { get; set; }

        public int OldCase { get; set; }

        public int NewCase { get; set; }


        public int PanamaRepeatCase { get; set; }


        public DateTime? ModifiedDate { get; set; }

    }
    
}
