/*
 * Runs the garage screen: MainMenu and CarSelect receive the pressed button object and branch on
 * its name. State is shared through static fields and PlayerPrefs strings, where each car's unlock
 * flag is "true" under aracKilit plus its index. Start unlocks cars 0 to 2 on every launch and
 * zeroes all three indices. The MobileCoreTamEkran flag set here is polled by
 * MobileCoreManager.Update, which shows an interstitial and clears it.
 */
using UnityEngine;
using UnityEngine.SceneManagement;


/// <summary>
/// Garage car browser and unlock flow. carSayac is the garage car on show, limited to 0..5, and
/// mevcutCar follows it only onto an unlocked car. seciliCar is copied from mevcutCar only when play
/// starts.
/// </summary>
public class Menu : MonoBehaviour
{



	public GameObject mainCamera;
	public GameObject menuCamera;

	public GameObject level;

	public GameObject aracPanel;
	public GameObject menuPanel;
	public GameObject garagePanel;

	public GameObject garage;

	public GameObject openLock;


	public GameObject lockBalon;

	public GameObject fbLockLabel;
	public GameObject commentLockLabel;
	public GameObject downloadLockLabel;



	public GameObject[] garageCars;

	public GameObject[] cars;

	public int carSayac;

	/// <summary>
	/// Static, so it is shared by every Menu instance; Start resets it to 0.
	/// </summary>
	public static int seciliCar;

	public static int mevcutCar;

	/// <summary>
	/// False from Start until "garagePlay" places the player in the level.
	/// </summary>
	public static bool oyunaGirdi;
	


	void Start ()


	{

		oyunaGirdi = false;

		// Written on each launch, so cars 0, 1 and 2 stay unlocked even after PlayerPrefs is
		// cleared.
		PlayerPrefs.SetString("aracKilit0","true");
		PlayerPrefs.SetString("aracKilit2","true");
		PlayerPrefs.SetString("aracKilit1","true");

		// Always true after the lines above, so the lock button starts hidden for car 0.
		if(PlayerPrefs.GetString("aracKilit0")=="true"){
			openLock.gameObject.SetActive(false);
		}

		carSayac=0;
		seciliCar=0;
		mevcutCar=0;
			
	}
	void Update ()


	{

	
	}


	void MainMenu(GameObject g)

	{
		switch(g.name)

		{

		case "play":
			garagePanel.gameObject.SetActive(true);
			menuPanel.gameObject.SetActive(false);
			break;

		case "rate":
			Application.OpenURL("market://details?id=com.example.ForestCarDrift");
			break;

		case "reset":
			PlayerPrefs.SetString("ResetCar","true");
			break;
		case "freeGames":
			Application.OpenURL("market://search?q=pub:Example+Games");
			break;
		
		case "crossAd":
			Application.OpenURL(CrossAd.feedText);
			break;


		// Cars 3, 4 and 5 each show a different label in the prompt; any other index shows the
		// prompt with the labels left as they were.
		case "openLock":
			lockBalon.gameObject.SetActive(true);
			if(carSayac == 3)
			{
				fbLockLabel.gameObject.SetActive(true);
				downloadLockLabel.gameObject.SetActive(false);
				commentLockLabel.gameObject.SetActive(false);
			}

			else if(carSayac == 4)
			{
				fbLockLabel.gameObject.SetActive(false);
				downloadLockLabel.gameObject.SetActive(false);
				commentLockLabel.gameObject.SetActive(true);
			}
			else if(carSayac == 5)
			{
				fbLockLabel.gameObject.SetActive(false);
				downloadLockLabel.gameObject.SetActive(true);
				commentLockLabel.gameObject.SetActive(false);
			}
			break;

		case "yes":
			// Stores the unlock before opening the page, so the car stays unlocked whatever the
			// page does; mevcutCar then follows the shown car, e.g. unlocking car 4 sets mevcutCar
			// to 4.
			PlayerPrefs.SetString("aracKilit"+carSayac,"true");
			if(carSayac == 3)
			{
				Application.OpenURL("fb://page/000000000000000");
			}

			else if(carSayac ==4)
			{
				Application.OpenURL("market://details?id=com.example.ForestCarDrift");
			}
			else if(carSayac == 5)
			{
				Application.OpenURL(CrossAd.feedText);
			}
			mevcutCar=carSayac;
			lockBalon.gameObject.SetActive(false);
			openLock.gameObject.SetActive(false);
			break;

		case "no":
			PlayerPrefs.SetString("MobileCoreTamEkran","true");
			lockBalon.gameObject.SetActive(false);
			break;







		case "garagePlay":

			// Only unlocked cars reach mevcutCar, so the car started is the last unlocked one
			// viewed, not necessarily the locked one on show.
			seciliCar=mevcutCar;
			
			garage.gameObject.SetActive(false);

			garagePanel.gameObject.SetActive(false);
			aracPanel.gameObject.SetActive(true);

			level.gameObject.SetActive(true);
			

			cars[seciliCar].gameObject.SetActive(true);
			
			menuCamera.gameObject.SetActive(false);
			mainCamera.gameObject.SetActive(true);

			oyunaGirdi=true;

			PlayerPrefs.SetString("AdmobTamEkran","true");

			break;

		case "mainMenu":

			Application.LoadLevel(0);

			break;

		


		}







	}

	void CarSelect(GameObject g)

	{

		switch(g.name)

		{

		
		case "leftCar":
			// From 0 the button does nothing, so carSayac never drops below 0.
			if(carSayac>0&&carSayac<=5)
			{
				// Hides the current garage car before the index moves and shows the new one
				// afterwards.
				garageCars[carSayac].gameObject.SetActive(false);
				carSayac--;

					if(PlayerPrefs.GetString("aracKilit"+carSayac)=="true")
					{


						openLock.gameObject.SetActive(false);

						// seciliCar and mevcutCar only move when the new car is unlocked. Stepping
						// right from 0 past 1 and 2 to a locked 3 leaves carSayac 3, mevcutCar 2 and
						// seciliCar 2.
						seciliCar--;
						mevcutCar=carSayac;
						Debug.Log(mevcutCar);
					}

					else
					{
						openLock.gameObject.SetActive(true);
					}

				garageCars[carSayac].gameObject.SetActive(true);
			}
			break;

		case "rightCar":
			// Stops at 5, so garageCars and cars need at least six entries.
			if(carSayac>=0&&carSayac<5)
			{
				garageCars[carSayac].gameObject.SetActive(false);

				carSayac++;

					if(PlayerPrefs.GetString("aracKilit"+carSayac)=="true")
					{


						openLock.gameObject.SetActive(false);

						// Incremented rather than assigned, but "garagePlay" overwrites it from
						// mevcutCar anyway.
						seciliCar++;

						mevcutCar=carSayac;
						Debug.Log(mevcutCar);
					}
					else
					{
						openLock.gameObject.SetActive(true);
					}
				garageCars[carSayac].gameObject.SetActive(true);
			}

			break;




				

		}
	}


}
