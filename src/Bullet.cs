/*
 * A projectile that launches with its velocity on Awake and, on hitting anything, spawns the
 * explosion prefab at its position and destroys itself.
 */
using UnityEngine;


public class Bullet : MonoBehaviour
{
    public Vector3 velocity = new Vector3(0, 20, 0);
    public GameObject explosion;

    void Awake()
    {
        gameObject.GetComponent<Rigidbody>().velocity = velocity;

    }
    public void fireDownwards(){
        // Reverses the launch velocity set in Awake, for downward shots.
        gameObject.GetComponent<Rigidbody>().velocity = -velocity;
    }

    void Update()
    {
        
    }

    void FixedUpdate(){


    }

    public void setPosition(Vector3 position){
        transform.position = position;
    }

    // Handling Collisions with other objects
    void OnCollisionEnter(Collision col){
        Instantiate (explosion, transform.position, Quaternion.identity);

        Destroy(gameObject);
    }
}
