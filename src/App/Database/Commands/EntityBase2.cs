/*
 * Defines the shared base for the sales record types, which keeps a record id and forwards every
 * save, delete and list call to a table gateway. Each subclass must assign the gateway in its
 * constructor before any of these methods run. Insert and Update pass the whole object to the
 * gateway, and Delete passes only the id text. The list methods return the gateway's BindingSource
 * or DataTable through an out parameter, with a bool that reports whether it was non-null.
 */
using App.Text;
using System;
using System.Data;
using System.Windows.Forms;


namespace App.Database.Commands
{
    class EntityBase2
    {
        /// <summary>
        /// Set only by subclass constructors. It stays null on a plain EntityBase2, so every method
        /// here would then throw a NullReferenceException.
        /// </summary>
        protected EntityRepository gateway;
        /// <summary>
        /// A fresh GUID is assigned at construction, so an unsaved object already has the id that
        /// Insert will send and that Delete will later use.
        /// </summary>
        protected System.Guid recordId;

        public System.Guid Id { get => recordId; set => recordId = value; }
        public EntityBase2() { recordId = System.Guid.NewGuid(); }
        /// <summary>
        /// Returns whatever count the gateway reports, and any gateway exception is thrown again to
        /// the caller.
        /// </summary>
        public virtual int Insert()
        {
            int result = -1;
            try
            {
                result = gateway.Insert(this);
            }
            catch (Exception ex)
            {
                throw ex;
            }

            return result;
        }

        public virtual int Update()
        {
            int result = -1;
            try
            {
                result = gateway.Update(this);
            }
            catch (Exception ex)
            {
                throw ex;
            }

            return result;
        }

        /// <summary>
        /// Deletes by the GUID's string form only; no other field of the object is consulted.
        /// </summary>
        public virtual int Delete()
        {
            int result = -1;
            try
            {
                result = gateway.DeleteById(Id.ToString());
            }
            catch (Exception ex)
            {
                throw ex;
            }

            return result;
        }

        /// <summary>
        /// When the gateway returns null, the method returns false and source is null. Every list
        /// method here passes StringTable.GetString1() as the order argument.
        /// </summary>
        public virtual bool ListAll(out BindingSource source)
        {
            try
            {
                source = gateway.LoadBindingSource(StringTable.GetString1());
                if (source != null)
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
        /// Same pattern as the list methods, but it returns the gateway's raw DataTable with no
        /// ordering argument.
        /// </summary>
        public bool GetTable(out DataTable table)
        {
            try
            {
                table = gateway.LoadAll();
                if (table != null)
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

        public virtual bool ListByFlag(out BindingSource source, string column, bool value)
        {
            try
            {
                source = gateway.LoadByBoolFilter(column, value, StringTable.GetString1());
                if (source != null)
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
        public virtual bool ListByText(out BindingSource source, string column, string value)
        {
            try
            {
                source = gateway.LoadByStringFilter(column, value, StringTable.GetString1());
                if (source != null)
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
        public virtual bool ListByKey(out BindingSource source, string column, Guid value)
        {
            try
            {
                source = gateway.LoadByGuidFilter(column, value, StringTable.GetString1());
                if (source != null)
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
        /// Filters on two columns at once, pairing firstColumn with firstValue and secondColumn
        /// with secondValue, all passed as strings.
        /// </summary>
        public virtual bool ListByFields(out System.Windows.Forms.BindingSource source, string firstColumn, string secondColumn, string firstValue, string secondValue)
        {
            try
            {
                source = gateway.LoadByTwoFilters(firstColumn, secondColumn, firstValue, secondValue, StringTable.GetString1());
                if (source != null)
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
