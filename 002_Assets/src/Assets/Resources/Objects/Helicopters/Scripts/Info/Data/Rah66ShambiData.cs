// Placeholder figures: the stats are those of Rah66Data, themselves placeholders.
namespace Assets.Resources.Objects.Helicopters.Scripts.Info.Data
{
    /// <summary>
    /// The RAH-66 in its Shambi livery: the same stats and price as the RAH-66, its own model type
    /// and names.
    /// </summary>
    public class Rah66ShambiData : Rah66Data
    {
        public override HelicopterModelType HelicopterModelType
        {
            get { return HelicopterModelType.Rah66Shambi; }
        }

        protected override string DescriptionEng
        {
            get { return "\r\nThe RAH-66 Comanche stealth scout in the Shambi livery."; }
        }

        protected override string DescriptionRus
        {
            get { return "\r\nРазведывательно-ударный вертолет RAH-66 Comanche в окраске «Шамби»."; }
        }

        protected override string FullNameEng
        {
            get { return "RAH-66 Comanche Shambi"; }
        }

        protected override string FullNameRus
        {
            get { return "RAH-66 Команч Шамби"; }
        }

        protected override string ShortNameEng
        {
            get { return "RAH-66 Shambi"; }
        }

        protected override string ShortNameRus
        {
            get { return "RAH-66 Шамби"; }
        }
    }
}
