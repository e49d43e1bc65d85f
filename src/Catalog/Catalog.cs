/*
 * Holds catalog data for a unit: weight, three integer dimensions, a price and a currency made of
 * an integer ID and a type name. All properties have private setters, so after construction a
 * CatalogInfo changes only through SetCurrency and RebuildParameters, and a Currency never changes
 * once built.
 */
namespace RUF.Catalog {
    public class CatalogInfo : ICatalogInfo {
        public CatalogInfo(decimal weight, int height, int width, int length) {
            Weight = weight;
            Height = height;
            Width = width;
            Length = length;
        }
        /// <summary>
        /// Only this constructor sets Price and Currency; the other one leaves Price at 0 and
        /// Currency null.
        /// </summary>
        public CatalogInfo(decimal weight, int height, int width, int length,
            decimal price, ICurrency currency) {
            Weight = weight;
            Height = height;
            Width = width;
            Length = length;
            Price = price;
            Currency = currency;
        }
        public decimal Weight {
            get;
            private set;
        }
        public int Height {
            get;
            private set;
        }
        public int Width {
            get;
            private set;
        }
        public int Length {
            get;
            private set;
        }
        public decimal Price {
            get;
            private set;
        }
        public ICurrency Currency {
            get;
            private set;
        }

        public void SetCurrency(ICurrency currency) {
            this.Currency = currency;
        }

        /// <summary>
        /// Overwrites all five numeric values, and any argument left out resets to zero instead of
        /// keeping the old value. Currency is not touched, so a price reset to 0 still keeps its
        /// currency.
        /// </summary>
        public void RebuildParameters(decimal weight = 0.0m, int height = 0, int width = 0, 
            int length = 0, decimal price = 0.0m) {
            Weight = weight;
            Height = height;
            Width = width;
            Length = length;
            Price = price;
        }
    }

    public class Currency : ICurrency {
        public Currency(int id, string tName) {
            ID = id;
            TypeName = tName;
        }


        public int ID {
            get;
            private set;
        }

        public string TypeName {
            get;
            private set;
        }
    }
}
