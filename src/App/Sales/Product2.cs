/*
 * Represents a product with a name, price and quantity, read from its gateway by a GUID column. It
 * also exposes the gateway's OrderColumn and NameColumn for callers that build lists and searches.
 */
using App.Database.Commands;
using App.Text;
using System;
using System.Data;


namespace App.Sales
{
    class Product2 : EntityBase2
    {
        private string name;
        private decimal price;
        private int quantity;

        public string Name { get => name; set => name = value; }
        public decimal Price { get => price; set => price = value; }
        public int Quantity { get => quantity; set => quantity = value; }
        /// <summary>
        /// A new product starts with an empty name, a zero price and a quantity of -1 until it is
        /// loaded.
        /// </summary>
        public Product2()
        {
            gateway = new VatCodeCommand();
            name = string.Empty;
            price = default;
            quantity = -1;
        }

        /// <summary>
        /// The out object is always a new Product2, and the fields are filled only when a row is
        /// found. Convert.ToDecimal and Convert.ToInt32 throw if their column holds a database
        /// null.
        /// </summary>
        public bool TryLoadByKey(string column, Guid key, out Product2 product)
        {
            bool found = false;
            product = new Product2();
            try
            {
                DataRow row = gateway.FindRowByGuidFilter(column, key, StringTable.GetString1());
                if (row != null)
                {
                    product.Id = new Guid(row[StringTable.LookupString926()].ToString());
                    product.Name = row[StringTable.GetText923()].ToString();
                    product.Price = Convert.ToDecimal(row[StringTable.GetString1521()]);
                    product.Quantity = Convert.ToInt32(row[StringTable.GetString1621()]);
                    found = true;
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }

            return found;
        }

        /// <summary>
        /// Returns the gateway's OrderColumn value unchanged.
        /// </summary>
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
