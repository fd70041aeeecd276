/*
 * Represents a member card: its number, a NumberGuid text, a printed flag and the print date. It
 * loads one card from a field matched either to a Guid or to a string; both overloads map the row
 * the same way. getLastNumber hands the query to DB_MemberCard.
 */
using GarroFen.Database;
using System;
using System.Data;
using System.Windows.Forms;

namespace GarroFen.Business
{
    class BU_MemberCard : BU__Base
    {
        private string m_Number;
        public string Number
        {
            get { return this.m_Number; }
            set { this.m_Number = value; }
        }

        private string m_NumberGuid;
        public string NumberGuid
        {
            get { return this.m_NumberGuid; }
            set { this.m_NumberGuid = value; }
        }

        private bool m_IsPrinted;
        public bool IsPrinted
        {
            get { return this.m_IsPrinted; }
            set { this.m_IsPrinted = value; }
        }

        private DateTime? m_DtPrinted;
        public DateTime? DtPrinted
        {
            get { return this.m_DtPrinted; }
            set { this.m_DtPrinted = value; }
        }

        /// <summary>
        /// IsPrinted and DtPrinted keep their defaults, false and null. NumberGuid starts as a new
        /// Guid in text form, and select_where overwrites it with the stored value on the card it
        /// returns.
        /// </summary>
        public BU_MemberCard()
        {
            this.m_DBBase = new DB_MemberCard();
            this.m_Number = "";
            this.m_NumberGuid = Guid.NewGuid().ToString();
        }

        /// <summary>
        /// Returns false, with a default card, when the data layer finds no row for aFieldName and
        /// aValue.
        /// </summary>
        public bool select_where(string aFieldName, Guid aValue, out BU_MemberCard pMemberCard)
        {
            bool isSelected = false;
            pMemberCard = new BU_MemberCard();
            try
            {
                DataRow tDr = this.m_DBBase.select_where_dr(aFieldName, aValue, "");
                if (tDr != null)
                {
                    pMemberCard.Id = new Guid(tDr["Id"].ToString());
                    pMemberCard.Number = tDr["number"].ToString();
                    pMemberCard.NumberGuid = tDr["NumberGuid"].ToString();
                    // IsPrinted is true only when the column text parses to 1. A 0 or any other
                    // integer gives false, and text that is not an integer throws.
                    pMemberCard.IsPrinted = (int.Parse(tDr["IsPrinted"].ToString()) == 1 ? true : false);
                    // An empty DtPrinted text, which is how a DBNull value prints, leaves
                    // DtPrinted null. Otherwise the column is cast to DateTime and used as it
                    // is.
                    pMemberCard.DtPrinted = tDr["DtPrinted"].ToString() == "" ? (DateTime?)null : (DateTime)tDr["DtPrinted"];
                    return true;
                }
            }
            catch (Exception e)
            {
                throw e;
            }
            return isSelected;
        }


        /// <summary>
        /// Same mapping as the Guid overload; only the type of the value handed to select_where_dr
        /// differs.
        /// </summary>
        public bool select_where(string aFieldName, string aValue, out BU_MemberCard pMemberCard)
        {
            bool isSelected = false;
            pMemberCard = new BU_MemberCard();
            try
            {
                DataRow tDr = this.m_DBBase.select_where_dr(aFieldName, aValue, "");
                if (tDr != null)
                {
                    pMemberCard.Id = new Guid(tDr["Id"].ToString());
                    pMemberCard.Number = tDr["number"].ToString();
                    pMemberCard.NumberGuid = tDr["NumberGuid"].ToString();
                    pMemberCard.IsPrinted = (int.Parse(tDr["IsPrinted"].ToString()) == 1 ? true : false);
                    pMemberCard.DtPrinted = tDr["DtPrinted"].ToString() == "" ? (DateTime?)null : (DateTime)tDr["DtPrinted"];
                    return true;
                }
            }
            catch (Exception e)
            {
                throw e;
            }
            return isSelected;
        }
         
        /// <summary>
        /// Returns the DB_MemberCard result unchanged; this layer adds no parsing or default value.
        /// </summary>
        public string getLastNumber()
        {
            return (this.m_DBBase as DB_MemberCard).getLastNumber();
        }
    }
}
