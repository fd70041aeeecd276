/*
 * Represents a prepaid access card that allows NbAccessMax entries, counts used ones in
 * NbAccessUsed and expires at ExpirationDate. A card is loaded either by any Guid column or, in
 * select_last_and_active, as the member's newest card that still has entries left and has not
 * expired. Both paths map the row onto the object the same way.
 */
using System;
using System.Data;
using GarroFen.Database;
using GarroFen.Resoucres;

namespace GarroFen.Business
{
    class BU_CardXAccess : BU__Base
    {
        private int m_NbAccessUsed;
        public int NbAccessUsed { get => m_NbAccessUsed; set => m_NbAccessUsed = value; }

        private int m_NbAccessMax;
        public int NbAccessMax { get => m_NbAccessMax; set => m_NbAccessMax = value; }

        private Guid m_PersonId;
        public Guid PersonId { get => m_PersonId; set => m_PersonId = value; }

        private DateTime? m_CreationDate;
        public DateTime? CreationDate { get => m_CreationDate; set => m_CreationDate = value; }

        private int m_Order;
        public int Order { get => m_Order; set => m_Order = value; }
        
        private DateTime? m_ExpirationDate;
        public DateTime? ExpirationDate { get => m_ExpirationDate; set => m_ExpirationDate = value; }
        
        private string m_Memo;
        public string Memo { get => m_Memo; set => m_Memo = value; }


        #region constructors
        public BU_CardXAccess() : base()
        {
            m_DBBase = new DB_CardXAccess();
            m_NbAccessUsed = 0;
            m_NbAccessMax = 0;
            m_PersonId = Guid.Empty;
            m_CreationDate = null;
            m_Order = 0;
            ExpirationDate = null;
            Memo = "";
        }
        #endregion

        #region Database

        /// <summary>
        /// Returns true with pCardXAccess filled when a row matches, otherwise false with a new
        /// empty card. Dates are cast to DateTime and kept as they are. A NULL date makes the
        /// cast throw an InvalidCastException, and a NULL PersonId makes new Guid throw a
        /// FormatException.
        /// </summary>
        public bool select_where(string aFieldName, Guid aValue, out BU_CardXAccess pCardXAccess)
        {
            bool res = false;
            pCardXAccess = new BU_CardXAccess();
            try
            {
                DataRow dr = m_DBBase.select_where_dr(aFieldName, aValue);
                if (dr != null)
                {
                    pCardXAccess.Id = new Guid(dr["ID"].ToString());
                    pCardXAccess.NbAccessUsed = Convert.ToInt32(dr["NbAccessUsed"].ToString());
                    pCardXAccess.m_NbAccessMax = Convert.ToInt32(dr["NbAccessMax"].ToString());
                    pCardXAccess.PersonId = new Guid(dr["PersonId"].ToString());
                    pCardXAccess.CreationDate = (DateTime)dr["CreationDate"];
                    pCardXAccess.ExpirationDate = (DateTime)dr["ExpirationDate"];
                    pCardXAccess.Order = Convert.ToInt32(dr["Order"].ToString());
                    pCardXAccess.Memo = dr["Memo"].ToString();
                    return true;
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
            return res;
        }

        /// <summary>
        /// The query is built as literal text rather than with parameters, so the Guid.TryParse
        /// check lets only Guid-shaped member ids into the statement; any other input returns false
        /// at once.
        /// </summary>
        public bool select_last_and_active(string aMemberId, out BU_CardXAccess aCardXAccess)
        {
            bool res = false;
            aCardXAccess = new BU_CardXAccess();
            try
            {
                if (!Guid.TryParse(aMemberId, out _))
                    return res;
                // AppResources.gServerDate supplies today's date. Comparing ExpirationDate with
                // that day's date text keeps a card that expires today usable.
                String myDate = AppResources.gServerDate.ToString("yyyy-MM-dd");
                string sql = "SELECT * FROM CardXAccess";
                sql += " where (ExpirationDate >= \"" + myDate  + "\")";
                // A card stays active while used entries are below the maximum: 9 of 10 qualifies,
                // 10 of 10 does not.
                sql += " and (NbAccessUsed < NbAccessMax)";
                sql += " and (PersonId = \"" + aMemberId + "\")";
                // Among several active cards the latest CreationDate wins, and LIMIT 1 returns
                // just that one.
                sql += " ORDER BY CreationDate DESC LIMIT 1";
                DataRow dr = m_DBBase.select_customSQL_dr(sql);
                if (dr != null)
                {
                    aCardXAccess.Id = new Guid(dr["ID"].ToString());
                    aCardXAccess.NbAccessUsed = Convert.ToInt32(dr["NbAccessUsed"].ToString());
                    aCardXAccess.m_NbAccessMax = Convert.ToInt32(dr["NbAccessMax"].ToString());
                    aCardXAccess.PersonId = new Guid(dr["PersonId"].ToString());
                    aCardXAccess.CreationDate = (DateTime)dr["CreationDate"];
                    aCardXAccess.ExpirationDate = (DateTime)dr["ExpirationDate"];
                    aCardXAccess.Order = Convert.ToInt32(dr["Order"].ToString());
                    aCardXAccess.Memo = dr["Memo"].ToString();
                    
                    return true;
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
            return res;
        }



        #endregion

    }
}
