/*
 * Plays the game's sound effects by event, turning each AudioEvent into an AudioClip from
 * AudioSources.Instance.Sources. Positional sounds go through a capped pool of audio objects
 * tracked by three parallel lists: one entry holds a clip, its object and its remaining seconds.
 * Update counts those seconds down and frees entries, so it must be called once a frame.
 * Non-positional sounds add a fresh AudioSource to the listener object. Looped ones are kept per
 * event in LoopedClips so they can be replaced, faded or stopped, and CanPlay gates every play
 * path.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Assets.Resources.Objects.Helicopters.Scripts;
using Assets.Resources.Objects.Helicopters.Scripts.Info;
using Scripts.Utils;
using UnityEngine;
using Assets.Scripts.AudioManager;

public static class AudioManager
{
    /// <summary>
    /// Created on first use by UpdateTargetedSound and reused on every later call; the next field
    /// plays the same role for UpdateTargetingSound.
    /// </summary>
    private static AudioSource targetedAudioSource;
    private static AudioSource targetingAudioSource;
    /// <summary>
    /// One slot per looped event, holding the source playing it and whether Update should fade it.
    /// Stopping destroys the source but keeps the slot, so a null Key means the loop is not
    /// playing.
    /// </summary>
    private static readonly Dictionary<AudioEvent, KeyValuePair<AudioSource, bool>> LoopedClips = new Dictionary<AudioEvent, KeyValuePair<AudioSource, bool>>(7);

    /// <summary>
    /// The next three lists are parallel: index i in each describes the same playing sound, so
    /// every add or removal touches all three at the same index.
    /// </summary>
    private static readonly List<AudioClip> NowPlayingClips = new List<AudioClip>();
    private static readonly List<GameObject> NowPlayingObjects = new List<GameObject>();
    private static readonly List<float> NowPlayingTimeout = new List<float>();
    /// <summary>
    /// Every positional audio object GetAudioObject has made, playing or idle; its size is what the
    /// pool cap is checked against.
    /// </summary>
    private static readonly List<GameObject> WholePlayingObjects = new List<GameObject>();

    private static bool canPlay = true;
    /// <summary>
    /// Counter for the bullet-hit rotation; it grows by one per hit sound.
    /// </summary>
    private static int lastHitClip = 0;

    public static bool CanPlay
    {
        get
        {
            // A server started by AutoLoadedServer never plays sound, whatever was assigned
            // through the setter.
            var result = canPlay && !AutoLoadedServer.IsAutoLoadedServer;
            return result;
        }
        set { canPlay = value; }
    }

    public static AudioClip GetAudioClipForFireMachineGun()
    {
        return AudioSources.Instance.Sources[AudioSrc.FireMachineGun];
    }

    public static AudioClip GetAudioClipForFireRocketGun()
    {
        return AudioSources.Instance.Sources[AudioSrc.FireRocketWithoutTargeting];
    }

    public static AudioClip GetHelicopterEngineSound(HelicopterModelType helicopterModelType)
    {
        return HelicopterModelTypeDataFactory.GetHelicopterModelTypeData(helicopterModelType).EngineSound;
    }

    public static bool IsPlayingLoopedClip(AudioEvent audioEvent)
    {
        // Relies on Unity's null check, which reports a destroyed source as null.
        // Component.Destroy takes effect at the end of the frame, so an event stopped earlier in
        // the same frame can still read as playing.
        return LoopedClips.ContainsKey(audioEvent) && LoopedClips[audioEvent].Key != null;
    }

    public static void Play(AudioEvent audioEvent, Vector3 position)
    {
        PlayAudioClipAtPosition(GetAudioClipForAudioEvent(audioEvent), position);
    }

    public static void Play(AudioEvent audioEvent, Vector3 position, float maxDistance)
    {
        PlayAudioClipAtPosition(GetAudioClipForAudioEvent(audioEvent), position, 1f, maxDistance);
    }

    /// <summary>
    /// Not positional. With times above 1 the source loops and is destroyed after clip length times
    /// times; for example, a 0.5 s clip with times 3 is cut off after 1.5 s, having played three
    /// times.
    /// </summary>
    public static void Play(AudioEvent audioEvent, int times = 1, float volume = 1)
    {
        PlayAudioClip(audioEvent, false, volume, times);
    }

    /// <summary>
    /// Drops the pool's bookkeeping only. The audio objects themselves are neither destroyed nor
    /// deactivated, and LoopedClips is left as it is.
    /// </summary>
    public static void ResetSoundCache()
    {
        NowPlayingTimeout.Clear();
        NowPlayingObjects.Clear();
        WholePlayingObjects.Clear();
        NowPlayingClips.Clear();
    }

    /// <summary>
    /// Replaces any loop already running for the same event and destroys its old source.
    /// </summary>
    public static void StartPlayLoop(AudioEvent audioEvent, float volume = 1, bool needToFade = false)
    {
        PlayAudioClip(audioEvent, true, volume, 1, needToFade);
    }

	public static void StopPlayLoop(AudioEvent audioEvent)
	{
		RemoveClipAtLoopList(audioEvent);
	}

	public static void Update()
	{
        // Each call scales a fading loop's volume by 0.99, so after 100 calls it is at about 0.37
        // of its starting volume. It never reaches zero or stops on its own.
        foreach (var clipKeyValue in LoopedClips)
        {
            if (clipKeyValue.Value.Value && clipKeyValue.Value.Key != null)
                clipKeyValue.Value.Key.volume *= 0.99f;
        }

	    for (int i = 0; i < NowPlayingTimeout.Count; i++)
	    {
	        NowPlayingTimeout[i] -= Time.deltaTime;
            // An expired entry is removed from all three lists at the same index, and its object
            // is deactivated so GetAudioObject can reuse it. The i-- keeps the element that shifts
            // into slot i from being skipped.
            if (NowPlayingTimeout[i] < 0)
	        {
	            NowPlayingClips.RemoveAt(i);
	            NowPlayingTimeout.RemoveAt(i);
	            NowPlayingObjects[i].active = false;
	            NowPlayingObjects.RemoveAt(i);
	            i--;
	        }
	    }
	}

	public static void UpdateTargetedSound(bool isTargeted)
	{
		// Returning before the lazy creation means no source is ever added on the auto-loaded
		// server.
		if (AutoLoadedServer.IsAutoLoadedServer)
			return;
		if (targetedAudioSource == null)
		{
			targetedAudioSource = CommonGameObject.Instance.AudioListenerObject.AddComponent<AudioSource>();
			targetedAudioSource.playOnAwake = false;
			targetedAudioSource.clip = GetAudioClipForAimIsTargeted();
			targetedAudioSource.volume = 1;
			targetedAudioSource.loop = true;
		}
		if (CanPlay && isTargeted)
		{
			// Meant to be called repeatedly; the isPlaying check keeps each call from restarting
			// the loop from its beginning.
			if (!targetedAudioSource.isPlaying)
			{
				targetedAudioSource.Play();
			}
		}
		else
		{
			targetedAudioSource.Stop();
		}
	}

	/// <summary>
	/// Same pattern as UpdateTargetedSound with the other clip. The two loops are separate sources,
	/// so both can sound at once.
	/// </summary>
	public static void UpdateTargetingSound(bool isTargeting)
	{
		if (AutoLoadedServer.IsAutoLoadedServer)
			return;
		if (targetingAudioSource == null)
		{
			targetingAudioSource = CommonGameObject.Instance.AudioListenerObject.AddComponent<AudioSource>();
			targetingAudioSource.playOnAwake = false;
			targetingAudioSource.clip = GetAudioClipForAimIsBeenTargeting();
			targetingAudioSource.volume = 1;
			targetingAudioSource.loop = true;
		}
		if (CanPlay && isTargeting)
		{
			if (!targetingAudioSource.isPlaying)
			{
				targetingAudioSource.Play();
			}
		}
		else
		{
			targetingAudioSource.Stop();
		}
	}
    private static AudioClip GetAudioClipForAimIsBeenTargeting()
    {
        return AudioSources.Instance.Sources[AudioSrc.AimIsBeenTargeting];
    }

    private static AudioClip GetAudioClipForAimIsTargeted()
    {
        return AudioSources.Instance.Sources[AudioSrc.AimIsTargeted];
    }

    private static AudioClip GetAudioClipForAudioEvent(AudioEvent audioEvent)
    {
        // Every supported event maps to a clip here; an event with no case throws, so a new
        // AudioEvent needs a case before it can be played.
        switch (audioEvent)
        {
            case AudioEvent.FireMachineGun:
                return GetAudioClipForFireMachineGun();
            case AudioEvent.FireRocketWithTargeting:
                return GetAudioClipForFireRocketWithTargeting();
            case AudioEvent.FireRocketWithoutTargeting:
                return GetAudioClipForFireRocketWithoutTargeting();
            case AudioEvent.HitVehicleWithBullet:
                return GetAudioClipForHitVehicleWithBullet();
            case AudioEvent.HitVehicleWithRocket:
                return GetAudioClipForHitVehicleWithRocket();
            case AudioEvent.HitObjectWithBullet:
                return GetAudioClipForHitObjectWithBullet();
            case AudioEvent.HitObjectWithRocket:
                return GetAudioClipForHitObjectWithRocket();
            // Water hits reuse the object-hit clips.
            case AudioEvent.HitWaterWithBullet:
                return GetAudioClipForHitWaterWithBullet();
            case AudioEvent.HitWaterWithRocket:
                return GetAudioClipForHitWaterWithRocket();
            case AudioEvent.ExplosionObject:
                return GetAudioClipForExplosionObject();
            case AudioEvent.ExplosionHelicopter:
                return GetAudioClipForExplosionHelicopter();
            case AudioEvent.ExplosionHelicopterWater:
                return GetAudioClipForExplosionHelicopterWater();
            case AudioEvent.CollisionHelicopter:
                return GetAudioClipForCollisionHelicopter();
            case AudioEvent.PickUpHealth:
                return GetAudioClipForPickUpHealth();
            case AudioEvent.PickUpWeapon:
                return GetAudioClipForPickUpWeapon();
            case AudioEvent.UnderAttack:
                return GetAudioClipForUnderAttack();
            case AudioEvent.LowHealth:
                return GetAudioClipForLowHealth();
            case AudioEvent.AimIsBeenTargeting:
                return GetAudioClipForAimIsBeenTargeting();
            case AudioEvent.AimIsTargeted:
                return GetAudioClipForAimIsTargeted();
            case AudioEvent.MenuClick:
                return AudioSources.Instance.Sources[AudioSrc.MenuClick];
            case AudioEvent.Ring:
                return AudioSources.Instance.Sources[AudioSrc.RingPicked];
            case AudioEvent.MissionComplete:
                return AudioSources.Instance.Sources[AudioSrc.MissionComplete];
            case AudioEvent.MissionFailed:
                return AudioSources.Instance.Sources[AudioSrc.MissionFailed];
            case AudioEvent.MoneyCounter:
                return AudioSources.Instance.Sources[AudioSrc.MoneyCounter];
            default:
                throw new Exception("AudioEvent is not implemented: " + audioEvent);
        }
    }

    private static AudioClip GetAudioClipForCollisionHelicopter()
    {
        // Unity's integer Random.Range excludes the upper bound, so this yields 1 to 10 and the
        // default branch is only a fallback.
        switch (UnityEngine.Random.Range(1, 11))
        {
            case 1:
                return AudioSources.Instance.Sources[AudioSrc.CollisionHelicopter1];
            case 2:
                return AudioSources.Instance.Sources[AudioSrc.CollisionHelicopter2];
            case 3:
                return AudioSources.Instance.Sources[AudioSrc.CollisionHelicopter3];
            case 4:
                return AudioSources.Instance.Sources[AudioSrc.CollisionHelicopter4];
            case 5:
                return AudioSources.Instance.Sources[AudioSrc.CollisionHelicopter5];
            case 6:
                return AudioSources.Instance.Sources[AudioSrc.CollisionHelicopter6];
            case 7:
                return AudioSources.Instance.Sources[AudioSrc.CollisionHelicopter7];
            case 8:
                return AudioSources.Instance.Sources[AudioSrc.CollisionHelicopter8];
            case 9:
                return AudioSources.Instance.Sources[AudioSrc.CollisionHelicopter9];
            case 10:
                return AudioSources.Instance.Sources[AudioSrc.CollisionHelicopter10];
            default:
                return AudioSources.Instance.Sources[AudioSrc.CollisionHelicopter1];
        }
    }

    private static AudioClip GetAudioClipForExplosionHelicopter()
    {
        return AudioSources.Instance.Sources[AudioSrc.ExplosionHelicopter];
    }

    private static AudioClip GetAudioClipForExplosionHelicopterWater()
    {
        return AudioSources.Instance.Sources[AudioSrc.ExplosionHelicopterWater];
    }

    private static AudioClip GetAudioClipForExplosionObject()
    {
        return AudioSources.Instance.Sources[AudioSrc.ExplosionObject];
    }

    private static AudioClip GetAudioClipForFireRocketWithTargeting()
    {
        return AudioSources.Instance.Sources[AudioSrc.FireRocketWithTargeting];
    }

    private static AudioClip GetAudioClipForFireRocketWithoutTargeting()
    {
        return AudioSources.Instance.Sources[AudioSrc.FireRocketWithoutTargeting];
    }

    private static AudioClip GetAudioClipForHitObjectWithBullet()
    {
        return AudioSources.Instance.Sources[AudioSrc.HitObjectWithBullet];
    }

    private static AudioClip GetAudioClipForHitObjectWithRocket()
    {
        return AudioSources.Instance.Sources[AudioSrc.HitObjectWithRocket];
    }

    private static AudioClip GetAudioClipForHitVehicleWithBullet()
    {
        // Because of the pre-increment, the first call gives 1 and picks Damage02, then 03, 04,
        // 05, 01 and so on. If the counter wraps past int.MaxValue in the default unchecked
        // context, the remainder turns negative and the default branch picks Damage05.
        switch (++lastHitClip % 5)
        {
            case 0:
                return AudioSources.Instance.Sources[AudioSrc.HitVehicleWithBulletDamage01];
            case 1:
                return AudioSources.Instance.Sources[AudioSrc.HitVehicleWithBulletDamage02];
            case 2:
                return AudioSources.Instance.Sources[AudioSrc.HitVehicleWithBulletDamage03];
            case 3:
                return AudioSources.Instance.Sources[AudioSrc.HitVehicleWithBulletDamage04];
            case 4:
            default:
                return AudioSources.Instance.Sources[AudioSrc.HitVehicleWithBulletDamage05];
        }
    }

    private static AudioClip GetAudioClipForHitVehicleWithRocket()
    {
        return AudioSources.Instance.Sources[AudioSrc.HitVehicleWithRocket1];
    }

    private static AudioClip GetAudioClipForHitWaterWithBullet()
    {
        return AudioSources.Instance.Sources[AudioSrc.HitObjectWithBullet];
    }

    private static AudioClip GetAudioClipForHitWaterWithRocket()
    {
        return AudioSources.Instance.Sources[AudioSrc.HitObjectWithRocket];
    }

    private static AudioClip GetAudioClipForLowHealth()
    {
        return AudioSources.Instance.Sources[AudioSrc.LowHealth];
    }

    private static AudioClip GetAudioClipForPickUpHealth()
    {
        return AudioSources.Instance.Sources[AudioSrc.PickUpHealth];
    }

    private static AudioClip GetAudioClipForPickUpWeapon()
    {
        return AudioSources.Instance.Sources[AudioSrc.PickUpWeapon];
    }

    private static AudioClip GetAudioClipForUnderAttack()
    {
        return AudioSources.Instance.Sources[AudioSrc.UnderAttack];
    }

    private static GameObject GetAudioObject(Vector3 position)
    {
        // Pool cap: 20 objects on HD-capable hardware, otherwise 10.
        int audioObjectsMaxCount = Version.IsHdCapable ? 20 : 10;

        // Stage one grows the pool while it is under the cap. Linear rolloff makes the volume fall
        // off linearly up to the maxDistance the caller sets.
        if (WholePlayingObjects.Count < audioObjectsMaxCount)
        {
            GameObject audioObject = new GameObject("AudioObject_" + WholePlayingObjects.Count);
            audioObject.transform.position = position;
            AudioSource audioSource = audioObject.AddComponent<AudioSource>();
            audioSource.rolloffMode = AudioRolloffMode.Linear;
            WholePlayingObjects.Add(audioObject);

            return audioObject;
        }

        // Stage two reuses a pooled object that has no current entry, such as one Update has
        // deactivated; it is reactivated and moved.
        foreach (GameObject obj in WholePlayingObjects)
        {
            if (!NowPlayingObjects.Contains(obj))
            {
                obj.transform.position = position;
                obj.active = true;

                return obj;
            }
        }

        // Stage three runs when every pooled object is busy: it takes the oldest entry, which sits
        // at index 0 because entries are appended. That sound is cut off and its entry removed
        // from all three lists, and the caller adds a new entry.
        if (NowPlayingTimeout.Count > 0 && NowPlayingObjects.Count > 0 && NowPlayingClips.Count > 0)
        {
            GameObject obj = NowPlayingObjects[0];
            NowPlayingTimeout.RemoveAt(0);
            NowPlayingObjects.RemoveAt(0);
            NowPlayingClips.RemoveAt(0);

            obj.audio.Stop();
            obj.transform.position = position;

            return obj;
        }

        Debug.LogError("Incorrect GetAudioObject() behavior!!!");

        //it should never happen but better to return new object if code above has not work
        GameObject audioObjectError = new GameObject("AudioObject_ERROR_" + WholePlayingObjects.Count);
        audioObjectError.transform.position = position;
        AudioSource audioSourceError = audioObjectError.AddComponent<AudioSource>();
        audioSourceError.rolloffMode = AudioRolloffMode.Linear;
        WholePlayingObjects.Add(audioObjectError);

        return audioObjectError;
    }

	private static void PlayAudioClip(AudioEvent audioEvent, bool looped = false, float volume = 1, int times = 1,
		bool needToFade = false)
    {
		if (CanPlay)
		{
			GameObject audioListener = CommonGameObject.Instance.AudioListenerObject;
			// Falls back to the main camera's object when no listener object is set.
			if (audioListener == null)
			{
				audioListener = Camera.mainCamera.gameObject;
			}
            AudioClip clip = GetAudioClipForAudioEvent(audioEvent);
			// A new source is made per call and attached to the listener, so these sounds follow
			// the listener rather than a world position.
			AudioSource source = audioListener.AddComponent<AudioSource>();
            source.clip = clip;
			source.volume = volume;
			// times above 1 also needs loop, so the clip repeats until the timed destroy below.
			source.loop = looped || times > 1;
			if (!looped)
			{
                if (clip != null)
					Component.Destroy(source, clip.length * times);
			}
			else
			{
				// Only one loop per event: an older source for the same event is destroyed before
				// the slot is overwritten.
				if (LoopedClips.ContainsKey(audioEvent))
				{
					if (LoopedClips[audioEvent].Key != null)
					{
						Component.Destroy(LoopedClips[audioEvent].Key);
					}
					LoopedClips[audioEvent] = new KeyValuePair<AudioSource, bool>(source, needToFade);
				}
				else
				{
					LoopedClips.Add(audioEvent, new KeyValuePair<AudioSource, bool>(source, needToFade));
				}
			}
			source.Play();
		}
    }

    private static void PlayAudioClipAtPosition(AudioClip clip, Vector3 position, float volume = 1, float maxDistance = 500f)
    {
        if (CanPlay)
        {
            GameObject audioListener = CommonGameObject.Instance.AudioListenerObject;
            if (audioListener == null)
            {
                audioListener = Camera.mainCamera.gameObject;
            }

            float distanceFromListenerToPosition = Vector3.Distance(position, audioListener.transform.position);
            // Sounds farther from the listener than maxDistance are dropped outright, not queued.
            if (distanceFromListenerToPosition <= maxDistance)
            {
                int indexOfNowPlayingClip = NowPlayingClips.IndexOf(clip);
                // At most one positional instance of a given clip plays at a time; while the
                // clip's entry is alive, any further request for it is ignored. For example, a 0.3
                // s clip asked for every frame sounds once per 0.3 s.
                if (indexOfNowPlayingClip == -1)
                {
                    GameObject audioObject = GetAudioObject(position);
                    audioObject.audio.clip = clip;
                    audioObject.audio.volume = volume;
                    audioObject.audio.maxDistance = maxDistance;
                    audioObject.audio.Play();

                    // The timeout equals the clip length, so Update frees this object once the
                    // clip has run.
                    NowPlayingTimeout.Add(clip.length);
                    NowPlayingClips.Add(clip);
                    NowPlayingObjects.Add(audioObject);
                }
                else
                {
                    return;
                }
            }
        }
    }

    /// <summary>
    /// Destroys the looped source but leaves the dictionary slot in place. A later StartPlayLoop
    /// overwrites the slot, and Update skips its null Key.
    /// </summary>
    private static void RemoveClipAtLoopList(AudioEvent audioEvent)
    {
        if (LoopedClips.ContainsKey(audioEvent))
        {
            if (LoopedClips[audioEvent].Key != null)
            {
                Component.Destroy(LoopedClips[audioEvent].Key);
            }
        }
    }
}
