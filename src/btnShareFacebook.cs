/*
 * On start, reads the saved "FZszerowany" flag and shows one of two labels.
 */
using UnityEngine;

[System.Serializable]
public class btnShareFacebook : MonoBehaviour {
	public Org OrgS;
	private float nagroda =500;
	public string screenshotFilename = "someScreenshot.png";
	public Texture2D tex;

	public GameObject napisZszeruj;
	public GameObject napisNorm;

	public bool FZszerowany;
	
	public szereFb skr;

	public void Start () {
		FZszerowany = Load.LoadBool("FZszerowany");

		// When the loaded flag is true napisNorm shows, otherwise napisZszeruj shows.
		if(FZszerowany){
			napisZszeruj.SetActive(false);
			napisNorm.SetActive(true);
		}else{
			napisNorm.SetActive(false);
			napisZszeruj.SetActive(true);
		}
	}

}
