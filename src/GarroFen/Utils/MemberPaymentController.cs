/*
 * Answers payment questions for a member card number. The latest subscription or insurance record
 * is fetched and converted to a Validity, and any lookup failure or missing record is thrown to
 * the caller. GetPerson resolves the card row first and then the person whose MemberCardId equals
 * that card's Id.
 */
using GarroFen.Business;
using GarroFen.Database;
using GarroFen.Resoucres;
using System;

namespace GarroFen.Utils
{
    internal class MemberPaymentController
    {
        public MemberPaymentController()
        {
        }

        public Validity CheckSubscription(string aMemberCardNumber)
        {
            Validity aResult = Validity.Null;

            BU_Subscription aBU_Subscription = new BU_Subscription();

            try
            {
                // The select call writes its result into the out parameter, which replaces the
                // instance created above. A null result means no subscription was found.
                aBU_Subscription.select_lastSubscription_by_MemberCardNumber(aMemberCardNumber, out aBU_Subscription);

                if (aBU_Subscription == null)
                {
                    throw new Exception("No Subscription found !");
                }

                // isValid is called with null. The returned Validity is passed straight back, so
                // callers can use ValidityToBool or ValidityToString on it.
                aResult = aBU_Subscription.isValid(null);
            }
            catch (Exception ex)
            {
                throw ex;
            }

            return aResult;
        }

        public Validity CheckInsurance(string aMemberCardNumber)
        {
            Validity aResult = Validity.Null;

            BU_Insurance aBU_Insurance = new BU_Insurance();

            try
            {
                // Same pattern as the subscription lookup: the out parameter replaces the new
                // instance, and null leads to an exception.
                aBU_Insurance.select_lastInsurance_by_MemberCardNumber(aMemberCardNumber, out aBU_Insurance);

                if (aBU_Insurance == null)
                {
                    throw new Exception("No Subscription found !");
                }

                aResult = aBU_Insurance.isValid(null);
            }
            catch (Exception ex)
            {
                throw ex;
            }

            return aResult;
        }

        public BU_Person GetPerson(string aMemberCardNumber)
        {
            BU_MemberCard aBU_MemberCard = new BU_MemberCard();
            // The card is matched on its number column, and its Id then becomes the filter value
            // for the person lookup.
            aBU_MemberCard.select_where(Database._DDLDB.TableFields_MemberCard.number.ToString(), aMemberCardNumber, out aBU_MemberCard);

            BU_Person aBU_Person = new BU_Person();
            aBU_Person.select_where(Database._DDLDB.TableFields_Person.MemberCardId.ToString(), aBU_MemberCard.Id, out aBU_Person);

            return aBU_Person;
        }
    }
}
