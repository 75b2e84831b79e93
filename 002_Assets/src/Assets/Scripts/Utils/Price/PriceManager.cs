/*
 * Keeps a static table mapping each Product to a Price. The table is filled with built-in
 * defaults, then overridden from a serialized string kept in the profile or passed to SetPrices.
 * GeneratePricesString writes the same text format that ParseAndSetPrices reads, entries of
 * "id,value,flag" joined by '|', so the profile data round-trips. The two server addresses also
 * live in the table, as prices whose silver value is the address packed into an int, so the price
 * string can carry server overrides. Overrides only replace products already present, so the
 * defaults must be loaded before any parsing.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Text;
using Assets.Scripts.Utils.Price;

namespace Assets.Scripts.Utils.Price
{
    public static class PriceManager
    {
        /// <summary>
        /// Fallback addresses, used when the table has no entry for a server or its packed value is
        /// zero.
        /// </summary>
        public const string DefaultAmericanServerAddress = "203.0.113.10";
        public const string DefaultEuropeServerAddress = "203.0.113.20";

        /// <summary>
        /// Separates the id, value and gold flag inside one entry, while PricesDelimiter separates
        /// whole entries.
        /// </summary>
        private const char PriceDataDelimiter = ',';
        private const char PricesDelimiter = '|';

        /// <summary>
        /// Becomes true only in SetPrices; loading from the profile leaves it as it is, and
        /// QueuePricesReloading clears it.
        /// </summary>
        public static bool IsPricesSettedUp { get; private set; }

        /// <summary>
        /// Returned by GetPrice for any product missing from the table: one silver, not gold,
        /// shared by all such lookups.
        /// </summary>
        private static readonly Price DefaultPrice;
        private static readonly Dictionary<Product, Price> ProductPrices;

        /// <summary>
        /// The table must exist before LoadDefaultPrices adds to it, hence this order.
        /// </summary>
        static PriceManager()
        {
            DefaultPrice = new Price(1, false);
            ProductPrices = new Dictionary<Product, Price>();
            LoadDefaultPrices();
        }

        /// <summary>
        /// Every entry ends with a '|': a product with id 5 at 45000 silver, not gold, gives
        /// "5,45000,0|". The parser skips the empty piece after the last delimiter.
        /// </summary>
        public static string GeneratePricesString()
        {
            var stringBuilder = new StringBuilder();
            foreach (var productPair in ProductPrices)
            {
                stringBuilder.AppendFormat(
                    "{0}{1}{2}{1}{3}{4}",
                    (int)productPair.Key, PriceDataDelimiter,
                    productPair.Value.ValueInSilver, Convert.ToInt32(productPair.Value.IsGold), PricesDelimiter);
            }

            return stringBuilder.ToString();
        }

        /// <summary>
        /// Decodes the packed address stored for this server, or falls back to the constant if the
        /// entry is absent or zero.
        /// </summary>
        public static string GetAmericanServerAddress()
        {
            Price price;
            if (ProductPrices.TryGetValue(Product.AmericanServerAddress, out price))
            {
                return GetIpAddress(price.ValueInSilver, DefaultAmericanServerAddress);
            }
            return DefaultAmericanServerAddress;
        }

        public static string GetEuropeServerAddress()
        {
            Price price;
            if (ProductPrices.TryGetValue(Product.EuropeServerAddress, out price))
            {
                return GetIpAddress(price.ValueInSilver, DefaultEuropeServerAddress);
            }
            return DefaultEuropeServerAddress;
        }

        /// <summary>
        /// Unknown products get DefaultPrice rather than null, so callers need no null check.
        /// </summary>
        public static Price GetPrice(Product product)
        {
            Price price;
            if (!ProductPrices.TryGetValue(product, out price))
            {
                price = DefaultPrice;
            }
            return price;
        }

        /// <summary>
        /// Order matters: the four loaders fill the table with defaults first, because
        /// ParseAndSetPrices can only replace keys that already exist; then any prices saved in the
        /// profile override them.
        /// </summary>
        public static void LoadDefaultPrices()
        {
            LoadHelicopterDefaultPrices();
            LoadBoostPrices();
            LoadRoundRewardsDefaultPrices();
            LoadServerAddresses();
            
            var pricesFromProfile = Profile.GetPricesStringFromProfile();
            if (!string.IsNullOrEmpty(pricesFromProfile))
            {
                ParseAndSetPrices(pricesFromProfile);
            }
        }

        /// <summary>
        /// Only clears the ready flag; the table keeps its current prices until SetPrices runs
        /// again.
        /// </summary>
        public static void QueuePricesReloading()
        {
            IsPricesSettedUp = false;
        }

        /// <summary>
        /// Stores the regenerated full table rather than the incoming text, so the profile holds
        /// the defaults plus the applied overrides, and entries for products not in the table are
        /// dropped.
        /// </summary>
        public static void SetPrices(string prices)
        {
            ParseAndSetPrices(prices);
            IsPricesSettedUp = true;
            Profile.StorePrices(GeneratePricesString());
        }

        /// <summary>
        /// Ignores products not already in the table, so parsed ids that the defaults don't list
        /// never add entries.
        /// </summary>
        private static void ChangePrice(Product product, Price newPrice)
        {
            if (ProductPrices.ContainsKey(product))
            {
                ProductPrices[product] = newPrice;
            }
        }

        /// <summary>
        /// Zero means no address, so the default is returned.
        /// </summary>
        private static string GetIpAddress(int ipAddressBytes, string defaultAddress)
        {
            if (ipAddressBytes != 0)
            {
                // The top part is shifted with sign extension: when it is 128 or more the int is
                // negative, so the shift gives a negative number and 256 is added back. For
                // example, a top byte of 200 shifts to -56, and -56 + 256 gives 200. The other
                // three parts are masked to their low eight bits.
                string[] addressBytes =
                {
                    ((ipAddressBytes >> 24) > 0 ? (ipAddressBytes >> 24) : 256 + (ipAddressBytes >> 24)).ToString(CultureInfo.InvariantCulture),
                    ((ipAddressBytes >> 16) & 0xFF).ToString(CultureInfo.InvariantCulture),
                    ((ipAddressBytes >> 8) & 0xFF).ToString(CultureInfo.InvariantCulture),
                    (ipAddressBytes & 0xFF).ToString(CultureInfo.InvariantCulture)
                };
                var ipAddress = string.Join(
                    ".",
                    addressBytes);
                return ipAddress;
            }
            return defaultAddress;
        }

        /// <summary>
        /// Packs a dotted four-part string into one int with the first part in the highest eight
        /// bits: parts a, b, c, d become (a &lt;&lt; 24) | (b &lt;&lt; 16) | (c &lt;&lt; 8) | d.
        /// Null, empty or anything other than four parts yields 0, which GetIpAddress reads as "use
        /// the default".
        /// </summary>
        private static int GetIpAddressBytes(string ipAddress)
        {
            if (!string.IsNullOrEmpty(ipAddress))
            {
                var addressBytesStrings = ipAddress.Split('.');
                if (addressBytesStrings.Length == 4)
                {
                    var addressBytes = 0;
                    for (var i = 0; i < 4; i++)
                    {
                        // Each part must be numeric or Convert.ToInt32 throws FormatException;
                        // parts are not masked, so only values 0 to 255 stay within their own
                        // eight bits.
                        var bytePosition = Convert.ToInt32(addressBytesStrings[i]);
                        // For i = 0 to 3 the shift is 24, 16, 8 and then 0; the & 0x1F keeps the
                        // count within 0 to 31.
                        addressBytes |= bytePosition << (((3 - i) * 8) & 0x1F);
                    }
                    return addressBytes;
                }
            }
            return 0;
        }

        /// <summary>
        /// Like the other default loaders, it uses Add, which throws on a key already present, so
        /// it must run against a table that lacks these products.
        /// </summary>
        private static void LoadBoostPrices()
        {
            ProductPrices.Add(Product.BootsGestureDay, new Price(30000, true));
            ProductPrices.Add(Product.BootsGestureWeek, new Price(150000, true));
            ProductPrices.Add(Product.BootsGestureMonth, new Price(500000, true));
            ProductPrices.Add(Product.BootsRepairDay, new Price(100000, true));
            ProductPrices.Add(Product.BootsRepairWeek, new Price(600000, true));
            ProductPrices.Add(Product.BootsRepairMonth, new Price(2000000, true));
            ProductPrices.Add(Product.BootsShieldDay, new Price(50000, true));
            ProductPrices.Add(Product.BootsShieldWeek, new Price(300000, true));
            ProductPrices.Add(Product.BootsShieldMonth, new Price(1000000, true));
            ProductPrices.Add(Product.BootsSilverDay, new Price(30000, true));
            ProductPrices.Add(Product.BootsSilverWeek, new Price(150000, true));
            ProductPrices.Add(Product.BootsSilverMonth, new Price(500000, true));
            ProductPrices.Add(Product.BootsXpDay, new Price(100000, true));
            ProductPrices.Add(Product.BootsXpWeek, new Price(600000, true));
            ProductPrices.Add(Product.BootsXpMonth, new Price(2000000, true));
            ProductPrices.Add(Product.BootsRadarDay, new Price(10000, true));
            ProductPrices.Add(Product.BootsRadarWeek, new Price(50000, true));
            ProductPrices.Add(Product.BootsRadarMonth, new Price(100000, true));
        }

        private static void LoadHelicopterDefaultPrices()
        {
            ProductPrices.Add(Product.HelicopterMd500, new Price(45000, false));
            ProductPrices.Add(Product.HelicopterUh1, new Price(49000, false));
            ProductPrices.Add(Product.HelicopterMi8, new Price(279000, false));
            ProductPrices.Add(Product.HelicopterAs332, new Price(285000, true));
            ProductPrices.Add(Product.HelicopterAh1W, new Price(600000, true));
            ProductPrices.Add(Product.HelicopterMi24, new Price(576000, false));
            ProductPrices.Add(Product.HelicopterPah2, new Price(1053000, false));
            ProductPrices.Add(Product.HelicopterKa50, new Price(1130000, true));
            ProductPrices.Add(Product.HelicopterAh64, new Price(2436000, true));
            ProductPrices.Add(Product.HelicopterKa52, new Price(1970000, false));
            ProductPrices.Add(Product.HelicopterMi28, new Price(2800000, false));
            ProductPrices.Add(Product.HelicopterUh60, new Price(3720000, true));
            ProductPrices.Add(Product.HelicopterRah66, new Price(5004000, true));
            ProductPrices.Add(Product.HelicopterKa58, new Price(5000000, false));
            ProductPrices.Add(Product.HelicopterX2, new Price(6500000, false));
            ProductPrices.Add(Product.HelicopterAt99, new Price(10000000, true));
            ProductPrices.Add(Product.HelicopterCh14, new Price(82000, true));
            ProductPrices.Add(Product.HelicopterW3A, new Price(80000, false));
            ProductPrices.Add(Product.HelicopterLynx, new Price(161000, true));
            ProductPrices.Add(Product.HelicopterCsh2, new Price(158000, false));
            ProductPrices.Add(Product.HelicopterKa85, new Price(50000000, false));
        }

        private static void LoadRoundRewardsDefaultPrices()
        {
            ProductPrices.Add(Product.RewardAssasin, new Price(50000, false));
            ProductPrices.Add(Product.RewardBulletproof, new Price(30000, false));
            ProductPrices.Add(Product.RewardHeadhunter, new Price(20000, false));
            ProductPrices.Add(Product.RewardImmortal, new Price(30000, false));
            ProductPrices.Add(Product.RewardMassiveKiller, new Price(50000, false));
            ProductPrices.Add(Product.RewardProdigy, new Price(25000, false));
            ProductPrices.Add(Product.RewardVendetta, new Price(25000, false));
            ProductPrices.Add(Product.RewardAssasinGold, new Price(50000, true));
            ProductPrices.Add(Product.RewardBulletproofGold, new Price(40000, true));
            ProductPrices.Add(Product.RewardHeadhunterGold, new Price(40000, true));
            ProductPrices.Add(Product.RewardImmortalGold, new Price(50000, true));
            ProductPrices.Add(Product.RewardMassiveKillerGold, new Price(100000, true));
            ProductPrices.Add(Product.RewardProdigyGold, new Price(30000, true));
            ProductPrices.Add(Product.RewardVendettaGold, new Price(30000, true));
            ProductPrices.Add(Product.RewardExperienced, new Price(100000, true));
            ProductPrices.Add(Product.RewardSniper, new Price(100000, true));
            ProductPrices.Add(Product.RewardWarrior, new Price(100000, true));
        }

        /// <summary>
        /// The defaults are stored in packed form so they round-trip through the price string like
        /// any other entry and can be replaced by parsed values.
        /// </summary>
        private static void LoadServerAddresses()
        {
            ProductPrices.Add(Product.AmericanServerAddress, new Price(GetIpAddressBytes(DefaultAmericanServerAddress), false));
            ProductPrices.Add(Product.EuropeServerAddress, new Price(GetIpAddressBytes(DefaultEuropeServerAddress), false));
        }

        private static void ParseAndSetPrices(string prices)
        {
            if (!string.IsNullOrEmpty(prices))
            {
                var parsedPrices = prices.Split(PricesDelimiter);
                foreach (var parsedPrice in parsedPrices)
                {
                    // Skips empty pieces, such as the one after a trailing '|'.
                    if (string.IsNullOrEmpty(parsedPrice))
                    {
                        continue;
                    }
                    var serializedPrice = parsedPrice.Split(PriceDataDelimiter);
                    // Entries without exactly three fields are ignored; a non-numeric field in a
                    // three-field entry makes Convert.ToInt32 throw, which stops the remaining
                    // entries from being applied.
                    if (serializedPrice.Length == 3)
                    {
                        // The flag is read as an int and any nonzero value becomes true, so
                        // "7,100,2" sets a gold price of 100 silver for id 7, provided id 7 is
                        // already in the table.
                        ChangePrice((Product)Convert.ToInt32(serializedPrice[0]), new Price(Convert.ToInt32(serializedPrice[1]), Convert.ToBoolean(Convert.ToInt32(serializedPrice[2]))));
                    }
                }
            }
        }
    }
}
