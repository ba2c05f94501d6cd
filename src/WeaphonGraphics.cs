/*
 * Holds the muzzle particle systems and hit-effect prefab that PlayerShoot plays and spawns when
 * firing.
 */
using UnityEngine;

public class WeaphonGraphics : MonoBehaviour

{
    public ParticleSystem MuzzleFlashForPistol, MuzzleFlash, MuzzleDoublebarrelShotgun,MuzzleMinigun,MuzzleSniper, FlameTower;

    public GameObject hitEffectPrefab;
    void Start () {
		
	}
	
	void Update () {
		
	}
}
