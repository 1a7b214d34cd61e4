/*
 * Seeds the PlayerPrefs store with the car catalogue and game settings when this scene starts,
 * then moves on to another scene. Start runs as a coroutine and branches on whether the
 * notFirstBoot key exists. On the first launch it writes ownership, the selected car, controls,
 * prices, stats and upgrade levels for all five cars, plus coins, xp and music, and then sets
 * notFirstBoot. On later launches it only fills in missing keys and refreshes a few values. Both
 * branches save, wait 9.5 seconds and load a scene by name: ShadowsDetect the first time and
 * selectCar afterwards.
 */
using UnityEngine;
using System.Collections;

public class cargaPlayerPref : MonoBehaviour 
{
	/// <summary>
	/// Only the returning-player branch assigns this, setting it to false; the first-launch branch
	/// leaves it unchanged.
	/// </summary>
	public bool firstBoot; // si inicia la aplicación por primera vez
	
	/// <summary>
	/// Declared as IEnumerator so Unity runs Start as a coroutine, which lets the WaitForSeconds
	/// yields delay the scene change without blocking the frame.
	/// </summary>
	public IEnumerator Start()
	{
		// Si el jugador ya ha jugado alguna vez...
		if(PlayerPrefs.HasKey("notFirstBoot"))
		{
			firstBoot = false;
			
			//Alguna compra de autos agrgar
			if(!PlayerPrefs.HasKey("911GT3Owned"))
			{
				// Adds the 911GT3 entries to a store that has run before but lacks 911GT3Owned,
				// using the same values as the first-launch branch. Only that one key is tested,
				// so if it exists, any other missing 911GT3 key stays missing.
				PlayerPrefs.SetString("911GT3Owned","no");
				PlayerPrefs.SetString("911GT3Cost","u$s 6");
				PlayerPrefs.SetFloat("911GT3HP", 381); // Performance
				PlayerPrefs.SetFloat("911GT3motorMax",12.8f); // Velocidad en km/h
				PlayerPrefs.SetFloat("911GT3motorPerformancePeak",6.5f); // Aceleracion 
				PlayerPrefs.SetFloat("911GT3brakeForceFactor",1.5f); // Maniobrabilidad
				PlayerPrefs.SetInt("911GT3Nitro",0);
				PlayerPrefs.SetInt("911GT3Tires",0);
				PlayerPrefs.SetInt("911GT3Shield",0);
				PlayerPrefs.SetInt("911GT3Turbo",0);
				PlayerPrefs.SetInt("911GT3Pistons",0);
				PlayerPrefs.SetInt("911GT3Flywheel",0);
				// Traction starts at 2 for this car, while every other upgrade level here starts
				// at 0.
				PlayerPrefs.SetInt("911GT3Traction",2);
				PlayerPrefs.SetInt("911GT3Exhaust",0);
				PlayerPrefs.SetInt("911GT3Chip",0);
				PlayerPrefs.SetInt("911GT3Camshaft",0);
				PlayerPrefs.SetInt("911GT3Lightening",0);
				PlayerPrefs.SetInt("911GT3SuspensionHeight",0);
				PlayerPrefs.SetInt("911GT3SuspensionStiffness",0);
				PlayerPrefs.SetInt("911GT3Brakes",0);
				PlayerPrefs.SetInt("911GT3ABS",0);
				PlayerPrefs.SetInt("911GT3TC",0);
				PlayerPrefs.SetInt("911GT3ESP",0);	
			}
			
			//Opción de sensibilidad para el acelerometro
			if(!PlayerPrefs.HasKey("Sensivity"))
				PlayerPrefs.SetFloat("Sensivity", 0.4f);
			
			//Opción para cambiar entre ángulos y flechas
			if(!PlayerPrefs.HasKey("Direccion"))
				PlayerPrefs.SetString("Direccion","arrows");
			
			// Menu Transition
			PlayerPrefs.SetString("mainMenuTransition","yes");
			// Unlike the settings above, these two flags are overwritten on every launch, so any
			// value left from an earlier session is reset to yes and no.
			PlayerPrefs.SetString("internet","no");  
			
			// Vuelvo a setear los precios de los autos en el caso de haberse agregado otros
			PlayerPrefs.SetString("500abarthCost","u$s 1,00");
			// The prices of the other four cars are rewritten on each launch and are stored as
			// display strings, not numbers; only the block above writes the 911GT3 price.
			PlayerPrefs.SetString("MiniCooperCost","u$s 3");
			PlayerPrefs.SetString("BMW135iCost","u$s 5");
			PlayerPrefs.SetString("FiestaCost","u$s 7");
			
			// Guardo todos los cambios realizados
			PlayerPrefs.Save();
			
			// Save writes the store to disk now rather than waiting for application quit. The
			// scene then waits 9.5 seconds and loads selectCar, which must be in the build's scene
			// list.
			yield return new WaitForSeconds(9.5f);
			
			Application.LoadLevel("selectCar");
			
		}
		else // si el jugador abre el juego por primera vez...
		{
			// Ownership is a yes/no string per car; a new player owns only the 500abarth, which is
			// also made the selected car below.
			PlayerPrefs.SetString("500abarthOwned","yes");
			PlayerPrefs.SetString("MiniCooperOwned","no");
			PlayerPrefs.SetString("BMW135iOwned","no");
			PlayerPrefs.SetString("FiestaOwned","no");
			PlayerPrefs.SetString("911GT3Owned","no");
			
			// El auto que el jugador usará es el 500abarth (na conducion)
			PlayerPrefs.SetString("selectedCar","500abarth");
			
			//Opción de sensibilidad para el acelerometro
			PlayerPrefs.SetString("Direccion","arrows");
			// These are the same control defaults the returning branch writes when Direccion or
			// Sensivity is missing: arrow steering and 0.4 sensitivity.
			PlayerPrefs.SetFloat("Sensivity", 0.4f);
			
			//precio de los carros
			PlayerPrefs.SetString("500abarthCost","u$s 1,00");
			PlayerPrefs.SetString("MiniCooperCost","u$s 3");
			PlayerPrefs.SetString("BMW135iCost","u$s 5");
			PlayerPrefs.SetString("FiestaCost","u$s 7");
			PlayerPrefs.SetString("911GT3Cost","u$s 6");
			
			// variables de Performance
			PlayerPrefs.SetFloat("500abarthHP",160); // Performance
			// Every per-car key is the car prefix joined to a stat name, so 911GT3 plus motorMax
			// gives 911GT3motorMax, and a reader must build exactly the same string.
			PlayerPrefs.SetFloat("MiniCooperHP", 175);
			PlayerPrefs.SetFloat("BMW135iHP", 306);
			PlayerPrefs.SetFloat("FiestaHP", 300);
			PlayerPrefs.SetFloat("911GT3HP",381); // Performance
			
			PlayerPrefs.SetFloat("500abarthmotorMax",8); // Velocidad en km/h
			PlayerPrefs.SetFloat("MiniCoopermotorMax",9);
			PlayerPrefs.SetFloat("BMW135imotorMax",11.5f);
			PlayerPrefs.SetFloat("FiestamotorMax",14.8f);
			PlayerPrefs.SetFloat("911GT3motorMax",12.8f);
			
			PlayerPrefs.SetFloat("500abarthmotorPerformancePeak",4.5f); // Aceleracion 
			PlayerPrefs.SetFloat("MiniCoopermotorPerformancePeak",5);
			PlayerPrefs.SetFloat("BMW135imotorPerformancePeak",5.5f);
			PlayerPrefs.SetFloat("FiestamotorPerformancePeak",7.9f);
			PlayerPrefs.SetFloat("911GT3motorPerformancePeak",6.5f);
			
			PlayerPrefs.SetFloat("500abarthbrakeForceFactor",2.07f); // Maniobrabilidad
			PlayerPrefs.SetFloat("MiniCooperbrakeForceFactor",2.07f);
			PlayerPrefs.SetFloat("BMW135ibrakeForceFactor",2.07f);
			PlayerPrefs.SetFloat("FiestabrakeForceFactor",1f);
			PlayerPrefs.SetFloat("911GT3brakeForceFactor",1.5f);
					
			// Upgrade levels are integers with one key per car and part, and all of them start at
			// 0 except Traction further down.
			PlayerPrefs.SetInt("500abarthNitro",0);
			PlayerPrefs.SetInt("MiniCooperNitro",0);
			PlayerPrefs.SetInt("BMW135iNitro",0);
			PlayerPrefs.SetInt("FiestaNitro",0);
			PlayerPrefs.SetInt("911GT3Nitro",0);
			
			PlayerPrefs.SetInt("500abarthTires",0);
			PlayerPrefs.SetInt("MiniCooperTires",0);
			PlayerPrefs.SetInt("BMW135iTires",0);
			PlayerPrefs.SetInt("FiestaTires",0);
			PlayerPrefs.SetInt("911GT3Tires",0);
			
			PlayerPrefs.SetInt("500abarthShield",0);
			PlayerPrefs.SetInt("MiniCooperShield",0);
			PlayerPrefs.SetInt("BMW135iShield",0);
			PlayerPrefs.SetInt("FiestaShield",0);
			PlayerPrefs.SetInt("911GT3Shield",0);
			
			PlayerPrefs.SetInt("500abarthTurbo",0);
			PlayerPrefs.SetInt("MiniCooperTurbo",0);
			PlayerPrefs.SetInt("BMW135iTurbo",0);
			PlayerPrefs.SetInt("FiestaTurbo",0);
			PlayerPrefs.SetInt("911GT3Turbo",0);
			
			PlayerPrefs.SetInt("500abarthPistons",0);
			PlayerPrefs.SetInt("MiniCooperPistons",0);
			PlayerPrefs.SetInt("BMW135iPistons",0);
			PlayerPrefs.SetInt("FiestaPistons",0);
			PlayerPrefs.SetInt("911GT3Pistons",0);
			
			PlayerPrefs.SetInt("500abarthFlywheel",0);
			PlayerPrefs.SetInt("MiniCooperFlywheel",0);
			PlayerPrefs.SetInt("BMW135iFlywheel",0);
			PlayerPrefs.SetInt("FiestaFlywheel",0);
			PlayerPrefs.SetInt("911GT3Flywheel",0);
			
			PlayerPrefs.SetInt("500abarthTraction",0);
			PlayerPrefs.SetInt("MiniCooperTraction",0);
			// Traction is the only upgrade seeded above 0: 2 for BMW135i and 911GT3, and 1 for
			// Fiesta.
			PlayerPrefs.SetInt("BMW135iTraction",2);
			PlayerPrefs.SetInt("FiestaTraction",1);
			PlayerPrefs.SetInt("911GT3Traction",2);
			
			PlayerPrefs.SetInt("500abarthExhaust",0);
			PlayerPrefs.SetInt("MiniCooperExhaust",0);
			PlayerPrefs.SetInt("BMW135iExhaust",0);
			PlayerPrefs.SetInt("FiestaExhaust",0);
			PlayerPrefs.SetInt("911GT3Exhaust",0);
			
			PlayerPrefs.SetInt("500abarthChip",0);
			PlayerPrefs.SetInt("MiniCooperChip",0);
			PlayerPrefs.SetInt("BMW135iChip",0);
			PlayerPrefs.SetInt("FiestaChip",0);
			PlayerPrefs.SetInt("911GT3Chip",0);
			
			PlayerPrefs.SetInt("500abarthCamshaft",0);
			PlayerPrefs.SetInt("MiniCooperCamshaft",0);
			PlayerPrefs.SetInt("BMW135iCamshaft",0);
			PlayerPrefs.SetInt("FiestaCamshaft",0);
			PlayerPrefs.SetInt("911GT3Camshaft",0);
			
			PlayerPrefs.SetInt("500abarthLightening",0);
			PlayerPrefs.SetInt("MiniCooperLightening",0);
			PlayerPrefs.SetInt("BMW135iLightening",0);
			PlayerPrefs.SetInt("FiestaLightening",0);
			PlayerPrefs.SetInt("911GT3Lightening",0);
			
			PlayerPrefs.SetInt("500abarthSuspensionHeight",0);
			PlayerPrefs.SetInt("MiniCooperSuspensionHeight",0);
			PlayerPrefs.SetInt("BMW135iSuspensionHeight",0);
			PlayerPrefs.SetInt("FiestaSuspensionHeight",0);
			PlayerPrefs.SetInt("911GT3SuspensionHeight",0);
			
			PlayerPrefs.SetInt("500abarthSuspensionStiffness",0);
			PlayerPrefs.SetInt("MiniCooperSuspensionStiffness",0);
			PlayerPrefs.SetInt("BMW135iSuspensionStiffness",0);
			PlayerPrefs.SetInt("FiestaSuspensionStiffness",0);
			PlayerPrefs.SetInt("911GT3SuspensionStiffness",0);
			
			PlayerPrefs.SetInt("500abarthBrakes",0);
			PlayerPrefs.SetInt("MiniCooperBrakes",0);
			PlayerPrefs.SetInt("BMW135iBrakes",0);
			PlayerPrefs.SetInt("FiestaBrakes",0);
			PlayerPrefs.SetInt("911GT3Brakes",0);
			
			PlayerPrefs.SetInt("500abarthABS",0);
			PlayerPrefs.SetInt("MiniCooperABS",0);
			PlayerPrefs.SetInt("BMW135iABS",0);
			PlayerPrefs.SetInt("FiestaABS",0);
			PlayerPrefs.SetInt("911GT3ABS",0);
			
			PlayerPrefs.SetInt("500abarthTC",0);
			PlayerPrefs.SetInt("MiniCooperTC",0);
			PlayerPrefs.SetInt("BMW135iTC",0);
			PlayerPrefs.SetInt("FiestaTC",0);
			PlayerPrefs.SetInt("911GT3TC",0);
			
			PlayerPrefs.SetInt("500abarthESP",0);
			PlayerPrefs.SetInt("MiniCooperESP",0);
			PlayerPrefs.SetInt("BMW135iESP",0);
			PlayerPrefs.SetInt("FiestaESP",0);
			PlayerPrefs.SetInt("911GT3ESP",0);
			
			// FirstBoot Initial Values
			PlayerPrefs.SetInt("notFirstBoot",0); // Establecemos que el jugador ya ha entrado a esta escena.
			
			// Clear internet available check
			PlayerPrefs.SetString("internet","no");
			
			// Music
			PlayerPrefs.SetString("music","on");
			
			// Menu Transition
			PlayerPrefs.SetString("mainMenuTransition","yes");
			
			// Guardar experiencia y monedeas
			PlayerPrefs.SetInt("coins",0); // Establecemos que el jugador no tiene monedas
			// The returning branch never writes coins, xp, music or selectedCar, so after this
			// launch they keep whatever value is stored.
			PlayerPrefs.SetInt("xp",0); // Establecemos que el jugador no tiene experiencia
			
			//guardamos los cambios
			PlayerPrefs.Save();	
			
			// This is the same 9.5-second hold as the other branch, but only a first launch goes
			// to ShadowsDetect.
			yield return new WaitForSeconds(9.5f);
			
			Application.LoadLevel("ShadowsDetect");
			
		}
	}
	
	/// <summary>
	/// Empty; nothing in this class calls it.
	/// </summary>
	public void Main ()
	{
		
	}
}
