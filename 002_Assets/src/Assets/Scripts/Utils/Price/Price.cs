/*
 * Holds a price as an amount in silver plus a flag marking it as a gold price.
 */
namespace Assets.Scripts.Utils.Price
{
    public class Price
    {
        public Price(int valueIsSilver, bool isGold)
        {
            this.ValueInSilver = valueIsSilver;
            this.IsGold = isGold;
        }

        public bool IsGold { get; private set; }
        public int ValueInSilver { get; private set; }
    }
}
