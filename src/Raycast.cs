/*
 * Melee attack on click. It plays the dino's attack, waits 0.9 s, then casts a ray forward up to
 * maxDistance and deals 10 damage to a hit "Enemy" while damage is allowed.
 */
using UnityEngine;
using System.Collections;

public class Raycast : MonoBehaviour {
    
    public float maxDistance =12;
    private bool canDamage = true;
    
   void Start()
    {
       
    }

   public void onClick()
   {     
            StartCoroutine(Shoot());
  
   }

    IEnumerator Shoot()
    {
        SimpleAllosaurusUserController.dino_Instance.Attack();
        yield return new WaitForSeconds(0.9f);

        RaycastHit hit;
        
       
        if (Physics.Raycast(transform.position, transform.forward, out hit, maxDistance))
        {
            if (canDamage.Equals(true) && hit.transform.gameObject.tag == "Enemy")   ////Hit
            {
                Debug.Log("Attack.....");
                hit.transform.gameObject.GetComponent<AI_Enemy>().Take_Damage(10);
            }
        }

        // Each shot blocks damage for 1.5 s after its ray. A second click 0.5 s later casts at 1.4
        // s, inside the first block, and deals nothing.
        canDamage = false;
        yield return new WaitForSeconds(1.5f);
        canDamage = true;
    }

}
