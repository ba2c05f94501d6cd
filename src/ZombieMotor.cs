/*
 * Each frame, while karakter is within 20 units, faces it and moves toward it at hiz units per
 * second, toggling the Zombiyürüme animator flag and audio volume.
 */
using UnityEngine;

public class ZombieMotor : MonoBehaviour
{
	public GameObject DeathFX;
	PlayerShoot Playervurus;
	public float mesafe;
	public bool yurume;
	public bool saldiri;
	public bool zombiölümü;
	public float Zombicanı=100;
	public Transform karakter;
	public float hiz = 2;
	Vector3 pos;
	public AudioSource a;
	Animator anim;

	void Start()
	{
		anim = GetComponent<Animator>();
	}

	 void Update ()
    {
	// The target copies this object's own height, so LookAt turns only about the vertical axis.
	pos = new Vector3(karakter.position.x, transform.position.y, karakter.position.z );
	mesafe = Vector3.Distance(transform.position,karakter.position);


		if(mesafe<20)
	{
		yurume=true;
		a.volume=0.1f;
	}
		if(mesafe<10)
	{
		saldiri=true;
	}
		// At exactly 20 neither branch runs, so yurume and the volume keep last frame's values.
		if(mesafe>20)
	{
		a.volume=0.0f;
		yurume=false;
	}
if(yurume)
{
    anim.SetBool("Zombiyürüme", true);
    transform.LookAt (pos);
	transform.position = Vector3.MoveTowards (transform.position, karakter.position, hiz * Time.deltaTime);
}
else
{
anim.SetBool("Zombiyürüme", false);
}
}

 }
