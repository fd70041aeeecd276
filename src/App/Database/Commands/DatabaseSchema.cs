/*
 * Maps each table or view to a nested enum whose members are the zero-based column positions of
 * its rows, so a column can be named instead of written as a bare number. Every enum sets its
 * values explicitly and counts up from 0 without gaps. Each value must therefore keep matching the
 * column order the table or view returns, and adding a column in the middle shifts every later
 * value. The courses, person-course and person-rank views have their own enums because their
 * column order differs from the base tables.
 */
namespace App.Database.Commands
{
    /// <summary>
    /// Static holder only: it has no members of its own, and each nested enum is its own scope, so
    /// the same member name, such as Id or Memo, carries a different value in each.
    /// </summary>
    internal static class DatabaseSchema
    {
        public enum TableFields_Address
        {
            Id = 0,
            Street = 1,
            Number = 2,
            Box = 3,
            PostalCode = 4,
            City = 5,
            Country = 6
        }

        public enum TableFields_CardXAccess
        {
            Id = 0,
            NbAccessUsed = 1,
            NbAccessMax = 2,
            PersonId = 3,
            CreationDate = 4,
            ExpirationDate = 5,
            Order = 6,
            Memo = 7
        }

        public enum TableFields_Course
        {
            Id = 0,
            Title = 1
        }

        public enum TableFields_CourseWeekdays
        {
            Id = 0,
            CourseId = 1,
            WeekdaysId = 2,
            StartHoure = 3,
            EndHoure = 4
        }

        /// <summary>
        /// Courses view rows start with DayName at 0 rather than an Id; the course key sits at 4
        /// and the linking row key at 6, so indexes from TableFields_Course or
        /// TableFields_CourseWeekdays do not fit here.
        /// </summary>
        public enum TableFields_CoursesView
        {
            DayName = 0,
            Title = 1,
            StartHoure = 2,
            EndHoure = 3,
            CouredId = 4,
            sWeekdayId = 5,
            lCourseWeekDayId = 6,
            Order = 7
        }

        public enum TableFields_Insurance
        {
            Id = 0,
            StartDate = 1,
            EndDate = 2,
            PersonId = 3,
            CreationDate = 4
        }

        public enum TableFields_MemberCard
        {
            Id = 0,
            number = 1,
            NumberGuid = 2,
            IsPrinted = 3,
            DtPrinted = 4
        }

        public enum TableFields_Memo
        {
            Id = 0,
            Memo = 1,
            CreationDate = 2,
            PersonId = 3,
            ImportanceLevel = 4,
            IsPopup = 5
        }

        /// <summary>
        /// Person rows have seventeen columns, 0 to 16; for example Email's value 11 is the twelfth
        /// column, and AddressId at 9 and MemberCardId at 14 are the positions of the linked keys.
        /// </summary>
        public enum TableFields_Person
        {
            Id = 0,
            Name = 1,
            FamillyName = 2,
            PersonTypeId = 3,
            BirthDate = 4,
            SexId = 5,
            Phone = 6,
            Gsm = 7,
            FotoPath = 8,
            AddressId = 9,
            Memo = 10,
            Email = 11,
            NationalNumber = 12,
            Nationality = 13,
            MemberCardId = 14,
            IsLongAbsence = 15,
            IsLongAbsenceDateStart = 16
        }

        public enum TableFields_PersonContact
        {
            Id = 0,
            Name = 1,
            FamillyName = 2,
            Phone = 3,
            Email = 4,
            Relationship = 5,
            PersonId = 6
        }

        /// <summary>
        /// The person-course view puts PersonId at 1 and CourseId at 2, the reverse of
        /// TableFields_lPersonCourse, so a position copied between the two enums would read the
        /// wrong key.
        /// </summary>
        public enum TableFields_PersonCourseView
        {
            lPersonCourseId = 0,
            PersonId = 1,
            CourseId = 2,
            Title = 3
        }

        public enum TableFields_PersonRankView
        {
            lPersonRankId = 0,
            PersonId = 1,
            RankId = 2,
            Name = 3,
            ObtainedDate = 4,
            lPersonRankMemo = 5
        }

        /// <summary>
        /// Presence rows hold twelve columns, 0 to 11: subscription and insurance validity with
        /// their end dates, and the participation max and count, sit beside each attendance time.
        /// </summary>
        public enum TableFields_Presence
        {
            Id = 0,
            PresenceDateTime = 1,
            PersonId = 2,
            CourseId = 3,
            IsSubscriptionValid = 4,
            SubscriptionEndDate = 5,
            IsInsuranceValid = 6,
            InsuranceEndDate = 7,
            Memo = 8,
            NbParticipationsMax = 9,
            NbParticipationsCount = 10,
            PresenceValidator = 11
        }

        public enum TableFields_Product
        {
            Id = 0,
            Name = 1,
            ProductTypeId = 2,
            VatCodeId = 3,
            PriceExcludVat = 4,
            IsDefault = 5,
            Memo = 6,
            Quantity = 7,
            MaxQuantityPerSale = 8,
            IsUnlimitedStock = 9,
            CreatedAt = 10,
            isArchived = 11,
            ProductDurationId = 12
        }

        public enum TableFields_ProductDuration
        {
            Id = 0,
            Name = 1,
            DurationValue = 2,
            DurationUnit = 3,
            Order = 4,
            CreatedAt = 5
        }

        public enum TableFields_ProductType
        {
            Id = 0,
            Name = 1,
            Order = 2,
            IsTemporal = 3,
            IsDefault = 4,
            Memo = 5,
            CreatedAt = 6
        }

        public enum TableFields_Rank
        {
            Id = 0,
            Name = 1,
            Order = 2,
            Memo = 3
        }

        public enum TableFields_Sale
        {
            Id = 0,
            Number = 1,
            TotalAmount = 2,
            CreatedAt = 3,
            IsSentedToAccounting = 4,
            DtSentedToAccounting = 5,
            ModifiedAt = 6,
            SaleStatusId = 7,
            PersonId = 8,
            Memo = 9
        }

        public enum TableFields_SaleNumber
        {
            Id = 0,
            LastNumber = 1
        }

        /// <summary>
        /// Sale line rows put their own price and VAT percent at 2 and 3, with the product, sale,
        /// insurance and subscription keys at 7 to 10.
        /// </summary>
        public enum TableFields_SaleProduct
        {
            Id = 0,
            Quantity = 1,
            SellingPrice = 2,
            SellingVatPercent = 3,
            CreatedAt = 4,
            ModifiedAt = 5,
            Memo = 6,
            ProductId = 7,
            SaleId = 8,
            InsuranceId = 9,
            SubscriptionId = 10
        }

        public enum TableFields_SaleReturn
        {
            Id = 0,
            Quantity = 1,
            RefundAmount = 2,
            CreatedAt = 3,
            ModifiedAt = 4,
            SaleId = 5,
            Reason = 6,
            Memo = 7,
            ProductId = 8
        }

        public enum TableFields_SaleStatus
        {
            Id = 0,
            Name = 1,
            Order = 2,
            sLanguageId = 3
        }

        public enum TableFields_Sex
        {
            Id = 0,
            Name = 1,
            LanguageId = 2,
            Order = 3
        }

        public enum TableFields_Subscription
        {
            Id = 0,
            StartDate = 1,
            EndDate = 2,
            PersonId = 3,
            CreationDate = 4,
            NbParticipations = 5
        }

        public enum TableFields_VatCode
        {
            Id = 0,
            Name = 1,
            Percent = 2,
            Order = 3
        }

        public enum TableFields_Weekdays
        {
            Id = 0,
            DayName = 1,
            Order = 2
        }

        /// <summary>
        /// This link table stores CourseId at 1 and PersonId at 2, whereas TableFields_lPersonRank
        /// below stores PersonId first at 1; check each enum rather than assuming a shared order.
        /// </summary>
        public enum TableFields_lPersonCourse
        {
            Id = 0,
            CourseId = 1,
            PersonId = 2
        }

        public enum TableFields_lPersonRank
        {
            Id = 0,
            PersonId = 1,
            RankId = 2,
            Memo = 3,
            CreationDate = 4,
            ObtainedDate = 5
        }

        public enum TableFields_uPersonType
        {
            Id = 0,
            Name = 1,
            LanguageId = 2,
            Description = 3,
            Order = 4
        }
    }
}
