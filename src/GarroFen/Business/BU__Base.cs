/*
 * Base for the business classes. It owns the Id and the data-layer object m_DBBase, which each
 * subclass constructor assigns, and turns insert, update, delete and select into calls on that
 * object. Insert and update pass the whole business object, delete passes only the Id as text, and
 * each select returns true when the data layer gives back a non-null BindingSource or DataTable.
 * Every catch rethrows, so callers receive the data layer's exceptions.
 */
using System;
using System.Data;
using System.Runtime;
using System.Windows.Forms;
using GarroFen.Database;

namespace GarroFen.Business
{
    internal class BU__Base
    {
        /// <summary>
        /// Every method here goes through this field, so a subclass constructor must assign it
        /// before any call.
        /// </summary>
        protected DB__BaseV2 m_DBBase;
        protected Guid m_Id;

        public Guid Id
        {
            get { return m_Id; }
            set { m_Id = value; }
        }

        public BU__Base()
        {
            // Each new business object starts with a random Id, so an object built for insert
            // already has its key; the loaders overwrite it with the stored Id.
            m_Id = Guid.NewGuid();
        }

        /// <summary>
        /// Returns the count that m_DBBase.insert reports for this object.
        /// </summary>
        public virtual int insert()
        {
            int pRowAffecteds = -1;
            try
            {
                pRowAffecteds = m_DBBase.insert(this);
            }
            catch (Exception ex)
            {
                throw ex;
            }
            return pRowAffecteds;
        }
        public virtual int update()
        {
            int pRowAffecteds = -1;
            try
            {
                pRowAffecteds = m_DBBase.update(this);
            }
            catch (Exception ex)
            {
                throw ex;
            }
            return pRowAffecteds;
        }
        /// <summary>
        /// Deletes by the current Id in text form, so the Id must be the stored one, not a freshly
        /// drawn one.
        /// </summary>
        public virtual int delete()
        {
            int pRowAffecteds = -1;
            try
            {
                pRowAffecteds = m_DBBase.delete(Id.ToString());
            }
            catch (Exception ex)
            {
                throw ex;
            }
            return pRowAffecteds;
        }
        public virtual bool select_all(out BindingSource aBs)
        {
            try
            {
                aBs = m_DBBase.select_all_bs();

                if (aBs != null)
                {
                    return true;
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
            return false;
        }

        /// <summary>
        /// This DataTable overload is not virtual, so unlike the BindingSource overload, subclasses
        /// cannot replace it.
        /// </summary>
        public bool select_all(out DataTable aDt)
        {
            try
            {
                aDt = m_DBBase.select_all_dt();
                if (aDt != null)
                {
                    return true;
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
            return false;
        }

        /// <summary>
        /// The three single-field overloads differ only in the value type (bool, string, Guid), and
        /// each passes an empty order string, so no ordering is requested.
        /// </summary>
        public virtual bool select_where(out BindingSource aBS, string aFieldName, bool aValue)
        {
            try
            {
                aBS = m_DBBase.select_where_bs(aFieldName, aValue, "");

                if (aBS != null)
                {
                    return true;
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
            return false; 
        }

        public virtual bool select_where(out BindingSource aBS, string aFieldName, string aValue)
        {
            try
            {
                aBS = m_DBBase.select_where_bs(aFieldName, aValue, "");

                if (aBS != null)
                {
                    return true;
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
            return false; 
        }

        public virtual bool select_where(out BindingSource aBS, string aFieldName, Guid aValue)
        {
            try
            {
                aBS = m_DBBase.select_where_bs(aFieldName, aValue, "");

                if (aBS != null)
                {
                    return true;
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
            return false;
        }

        /// <summary>
        /// aFieldNameA is matched to aFieldValueA and aFieldNameB to aFieldValueB; both names come
        /// first, then both values.
        /// </summary>
        public virtual bool select_where(out BindingSource aBS, string aFieldNameA, string aFieldNameB, string aFieldValueA, string aFieldValueB )
        {
            try
            {
                aBS = m_DBBase.select_where_bs(aFieldNameA, aFieldNameB, aFieldValueA, aFieldValueB, "");

                if (aBS != null)
                {
                    return true;
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
            return false;
        }
  
    }
}
