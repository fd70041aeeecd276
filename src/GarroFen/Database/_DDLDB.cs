/*
 * Gives one enum per table or view, listing the column names the business layer sends to the
 * database. Callers turn a member into text with ToString(), as BU_Subscription does with
 * TableFields_Subscription.StartDate for its sort and BU_LPersonRank does with PersonId and
 * RankId. Each member name must therefore equal its column name letter for letter, and renaming a
 * member renames the column in every query that uses it. The numeric values of the members play no
 * part in those queries.
 */
namespace GarroFen.Database
{
    internal static class _DDLDB
    {

        #region Address
        /// <summary>
        /// The address is split into street, number, box, postal code, city and country columns.
        /// </summary>
        [System.Reflection.Obfuscation(Exclude = true)]
        public enum TableFields_Address
        {
            Id,
            Street,
            Number,
            Box,
            PostalCode,
            City,
            Country
        }
        #endregion Address

        #region CardXAccess

        /// <summary>
        /// Pairs a used count with a maximum count for one person, along with creation and
        /// expiration dates, an order and a memo.
        /// </summary>
        [System.Reflection.Obfuscation(Exclude = true)]
        public enum TableFields_CardXAccess
        {
            Id,
            NbAccessUsed,
            NbAccessMax,
            PersonId,
            CreationDate,
            ExpirationDate,
            Order,
            Memo
        }
        #endregion CardXAccess

        #region Course

        /// <summary>
        /// A course has only an Id and a Title; its weekly time slots are held in CourseWeekdays.
        /// </summary>
        [System.Reflection.Obfuscation(Exclude = true)]
        public enum TableFields_Course
        {
            Id,
            Title
        }
        #endregion Course

        #region CourseWeekdays

        /// <summary>
        /// Links a course to a weekday through CourseId and WeekdaysId and adds start and end
        /// times; the names StartHoure and EndHoure must stay as they are to match the columns.
        /// </summary>
        [System.Reflection.Obfuscation(Exclude = true)]
        public enum TableFields_CourseWeekdays
        {
            Id,
            CourseId,
            WeekdaysId,
            StartHoure,
            EndHoure
        }
        #endregion

        #region CoursesView
        /// <summary>
        /// A view rather than a table, so its member names follow the view's column names as they
        /// stand, such as CouredId, sWeekdayId and lCourseWeekDayId.
        /// </summary>
        [System.Reflection.Obfuscation(Exclude = true)]
        public enum TableFields_CoursesView
        {
            DayName,
            Title,
            StartHoure,
            EndHoure,
            CouredId,
            sWeekdayId,
            lCourseWeekDayId,
            Order
        }
        #endregion

        #region Insurance

        /// <summary>
        /// Has the same date and person columns as Subscription, but no participation count.
        /// </summary>
        [System.Reflection.Obfuscation(Exclude = true)]
        public enum TableFields_Insurance
        {
            Id,
            StartDate,
            EndDate,
            PersonId,
            CreationDate
        }
        #endregion

        #region MemberCard

        /// <summary>
        /// number and NumberGuid are the two columns the card lookups in BU_Subscription filter on,
        /// and the lower-case number is the spelling used in their SQL text.
        /// </summary>
        [System.Reflection.Obfuscation(Exclude = true)]
        public enum TableFields_MemberCard
        {
            Id,
            number,
            NumberGuid,
            IsPrinted,
            DtPrinted
        }
        #endregion

        #region Memo

        [System.Reflection.Obfuscation(Exclude = true)]
        public enum TableFields_Memo
        {
            Id,
            Memo,
            CreationDate,
            PersonId,
            ImportanceLevel,
            IsPopup
        }
        #endregion

        #region Person

        /// <summary>
        /// MemberCardId is the key that the card lookups in BU_Subscription join from uPerson to
        /// MemberCard.
        /// </summary>
        [System.Reflection.Obfuscation(Exclude = true)]
        public enum TableFields_Person
        {
            Id,
            Name,
            FamillyName,
            PersonTypeId,
            BirthDate,
            SexId,
            Phone,
            Gsm,
            FotoPath,
            AddressId,
            Memo,
            Email,
            NationalNumber,
            Nationality,
            MemberCardId,
            IsLongAbsence,
            IsLongAbsenceDateStart
        }
        #endregion

        #region PersonContact

        [System.Reflection.Obfuscation(Exclude = true)]
        public enum TableFields_PersonContact
        {
            Id,
            Name,
            FamillyName,
            Phone,
            Email,
            Relationship,
            PersonId
        }
        #endregion

        #region PersonCourseView
        /// <summary>
        /// Carries the link row's Id as lPersonCourseId next to the person, the course and the
        /// course Title.
        /// </summary>
        [System.Reflection.Obfuscation(Exclude = true)]
        public enum TableFields_PersonCourseView
        {
            lPersonCourseId,
            PersonId,
            CourseId,
            Title
        }
        #endregion

        #region PersonRankView
        /// <summary>
        /// Carries the link row's Id as lPersonRankId and its memo as lPersonRankMemo, next to the
        /// rank Name and ObtainedDate.
        /// </summary>
        [System.Reflection.Obfuscation(Exclude = true)]
        public enum TableFields_PersonRankView
        {
            lPersonRankId,
            PersonId,
            RankId,
            Name,
            ObtainedDate,
            lPersonRankMemo
        }
        #endregion

        #region Presence

        /// <summary>
        /// Each row keeps a validity flag and an end date for both subscription and insurance, a
        /// maximum and a count of participations, and a PresenceValidator, beside the person and
        /// course.
        /// </summary>
        [System.Reflection.Obfuscation(Exclude = true)]
        public enum TableFields_Presence
        {
            Id,
            PresenceDateTime,
            PersonId,
            CourseId,
            IsSubscriptionValid,
            SubscriptionEndDate,
            IsInsuranceValid,
            InsuranceEndDate,
            Memo,
            NbParticipationsMax,
            NbParticipationsCount,
            PresenceValidator
        }
        #endregion

        #region Product

        /// <summary>
        /// Refers to ProductType, VatCode and ProductDuration by their Ids and stores the price
        /// without VAT.
        /// </summary>
        [System.Reflection.Obfuscation(Exclude = true)]
        public enum TableFields_Product
        {
            Id,
            Name,
            ProductTypeId,
            VatCodeId,
            PriceExcludVat,
            IsDefault,
            Memo,
            Quantity,
            MaxQuantityPerSale,
            IsUnlimitedStock,
            CreatedAt,
            isArchived,
            ProductDurationId
        }
        #endregion

        #region ProductDuration

        /// <summary>
        /// A duration is a DurationValue paired with a DurationUnit, plus a sort order.
        /// </summary>
        [System.Reflection.Obfuscation(Exclude = true)]
        public enum TableFields_ProductDuration
        {
            Id,
            Name,
            DurationValue,
            DurationUnit,
            Order,
            CreatedAt
        }
        #endregion


        #region ProductType

        [System.Reflection.Obfuscation(Exclude = true)]
        public enum TableFields_ProductType
        {
            Id,
            Name,
            Order,
            IsTemporal,
            IsDefault,
            Memo,
            CreatedAt
        }
        #endregion

        #region Rank

        [System.Reflection.Obfuscation(Exclude = true)]
        public enum TableFields_Rank
        {
            Id,
            Name,
            Order,
            Memo
        }
        #endregion

        #region Sale

        /// <summary>
        /// Refers to a SaleStatus and a Person by their Ids and records whether and when the sale
        /// was sent to accounting.
        /// </summary>
        [System.Reflection.Obfuscation(Exclude = true)]
        public enum TableFields_Sale
        {
            Id,
            Number,
            TotalAmount,
            CreatedAt,
            IsSentedToAccounting,
            DtSentedToAccounting,
            ModifiedAt,
            SaleStatusId,
            PersonId,
            Memo
        }
        #endregion

        #region SaleNumber

        /// <summary>
        /// Holds a single LastNumber column next to its Id.
        /// </summary>
        [System.Reflection.Obfuscation(Exclude = true)]
        public enum TableFields_SaleNumber
        {
            Id,
            LastNumber
        }
        #endregion

        #region Sale Product

        /// <summary>
        /// Stores the selling price and VAT percent on each line and can refer to an Insurance row
        /// and a Subscription row by their Ids.
        /// </summary>
        [System.Reflection.Obfuscation(Exclude = true)]
        public enum TableFields_SaleProduct
        {
            Id,
            Quantity,
            SellingPrice,
            SellingVatPercent,
            CreatedAt,
            ModifiedAt,
            Memo,
            ProductId,
            SaleId,
            InsuranceId,
            SubscriptionId
        }
        #endregion

        #region Sale Return

        /// <summary>
        /// Ties a returned quantity and a refund amount to a sale and a product, with a reason and
        /// a memo.
        /// </summary>
        [System.Reflection.Obfuscation(Exclude = true)]
        public enum TableFields_SaleReturn
        {
            Id,
            Quantity,
            RefundAmount,
            CreatedAt,
            ModifiedAt,
            SaleId,
            Reason,
            Memo,
            ProductId
        }
        #endregion

        #region SaleStatus
        [System.Reflection.Obfuscation(Exclude = true)]
        public enum TableFields_SaleStatus
        {
            Id,
            Name,
            Order,
            sLanguageId
        }
        #endregion

        #region Sex

        /// <summary>
        /// Sex, SaleStatus and uPersonType each carry a language column (LanguageId or sLanguageId)
        /// next to Name and Order.
        /// </summary>
        [System.Reflection.Obfuscation(Exclude = true)]
        public enum TableFields_Sex
        {
            Id,
            Name,
            LanguageId,
            Order
        }
        #endregion

        #region Subscription

        /// <summary>
        /// Lists the same six columns BU_Subscription reads from each DataRow, and StartDate is the
        /// column it sorts on.
        /// </summary>
        [System.Reflection.Obfuscation(Exclude = true)]
        public enum TableFields_Subscription
        {
            Id,
            StartDate,
            EndDate,
            PersonId,
            CreationDate,
            NbParticipations
        }
        #endregion

        #region VatCode

        /// <summary>
        /// Matches the four columns BU_VatCode reads; C# allows the trailing comma after Order, and
        /// it adds no member.
        /// </summary>
        [System.Reflection.Obfuscation(Exclude = true)]
        public enum TableFields_VatCode
        {
            Id,
            Name,
            Percent,
            Order,
        }
        #endregion

        #region Weekdays

        /// <summary>
        /// Matches the three columns BU_Weekdays reads.
        /// </summary>
        [System.Reflection.Obfuscation(Exclude = true)]
        public enum TableFields_Weekdays
        {
            Id,
            DayName,
            Order
        }
        #endregion

        #region lPersonCourse

        [System.Reflection.Obfuscation(Exclude = true)]
        public enum TableFields_lPersonCourse
        {
            Id,
            CourseId,
            PersonId
        }
        #endregion

        #region lPersonRank

        /// <summary>
        /// Matches the columns BU_LPersonRank reads, and its PersonId and RankId names drive the
        /// duplicate check there.
        /// </summary>
        [System.Reflection.Obfuscation(Exclude = true)]
        public enum TableFields_lPersonRank
        {
            Id,
            PersonId,
            RankId,
            Memo,
            CreationDate,
            ObtainedDate
        }
        #endregion

        #region uPersonType

        [System.Reflection.Obfuscation(Exclude = true)]
        public enum TableFields_uPersonType
        {
            Id,
            Name,
            LanguageId,
            Description,
            Order
        }
        #endregion
    }
}
