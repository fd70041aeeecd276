/*
 * Represents a rank with a title and an integer level, loaded by a GUID column through its
 * gateway. It passes the gateway's OrderColumn and NameColumn through for list and search use.
 */
using App.Database.Commands;
using App.Text;
using System;
using System.Data;

namespace App.Sales
{
    class Rank : EntityBase2
    {
        private string title;
        private int level;

        public string Title { get => title; set => title = value; }
        public int Level { get => level; set => level = value; }
        /// <summary>
        /// A new rank starts with title StringTable.GetString1() and level 0.
        /// </summary>
        public Rank()
        {
            gateway = new WeekdaysTable();
            title = StringTable.GetString1();
            level = 0;
        }

        public bool TryLoadByKey(string column, Guid key, out Rank rank)
        {
            bool found = false;
            rank = new Rank();
            try
            {
                DataRow row = gateway.FindRowByGuidFilter(column, key, StringTable.GetString1());
                if (row != null)
                {
                    rank.Id = new Guid(row[StringTable.LookupString926()].ToString());
                    rank.Title = row[StringTable.GetString2166()].ToString();
                    // The level is converted from its string form, so text that is not an integer
                    // throws FormatException.
                    rank.Level = Convert.ToInt32(row[StringTable.GetString1621()].ToString());
                    return true;
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }

            return found;
        }

        public string GetListQuery()
        {
            return gateway.OrderColumn;
        }

        public string GetSearchQuery()
        {
            return gateway.NameColumn;
        }
    }
}
