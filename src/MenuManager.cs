/*
 * Runs the driving scene's menus: each handler receives the pressed button object and branches on,
 * or parses, its name. Every handler except Menu calls Reklam first, and Menu calls it for the
 * garage buttons. Reklam counts presses and raises PlayerPrefs flags that ask for full-screen ads.
 * Garage handlers tween MenuCamera between fixed poses with iTween and recolour or retexture
 * shared materials. Properties, Settings and Pause toggle panels and write the Pause, Camera,
 * ResetCar and Quality strings in PlayerPrefs.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class MenuManager : MonoBehaviour
{

	public GameObject mainMenu;
	public GameObject garage;
	public GameObject aracPanel;

	public GameObject settingsPanel;
	public GameObject pausePanel;

	public GameObject MenuCamera;
	public GameObject MainCamera;

	public GameObject smokeEmitter;
	public GameObject Skidmarks;

	public GameObject[] ModifiyeSecenekleri;

	/// <summary>
	/// Index into ModifiyeSecenekleri of the option panel on show; starts at 0.
	/// </summary>
	public int seciliModifiyeMenusu;

	public Material CamMaterial;
	public Material SpoilerColorMaterial;
	public Material FullBodyMaterial;
	public Material KasaArkaDisMaterial;
	public Material KasaYanlarDisMaterial;
	public Material OnTarafKaputMaterial;
	public Material OnTarafYanKapilarMaterial;	



	public  Texture[] FullBodyTexture;
	public  Texture[] KasaArkaDisTexture;
	public  Texture[] KasaYanlariDisTexture;
	public  Texture[] OnTarafKaputTexture;
	public  Texture[] OnTarafYanKapilarTexture;

	/// <summary>
	/// Starts at 1 in Start; only Reklam changes it.
	/// </summary>
	public int reklamSayac;


	/// <summary>
	/// Palette indexed by button name minus one, so buttons 1 to 10 map to black through yellow;
	/// gray and grey both appear.
	/// </summary>
	Color[] colors = {Color.black, Color.blue, Color.cyan, Color.gray, Color.green, Color.grey, Color.magenta, Color.red, Color.white, Color.yellow};

	
	

	void Start ()


	{
		

		reklamSayac=1;
		seciliModifiyeMenusu=0;





	}
	void Update ()


	{

		
		
		

	}

	/// <summary>
	/// Bumps the press counter and, on multiples of five, asks for one full-screen ad through a
	/// PlayerPrefs flag.
	/// </summary>
	void Reklam()
	{
		Debug.Log("reklam");

		reklamSayac++;
		
		// The %5 test is implied by %10, so every tenth count asks for MobileCore and other
		// multiples of five for AdMob. From 1, the 4th call reaches 5 (AdMob) and the 9th reaches
		// 10 (MobileCore).
		if(reklamSayac%5==0 && reklamSayac%10==0)
		{
			
			PlayerPrefs.SetString("MobileCoreTamEkran","true");
			
		}
		
		else if (reklamSayac%5==0)
			
		{
			
			PlayerPrefs.SetString("AdmobTamEkran","true");
			
		}

		
	}


	void Menu(GameObject g)
	{


		switch(g.name)
		
		{
			
			
			
		case "play":
			
			
			
			
			// Clears the pause flag and asks for an AdMob ad before switching to the driving
			// camera and car panel.
			PlayerPrefs.SetString("Pause","false");
			
			
			PlayerPrefs.SetString("AdmobTamEkran","true");
			
			MenuCamera.gameObject.SetActive(false);
			MainCamera.gameObject.SetActive(true);
			aracPanel.gameObject.SetActive(true);
			mainMenu.gameObject.SetActive(false);
			break;
			
			
			
		case "garage":

			Reklam();
			
			// Both tweens last two seconds with cubic easing; this pose matches option "0" in
			// ModifiyeSecenekleriMenu.
			iTween.MoveTo(MenuCamera,iTween.Hash("x",14f ,"y",2f, "z",26f,"time",2,"loopType","once","delay", 0,"easeType","easeInOutCubic"));
			iTween.RotateTo(MenuCamera,iTween.Hash("x" , 14  ,"y" , -45  , "z" , 2f,"time",2,"loopType","once","delay",0,"easeType","easeInOutCubic"));		
			
			
			mainMenu.gameObject.SetActive(false);
			garage.gameObject.SetActive(true);
			
			break;
			
			
		case "GarageOk":
			
			Reklam();
			
			// Asks for a MobileCore ad directly as well as through Reklam, then tweens the camera
			// back to the main-menu pose.
			PlayerPrefs.SetString("MobileCoreTamEkran","true");
			
			iTween.MoveTo(MenuCamera,iTween.Hash("x",13f,"y",2.5f, "z",37f ,"time",2,"loopType","once","delay", 0,"easeType","easeInOutCubic"));
			iTween.RotateTo(MenuCamera,iTween.Hash("x", 8 ,"y" ,-175  ,"z",  -1.5f,"time",2,"loopType","once","delay",0,"easeType","easeInOutCubic"));
			
			mainMenu.gameObject.SetActive(true);
			garage.gameObject.SetActive(false);
			
			break;
			
			
			
		case "freeGames":
			Application.OpenURL("market://search?q=pub:Example+Games");
			
			break;
		
		case "crossAd":
			Application.OpenURL(CrossAd.feedText);
			break;



		}
		
		}


		



	/// <summary>
	/// Button names "0" to "3" pick a camera pose and an option panel, and the name parsed as an
	/// integer is the panel index. A name that is not an integer makes int.Parse throw, and an
	/// index outside ModifiyeSecenekleri throws. Another valid index skips the tween but still
	/// switches panels.
	/// </summary>
	void ModifiyeSecenekleriMenu(GameObject g)

	{

		Reklam();

		switch(g.name)

		{
			
			
			
			
		case "0":

			iTween.MoveTo(MenuCamera,iTween.Hash("x" , 14f  ,"y" , 2f , "z" , 26f ,"time",2 ,"loopType","once","delay",0,"easeType","easeInOutCubic"));
			iTween.RotateTo( MenuCamera,  iTween.Hash(  "x" , 14  ,"y" , -45  , "z" , 2f,"time",2,"loopType","once","delay",0,"easeType","easeInOutCubic"));		



			break;



		case "1":

			
			iTween.MoveTo(MenuCamera , iTween.Hash("x" , 8.5f  ,"y" , 3f, "z" , 26f ,"time",2,"loopType","once" ,"delay",0 ,"easeType","easeInOutCubic"));
			iTween.RotateTo(MenuCamera , iTween.Hash( "x" , 26  ,"y" , -22  , "z" , 0f,"time",2,"loopType","once","delay",0,"easeType","easeInOutCubic"));
			break;


		case "2":



			iTween.MoveTo(MenuCamera  , iTween.Hash( "x" , 6f  ,"y" , 2.3f ,"z" ,32f,"time",2,"loopType","once","delay",0,"easeType","easeInOutCubic"));
			iTween.RotateTo(MenuCamera , iTween.Hash(  "x" , 34  , "y" , 131 ,"z" , 1.8f,"time",2,"loopType","once","delay" ,0,"easeType","easeInOutCubic"));	
			break;

		case "3":
			
			
			

			iTween.MoveTo(MenuCamera,  iTween.Hash("x" , 7.3f ,"y" , 1.6f ,"z" , 28f,"time",2,"loopType","once","delay",0,"easeType","easeInOutCubic"));
			iTween.RotateTo(MenuCamera,  iTween.Hash("x" , 16.8  ,"y" , 34, "z" , 1f,"time",2,"loopType","once","delay",0,"easeType","easeInOutCubic"));
			break;
			
			
			
			
			
			
			
		

				
		
		}

		// Hides the old panel before the index changes, so pressing the same button again leaves
		// that panel shown.
		ModifiyeSecenekleri[seciliModifiyeMenusu].gameObject.SetActive(false);

		seciliModifiyeMenusu = int.Parse(g.name);
		ModifiyeSecenekleri[seciliModifiyeMenusu].gameObject.SetActive(true);
		
	}


	void CamRenkModifiye(GameObject g)

	{

		Reklam();
		
		// Names are 1-based: a button named 8 gives colors[7], red; names outside 1 to 10 throw.
		CamMaterial.color=colors[int.Parse(g.name)-1];

	}

	void SpoilerColorModifiye(GameObject g)

	{
		
		Reklam();
		
		SpoilerColorMaterial.color=colors[int.Parse(g.name)-1];
	}


	void FullBodyModifiye(GameObject g)

	{

		Reklam();
			
			// Same 1-based naming: a button named 1 applies FullBodyTexture[0].
			FullBodyMaterial.mainTexture=FullBodyTexture[int.Parse(g.name)-1];

	}


	void KasaArkaDis(GameObject g)

	{
				
				Reklam();

				// Changes the referenced material itself, so every renderer sharing it picks up
				// the new texture.
				KasaArkaDisMaterial.mainTexture=KasaArkaDisTexture[int.Parse(g.name)-1];

	}

	void KasaYanlarDis (GameObject g)

	{
		Reklam();

				KasaYanlarDisMaterial.mainTexture=KasaYanlariDisTexture[int.Parse(g.name)-1];

	}

	void OnTarafKaput(GameObject g)

	{
		Reklam();
		
		OnTarafKaputMaterial.mainTexture=OnTarafKaputTexture[int.Parse(g.name)-1];

	}

	void OnTarafYanKapilar(GameObject g)

	{
		Reklam();
		
		OnTarafYanKapilarMaterial.mainTexture=OnTarafYanKapilarTexture[int.Parse(g.name)-1];

	}

	void Properties(GameObject g)

	{

		Reklam();

		switch(g.name)

		{



		// Both "settings" and "pause" set Pause to true. Settings "continue" and Pause "continue"
		// or "mainMenu" set it back to false.
		case "settings":
			PlayerPrefs.SetString("Pause","true");
			settingsPanel.gameObject.SetActive(true);
			aracPanel.gameObject.SetActive(false);
			break;
		case "camera":
			PlayerPrefs.SetString("Camera","true");
			break;
		case "pause":
			PlayerPrefs.SetString("Pause","true");
			
			pausePanel.gameObject.SetActive(true);
			aracPanel.gameObject.SetActive(false);
			break;

		case "reset":
			PlayerPrefs.SetString("ResetCar","true");
			break;



		}

	}


	void Settings (GameObject g)

	{

		
		Reklam();

		switch(g.name)

		{

		// Unlike "medium" and "high", "low" writes no Quality value, so the stored Quality keeps
		// its previous value.
		case "low":
			Skidmarks.gameObject.SetActive(false);
			smokeEmitter.gameObject.SetActive(false);
			break;
		case "medium":
			Skidmarks.gameObject.SetActive(true);
			smokeEmitter.gameObject.SetActive(true);
			PlayerPrefs.SetString("Quality","Medium");
			break;
		case "high":
			Skidmarks.gameObject.SetActive(true);
			smokeEmitter.gameObject.SetActive(true);
			PlayerPrefs.SetString("Quality","High");
			break;

		case "soundOn":
			// Volume lives only on the MainCamera AudioSource and is not saved in PlayerPrefs.
			MainCamera.GetComponent<AudioSource>().volume=1;
			break;
		case "soundOff":
			MainCamera.GetComponent<AudioSource>().volume=0;
			break;
		case "facebook":
			Application.OpenURL("fb://page/000000000000000");
			break;



		case "rate":
			Application.OpenURL("market://details?id=com.example.CarDrift");
			break;



		case "continue":
			PlayerPrefs.SetString("Pause","false");
			settingsPanel.gameObject.SetActive(false);
			aracPanel.gameObject.SetActive(true);
			break;



		}




	}


	void Pause (GameObject g)

	{

			
			Reklam();

		switch(g.name)

		{
		case "mainMenu":
			
			// Clears Pause before reloading scene 0 so the stored flag does not leave a paused
			// state behind.
			PlayerPrefs.SetString("Pause","false");
			Application.LoadLevel(0);
			break;

		case "continue":
			PlayerPrefs.SetString("Pause","false");
			pausePanel.gameObject.SetActive(false);
			aracPanel.gameObject.SetActive(true);
			break;


		case "quit":

			Application.Quit();

			break;
		}




	}




}
