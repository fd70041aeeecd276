/*
 * Looks up member data through the App database types. Two methods load a record by a raw code and
 * return its status as a DisplayMode. The third finds a person in two steps: first it loads the
 * account whose number column matches the card code, then it loads the profile whose MemberCardId
 * equals that account's Id.
 */
using GarroFen.Utils;
using System;
using App.Text;
using App.Sales;
using App.Database.Commands;


namespace Dialogs
{
    class MemberLookup
    {

        /// <summary>
        /// Obtener el texto del Codigo de Barras Azteca de la Identificacion Oficial
        /// </summary>
        public DisplayMode ParseRecordFromDataset(string pStrRawID)
        {
            // This holds the enum's zero value, but it is returned only after a record is found,
            // because a missing record throws.
            DisplayMode eeDriver = 0;
            Subscription drvIDInfo = new Subscription();
            try
            {
                // TryLoadByCode writes its result into the same variable, replacing the new
                // instance, and a null result counts as not found.
                drvIDInfo.TryLoadByCode(pStrRawID, out drvIDInfo);
                if (drvIDInfo == null)
                {
                    throw new Exception(StringTable.LookupString1321());
                }

                eeDriver = drvIDInfo.GetStatus(null);

            }
            catch (Exception) { throw; }

            return eeDriver;
        }

        public DisplayMode ParseRecordFromTable(string pStrRawID)
        {
            DisplayMode eeDriver = 0;
            Policy drvIDInfo = new Policy();
            try
            {
                // Follows the same pattern with Policy and its period status.
                drvIDInfo.TryLoadByCode(pStrRawID, out drvIDInfo);
                if (drvIDInfo == null)
                {
                    throw new Exception(StringTable.LookupString1321());
                }

                eeDriver = drvIDInfo.GetPeriodStatus(null);

            }
            catch (Exception) { throw; }

            return eeDriver;
        }

        /// <summary>
        /// Buscar persona por numero de tarjeta
        /// </summary>
        public ProfileRecord FindPersonByMemberCard(string pStrMemberCode)
        {
            ///Buscar el Memeber_Card_ID con el numero de tarjeta
            UserAccount objMemberCardId = new UserAccount();
            objMemberCardId.TryLoadByLogin(DatabaseSchema.TableFields_MemberCard.number.ToString(), pStrMemberCode, out objMemberCardId);

            ///Ya con el ID de la tarjeta buscar por el ID en la tabla Person
            ProfileRecord objPerson = new ProfileRecord();
            // objPerson is returned as the out call leaves it. Unlike the two methods above, no
            // not-found exception is thrown here.
            objPerson.TryFindByKey(DatabaseSchema.TableFields_Person.MemberCardId.ToString(), objMemberCardId.Id, out objPerson);
            return objPerson;
        }
    }
}
