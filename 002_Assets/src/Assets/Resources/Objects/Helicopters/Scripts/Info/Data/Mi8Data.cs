// SKELETON: declared from its callers, to be written for real.
using Assets.Resources.Objects.Helicopters.Scripts;

namespace Assets.Resources.Objects.Helicopters.Scripts.Info.Data
{
    public class Mi8Data : HelicopterModelTypeDataBase
    {
        public override int AutoAimingRocketDamage
        {
            get { throw new System.NotImplementedException(); }
        }

        public override int BulletDamage
        {
            get { throw new System.NotImplementedException(); }
        }

        public override UnityEngine.AudioClip EngineSound
        {
            get { throw new System.NotImplementedException(); }
        }

        public override int ExperienceBonusInPercentage
        {
            get { throw new System.NotImplementedException(); }
        }

        public override HelicopterModelType HelicopterModelType
        {
            get { throw new System.NotImplementedException(); }
        }

        public override int MaxAutoAimingRocketCount
        {
            get { throw new System.NotImplementedException(); }
        }

        public override int MaxBulletCount
        {
            get { throw new System.NotImplementedException(); }
        }

        public override int MaxHitPoints
        {
            get { throw new System.NotImplementedException(); }
        }

        public override int MaxRocketCount
        {
            get { throw new System.NotImplementedException(); }
        }

        public override int MaxSpeed
        {
            get { throw new System.NotImplementedException(); }
        }

        public override int MoneyBonusInPercentage
        {
            get { throw new System.NotImplementedException(); }
        }

        public override Assets.Scripts.Utils.Price.Product Product
        {
            get { throw new System.NotImplementedException(); }
        }

        public override int RocketDamage
        {
            get { throw new System.NotImplementedException(); }
        }

        protected override string DescriptionEng
        {
            get { throw new System.NotImplementedException(); }
        }

        protected override string DescriptionRus
        {
            get { throw new System.NotImplementedException(); }
        }

        protected override string FullNameEng
        {
            get { throw new System.NotImplementedException(); }
        }

        protected override string FullNameRus
        {
            get { throw new System.NotImplementedException(); }
        }

        protected override string ShortNameEng
        {
            get { throw new System.NotImplementedException(); }
        }

        protected override string ShortNameRus
        {
            get { throw new System.NotImplementedException(); }
        }
    }
}
