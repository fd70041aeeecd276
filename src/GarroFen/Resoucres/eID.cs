/*
 * Shared enums for filters, durations, validity, modes, logging, connections, sounds, sex and
 * presence checks. BU_Subscription passes FilterType values to its count queries and returns
 * Validity from isValid.
 */
namespace GarroFen.Resoucres
{
    /// <summary>
    /// BU_Subscription's count methods use Valid, Exp, ExpIn7d, ExpIn14d and ExpIn30d directly; any
    /// other value reaches CountSubscriptions only through CountExpirentRecent.
    /// </summary>
    internal enum FilterType
    {
        Null,
        Valid,
        Exp,
        ExpIn7d,
        ExpIn14d,
        ExpIn30d,
        ExpLess1m,
        ExpLess2m,
        ExpLess3m,
        All,
        MemberName,
        NatNumber,
        Absents,
        OneByID
    }

    internal enum FilterElement
    {
        Null,
        Subscription,
        Insurance,
        Members,
        Course,
        Rank,
        Divers
    }

    internal enum Duration
    {
        Day,
        Week,
        Month,
        Year,
        Null
    }

    /// <summary>
    /// isValid returns Null when a subscription has no end date, and SoonExpired covers the
    /// reference moment through seven days later, both ends included.
    /// </summary>
    internal enum Validity
    {
        Null,
        Valid,
        SoonExpired,
        Expired,
        None = Null
    }

    internal enum Mode
    {
        Add,
        Edit
    }

    internal enum LogType
    {
        aError,
        aDebug,
        aInfo,
        aFatal,
        aWarn
    }

    internal enum DbConnexion
    {
        Central,
        Client
    }

    internal enum SongToPlay
    {
        Valid,
        Attention,
        Error
    }

    internal enum Sex
    {
        M,
        F,
        No
    }

    internal enum PresenceValidatorEnum
    {
        Null,
        Abo,
        Cap,
        NotSet = Null,
        None = Null,
        AboCard = Abo,
        PlaceCard = Cap
    }
}
