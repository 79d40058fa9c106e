using UnityEngine;

[System.Serializable]
public class camrarotatenewgame : MonoBehaviour {
	
	public	Transform target;
	// Use this for initialization
	public virtual void Start () {
	
	}
	
	// Update is called once per frame
	public virtual void Update () {
		// Looking at the target and then stepping sideways in local space makes the camera circle
		// it at 10 units per second.
		transform.LookAt(target);
		transform.Translate (Vector3.right * Time.deltaTime * 10);
	}
}
