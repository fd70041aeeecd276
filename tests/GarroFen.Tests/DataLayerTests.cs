// The data layer's jobs behind frmMain's quick-info panel and the member list filters, run
// against MariaDB through the program's own BU_/DB_ classes, after the licence check succeeded
// (ClientDb builds the client DB_DataProvider as CheckLicenceAndConnectToClientDB would).
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using GarroFen.Business;
using GarroFen.Resoucres;
using GarroFen.Resources.Classes;
using Xunit;

namespace GarroFen.Tests
{
    [Collection("db")]
    public class DataLayerTests
    {
        static readonly Guid Member = new Guid("7e000000-0000-4000-8000-000000000000");

        public DataLayerTests() { ClientDb.Reset(); }

        internal static BU_Person Person(string name, bool absent = false)
        {
            var p = new BU_Person { Nom = name, Prenom = "Test", PersonTypeId = Member, BirthDate = new DateTime(1990, 1, 1), IsLongAbsence = absent };
            p.insert();
            return p;
        }

        static void Subscription(BU_Person p, int endInDays)
        {
            new BU_Subscription { PersonId = p.Id, StartDate = DateTime.Today.AddDays(endInDays - 365), EndDate = DateTime.Today.AddDays(endInDays), CreationDate = DateTime.Today }.insert();
        }

        static void Insurance(BU_Person p, int endInDays)
        {
            new BU_Insurance { PersonId = p.Id, StartDate = DateTime.Today.AddDays(endInDays - 365), EndDate = DateTime.Today.AddDays(endInDays), CreationDate = DateTime.Today }.insert();
        }

        static List<string> Names(BindingSource bs) =>
            bs.DataSource is DataTable dt ? dt.Rows.Cast<DataRow>().Select(r => r["Name"].ToString()).OrderBy(n => n).ToList() : new List<string>();

        static Filter F(FilterElement e, FilterType t, string id = "") => new Filter { FilterElement = e, FilterType = t, AId = id };

        [Fact]
        public void SubscriptionCountsFollowEachMembersLatestSubscription()
        {
            Subscription(Person("Valid"), 60);
            Subscription(Person("Soon"), 3);
            Subscription(Person("Recent"), -10);
            Subscription(Person("Old"), -200);
            var renewed = Person("Renewed");
            Subscription(renewed, -300);
            Subscription(renewed, 100);
            Subscription(Person("Absent", absent: true), 50);

            var s = new BU_Subscription();
            Assert.Equal("4", s.CountValid(false));          // ends today or later, the expiring one included
            Assert.Equal("3", s.CountValid(true));           // long-term absentees hidden
            Assert.Equal("1", s.CountExpired7(false));
            Assert.Equal("1", s.CountExpirentRecent(FilterType.ExpLess1m, false));
            Assert.Equal("1", s.CountExpired(false));        // expired for more than ExpLessXm (1) months
        }

        [Fact]
        public void InsuranceCountsByState()
        {
            Insurance(Person("Valid"), 40);
            Insurance(Person("Soon"), 7);
            Insurance(Person("Recent"), -20);
            Insurance(Person("Old"), -100);

            var i = new BU_Insurance();
            Assert.Equal("2", i.CountValid(false));
            Assert.Equal("1", i.CountExpired7(false));
            Assert.Equal("1", i.CountExpired(false));
        }

        [Fact]
        public void LongTermAbsenteesAreCountedAndListed()
        {
            Person("Present");
            Person("Away1", absent: true);
            Person("Away2", absent: true);

            Assert.Equal("2", new BU_Person().CountIsLongAbsence());
            new BU_Person().getWithFilter(out BindingSource bs, F(FilterElement.Divers, FilterType.Absents), true);
            Assert.Equal(new[] { "Away1", "Away2" }, Names(bs));
        }

        [Fact]
        public void MemberListFiltersByCourseRankAndState()
        {
            var ann = Person("Ann"); var bob = Person("Bob"); var cid = Person("Cid", absent: true);
            var judo = new BU_Course { Title = "Judo" }; judo.insert();
            new BU_LPersonCourse { CourseId = judo.Id, PersonId = ann.Id }.insert();
            new BU_LPersonCourse { CourseId = judo.Id, PersonId = cid.Id }.insert();
            var white = new BU_Rank { Name = "Blanche", Order = 1 }; white.insert();
            var black = new BU_Rank { Name = "Noire", Order = 2 }; black.insert();
            new BU_LPersonRank { PersonId = bob.Id, RankId = white.Id, ObtainedDate = DateTime.Today.AddYears(-2), CreationDate = DateTime.Today }.insert();
            new BU_LPersonRank { PersonId = bob.Id, RankId = black.Id, ObtainedDate = DateTime.Today.AddYears(-1), CreationDate = DateTime.Today }.insert();
            new BU_LPersonRank { PersonId = ann.Id, RankId = white.Id, ObtainedDate = DateTime.Today, CreationDate = DateTime.Today }.insert();
            Subscription(ann, 30); Subscription(bob, -15);
            Insurance(ann, 2); Insurance(bob, 90);

            var p = new BU_Person();
            BindingSource bs;
            p.getWithFilter(out bs, F(FilterElement.Course, FilterType.Null, judo.Id.ToString()), false);
            Assert.Equal(new[] { "Ann", "Cid" }, Names(bs));
            p.getWithFilter(out bs, F(FilterElement.Course, FilterType.Null, judo.Id.ToString()), true);
            Assert.Equal(new[] { "Ann" }, Names(bs));
            // only the latest rank counts: Bob's white belt was followed by the black one
            p.getWithFilter(out bs, F(FilterElement.Rank, FilterType.Null, white.Id.ToString()), false);
            Assert.Equal(new[] { "Ann" }, Names(bs));
            p.getWithFilter(out bs, F(FilterElement.Subscription, FilterType.Valid), false);
            Assert.Equal(new[] { "Ann" }, Names(bs));
            p.getWithFilter(out bs, F(FilterElement.Subscription, FilterType.ExpLess1m), false);
            Assert.Equal(new[] { "Bob" }, Names(bs));
            p.getWithFilter(out bs, F(FilterElement.Insurance, FilterType.ExpIn7d), false);
            Assert.Equal(new[] { "Ann" }, Names(bs));
            p.getWithFilter(out bs, F(FilterElement.Members, FilterType.OneByID, cid.Id.ToString()), true);
            Assert.Equal(new[] { "Cid" }, Names(bs));

            p.getWithFilters(out bs, new List<Filter> { F(FilterElement.Insurance, FilterType.Valid), F(FilterElement.Rank, FilterType.Null, black.Id.ToString()) }, false);
            Assert.Equal(new[] { "Bob" }, Names(bs));
            p.getWithFilters(out bs, new List<Filter> { F(FilterElement.Subscription, FilterType.Valid), F(FilterElement.Course, FilterType.Null, judo.Id.ToString()), F(FilterElement.Insurance, FilterType.Valid) }, false);
            Assert.Equal(new[] { "Ann" }, Names(bs));
            p.getWithFilters(out bs, new List<Filter> { F(FilterElement.Subscription, FilterType.Valid), F(FilterElement.Rank, FilterType.Null, black.Id.ToString()) }, false);
            Assert.Empty(Names(bs));
        }
    }
}
