/*
 * Drives a bazooka projectile that flies horizontally, lives at most ten seconds, and explodes
 * with an animation and a sound on contact. What it hit sets the effect: enemies take
 * Player.wallDamage plus Static.bazuka_dps through their Wall component, the player loses
 * Static.turret_foodLoss food and FoodText is refreshed, walls and Dead objects are deactivated,
 * and anomalies bounce it back the way it came.
 */
using UnityEngine;
using UnityEngine.UI;
namespace Completed
{
public class BazukaAmmo : MonoBehaviour {
    /// <summary>
    /// Expected to be 1 or -1; it sets the sign of the velocity and mirrors the sprite through
    /// localScale.x.
    /// </summary>
    public float direction;
    private GameObject enemy;
    private Wall wallhp;
    private Animator animator;
    public AudioClip ExpSound;
    public static int savedDamage;
    private Text dpsText;
    private Text foodText;

    void Start()
    {
        animator = GetComponent<Animator>();
        GetComponent<Rigidbody2D>().velocity = new Vector2(Static.speed * direction, GetComponent<Rigidbody2D>().velocity.y);
        transform.localScale = new Vector2(direction, 1);
        Destroy(gameObject, 10);
    }
    void OnTriggerEnter2D(Collider2D other)
    {
        if (other.tag == "Enemy")
        {
            // Player.wallDamage is saved and restored around the hit, so whatever DamageWall does
            // to it does not outlast this projectile.
            savedDamage = Player.wallDamage;
            wallhp = other.gameObject.GetComponent<Wall>();
            wallhp.DamageWall(Player.wallDamage + Static.bazuka_dps);
            Player.wallDamage = savedDamage;
            dpsText = GameObject.Find("DpsText").GetComponent<Text>();
            dpsText.text = "" + Player.wallDamage;
            animator = GetComponent<Animator>();
            animator.SetTrigger("BazukaExp");
            SoundManager.instance.RandomizeSfx(ExpSound);
            // The short delay lets the explosion trigger start before the object is removed.
            Destroy(gameObject, 0.1f);
        }
        if (other.tag == "Player")
        {
            Player.food -= Static.turret_foodLoss;
            foodText = GameObject.Find("FoodText").GetComponent<Text>();
            foodText.text = "" + Player.food;
            animator.SetTrigger("BazukaExp");
            SoundManager.instance.RandomizeSfx(ExpSound);
            Destroy(gameObject, 0.1f);
        }
        if (other.tag == "Outer")
        {
            animator = GetComponent<Animator>();
            animator.SetTrigger("BazukaExp");
            SoundManager.instance.RandomizeSfx(ExpSound);
            Destroy(gameObject, 0.1f);
        }
        if (other.tag == "Wall" || other.tag == "Dead")
        {
            savedDamage = Player.wallDamage;
            animator = GetComponent<Animator>();
            animator.SetTrigger("BazukaExp");
            SoundManager.instance.RandomizeSfx(ExpSound);
            Destroy(gameObject, 0.1f);
            other.gameObject.SetActive(false);
            Player.wallDamage = savedDamage;
            dpsText = GameObject.Find("DpsText").GetComponent<Text>();
            dpsText.text = "" + Player.wallDamage;
        }
        if (other.tag == "Anomaly")
        {
            // Velocity and scale are negated from the old direction first, then direction itself
            // is flipped so later hits see the new heading.
            GetComponent<Rigidbody2D>().velocity = new Vector2(Static.speed * direction * (-1), GetComponent<Rigidbody2D>().velocity.y);
            transform.localScale = new Vector2(direction * (-1), 1);
            direction = -direction;
        }
    }
}
}
