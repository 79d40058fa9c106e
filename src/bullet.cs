/*
 * Resolves a projectile's impact by the tag of what it hit, and every handled tag hides aw. Most
 * branches spawn a timed explosion and play explosionSound when sound is on; drums, tanks and
 * buildings also leave a fire. Containers are deactivated, each drum tag hides its matching drums
 * field, enemy tags are destroyed, and other surfaces stay. A GameObject has one tag, so at most
 * one branch runs per collision.
 */
using UnityEngine;

[System.Serializable]
public class bullet : MonoBehaviour {
	
	public Transform aw;
    public GameObject prefebTankExplosion;
    public GameObject prefabTankFire;
    public GameObject prefabWallExplosion;
    public GameObject prefabWallFire;
    public GameObject brokenWall1;
    public GameObject brokenWall2;
    public GameObject brokenWall3;
    public GameObject drums1;
    public GameObject drums2;
    public GameObject drums3;
    public AudioClip explosionSound;
    
	// Update is called once per frame
	public virtual void Update () {
		
	}

    public virtual void OnCollisionEnter(Collision collision)
    {
        if (collision.gameObject.tag == "Container")
        {
            // The container is deactivated, not destroyed, so references to it stay valid.
            collision.gameObject.SetActive(false);
            this.aw.gameObject.SetActive(false);
            
            GameObject explosion = (GameObject) Instantiate(prefabWallExplosion, this.transform.position, this.transform.rotation);
             
            // Every explosion effect is removed after 3 s.
            Destroy(explosion, 3);
         	// Sound plays only when the SoundOn preference is exactly the string "True".
         	if(PlayerPrefs.GetString ("SoundOn") == "True")
				{
            PlayAudioClip(explosionSound,transform.position,1);
				}
			
            
        }
         if (collision.gameObject.tag == "Drum1")
        {
          
          
            this.aw.gameObject.SetActive(false);
             // Whichever object carries the Drum1 tag, it is the inspector's drums1 that
             // disappears.
             drums1.gameObject.SetActive(false);
            GameObject explosion = (GameObject) Instantiate(prefabWallExplosion, this.transform.position, this.transform.rotation);
             
            GameObject wallFire = (GameObject) Instantiate(prefabWallFire, this.transform.position, this.transform.rotation);
            Destroy(explosion, 3);
            // Drum fire burns 20 s, twice as long as tank and building fire.
            Destroy(wallFire, 20);
			if(PlayerPrefs.GetString ("SoundOn") == "True")
				{
            PlayAudioClip(explosionSound,transform.position,1);
				}
			
        }
        if (collision.gameObject.tag == "Drum2")
        {
           
          
            this.aw.gameObject.SetActive(false);
             drums2.gameObject.SetActive(false);
            GameObject explosion = (GameObject) Instantiate(prefabWallExplosion, this.transform.position, this.transform.rotation);
             
            GameObject wallFire = (GameObject) Instantiate(prefabWallFire, this.transform.position, this.transform.rotation);
            Destroy(explosion, 3);
            Destroy(wallFire, 20);
            if(PlayerPrefs.GetString ("SoundOn") == "True")
				{
            PlayAudioClip(explosionSound,transform.position,1);
				}
        }
        if (collision.gameObject.tag == "Drum3")
        {
           
          
            this.aw.gameObject.SetActive(false);
             drums3.gameObject.SetActive(false);
            GameObject explosion = (GameObject) Instantiate(prefabWallExplosion, this.transform.position, this.transform.rotation);
             
            GameObject wallFire = (GameObject) Instantiate(prefabWallFire, this.transform.position, this.transform.rotation);
            Destroy(explosion, 3);
            Destroy(wallFire, 20);
           if(PlayerPrefs.GetString ("SoundOn") == "True")
				{
            PlayAudioClip(explosionSound,transform.position,1);
				}
        }
        if (collision.gameObject.tag == "TankBody")
        {
            this.aw.gameObject.SetActive(false);
            // Tank hits use the tank explosion plus a 10 s fire at the impact point.
            GameObject explosion = (GameObject) Instantiate(prefebTankExplosion, this.transform.position, this.transform.rotation);
			GameObject fire = (GameObject) Instantiate(prefabTankFire, this.transform.position, this.transform.rotation);
            
            Destroy(explosion,3f);
			Destroy(fire, 10f);
            
           if (PlayerPrefs.GetString ("SoundOn") == "True")
				{
            PlayAudioClip(explosionSound,transform.position,1);
				}
        }
        if (collision.gameObject.tag == "Building")
        {
            this.aw.gameObject.SetActive(false);
            GameObject explosion = (GameObject) Instantiate(prefebTankExplosion, this.transform.position, this.transform.rotation);
			// The fire is placed 0.5 units along world negative x from the impact point.
			GameObject fire = (GameObject) Instantiate(prefabTankFire, this.transform.position-new Vector3(0.5f,0,0), this.transform.rotation);
            
            Destroy(explosion,3f);
			Destroy(fire, 10f);
            
           if (PlayerPrefs.GetString ("SoundOn") == "True")
				{
            PlayAudioClip(explosionSound,transform.position,1);
				}
        }
          
       
	
        if (collision.gameObject.tag == "StaticEnemyRifle" || collision.gameObject.tag == "StaticEnemyGun"  || collision.gameObject.tag == "PatrolEnemy" || collision.gameObject.tag == "SniperLyingEnemy" || collision.gameObject.tag == "SniperEnemy")
        {
            this.aw.gameObject.SetActive(false);
            // Enemies are destroyed outright, unlike containers and drums, which are only
            // deactivated.
            Destroy(collision.gameObject);
            GameObject explosion = (GameObject) Instantiate(prefebTankExplosion, this.transform.position, this.transform.rotation);
            
            Destroy(explosion,3f);
            
            if(PlayerPrefs.GetString ("SoundOn") == "True")
				{
            PlayAudioClip(explosionSound,transform.position,1);
				}
        }

        if (collision.gameObject.tag == "Concrete" || collision.gameObject.tag == "Plane")
        {
            this.aw.gameObject.SetActive(false);
            GameObject explosion = (GameObject)Instantiate(prefebTankExplosion, this.transform.position, this.transform.rotation);

            Destroy(explosion, 3f);

             if(PlayerPrefs.GetString ("SoundOn") == "True")
				{
            PlayAudioClip(explosionSound,transform.position,1);
				}
        }
        // Untagged hits only hide aw, with no effect or sound.
        if (collision.gameObject.tag == "Untagged")
        {
            this.aw.gameObject.SetActive(false);
           
        }

    }

     /// <summary>
     /// Plays clip from a temporary object at position, and also through this object's own source
     /// at volume scale 2. With minDistance 50, the temporary source stays at full volume within 50
     /// units.
     /// </summary>
     public virtual AudioSource PlayAudioClip(AudioClip clip, Vector3 position, float volume)
     
   	 {
        GameObject go = new GameObject("One shot audio");
        go.transform.position = position;
  
        AudioSource source = (AudioSource)go.AddComponent(typeof(AudioSource));
        source.clip = clip;
        source.volume = volume;
        source.minDistance = 50;
        source.Play();
        
		audio.PlayOneShot(clip,2);
        // The delay equals the clip's length, so the temporary object and the returned source are
        // removed as playback ends.
        Destroy(go, clip.length);
        return source;
    }
}
