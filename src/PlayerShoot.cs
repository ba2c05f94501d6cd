/*
 * Handles the player's weapons: Update applies weapon-switch requests, shows the ammo count and
 * turns the Fire button into single or repeated calls to Shoot. Shoot spends one round, plays the
 * current weapon's sound and muzzle particle through ShootEffect, and raycasts from the camera to
 * spawn hit effects and damage the object named SA_Character. The switch methods share one
 * PlayerWeapon, overwriting its stats and ammo and activating one weapon model, while the effect
 * flags set in Update tell ShootEffect which sound and particle to use. AMMO adds rounds to the
 * shared weapon according to which model is active.
 */
using UnityEngine;
using UnityEngine.UI;
using CnControls;

public class PlayerShoot : MonoBehaviour
{
    private ZombieMotor zombie;
    /// <summary>
    /// Select the sound and muzzle particle in ShootEffect; Update sets at most one of them, and
    /// M4A1 and AK47 set none, so both use the default M4A1 sound and MuzzleFlash.
    /// </summary>
    public bool pistoleffect, doublebarreleffect, MinigunEffect, SniperEffect, FlamethrowerEffect;
    public Text AmmoText;
    public WeaphonGraphics weaphonGraphics;
    /// <summary>
    /// One shared instance whose fields every switch method overwrites; Shoot and AMMO change its
    /// ammo, and Update reads its fireRate.
    /// </summary>
    public PlayerWeapon currentWeapon;
    public Camera cam;
    /// <summary>
    /// Layers the shot raycast can hit.
    /// </summary>
    public LayerMask mask;
    ZombieMotor zombimotor;
    public GameObject ZombideathParticle;
    public GameObject ZombieHitParticle; 
    /// <summary>
    /// Weapon models; each switch method activates one and deactivates the other six, and AMMO
    /// tells the current weapon by which of them is active.
    /// </summary>
    public GameObject m4a1,ak47,pistol,doublebarrelshotgun,minigun,sniper,flamethower;
    /// <summary>
    /// Switch request flags: when one is true, Update calls the matching method on its next run and
    /// clears the flag.
    /// </summary>
    public bool M4A1Bool;
    public bool AK47Bool;
    public bool PistolBool, doublebarrelshotgunBool, MinigunBool, SniperBool, FlamethrowerBool;

    public AudioClip M4A1SOUND, MİNİGUNSOUND, SNİPERSOUND, DOUBLEBARRELSOUND, PİSTOLSOUND,FLAMETHROWERSOUND;
    /// <summary>
    /// Single source shared by every sound method, so each shot replaces the clip and restarts
    /// playback, cutting off the previous shot's sound.
    /// </summary>
    public AudioSource m_MovementAudio;
    void Start()
    {
        // Without a camera Shoot could not raycast, so the component logs an error and disables
        // itself, which also stops Update from running.
        if (cam == null)
        {
           Debug.LogError("PlayerShoot:KameraReferansı ekli değil"); this.enabled = false;
        }
    }
    void Update()
    {
        // Each request flag is cleared right after use, because the switch methods reset ammo and
        // would otherwise refill it every frame. A request also clears the effect flags of the weapon
        // before, so that only the new weapon's flag is set.
        if (M4A1Bool || AK47Bool || PistolBool || doublebarrelshotgunBool || MinigunBool || SniperBool || FlamethrowerBool)
        {
            pistoleffect = doublebarreleffect = MinigunEffect = SniperEffect = FlamethrowerEffect = false;
        }
        // Requests run in this order, so if two are set in one frame the later one wins: M4A1Bool
        // and PistolBool together leave the pistol equipped with pistoleffect set.
        if (M4A1Bool)
        {
            M4A1();
            M4A1Bool = false;
        }
        if (AK47Bool)
        {
            AK47();
            AK47Bool = false;
        }
        if (PistolBool)
        {
            Pistol();
            pistoleffect = true;
            PistolBool = false;

        }
        if (doublebarrelshotgunBool)
        {
            DoubleBarrelShotgun();
            doublebarreleffect = true;
            doublebarrelshotgunBool = false;
        }
        if (MinigunBool)
        {
            Minigun();
            MinigunEffect = true;
            MinigunBool = false;
        }
        if (SniperBool)
        {
            Sniper();
            SniperEffect = true;
            SniperBool = false;
        }
        if (FlamethrowerBool)
        {
            Flamethrower();
            FlamethrowerEffect = true;
            FlamethrowerBool = false;
        }
           // Refreshed after switching so a reset ammo count appears in the same frame; ammo is a
           // float, so 11 shows as "11".
           AmmoText.text = currentWeapon.ammo.ToString();
    


            // A fireRate of zero or below means semi-automatic, one shot per press. A positive
            // rate repeats Shoot while the button is held and stops on release, which is checked
            // for both, as the weapon can change while the button is held.
            if (currentWeapon.fireRate <= 0f)
        {
            // Semi-automatic: one Shoot per press.
            if (CnInputManager.GetButtonDown("Fire"))
            {
                Shoot();
            }
            else if (CnInputManager.GetButtonUp("Fire"))
            {
                CancelInvoke("Shoot");
            }
        }
        else
        {
            if (CnInputManager.GetButtonDown("Fire"))
            {
                // The interval is 1 / fireRate seconds, e.g. the M4A1 at 8 fires every 0.125 s and
                // the sniper at 2 every 0.5 s, with the first shot at once. With no ammo left
                // Shoot does nothing, but the repeat keeps running until the button is released.
                InvokeRepeating("Shoot", 0f, 1f / currentWeapon.fireRate);
            }
            else if (CnInputManager.GetButtonUp("Fire"))
            {
                CancelInvoke("Shoot");
            }
        }
    }
    void ShootEffect()
    {
        // The flags are checked in this fixed order and the first true one decides the sound and
        // particle.
        if (doublebarreleffect == true)
        {
            DoubleBarrelSound();
            weaphonGraphics.MuzzleDoublebarrelShotgun.Play(); 
        }
        else if (pistoleffect == true)
        {
            PistolSound();
            weaphonGraphics.MuzzleFlashForPistol.Play();
        }
        else if (MinigunEffect==true)
        {
            MinigunSound();
            weaphonGraphics.MuzzleMinigun.Play();
        }
        else if(SniperEffect == true)
        {
            SniperSound();
            weaphonGraphics.MuzzleSniper.Play();
        }
        else if(FlamethrowerEffect == true)
        {
             FlameThrowerSound();
            weaphonGraphics.FlameTower.Play();

        }
        else
        {
            M4A1sound();
            weaphonGraphics.MuzzleFlash.Play();
        }

    }
    void HitEffect(Vector3 _pos, Vector3 _normal)
    {
        // Rotated to face out from the hit surface along its normal, and removed after 2 seconds.
        GameObject _hitEffect = Instantiate(weaphonGraphics.hitEffectPrefab, _pos, Quaternion.LookRotation(_normal));
        Destroy(_hitEffect, 2f);
    }
    void Shoot()
    {
        
        // An empty weapon does nothing, with no sound, effect or raycast.
        if (currentWeapon.ammo > 0)
        {
            currentWeapon.ammo--;
            ShootEffect();
            Debug.Log("SHOOT");
            
            RaycastHit _hit;
            // The ray starts at the camera and goes along its forward direction, limited to the
            // weapon's range and to the layers in mask.
            if (Physics.Raycast(cam.transform.position,cam.transform.forward, out _hit, currentWeapon.range, mask))
            {
                Debug.Log("Ben vuruyorum:" + _hit.collider.name);
                HitEffect(_hit.point, _hit.normal);
            }
            // Also reached when the ray misses; _hit is then default with a null collider, so the
            // null test stops the name check.
            if (_hit.collider != null && _hit.collider.name == "SA_Character")
            {
                Instantiate(ZombieHitParticle, _hit.point, transform.rotation);
                // Damage goes to the ZombieMotor on the object GameObject.Find returns for this
                // name, looked up anew on each access. Example: pistol damage 35 takes 100 to 65,
                // 30, then -5, so the third hit kills; damage 100 kills at once.
                GameObject.Find("SA_Character").GetComponent<ZombieMotor>().Zombicanı -= currentWeapon.damage;
                if (GameObject.Find("SA_Character").GetComponent<ZombieMotor>().Zombicanı <= 0)
                {
                    // GetInt returns 0 when the key is missing, so the first kill stores 50.
                    PlayerPrefs.SetInt("coinsPlayer", PlayerPrefs.GetInt("coinsPlayer") + 50);
                    Instantiate(ZombideathParticle, _hit.point, transform.rotation);
                    // Removes only the collider component, so later rays no longer hit that
                    // object, while its health is set back to 100 below.
                    Destroy(_hit.collider);
                    Debug.Log("Şimdi Zombiyi öldür");
                    GameObject.Find("SA_Character").GetComponent<ZombieMotor>().Zombicanı = 100;

                }
            }


        }

    }
    /// <summary>
    /// Like the other switch methods, this sets ammo to a fixed starting count rather than adding
    /// to it, so switching weapons refills the new one.
    /// </summary>
    public void M4A1()
    {
        m4a1.SetActive(true);
        ak47.SetActive(false);
        doublebarrelshotgun.SetActive(false);
        minigun.SetActive(false);
        pistol.SetActive(false);
        sniper.SetActive(false);
        flamethower.SetActive(false);
        currentWeapon.name = "M4A1";
        currentWeapon.damage = 35;
        currentWeapon.range = 90;
        currentWeapon.fireRate = 8;
        currentWeapon.ammo = 35;


    }

    public void AK47()
    {
        ak47.SetActive(true);
        m4a1.SetActive(false);
        doublebarrelshotgun.SetActive(false);
        minigun.SetActive(false);
        pistol.SetActive(false);
        sniper.SetActive(false);
        flamethower.SetActive(false);
        currentWeapon.name = "Ak47";
        currentWeapon.damage = 35;
        currentWeapon.range = 100;
        currentWeapon.fireRate = 6;
        currentWeapon.ammo = 30;

    }
    public void Pistol()
    {
        m4a1.SetActive(false);
        ak47.SetActive(false);
        doublebarrelshotgun.SetActive(false);
        minigun.SetActive(false);
        pistol.SetActive(true);
        sniper.SetActive(false);
        flamethower.SetActive(false);
        currentWeapon.name = "Pistol";
        currentWeapon.damage = 35;
        currentWeapon.range = 50;
        // A fireRate of 0 makes Update treat the pistol as semi-automatic, one shot per press; the
        // shotgun is set the same way.
        currentWeapon.fireRate = 0;
        currentWeapon.ammo = 11;

    }
    public void DoubleBarrelShotgun()
    {
        m4a1.SetActive(false);
        ak47.SetActive(false);
        pistol.SetActive(false);
        minigun.SetActive(false);
        doublebarrelshotgun.SetActive(true);
        sniper.SetActive(false);
        flamethower.SetActive(false);
        currentWeapon.name = "Double Barrel Shotgun";
        currentWeapon.damage = 100;
        currentWeapon.range = 30;
        currentWeapon.fireRate = 0;
        currentWeapon.ammo = 8;

    }
    public void Minigun()
    {
        m4a1.SetActive(false);
        ak47.SetActive(false);
        pistol.SetActive(false);
        doublebarrelshotgun.SetActive(false);
        minigun.SetActive(true);
        sniper.SetActive(false);
        flamethower.SetActive(false);
        currentWeapon.name = "Minigun";
        currentWeapon.damage = 100;
        currentWeapon.range = 100;
        currentWeapon.fireRate = 10;
        currentWeapon.ammo = 50;

    }
    public void Sniper()
    {
        m4a1.SetActive(false);
        ak47.SetActive(false);
        pistol.SetActive(false);
        doublebarrelshotgun.SetActive(false);
        minigun.SetActive(false);
        sniper.SetActive(true);
        flamethower.SetActive(false);
        currentWeapon.name = "Sniper";
        currentWeapon.damage = 100;
        currentWeapon.range = 200;
        currentWeapon.fireRate = 2;
        currentWeapon.ammo = 10;

    }
    public void Flamethrower()
    {
        m4a1.SetActive(false);
        ak47.SetActive(false);
        pistol.SetActive(false);
        doublebarrelshotgun.SetActive(false);
        minigun.SetActive(false);
        sniper.SetActive(false);
        flamethower.SetActive(true);
        currentWeapon.name = "Flamethrower";
        currentWeapon.damage = 100;
        currentWeapon.range = 30;
        currentWeapon.fireRate = 3;
        currentWeapon.ammo = 20;

    }
    /// <summary>
    /// Each model's activeInHierarchy is tested on its own and the matching amount is added to the
    /// shared ammo; activeInHierarchy is also false when a parent object is inactive.
    /// </summary>
    public void AMMO()
    {
        if (ak47.activeInHierarchy)
        {
            currentWeapon.ammo += 20;
        }
        if (m4a1.activeInHierarchy)
        {
            currentWeapon.ammo += 25;
        }
        if (flamethower.activeInHierarchy)
        {
            currentWeapon.ammo += 10;
        }
        if (sniper.activeInHierarchy)
        {
            currentWeapon.ammo += 6;
        }
        if (minigun.activeInHierarchy)
        {
            currentWeapon.ammo += 25;
        }
        if (doublebarrelshotgun.activeInHierarchy)
        {
            currentWeapon.ammo += 5;
        }
        if (pistol.activeInHierarchy)
        {
            currentWeapon.ammo += 7;
        }
        else
        {
            currentWeapon.ammo += 7;
        }


        

    }
    /// <summary>
    /// Each sound method sets the shared source's clip and restarts it from the beginning.
    /// </summary>
    public void DoubleBarrelSound()
    {
        m_MovementAudio.clip = DOUBLEBARRELSOUND;
        m_MovementAudio.Play();
    }
    public void M4A1sound()
    {
        m_MovementAudio.clip = M4A1SOUND;
        m_MovementAudio.Play();
    }
    public void MinigunSound()
    {
        m_MovementAudio.clip = MİNİGUNSOUND;
        m_MovementAudio.Play();
    }
    public void FlameThrowerSound()
    {
        m_MovementAudio.clip = FLAMETHROWERSOUND;
        m_MovementAudio.Play();
    }
    public void SniperSound()
    {
        m_MovementAudio.clip = SNİPERSOUND;
        m_MovementAudio.Play();
    }
    public void PistolSound()
    {
        m_MovementAudio.clip = PİSTOLSOUND;
        m_MovementAudio.Play();
    }
}
/// <summary>
/// Serializable so Unity shows and saves currentWeapon's fields in the inspector; the defaults
/// equal the stats Pistol() sets.
/// </summary>
[System.Serializable]
public class PlayerWeapon
{
    public string name = "Pistol";
    public float damage = 35f;
    public float range = 50f;
    /// <summary>
    /// Default 0 means semi-automatic fire until a switch method sets a rate.
    /// </summary>
    public float fireRate;
    public float ammo = 11;
}
