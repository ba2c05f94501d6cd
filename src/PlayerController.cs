/*
 * Drives the player during play. Each frame it shows the saved coin balance, reads on-screen
 * joystick axes through CnInputManager, and passes movement, turn and camera pitch to PlayerMotor,
 * which applies them in its physics step. Collisions and triggers change health, coins and ammo,
 * and the slider shows health as a fraction of the maximum. Reaching zero health shows the death
 * menu and freezes time. KarakterButonlar writes speed and damage here when an owned character is
 * selected.
 */
using UnityEngine;
using CnControls;
using UnityEngine.UI;

[RequireComponent(typeof(PlayerMotor))]
public class PlayerController : MonoBehaviour
{
    public Text Paratext;
    int para;

    public ParticleSystem Green;
    public ParticleSystem Blue;
    public ParticleSystem Yellow;
   public GameObject DeathMenu;
   public GameObject GameButtons;



    public PlayerWeapon currentWeapon;
    /// <summary>
    /// Health taken from this player on each collision with an Enemy-tagged object. With the
    /// default of 50 the player dies on the second hit.
    /// </summary>
    public int damage = 50;

    PlayerMotor motor;//bütün script değişkenlerine hızlı ulaşmak için kullanabiliriz bu şekilde bir değişken tanımlamasını...
    public Slider HealthBar;
    public float CurrentHealth { set; get; }
    public float MaxHealth { set; get; }
    #region "Karakter Hareketi"
    Rigidbody rb;
    public float speed = 5f;
    public float lookSensitivity = 3f;
    public float jumpspeed = 4f;
    /// <summary>
    /// Jump permission. It is cleared when jumping and set again on touching a zemin-tagged
    /// collider, so there is no second jump until the player lands.
    /// </summary>
    bool ziplama = true;
    #endregion

    // Start is called before the first frame update
    void Start()
    {
       
        DeathMenu.SetActive(false);
        GameButtons.SetActive(true);
        // Restores normal time, because Die sets the time scale to 0 and that setting carries over
        // into a reloaded scene.
        Time.timeScale = 1;
        MaxHealth = 100f;
        CurrentHealth = MaxHealth;
        HealthBar.value = CanHesaplama();

        motor = GetComponent<PlayerMotor>();
        rb = GetComponent<Rigidbody>();

    }

    private void OnCollisionEnter(Collision collision)
    {
        if(collision.collider.tag == "zemin")
        {
            ziplama = true;
        }
        if(collision.collider.tag == "Enemy")
        {
            DealDamage(damage);
            HealthBar.value = CanHesaplama();
        }
    }

    private void OnTriggerEnter(Collider other)
    {
        #region "Trigger'lar"
        if (other.GetComponent<Collider>().tag == "money")
        {
            PlayerPrefs.SetInt("coinsPlayer", PlayerPrefs.GetInt("coinsPlayer") + 100);
            para = PlayerPrefs.GetInt("coinsPlayer");
            Debug.Log(para);
            Debug.Log("paraaaaaaa");
            Destroy(other.gameObject);
            Instantiate(Green, transform);
        }
        if (other.GetComponent<Collider>().tag == "health")
        {
            
            // The check happens before adding, so any health below the maximum gains the full 30:
            // from 90 it becomes 120.
            if (CurrentHealth >= MaxHealth)
            {
                CurrentHealth = CurrentHealth;
            }
            else
            {
                CurrentHealth += 30;
                 HealthBar.value = CanHesaplama();



            }
            Debug.Log("CANNNNNNN");
            Destroy(other.gameObject);
            Instantiate(Blue, transform);

        }
        if (other.GetComponent<Collider>().tag == "ammo")
        {
            GameObject.Find("Player").GetComponent<PlayerShoot>().AMMO();
            Debug.Log("Mermiiii");
            Instantiate(Yellow, transform);
            Destroy(other.gameObject);
        }
#endregion
    }
    
    void DealDamage(float damageValue)
    {
        CurrentHealth -= damageValue;
        if (CurrentHealth <= 0)
        {
            Die();
        }

    }
    void Die()
    {
        ReklamScript.InsterstitialGoster();
        DeathMenu.SetActive(true);
        GameButtons.SetActive(false);

        // With a time scale of 0, FixedUpdate stops running, so PlayerMotor applies no further
        // movement.
        Time.timeScale = 0;
        Debug.Log("Öldünüz");
    }
    // Update is called once per frame
    void Update()
    {
        para = PlayerPrefs.GetInt("coinsPlayer");
        Paratext.text = "$" + para;
        #region "Hareket Kodları"
        
            float xMov = CnInputManager.GetAxisRaw("Horizontal");//bu kodla mobil platformlarda mobil kontroller kullanılıyor...
            float zMov = CnInputManager.GetAxisRaw("Vertical");

            Vector3 xDirection = transform.right * xMov;
            Vector3 zDirection = transform.forward * zMov;

            // Normalizing keeps diagonal input as fast as straight input: (1,1) becomes length 1
            // before it is scaled by speed. Zero input stays zero, so the motor skips moving.
            Vector3 Velocity = (xDirection + zDirection).normalized * speed;
            motor.Move(Velocity);

            float yKamera = CnInputManager.GetAxisRaw("MouseX");

            Vector3 KameraRotation = new Vector3(0, yKamera, 0) * lookSensitivity;
            motor.Rotate(KameraRotation);

            float xKamera = CnInputManager.GetAxisRaw("MouseY");
            float cameraRotationX = xKamera * lookSensitivity;
            motor.RotateCamera(cameraRotationX);

            if (CnInputManager.GetButtonDown("Jump") == true && ziplama == true)
            {
                // The Vector2 converts to a Vector3 with z set to 0, so this also clears x and z
                // momentum while launching upward.
                rb.velocity = new Vector2(0, jumpspeed);
                ziplama = false;
            }
      
       #endregion
    }
    float CanHesaplama()
    {
         // Fraction for the slider. With the fixed maximum of 100, a health of 70 gives 0.7.
         return CurrentHealth / MaxHealth;
    }
       
    
  
}
