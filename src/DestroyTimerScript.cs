using UnityEngine;

[System.Serializable]
public class DestroyTimerScript : MonoBehaviour
{
	public float destroyAfter = 10;
	
	private float timer;

	// Use this for initialization
	public void Start ()
	{
	
	}
	
	// Update is called once per frame
	public void Update ()
	{
		timer += Time.deltaTime;
		
		// Counts scaled time, so slow motion delays the destroy. A value of zero or less destroys
		// on the first frame.
		if (destroyAfter <= timer)
		Destroy(gameObject);
		
	}
}
