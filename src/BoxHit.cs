/*
 * Turns screen touches into hits on tagged objects. Each touch is cast as a ray from cam, and
 * while Menu.gamestrat is true the tag of whatever it strikes picks the response. Coloured boxes
 * score one point (two under the 2x bonus), break into physics debris and feed a frame-counted
 * combo, which Update pays out once no box has been hit for 30 frames. Bombs end a classic game or
 * cost ten points in arcade, and bonus pickups set flags on Menu or change Time.timeScale. Score,
 * mode and shake state live in static fields on Menu and CameraShake that other scripts share.
 */
using UnityEngine;
using Facebook.MiniJSON;
using System.Security.Cryptography;
using Facebook;
using System.Linq;

/// <summary>
/// Needs cam assigned, since Update calls cam.ScreenPointToRay for every touch.
/// </summary>
public class BoxHit : MonoBehaviour {
	public Camera cam;
	/// <summary>
	/// Plain box burst, also spawned at partposs when a combo pays out.
	/// </summary>
	public GameObject particle;
	public GameObject blueparticals;
	public GameObject greenparticals;
	public GameObject pinkparticals;
	public GameObject orangeparticals;
	public GameObject bombparticals;
	/// <summary>
	/// Flash that effectlight spawns for 0.05 seconds.
	/// </summary>
	public GameObject bonuslight;
	public GameObject bonusparticals;
	public GameObject Bonuspopup2x;
	public GameObject Bonuspopup10poins;
	public GameObject Bonuspopup5sec;
	public GameObject Bonuspopup5secfrez;

	/// <summary>
	/// Combo popups chosen by hitcount: 3, 4, 5, and 6 or more.
	/// </summary>
	public GameObject combo3;
	public GameObject combo4;
	public GameObject combo5;
	public GameObject combo6;
	public GameObject bomb10;

	/// <summary>
	/// Rotation for popups and the effectlight flash; effectlight reads whatever value was set
	/// last.
	/// </summary>
	private Quaternion popuprota;
	/// <summary>
	/// Position of the latest box hit, moved 5 units toward negative z; combo popups appear here.
	/// </summary>
	private Vector3 forcomboposs;
	/// <summary>
	/// Spawn point for particles and effectlight, overwritten by every hit.
	/// </summary>
	private Vector3 partposs;

	/// <summary>
	/// Boxes hit in the current combo window; cleared when the window closes, whether or not it
	/// paid out.
	/// </summary>
	private int hitcount;
	/// <summary>
	/// Frames left in the combo window; every box hit resets it to 30.
	/// </summary>
	private int countdown;
	/// <summary>
	/// True while a combo window is counting down.
	/// </summary>
	private bool forhitcount;
	/// <summary>
	/// True only in the frame where the window closes, so the payout runs once per window.
	/// </summary>
	private bool forcombo;

	// Sound
	public GameObject Miss_1;
	public GameObject Cut_1;
	public GameObject Cut_2;
	public GameObject Cut_3;
	public GameObject Cut_4;
	public GameObject Blast;

	// Use this for initialization
	void Start () {
	
	}

    public float radius = 5.0F;
    public float power = 10.0F;

    //==============================================//

	void Update () {
		// This counts frames, not seconds: at 60 fps the 30-frame window is half a second, and
		// Time.timeScale does not change it.
		if(forhitcount==true)
		{
			countdown--;
			// Example: hits on frames 100, 110 and 120 each reset countdown to 30. It reaches 0 on
			// frame 150, and the payout below then runs in that same Update.
			if(countdown==0)
			{
				forhitcount=false;
				forcombo=true;
			}
		}
		if(forcombo==true)
		{
			// One or two hits match no branch and only reset hitcount. Combo points go straight
			// onto the score and are not doubled by the 2x bonus.
			if(countdown==0 && hitcount==3)
			{
				Menu.totalscore=Menu.totalscore+3;
				
				popuprota = new Quaternion (0, -180, 0, 0);
				
				// partposs and forcomboposs still hold the position of the last box hit in the
				// combo.
				GameObject hitparticle2 = (GameObject)Instantiate (particle, partposs, popuprota);
				Destroy (hitparticle2, 0.8f);

				GameObject gametaptext = (GameObject)Instantiate (combo3,forcomboposs, popuprota);
				        //ZOOM IN.
				iTween.ScaleTo(gametaptext.gameObject, iTween.Hash("x", 1.5f,"y", 1.5f,"z", 0.6f ,"time",0.2, "delay", 0, "easetype", iTween.EaseType.spring));
		       //ZOOM OUT.
				iTween.ScaleTo(gametaptext.gameObject, iTween.Hash("x", 0.1f,"y", 0.1f,"z", 0.1f, "time", 0.3, "delay", 0.8, "easetype",iTween.EaseType.easeInBack));
				// 1.1 seconds matches the tweens: a 0.8 s delay plus a 0.3 s shrink.
				Destroy (gametaptext, 1.1f);

				effectlight();
			}
			if(countdown==0 && hitcount==4)
			{
				Menu.totalscore=Menu.totalscore+4;
				
				popuprota = new Quaternion (0, -180, 0, 0);
				
				GameObject hitparticle2 = (GameObject)Instantiate (particle, partposs, popuprota);
				Destroy (hitparticle2, 0.8f);

				GameObject gametaptext = (GameObject)Instantiate (combo4,forcomboposs, popuprota);
				        //ZOOM IN.
				iTween.ScaleTo(gametaptext.gameObject, iTween.Hash("x", 1.5f,"y", 1.5f,"z", 0.6f ,"time",0.2, "delay", 0, "easetype", iTween.EaseType.spring));
		       //ZOOM OUT.
				iTween.ScaleTo(gametaptext.gameObject, iTween.Hash("x", 0.1f,"y", 0.1f,"z", 0.1f, "time", 0.3, "delay", 0.8, "easetype",iTween.EaseType.easeInBack));
				Destroy (gametaptext, 1.1f);

				effectlight();
			}
			if(countdown==0 && hitcount==5)
			{
				Menu.totalscore=Menu.totalscore+5;
				
				popuprota = new Quaternion (0, -180, 0, 0);
				
				GameObject hitparticle2 = (GameObject)Instantiate (particle, partposs, popuprota);
				Destroy (hitparticle2, 0.8f);

				GameObject gametaptext = (GameObject)Instantiate (combo5,forcomboposs, popuprota);
				        //ZOOM IN.
				iTween.ScaleTo(gametaptext.gameObject, iTween.Hash("x", 1.5f,"y", 1.5f,"z", 0.6f ,"time",0.2, "delay", 0, "easetype", iTween.EaseType.spring));
		       //ZOOM OUT.
				iTween.ScaleTo(gametaptext.gameObject, iTween.Hash("x", 0.1f,"y", 0.1f,"z", 0.1f, "time", 0.3, "delay", 0.8, "easetype",iTween.EaseType.easeInBack));
				Destroy (gametaptext, 1.1f);

				effectlight();
			}
			// The >= caps the payout, so ten hits still give six points and the combo6 popup.
			if(countdown==0 && hitcount>=6)
			{
				Menu.totalscore=Menu.totalscore+6;
				
				popuprota = new Quaternion (0, -180, 0, 0);
				
				GameObject hitparticle2 = (GameObject)Instantiate (particle, partposs, popuprota);
				Destroy (hitparticle2, 0.8f);

				GameObject gametaptext = (GameObject)Instantiate (combo6,forcomboposs, popuprota);
				        //ZOOM IN.
				iTween.ScaleTo(gametaptext.gameObject, iTween.Hash("x", 1.5f,"y", 1.5f,"z", 0.6f ,"time",0.2, "delay", 0, "easetype", iTween.EaseType.spring));
		       //ZOOM OUT.
				iTween.ScaleTo(gametaptext.gameObject, iTween.Hash("x", 0.1f,"y", 0.1f,"z", 0.1f, "time", 0.3, "delay", 0.8, "easetype",iTween.EaseType.easeInBack));
				Destroy (gametaptext, 1.1f);

				effectlight();
			}
			// This runs whenever forcombo is set, so hitcount starts from zero in the next window.
			hitcount=0;
			forcombo=false;
		}

        // 'Touch' loop.
		for (int i = 0; i < Input.touches.Length; i ++)
		{
			// Each touch casts on its own, so two fingers on two boxes in one frame both count.
			Ray ray = cam.ScreenPointToRay (Input.touches[i].position);
			RaycastHit hit;

            // All hits are ignored while Menu.gamestrat is false, for example after a classic
            // bomb.
            if (Physics.Raycast(ray, out hit) && Menu.gamestrat==true) 
			{

				if(hit.transform.gameObject.tag=="Box")
				{
					// Lifetime counter kept in PlayerPrefs across sessions, separate from
					// Menu.totalscore.
					PlayerPrefs.SetInt ("BoxHit", PlayerPrefs.GetInt ("BoxHit") + 1);

                    Cut_1.audio.Play();
					forhitcount=true;
					hitcount=hitcount+1;
					// Each box hit restarts the 30-frame window, which extends the combo.
					countdown=30;
					// Disabling the collider at once stops later rays, including other touches in
					// this frame, from hitting the box during the 2.3 seconds it lingers.
					hit.collider.enabled = false;
					Destroy (hit.collider.gameObject,2.3f);

					// The z-5 offset places effects 5 units toward negative z from the box.
					forcomboposs=new Vector3(hit.collider.gameObject.transform.position.x,hit.collider.gameObject.transform.position.y,hit.collider.gameObject.transform.position.z-5);

					partposs=new Vector3(hit.collider.gameObject.transform.position.x,hit.collider.gameObject.transform.position.y,hit.collider.gameObject.transform.position.z-5);


					// The particle takes the box's rotation, not popuprota.
					GameObject hitparticle2 = (GameObject)Instantiate (particle, partposs, hit.collider.gameObject.transform.rotation);
					Destroy (hitparticle2, 0.8f);

					// Children are unparented so they survive as loose debris with their own
					// Rigidbody; they are not destroyed with the parent here. The loop runs over a
					// copy, since unparenting while the transform is enumerated skips every other one.
					foreach (Transform child in hit.transform.Cast<Transform>().ToList()) {
						child.parent=null;
						child.gameObject.AddComponent<Rigidbody>();
						child.gameObject.rigidbody.AddExplosionForce (100, Vector3.up, 200, 100);
					}

					// Example: with the 2x bonus active, three boxes give 6 points, and the 3-hit
					// combo then adds 3 more.
					if(Menu.forbonus2x==true)
					{
						Menu.totalscore=Menu.totalscore+2;
					}
					else
					{
						Menu.totalscore=Menu.totalscore+1;
					}
				}
				// This branch and the Orange, Pink and Green branches repeat the Box steps,
				// differing only in sound and particle prefab.
				if(hit.transform.gameObject.tag=="BlueBox")
				{
					PlayerPrefs.SetInt ("BoxHit", PlayerPrefs.GetInt ("BoxHit") + 1);

					Cut_2.audio.Play();
					
					forhitcount=true;
					hitcount=hitcount+1;
					countdown=30;
					hit.collider.enabled = false;
					Destroy (hit.collider.gameObject,2.3f);
					
					forcomboposs=new Vector3(hit.collider.gameObject.transform.position.x,hit.collider.gameObject.transform.position.y,hit.collider.gameObject.transform.position.z-5);
					
					partposs=new Vector3(hit.collider.gameObject.transform.position.x,hit.collider.gameObject.transform.position.y,hit.collider.gameObject.transform.position.z-5);
					
					GameObject hitparticle1 = (GameObject)Instantiate (blueparticals, partposs, hit.collider.gameObject.transform.rotation);
					Destroy (hitparticle1, 0.8f);
					
					foreach (Transform child in hit.transform.Cast<Transform>().ToList()) {
						child.parent=null;
						child.gameObject.AddComponent<Rigidbody>();
						child.gameObject.rigidbody.AddExplosionForce (100, Vector3.up, 200, 100);
				}
					if(Menu.forbonus2x==true)
					{
						Menu.totalscore=Menu.totalscore+2;
					}
					else
					{
						Menu.totalscore=Menu.totalscore+1;
					}
				}
				if(hit.transform.gameObject.tag=="OrangeBox")
				{
					PlayerPrefs.SetInt ("BoxHit", PlayerPrefs.GetInt ("BoxHit") + 1);

					Cut_2.audio.Play();
					forhitcount=true;
					hitcount=hitcount+1;
					countdown=30;
					hit.collider.enabled = false;
					Destroy (hit.collider.gameObject,2.3f);
					
					forcomboposs=new Vector3(hit.collider.gameObject.transform.position.x,hit.collider.gameObject.transform.position.y,hit.collider.gameObject.transform.position.z-5);
					
					partposs=new Vector3(hit.collider.gameObject.transform.position.x,hit.collider.gameObject.transform.position.y,hit.collider.gameObject.transform.position.z-5);
					
					GameObject hitparticle3 = (GameObject)Instantiate (orangeparticals, partposs, hit.collider.gameObject.transform.rotation);
					Destroy (hitparticle3, 0.8f);
					
					foreach (Transform child in hit.transform.Cast<Transform>().ToList()) {
						child.parent=null;
						child.gameObject.AddComponent<Rigidbody>();
						child.gameObject.rigidbody.AddExplosionForce (100, Vector3.up, 200, 100);
					}
					if(Menu.forbonus2x==true)
					{
						Menu.totalscore=Menu.totalscore+2;
					}
					else
					{
						Menu.totalscore=Menu.totalscore+1;
					}
				}
				if(hit.transform.gameObject.tag=="PinkBox")
				{
					PlayerPrefs.SetInt ("BoxHit", PlayerPrefs.GetInt ("BoxHit") + 1);

					Cut_3.audio.Play();
					forhitcount=true;
					hitcount=hitcount+1;
					countdown=30;
					hit.collider.enabled = false;
					Destroy (hit.collider.gameObject,2.3f);
					
					forcomboposs=new Vector3(hit.collider.gameObject.transform.position.x,hit.collider.gameObject.transform.position.y,hit.collider.gameObject.transform.position.z-5);
					
					partposs=new Vector3(hit.collider.gameObject.transform.position.x,hit.collider.gameObject.transform.position.y,hit.collider.gameObject.transform.position.z-5);
					
					GameObject hitparticle4 = (GameObject)Instantiate (pinkparticals, partposs, hit.collider.gameObject.transform.rotation);
					Destroy (hitparticle4, 0.8f);
					
					foreach (Transform child in hit.transform.Cast<Transform>().ToList()) {
						child.parent=null;
						child.gameObject.AddComponent<Rigidbody>();
						child.gameObject.rigidbody.AddExplosionForce (100, Vector3.up, 200, 100);
					}
					if(Menu.forbonus2x==true)
					{
						Menu.totalscore=Menu.totalscore+2;
					}
					else
					{
						Menu.totalscore=Menu.totalscore+1;
					}
				}
				if(hit.transform.gameObject.tag=="GreenBox")
				{
					PlayerPrefs.SetInt ("BoxHit", PlayerPrefs.GetInt ("BoxHit") + 1);

					Cut_1.audio.Play();
					forhitcount=true;
					hitcount=hitcount+1;
					countdown=30;
					hit.collider.enabled = false;
					Destroy (hit.collider.gameObject,2.3f);
					
					forcomboposs=new Vector3(hit.collider.gameObject.transform.position.x,hit.collider.gameObject.transform.position.y,hit.collider.gameObject.transform.position.z-5);
					
					partposs=new Vector3(hit.collider.gameObject.transform.position.x,hit.collider.gameObject.transform.position.y,hit.collider.gameObject.transform.position.z-5);
					
					GameObject hitparticle5 = (GameObject)Instantiate (greenparticals, partposs, hit.collider.gameObject.transform.rotation);
					Destroy (hitparticle5, 0.8f);
					
					foreach (Transform child in hit.transform.Cast<Transform>().ToList()) {
						child.parent=null;
						child.gameObject.AddComponent<Rigidbody>();
						child.gameObject.rigidbody.AddExplosionForce (100, Vector3.up, 200, 100);
					}
					if(Menu.forbonus2x==true)
					{
						Menu.totalscore=Menu.totalscore+2;
					}
					else
					{
						Menu.totalscore=Menu.totalscore+1;
					}
				}
            //=============================================!!!//
				// Bomb
				if(hit.transform.gameObject.tag=="Bomb")
				{
                    // Bombs leave hitcount and countdown alone, so a running combo still pays out.
                    Blast.audio.Play();
						popuprota = new Quaternion (0, -180, 0, 0);
						// Classic mode ends the game. The shake of 1 is left to decay inside
						// CameraShake.
						if(Menu.classic==true)
						{
							CameraShake.shake=1;
							Menu.gamestrat=false;
							Menu.gameover=true;
							Menu.forfooterout=true;
							// Unlike the arcade branch, no z offset is applied here.
							partposs=new Vector3(hit.collider.gameObject.transform.position.x,hit.collider.gameObject.transform.position.y,hit.collider.gameObject.transform.position.z);
							effectlight();
							GameObject hitparticle6 = (GameObject)Instantiate (bombparticals, partposs, hit.collider.gameObject.transform.rotation);
							Destroy (hitparticle6, 2);
						}
						// Classic and arcade are checked independently, so if both flags were true
						// both branches would run.
						if(Menu.arcade==true)
						{
						// The score never drops below zero here: with 7 points the penalty is
						// skipped entirely and the score stays 7.
						if(Menu.totalscore>=10)
						{
							Menu.totalscore=Menu.totalscore-10;
						}
						CameraShake.shake=0.8f;
						// Invoke runs on scaled time, so under the freeze bonus's 0.5 time scale
						// this fires after 4 real seconds.
						Invoke("shakeend",2);
						

                        Debug.Log("ff");
						partposs=new Vector3(hit.collider.gameObject.transform.position.x,hit.collider.gameObject.transform.position.y,hit.collider.gameObject.transform.position.z-5);
						effectlight();
						GameObject hitparticle7 = (GameObject)Instantiate (bonusparticals, partposs, hit.collider.gameObject.transform.rotation);
						Destroy (hitparticle7, 0.8f);
						
						
						// The bomb10 popup spawns at partposs, while the bonus popups use the
						// object's own position.
						GameObject gametaptext = (GameObject)Instantiate (bomb10,partposs, popuprota);
						        //ZOOM IN.
						iTween.ScaleTo(gametaptext.gameObject, iTween.Hash("x", 1.5f,"y", 1.5f,"z", 0.6f ,"time",0.2, "delay", 0, "easetype", iTween.EaseType.spring));
				       //ZOOM OUT.
						iTween.ScaleTo(gametaptext.gameObject, iTween.Hash("x", 0.1f,"y", 0.1f,"z", 0.1f, "time", 0.3, "delay", 0.8, "easetype",iTween.EaseType.easeInBack));
						Destroy (gametaptext, 1.1f);
						}
					// The bomb is removed without the collider being disabled first, and Unity
					// performs the removal after this Update.
					Destroy(hit.collider.gameObject);
				}
            //=============================================!!!//
				// Bonus
				if(hit.transform.gameObject.tag=="Bonus2x")
				{
                    Cut_4.audio.Play();
							// From now on each box hit in the branches above scores 2 instead of
							// 1.
							Menu.forbonus2x=true;
							// Unity removes the object only after the current Update, so the
							// transform reads below still work.
							Destroy(hit.collider.gameObject);
							partposs=new Vector3(hit.collider.gameObject.transform.position.x,hit.collider.gameObject.transform.position.y,hit.collider.gameObject.transform.position.z-5);
							GameObject hitparticle8 = (GameObject)Instantiate (bonusparticals, partposs, hit.collider.gameObject.transform.rotation);
							Destroy (hitparticle8, 0.8f);
							
							popuprota = new Quaternion (0, -180, 0, 0);
							GameObject gametaptext = (GameObject)Instantiate (Bonuspopup2x,hit.collider.gameObject.transform.position, popuprota);
							//ZOOM IN.
							iTween.ScaleTo(gametaptext.gameObject, iTween.Hash("x", 1f,"y", 1f,"z", 0.6f ,"time",0.3, "delay", 0, "easetype", iTween.EaseType.spring));
							//ZOOM OUT.
							iTween.ScaleTo(gametaptext.gameObject, iTween.Hash("x", 0.1f,"y", 0.1f,"z", 0.1f, "time", 0.3, "delay", 0.8, "easetype",iTween.EaseType.easeInBack));
							Destroy (gametaptext, 1.1f);
							effectlight();
				}		
				if(hit.transform.gameObject.tag=="Bonus10poins")
				{
                    Cut_4.audio.Play();
						Destroy(hit.collider.gameObject);
						// The ten points are added as they are, without the 2x doubling.
						Menu.totalscore=Menu.totalscore+10;
						Menu.for10points=true;
						partposs=new Vector3(hit.collider.gameObject.transform.position.x,hit.collider.gameObject.transform.position.y,hit.collider.gameObject.transform.position.z-5);
						GameObject hitparticle9 = (GameObject)Instantiate (bonusparticals, partposs, hit.collider.gameObject.transform.rotation);
						Destroy (hitparticle9, 0.8f);
						
						popuprota = new Quaternion (0, -180, 0, 0);
						GameObject gametaptext = (GameObject)Instantiate (Bonuspopup10poins,hit.collider.gameObject.transform.position, popuprota);
						//ZOOM IN.
						iTween.ScaleTo(gametaptext.gameObject, iTween.Hash("x", 1f,"y", 1f,"z", 0.6f ,"time",0.3, "delay", 0, "easetype", iTween.EaseType.spring));
						//ZOOM OUT.
						iTween.ScaleTo(gametaptext.gameObject, iTween.Hash("x", 0.1f,"y", 0.1f,"z", 0.1f, "time", 0.3, "delay", 0.8, "easetype",iTween.EaseType.easeInBack));
						Destroy (gametaptext, 1.1f);
						effectlight();

				}	
				if(hit.transform.gameObject.tag=="Bonusfreez")
				{
                    Cut_4.audio.Play();
					   
						Menu.fortimefreez=true;
						// This halves the speed of everything on scaled time. The combo window is
						// counted in frames, so it is unaffected.
						Time.timeScale=0.5f;
						
						Destroy(hit.collider.gameObject);
						partposs=new Vector3(hit.collider.gameObject.transform.position.x,hit.collider.gameObject.transform.position.y,hit.collider.gameObject.transform.position.z-5);
						GameObject hitparticle10 = (GameObject)Instantiate (bonusparticals, partposs, hit.collider.gameObject.transform.rotation);
						Destroy (hitparticle10, 0.8f);
						
						popuprota = new Quaternion (0, -180, 0, 0);
						GameObject gametaptext = (GameObject)Instantiate (Bonuspopup5secfrez,hit.collider.gameObject.transform.position, popuprota);
						//ZOOM IN.
						iTween.ScaleTo(gametaptext.gameObject, iTween.Hash("x", 1f,"y", 1f,"z", 0.6f ,"time",0.3, "delay", 0, "easetype", iTween.EaseType.spring));
						//ZOOM OUT.
						iTween.ScaleTo(gametaptext.gameObject, iTween.Hash("x", 0.1f,"y", 0.1f,"z", 0.1f, "time", 0.3, "delay", 0.8, "easetype",iTween.EaseType.easeInBack));
						Destroy (gametaptext, 1.1f);
						effectlight();

				}	
				if(hit.transform.gameObject.tag=="Bonus10Sec")
				{
                    Cut_4.audio.Play();
						// Only a flag is set on Menu, and no time is added here.
						Menu.for10secbonus=true;
						Destroy(hit.collider.gameObject);
						partposs=new Vector3(hit.collider.gameObject.transform.position.x,hit.collider.gameObject.transform.position.y,hit.collider.gameObject.transform.position.z-5);
						GameObject hitparticle11 = (GameObject)Instantiate (bonusparticals, partposs, hit.collider.gameObject.transform.rotation);
						Destroy (hitparticle11, 0.8f);
						
						popuprota = new Quaternion (0, -180, 0, 0);
						GameObject gametaptext = (GameObject)Instantiate (Bonuspopup5sec,hit.collider.gameObject.transform.position, popuprota);
						//ZOOM IN.
						iTween.ScaleTo(gametaptext.gameObject, iTween.Hash("x", 1f,"y", 1f,"z", 0.6f ,"time",0.3, "delay", 0, "easetype", iTween.EaseType.spring));
						//ZOOM OUT.
						iTween.ScaleTo(gametaptext.gameObject, iTween.Hash("x", 0.1f,"y", 0.1f,"z", 0.1f, "time", 0.3, "delay", 0.8, "easetype",iTween.EaseType.easeInBack));
						Destroy (gametaptext, 1.1f);
						effectlight();

				}	
				// Untagged hits only log a message.
				if(hit.transform.gameObject.tag=="Untagged")
				{
						Debug.Log("missing");
			}
	
        } 
	}
	}

	/// <summary>
	/// Called through Invoke after an arcade bomb. Setting shake to 0 makes CameraShake put the
	/// camera back at its original position on its next Update.
	/// </summary>
	void shakeend()
	{
		CameraShake.shake=0;
	}

	/// <summary>
	/// Reads partposs and popuprota as they were last set, so callers assign them first.
	/// </summary>
	void effectlight()
	{
		GameObject hitparticle13 = (GameObject)Instantiate (bonuslight, partposs, popuprota);
		// A lifetime of 0.05 s gives a brief flash.
		Destroy (hitparticle13, 0.05f);
	}
}
