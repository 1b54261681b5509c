/*
 * Activates the first CUBES entries of cubes_AR from a saved count, or START_CUBES when no count
 * or a zero is saved. S saves CUBES, and R stores 0 so that the next start falls back to
 * START_CUBES.
 */
using UnityEngine;

public class TEST_MASIV : MonoBehaviour {
	// Use this for initialization
	public GameObject[] cubes_AR;
	public int CUBES;
	public int START_CUBES = 3;
	void Start () {
		if (PlayerPrefs.HasKey ("CUBES") && PlayerPrefs.GetInt ("CUBES") != 0) {
			CUBES = PlayerPrefs.GetInt ("CUBES");
			// The saved count must not exceed cubes_AR.Length.
			for (int i = 0; i < CUBES; i++) {
				cubes_AR [i].SetActive (true);
			}
		} else {
			for (int i = 0; i < START_CUBES; i++) {
				cubes_AR [i].SetActive (true);
			}
		}
		PlayerPrefs.Save ();
	}
	
	// Update is called once per frame
	void Update () {
		print (CUBES);
		if (Input.GetKeyDown (KeyCode.S)) {
			PlayerPrefs.SetInt ("CUBES", CUBES);
			PlayerPrefs.Save ();
		}
		if (Input.GetKeyDown (KeyCode.R)) {
			PlayerPrefs.SetInt ("CUBES", 0);
			PlayerPrefs.Save ();
		}
	}
}
