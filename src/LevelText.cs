/*
 * Reads the saved level, shows its title for two seconds, then loads that level's scene; every
 * twelfth level is a boss, and later levels reuse the first eleven scenes.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;
using CodeStage.AntiCheat.ObscuredTypes;
public class LevelText : MonoBehaviour {

    Text txt;
    int sceneLevel;
    IEnumerator loadNext()
    {
        // A missing or zero saved level starts at 1.
        int nextlevel = ObscuredPrefs.GetInt("level");
        if(nextlevel == 0)
        {
            nextlevel = 1;
        }
        txt = GetComponent<Text>();
        if(nextlevel %12 != 0)
        {
            txt.text = "Level " + nextlevel;
        }
        else if(nextlevel %12 == 0)
        {
            txt.text = "Mini Boss";
        }
        yield return new WaitForSeconds(2);
        // Levels above 12 wrap onto scenes 1 to 11, so level 25 gives 25 % 12 = 1 and loads
        // Level1.
        if(nextlevel > 12 && nextlevel % 12 != 0)
        {
            sceneLevel = nextlevel % 12;
        }
        if (nextlevel < 12)
        {
            //Load Level
            Application.LoadLevel("Level" + nextlevel);
        }
        else if(nextlevel % 12 == 0)
        {
            //Load Miniboss
            Application.LoadLevel("Boss");
        }
        else
        {
            Application.LoadLevel("Level" + sceneLevel);
        }

    }
	void Start () 
	{
        
        StartCoroutine(loadNext());
	}
}
