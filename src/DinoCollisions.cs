/*
 * Handles collisions of the player object with tagged objects. In carrier mode only the current
 * level's target tag counts toward the level's destroy total; otherwise any tagged object is
 * collected. Each hit object is retagged Untagged so later collisions ignore it, and hit objects
 * tagged humen play a death animation and are destroyed after 3.5 seconds. Mode and level number
 * come from PlayerPrefs, the target tag names from the LevelsManager singleton, and counting and
 * sounds go through GamePlaymanager and SoundManager.
 */
using UnityEngine;

public class DinoCollisions : MonoBehaviour {

    GameObject civilion;
    
    void Start () {
		
	}   

	void Update () {
        
	}

    void OnCollisionEnter(Collision other)
    {
        
        // A carrierMode of 1 selects the level-target branch; any other value, including the
        // default 0 when the key is unset, takes the else branch.
        if(PlayerPrefs.GetInt("carrierMode") == 1)
        {
            // Untagged objects were either never targets or were already handled, so they are
            // skipped.
            if (!other.gameObject.tag.Equals("Untagged"))
            {
                
                // Reacts only when this component is on the object tagged Player.
                if (gameObject.CompareTag("Player"))
                {
                    // Levels come in pairs that share a target tag: 1–2 use mailbox, 3–4
                    // phoneboth, 5–6 tree, 7–8 humen, 9–10 streetlight; any other level number
                    // matches none of these blocks.
                    if (PlayerPrefs.GetInt("levelno") == 1 || PlayerPrefs.GetInt("levelno") == 2)
                    {
                        if (other.gameObject.CompareTag(LevelsManager._instance.mailbox))
                        {
                            // Retagging before counting stops a later collision from counting the
                            // same object again, so the log always prints Untagged followed by the
                            // counter.
                            other.gameObject.tag = "Untagged";
                            Debug.Log(other.gameObject.tag + LevelsManager._instance.destroyObjectCounter);
                            GamePlaymanager._instance.checkTotalDestroyedObject();
                            SoundManager.instance.pickUpItem();
                        }
                    }

                    if (PlayerPrefs.GetInt("levelno") == 3 || PlayerPrefs.GetInt("levelno") == 4)
                    {
                        if (other.gameObject.CompareTag(LevelsManager._instance.phoneboth))
                        {
                            other.gameObject.tag = "Untagged";
                            Debug.Log(other.gameObject.tag + LevelsManager._instance.destroyObjectCounter);
                            GamePlaymanager._instance.checkTotalDestroyedObject();
                            SoundManager.instance.pickUpItem();
                        }
                    }

                    if (PlayerPrefs.GetInt("levelno") == 5 || PlayerPrefs.GetInt("levelno") == 6)
                    {
                        if (other.gameObject.CompareTag(LevelsManager._instance.tree))
                        {
                            other.gameObject.tag = "Untagged";
                            Debug.Log(other.gameObject.tag + LevelsManager._instance.destroyObjectCounter);
                            GamePlaymanager._instance.checkTotalDestroyedObject();
                            SoundManager.instance.pickUpItem();
                        }
                    }

                    if (PlayerPrefs.GetInt("levelno") == 7 || PlayerPrefs.GetInt("levelno") == 8)
                    {
                        if (other.gameObject.CompareTag(LevelsManager._instance.humen))
                        {
                            other.gameObject.tag = "Untagged";
                            SoundManager.instance.pickUpItem();
                            Debug.Log(other.gameObject.tag + LevelsManager._instance.destroyObjectCounter);
                            GamePlaymanager._instance.checkTotalDestroyedObject();
                            // In levels 7–8 the target is also killed: the death animation plays
                            // and the object is destroyed after 3.5 seconds.
                            other.gameObject.GetComponent<Animator>().SetBool("isdead", true);
                            Destroy(other.gameObject, 3.5f);
                            SoundManager.instance.playHumenDeath();
                        }
                    }

                    if (PlayerPrefs.GetInt("levelno") == 9 || PlayerPrefs.GetInt("levelno") == 10)
                    {
                        if (other.gameObject.CompareTag(LevelsManager._instance.streetlight))
                        {
                            other.gameObject.tag = "Untagged";
                            Debug.Log(other.gameObject.tag + LevelsManager._instance.destroyObjectCounter);
                            GamePlaymanager._instance.checkTotalDestroyedObject();
                            SoundManager.instance.pickUpItem();
                        }
                    }

                    // Humen that were not this level's target die here without counting; a target
                    // already handled above has been retagged, so this no longer matches it.
                    if (other.gameObject.CompareTag("humen"))
                    {
                        other.gameObject.tag = "Untagged";
                        other.gameObject.GetComponent<Animator>().SetBool("isdead", true);
                        Destroy(other.gameObject, 3.5f);
                        SoundManager.instance.playHumenDeath();
                    }

                }
            }
        }
        else
        {
            if (!other.gameObject.tag.Equals("Untagged"))
            {
                
                if (gameObject.CompareTag("Player"))
                {
                    // Outside carrier mode every tagged object except humen is just collected with
                    // a sound, and nothing counts toward a level total.
                    if (other.gameObject.tag != "humen")
                    {
                        other.gameObject.tag = "Untagged";
                        SoundManager.instance.pickUpItem();
                    }
                    else if (other.gameObject.CompareTag("humen"))
                    {
                        other.gameObject.tag = "Untagged";
                        other.gameObject.GetComponent<Animator>().SetBool("isdead", true);
                        Destroy(other.gameObject, 3.5f);
                        SoundManager.instance.playHumenDeath();
                    }
                }
            }
        } 
    }
}
