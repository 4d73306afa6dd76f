/*
 * Subtracts 100 from maxHealth when colliding with an "Enemy"-tagged object, clamps the result at
 * zero and logs it.
 */
using UnityEngine;

public class PHealth : MonoBehaviour 
{
	 public int maxHealth= 100;

    void OnCollisionEnter(Collision collision)
    {
        if (collision.gameObject.tag == "Enemy")
        {
            TakeDamage(100);
         }
    }
    




    public void TakeDamage(int amount)
	{
		maxHealth -= amount;
      if (maxHealth<= 0)
        {
			maxHealth=0;
			Debug.Log(maxHealth);
            
        }
    }
	
}
