using Assets.Resources.Objects.Helicopters.Scripts.Info;
using Irrelevant.Assets.Scripts.Utils;
using UnityEngine;

/// <summary>
/// Fires a helicopter's guns each frame. A local helicopter fires from its control axes, a remote
/// copy from the fire flags its owner sends; each gun fires at most once per interval of its timer.
/// The player's own racks slowly refill.
/// </summary>
public static class GunUtils
{
    public static void UpdateGuns(Helicopter helicopter, ActionTimer machineGunTimer, ActionTimer rocketTimer, ActionTimer autoAimingRocketTimer)
    {
        float deltaTime = Time.deltaTime;
        bool isMachineGunReady = machineGunTimer.Tick(deltaTime);
        bool isRocketGunReady = rocketTimer.Tick(deltaTime);
        bool isAutoAimingRocketGunReady = autoAimingRocketTimer.Tick(deltaTime);

        if (helicopter.IsLocal)
        {
            helicopter.IsFireBullet = helicopter.ControlAxis.IsFireBullet;
            helicopter.IsFireRocket = helicopter.ControlAxis.IsFireRocket;
            helicopter.IsFireIrcm = helicopter.ControlAxis.IsFireIRCM;

            if (isAutoAimingRocketGunReady && helicopter.ControlAxis.IsFireAutoAimingRocket && helicopter.Model.Visible)
            {
                helicopter.FireAutoAimingRocket(AutoAimingManager.LockedTarget);
                autoAimingRocketTimer.ResetTimer();
            }

            if (helicopter.IsFireIrcm && !IRCMManager.IsHelicopterLaunchedIRCM(helicopter.UserId))
            {
                helicopter.FireIrcm();
            }
        }

        if (isMachineGunReady && helicopter.IsFireBullet)
        {
            helicopter.FireBullet();
            machineGunTimer.ResetTimer();
        }

        if (isRocketGunReady && helicopter.IsFireRocket)
        {
            helicopter.FireRocket();
            rocketTimer.ResetTimer();
        }

        if (helicopter.IsMine)
        {
            HelicopterInfo info = helicopter.HelicopterInfo;
            info.BulletsUpdate += HelicopterBoosts.GetBulletRegenarationSpeed() * deltaTime;
            info.RocketsUpdate += HelicopterBoosts.GetRocketRegenarationSpeed() * deltaTime;
            info.AutoAimingRocketsUpdate += HelicopterBoosts.GetAutoRocketRegenarationSpeed() * deltaTime;
        }
    }
}
