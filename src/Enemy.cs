/*
 * Spawns downward bullets from the enemy on a randomized timer that advances with frame time.
 */
using UnityEngine;

public class Enemy : MonoBehaviour
{
    public Bullet bulletPrefab;
    float counter, bulletTimer;
    int randomLowerRange, randomUpperRange;

    // Start is called before the first frame update
    void Start()
    {
        bulletTimer = 10;
        randomLowerRange = 14;
        randomUpperRange = 34;
        // Integer Random.Range excludes 34, so the counter starts between -18 and 1, making the
        // first shot come 9 to 28 seconds in.
        counter -= Random.Range(randomLowerRange, randomUpperRange);
        counter += 15f;
    }

    // Update is called once per frame
    void Update()
    {
        counter += Time.deltaTime;
    }


    void FixedUpdate(){
        // Attack behaviour
        if(counter >= bulletTimer){
            var bullet = Instantiate(bulletPrefab);

            Vector3 position = transform.position + -bullet.velocity.normalized * 15.5f;
            bullet.setPosition(position);
            bullet.fireDownwards();
            // Later gaps between shots are 24 to 43 seconds.
            counter = 0 - Random.Range(randomLowerRange, randomUpperRange);
        }
  }
}
